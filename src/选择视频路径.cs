/*
 * Click opens the gallery video picker through NativeGallery. CallBack keeps the chosen path and
 * sets it as the VideoPlayer's url.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class 选择视频路径 : MonoBehaviour
{
    public VideoPlayer 视频;
    public string 路径;

    public void Click()
    {
        NativeGallery.GetVideoFromGallery(CallBack, "选择视频", "video/*");
    }

    public void CallBack(string path)
    {
        路径 = path;
        视频.url = 路径;

    }
}
