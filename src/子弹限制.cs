using UnityEngine;

/// <summary>
/// The rounds left; 连续发射 on this object stays off while none is left.
/// </summary>
public class 子弹限制 : MonoBehaviour
{
    public int 剩余子弹;

    void Update()
    {
        gameObject.GetComponent<连续发射>().enabled = 剩余子弹 > 0;
    }
}
