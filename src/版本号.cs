using UnityEngine;
using UnityEngine.UI;
public class 版本号 : MonoBehaviour
{
    public Text 版本;
    // Start is called before the first frame update
    void Start()
    {
        // Shows Application.version after a fixed prefix, e.g. "1.2" becomes "当前版本号:正式版v 1.2".
        版本.text = "当前版本号:正式版v "+Application.version;
    }

}
