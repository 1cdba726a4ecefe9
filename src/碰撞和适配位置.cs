using UnityEngine;

/// <summary>
/// Clothing that snaps onto a body whose 可穿衣服.类型 matches 类型.
/// </summary>
public class 碰撞和适配位置 : MonoBehaviour
{
    // Start is called before the first frame update
    public string 类型;
    public Vector3 位置;
    public Quaternion 旋转;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnCollisionStay(Collision collisionInfo)
    {
        // A collider without 可穿衣服, such as the floor, is passed over.
        if (collisionInfo.gameObject.GetComponent<可穿衣服>() != null && collisionInfo.gameObject.GetComponent<可穿衣服>().类型 == 类型)
        {
            gameObject.transform.parent = collisionInfo.gameObject.GetComponent<可穿衣服>().gameObject.GetComponent<身体>().部位.transform.parent;
            gameObject.transform.position = collisionInfo.gameObject.GetComponent<可穿衣服>().gameObject.transform.position;
            // Setting localPosition overrides the world position set on the line before, so only
            // 位置 counts.
            gameObject.transform.localPosition = 位置;
            gameObject.transform.rotation = collisionInfo.gameObject.GetComponent<可穿衣服>().gameObject.GetComponent<身体>().部位.transform.rotation*旋转;
            // Removing the Rigidbody stops physics from pulling the clothing off once it is
            // attached.
            Destroy(gameObject.GetComponent<Rigidbody>());
        }
    }
}
