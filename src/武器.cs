/*
 * Holds the 拳头 object that 检测枪械是否被替换 hides and shows.
 */
using UnityEngine;

public class 武器 : MonoBehaviour
{

    public GameObject 拳头;
   
}
