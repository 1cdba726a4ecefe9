using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.SceneManagement;
public class VideoEndLoader : MonoBehaviour
{
    public VideoPlayer Video;

    // Start is called before the first frame update
    void Start()
    {
        // loopPointReached fires when playback reaches the end, so the scene changes after the
        // video.
        Video.loopPointReached += EndWithVideoPlay;  //监听视频播放完毕，回调 EndWithVideoPlay
    }

    public void EndWithVideoPlay(VideoPlayer source)
    {
        RemoveTargetframe();
    }

    public void  RemoveTargetframe()
    {
      
        // Loads the scene at build index 1.
        SceneManager.LoadScene(1);
    }
}
