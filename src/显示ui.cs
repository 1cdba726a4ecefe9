/*
 * Activates gui while a Player-tagged collider stays inside this trigger and deactivates it when
 * that collider leaves.
 */
using UnityEngine;

public class 显示ui : MonoBehaviour
{
    public GameObject gui;
    private void OnTriggerStay(Collider other)
    {
        if(other.gameObject.tag == "Player")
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
}
