/*
 * 发射 enables the Animator and plays it. F spawns 物体 at 发射口, shows the fist again through the
 * 1-tagged object and destroys this object.
 */
using UnityEngine;

public class 爆炸物 : MonoBehaviour
{
    public GameObject 物体;
    public void 发射()
    {
        gameObject.GetComponent<Animator>().enabled = true;
        gameObject.GetComponent<Animator>().Play(0);

    }
    public void F()
    {
        
        Instantiate(物体,GameObject.FindWithTag("发射口").transform.position,GameObject.FindWithTag("发射口").transform.rotation);
        GameObject.FindWithTag("1").GetComponent<检测枪械是否被替换>().切换主武器();
        Destroy(gameObject);
    }
}
