/*
 * Toggles a UI panel and loads a scene asynchronously, showing a loading panel whose slider and
 * percentage text are refreshed each frame until the load is done.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class 打开ui和跳转场景 : MonoBehaviour
{
    public Text 百分比;
    public Slider 进度条;
    public GameObject 加载界面;

    public int 地图编号;
    public GameObject ui;
    public void 打开ui()
    {
        ui.SetActive(true);
    }

    public void 关闭ui()
    {
        ui.SetActive(false);
    }
    public void 跳转()
    {
        StartCoroutine(加载());
    }
    IEnumerator 加载()
    {
        加载界面.SetActive(true);
        // The target is an offset from the active scene's build index: with 地图编号 = 1 in scene 2,
        // scene 3 loads.
        AsyncOperation operation = SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().buildIndex + 地图编号);
        //在没有完成加载时，进行自定义的操作，直到场景加载完成
        while (!operation.isDone)
        {
            //progress 读取下载进度（只能读取到0～0.9之间）
            进度条.value = operation.progress;
            百分比.text = (operation.progress * 100).ToString() + "%";

            //判断是否已经下载完成
            if (operation.progress >= 0.9f)
            {
                //设置进度为1
                进度条.value = 1;
            }
            yield return null;
        }
    }
}
