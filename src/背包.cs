using UnityEngine;

/// <summary>
/// Flips the "背包" animator bool to open or close the backpack.
/// </summary>
public class 背包 : MonoBehaviour
{
    // Start is called before the first frame update
    public Animator Animator;
    bool 开关;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The value is cached every frame, so it reflects the previous frame's state.
        开关 = Animator.GetBool("背包");
        
    }
    public void 打开或关闭()
    {
        Animator.enabled = true;
       
        
        if (开关)
        {
            Animator.SetBool("背包",false);
        }
        else
        {
            Animator.SetBool("背包",true);
        }
    }
}
