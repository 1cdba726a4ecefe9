using UnityEngine;

/// <summary>
/// While 开火中 is true, fires once every 射速 + 1 frames; t and f are the press and release handlers.
/// </summary>
public class 突击步枪 : MonoBehaviour
{
    public GameObject 物体;

    // Start is called before the first frame update
    private int 等待帧数;
    bool 开火中;
    public int 射速;
    public bool 无限子弹;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        
        if (无限子弹)
        {
            if (开火中)
            {
                // 等待帧数 counts down one per frame, so 射速 = 5 fires every 6th frame; a negative 射速
                // never reaches 0 again and the gun stops firing.
                if (等待帧数 == 0)
                {
                    Instantiate(物体, GameObject.FindWithTag("发射口").transform.position, GameObject.FindWithTag("发射口").transform.rotation);

                    等待帧数 = 射速;
                }

                else
                {
                    等待帧数 -= 1;
                }
            }
        }
        else
        {
            if (开火中)
            {
                if (等待帧数 == 0)
                {
                    Instantiate(物体, GameObject.FindWithTag("发射口").transform.position, GameObject.FindWithTag("发射口").transform.rotation);

                    等待帧数 = 射速;
                    // Only the limited-ammo mode plays the firing animation.
                    gameObject.GetComponent<Animator>().enabled = true;
                    gameObject.GetComponent<Animator>().Play(0);
                }

                else
                {
                    等待帧数 -= 1;
                }
            }
        }


         
    }
    public void t()
    {
        开火中 = true;
    }

    public void f()
    {
        开火中 = false;
    }
    
}
