/*
 * Registers this object as the current weapon on the tag "1" object's 检测枪械是否被替换 component. Once
 * another weapon is registered there, it destroys itself and spawns itun at the "Xetu" object's
 * pose.
 */
using UnityEngine;

public class 丢弃 : MonoBehaviour
{
    public GameObject 根;
    public GameObject itun;
    void Start()
    {
        GameObject.FindWithTag("1").GetComponent<检测枪械是否被替换>().枪械 = this.gameObject;
        GameObject.FindWithTag("1").GetComponent<检测枪械是否被替换>().执行();
        


    }
    void Update()
    {
        // Runs every frame, so this object is replaced in the first frame after another object
        // takes the 枪械 slot.
        if(GameObject.FindWithTag("1").GetComponent<检测枪械是否被替换>().枪械!=this.gameObject)
        {
            替换();

        }
   

    }
    public  void 执行()

    {
      
        GameObject.FindWithTag("1").GetComponent<检测枪械是否被替换>().切换主武器();

       


        Destroy(根);
        Instantiate(itun, GameObject.FindWithTag("Xetu").transform.position, GameObject.FindWithTag("Xetu").transform.rotation);

    }
    public    void 替换() 
    {
      
        Destroy(this.gameObject);

 
        Instantiate(itun, GameObject.FindWithTag("Xetu").transform.position, GameObject.FindWithTag("Xetu").transform.rotation);
    }
}
