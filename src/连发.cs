/*
 * 触发 adds Time.deltaTime to the 每秒发射数 accumulator. Once the total reaches 每秒执行数, it fires one 子弹
 * from 发射口 and resets. Called once per frame at 60 fps with 0.2, that fires about every 12th
 * frame, and only while 子弹数 is at least 1.
 */
using UnityEngine;

public class 连发 : MonoBehaviour
{
    public float 子弹数;
    public GameObject 子弹;
    public float 每秒发射数;
    public float 每秒执行数 = 0.2f;

    public void 连续发射()
    {
       
        if(子弹数 >= 1)
        {
           
            Instantiate(子弹, GameObject.FindWithTag("发射口").transform.position, GameObject.FindWithTag("发射口").transform.rotation);
            
        }
        
    }
    public void 触发()
    {
        每秒发射数 = 每秒发射数 + Time.deltaTime;
        if (每秒发射数 >= 每秒执行数)
        {
            连续发射();
            每秒发射数 = 0;
        }
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
