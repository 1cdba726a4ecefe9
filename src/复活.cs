using UnityEngine;

/// <summary>
/// Brings a player back at this object's position and rotation.
/// </summary>
public class 复活 : MonoBehaviour
{
    public GameObject 玩家;

    public void e()
    {
        Instantiate(玩家, transform.position, transform.rotation);
    }
}
