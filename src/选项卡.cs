/*
 * Deactivates every ui entry, then activates 当前ui, so it stays shown even when it is listed in ui.
 */
using UnityEngine;

public class 选项卡 : MonoBehaviour
{
    public GameObject[] ui;

    public GameObject 当前ui;

    public void 切换选项卡()
    {
        for (int i = 0; i < ui.Length; i++)
        {
            ui[i].gameObject.SetActive(false);
        }
        当前ui.SetActive(true);
    }
}
