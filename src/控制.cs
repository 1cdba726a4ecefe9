using UnityEngine;

public class 控制 : MonoBehaviour
{
    //you need to put this script on camera under weapon!!!
    Vector2 后坐力向量;
    public Vector2 后坐力增加力 = new Vector2(0.5f, 0.75f);
    public Vector2 后坐力减少速度 = new Vector2(3, 5);
    public Vector2 最大后坐力 = new Vector2(1, 5);

    void Update()
    {

        //move back 
        后坐力向量.x = Mathf.MoveTowards(后坐力向量.x, 0, 后坐力减少速度.x * Time.deltaTime);
        后坐力向量.y = Mathf.MoveTowards(后坐力向量.y, 0, 后坐力减少速度.y * Time.deltaTime);

        // Y becomes an upward pitch (negative X rotation) and X becomes yaw.
        transform.localEulerAngles = new Vector3(-后坐力向量.y, 后坐力向量.x, 0);

        //执行器的东西
        if (Input.GetKey(KeyCode.Mouse0))
        {
            执行();
        }
    }
    public void 执行()
    {
        //笔记：（注意：轴motion会自动跳回零）

        //X motion
        后坐力向量.x = Mathf.Clamp(后坐力向量.x + Random.Range(-1f, 1f) * 后坐力增加力.x, -最大后坐力.x, 最大后坐力.x);

        //Y motion
        后坐力向量.y = Mathf.Clamp(后坐力向量.y + 后坐力增加力.y, 0, 最大后坐力.y);
    }
}
