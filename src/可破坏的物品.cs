using UnityEngine;

/// <summary>
/// A destructible item: once its 耐久度 is down to 0 it breaks and its object is destroyed.
/// </summary>
public class 可破坏的物品 : MonoBehaviour
{
    public int 耐久度 = 100;

    void Update()
    {
        if (耐久度 <= 0)
        {
            Destroy(gameObject);
        }
    }
}
