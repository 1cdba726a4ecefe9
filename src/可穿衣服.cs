using UnityEngine;

/// <summary>
/// A body part that takes clothing of its 类型.
/// </summary>
public class 可穿衣服 : MonoBehaviour
{
    public string 类型;
}
