using UnityEngine;

public class 网页跳转 : MonoBehaviour
{
    // Start is called before the first frame update
    public string 网站域名l;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void 跳转()
    {
        // A null address becomes an empty string.
        Application.OpenURL(网站域名l ?? "");
    }
}
