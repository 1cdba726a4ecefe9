/*
 * Averages frames over at least one unscaled second and shows the result on FpsText with a
 * traffic-light colour. Every LateUpdate also copies the frame-rate cap from the 保存fps component
 * on this object.
 */
using UnityEngine;
using UnityEngine.UI;
public class fps显示 : MonoBehaviour
{
    public   Text FpsText;
    private float time;
    private int frameCount = 0;



    private void Start()
    {
        Application.targetFrameRate = 60;
    }

    private void LateUpdate()
    {
        Application.targetFrameRate = gameObject.GetComponent<保存fps>().fps;
    }
   
    //帧率显示
    void Update()
    {
        time += Time.unscaledDeltaTime;
        frameCount++;
        if (time >= 1 && frameCount >= 1)
        {
            // For example, 75 frames in 1.25 s gives 60.00, which is shown in green. Both counters
            // then restart.
            float fps = frameCount / time;
            //设置时间
            time = 0;
            //设置帧数
            frameCount = 0;

            //将帧数显示到UI上
            FpsText.text = "FPS:"  + fps.ToString("f2");
            if (fps >= 20)
                FpsText.color = Color.green;
            else if (fps > 15)
                FpsText.color = Color.yellow;
            else
                FpsText.color = Color.red;



        }


    }
}
