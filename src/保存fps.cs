using UnityEngine;

/// <summary>
/// The chosen frame rate, which fps显示 applies every frame.
/// </summary>
public class 保存fps : MonoBehaviour
{
    public int fps = 60;
}
