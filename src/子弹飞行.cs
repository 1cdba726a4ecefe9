using UnityEngine;
public class 子弹飞行 : MonoBehaviour
{
    public Rigidbody 钢;
    public float 飞行速度;
    // Start is called before the first frame update
    void Start()
    {
        // The force is applied once, in Start, using the default force mode, so the bullet's speed
        // depends on both 飞行速度 and the Rigidbody mass.
        钢.AddForce(transform.forward * 飞行速度);
    }
}
