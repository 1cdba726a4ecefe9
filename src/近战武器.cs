/*
 * Update copies the Animator's 攻击等级 into the field each frame, so 攻击 reads the animator's current
 * value and flips it from 0 to 1; any other value becomes 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class 近战武器 : MonoBehaviour
{
    public int 攻击等级;

    // Update is called once per frame
    void Update()
    {
        攻击等级 = gameObject.GetComponent<Animator>().GetInteger("攻击等级");
    }
    public void 攻击()
    {
        gameObject.GetComponent<Animator>().enabled = true;
        if (攻击等级 == 0)
        {
            gameObject.GetComponent<Animator>().SetInteger("攻击等级", 1);

        }
        else
        {
            gameObject.GetComponent<Animator>().SetInteger("攻击等级", 0);
        }
    }
}
