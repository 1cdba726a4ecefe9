/*
 * 执行 hides the 拳头 object held by 武器 on this object when 枪械 carries the 枪械 tag; 切换主武器 shows it
 * again.
 */
using UnityEngine;

public class 检测枪械是否被替换 : MonoBehaviour
{
    public GameObject 枪械;

    // Update is called once per frame
    void Update()
    {
        
    }
    public void 执行()
    {
        if (枪械.gameObject.tag == "枪械")
        {
            gameObject.GetComponent<武器>().拳头.SetActive(false);
        }
    }
    public void 切换主武器()
    {
        gameObject.GetComponent<武器>().拳头.SetActive(true);
    }
}
