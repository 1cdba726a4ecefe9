/*
 * 确定 loads build scene 5 when the field's text matches a fixed code, and otherwise writes an error
 * message into the field.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class 输入密码进入场景 : MonoBehaviour
{
    public InputField 输入框;
  public void 确定()
    {
        if(输入框.text == "4587")
        {
            SceneManager.LoadScene(5);
        }
        else
        {
            输入框.text="密码错误";
        }
    }
}
