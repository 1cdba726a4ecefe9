using UnityEngine;

/// <summary>
/// Every frame it reparents under the parent of the object named "音效" and forces a 90° X rotation.
/// </summary>
public class 死九十 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        gameObject.transform.parent = GameObject.Find("音效").transform.parent;
        gameObject.transform.rotation = Quaternion.Euler(90,0,0);
    }
}
