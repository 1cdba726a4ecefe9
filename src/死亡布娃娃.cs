/*
 * While the inherited hp is at least 1, the body rigidbodies stay kinematic with trigger
 * colliders. Once hp drops below 1, 死亡 turns them into a physics ragdoll and strips the components
 * that animate and move it.
 */
using UnityEngine;

public class 死亡布娃娃 : HP
{
    public GameObject[] 手臂;
    public GameObject 头;
    public Material 死;
    public Rigidbody[] body;
    // Start is called before the first frame update
    void Start()
    {
        // Kinematic bodies follow the animation instead of falling, and trigger colliders take no
        // part in physical contact.
        for (int i = 0; i < body.Length; i++)
        {
            body[i].isKinematic = true;
            body[i].gameObject.GetComponent<BoxCollider>().isTrigger = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // hp is not reset, so this runs on every frame after death.
        if (hp < 1)
        {
            死亡();
            头.gameObject.GetComponent<MeshRenderer>().material = 死;
        }
    }
    void 死亡()
    {
        for (int i = 0; i < body.Length; i++)
        {
            body[i].isKinematic = false;
            body[i].gameObject.GetComponent<BoxCollider>().isTrigger = false;
            Destroy(gameObject.GetComponent<BoxCollider>());
            Destroy(gameObject.GetComponent<Rigidbody>());
            Destroy(gameObject.GetComponent<Animator>());
            Destroy(gameObject.GetComponent<npc移动>());
        }
        for(int q = 0; q < 手臂.Length; q++)
        {
            Destroy(手臂[q].GetComponent<攻击>());
        }
    }
    public void 添加()
    {
        // Each call adds one more 攻击 per arm, while each 删除 call removes one per arm.
        for (int l = 0; l < 手臂.Length; l++)
        {
            手臂[l].AddComponent<攻击>();
        }
    }
    public void 删除()
    {
        for (int g = 0; g < 手臂.Length; g++)
        {
            Destroy(手臂[g].GetComponent<攻击>());
        }
    }
}
