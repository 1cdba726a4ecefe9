/*
 * Toggles the Animator's 开关 flag on each call. The Animator is enabled the first time it is turned
 * on and is never disabled here.
 */
using UnityEngine;

public class 开镜 : MonoBehaviour
{
    private bool 已开镜=false;
   
    public void 开关()
    {
        
            if (已开镜 == false)
            {
                已开镜 = true;
                gameObject.GetComponent<Animator>().SetBool("开关", true);
                gameObject.GetComponent<Animator>().enabled = true;
            }

            else
            {
                gameObject.GetComponent<Animator>().SetBool("开关", false);
                已开镜 = false;

            }
        
    
    }

   
}
