/*
 * Shows the prompt gui while a Player-tagged collider stays in this trigger and hides it on exit;
 * 执行 swaps the main weapon, spawns 武器 under 武器库's parent, then removes this pickup.
 */
using UnityEngine;


public class 捡起 : MonoBehaviour
{
    public GameObject 武器;
    public GameObject gui;

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            gui.SetActive(true);

        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            gui.SetActive(false);

        }
    }

    public void 执行()
    {
        GameObject.FindWithTag("1").GetComponent<检测枪械是否被替换>().切换主武器();
        Instantiate(武器, GameObject.FindWithTag("武器库").transform.parent);
        Destroy(gameObject);
    }

}
