using UnityEngine;

/// <summary>
/// While the button is held, fires one bullet every 发射间隔 seconds and uses up one 子弹限制 round.
/// </summary>
public class 连续发射 : MonoBehaviour
{
    public bool 状态;
    // Start is called before the first frame update
    public ParticleSystem 粒子;
    public float 执行;
    public double 发射间隔 = 0.07;
    public GameObject 子弹预制体;
    public AudioSource 发射音频;
    public void Start()
    {
        粒子.Play();
    }
    public void 按住()
    {
        状态 = true;

    }
    public void 松开()
    {
        状态 = false;
       
    }
    // Update is called once per frame
    void Update()
    {
        if (状态)
        {
          
             
                执行 += Time.deltaTime;
                if (执行 >= 发射间隔)
                {
                    Instantiate(子弹预制体, GameObject.FindWithTag("发射口").transform.position, GameObject.FindWithTag("发射口").transform.rotation);
                    // Resetting to 0 drops the extra time, so at low frame rates the shots come
                    // less often than 发射间隔.
                    执行 = 0;
                    gameObject.GetComponent<Animator>().enabled = true;
                    gameObject.GetComponent<Animator>().SetInteger("子弹",0);
                    gameObject.GetComponent<Animator>().Play(0);
                    // 子弹限制 turns this script off once 剩余子弹 reaches zero.
                    gameObject.GetComponent<子弹限制>().剩余子弹 -= 1;
                }
               
        }
        
    }
}
