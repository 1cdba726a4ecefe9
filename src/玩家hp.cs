using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Player health: clamped to at most 100, and death below 1.
/// </summary>
public class 玩家hp : MonoBehaviour
{
    public GameObject f;
    private GameObject 复活点;
    public GameObject[] ui;
    // Start is called before the first frame update
    public GameObject[]需要显示的物体;
    public Slider 血条;
    public int hp;
    public Rigidbody[] 布娃娃;
    public Animator Animator;
    void Start()
    {
        // The object named "GameObject1" must carry 复活, which 重开 uses.
        复活点 = GameObject.Find("GameObject1");
        for (int i = 0; i < 布娃娃.Length; i++)
        {
            布娃娃[i].isKinematic = true;
        }
    }

    // Update is called once per frame
    void Update()
    {

        if (hp > 100)
        {
            hp = 100;
        }
        else if (hp < 1)
        {
            for (int i = 0; i < 布娃娃.Length; i++)
            {
                布娃娃[i].isKinematic = false;
            }
            for (int d = 0; d < 需要显示的物体.Length; d++)
            {
                需要显示的物体[d].SetActive(true);
            }
            Destroy(GameObject.FindGameObjectWithTag("枪械"));
            Destroy(Animator);
            gameObject.GetComponent<MFPC.Player>().enabled = false;
            gameObject.GetComponent<CharacterController>().enabled = false;

            // 血条 is destroyed here, so it is written below only while it is still there.
            Destroy(血条);

            ui[0].SetActive(false);
            // ui[0] and ui[1] must exist; death swaps from the first panel to the second.
            ui[1].SetActive(true);
        }
        if (血条 != null)
            血条.value = hp;
    }

    public void 重开()
    {
        // Schedules a method named "fe", which must exist on this object for the call to do
        // anything.
        Invoke("fe",1);
        Destroy(f);
        复活点.GetComponent<复活>().e();

        
    }
}
