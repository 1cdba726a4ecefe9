using UnityEngine;

/// <summary>
/// The health that 死亡布娃娃 and 头部 share.
/// </summary>
public class HP : MonoBehaviour
{
    public int hp;
}
