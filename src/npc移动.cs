/*
 * Makes an NPC wander. A coroutine started in Start calls Timer every two seconds. Timer randomly
 * either resumes walking with a 180° turn, or stops and steps key through 1 to 4. While temp is
 * set, Update moves the NPC along an arc.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class npc移动 : MonoBehaviour
{
    public int key;

    public float MoveSpeed = 1f;
    public float RotateSpeed = 30f;
    public bool temp = true;
    private Animator m_Animator;
    public bool IsActive;

    public void Start()
    {
        key = 1;
        m_Animator = GetComponent<Animator>();
        StartCoroutine("Wait");
    }
    void Update()
    {

        if (temp)
        {
            // Cases 1 to 4 all apply the same motion, so the key value has no visible effect. Any
            // other value leaves the NPC still.
            switch (key)
            {
                default:
                    break;
                case 1:
                    transform.Translate(0, 0, 1f * MoveSpeed * Time.deltaTime, Space.Self);
                    transform.Rotate(0, 1f * RotateSpeed * Time.deltaTime, 0, Space.Self);
                    break;
                case 2:
                    transform.Translate(0, 0, 1f * MoveSpeed * Time.deltaTime, Space.Self);
                    transform.Rotate(0, 1f * RotateSpeed * Time.deltaTime, 0, Space.Self);
                    break;
                case 3:
                    transform.Translate(0, 0, 1f * MoveSpeed * Time.deltaTime, Space.Self);
                    transform.Rotate(0, 1f * RotateSpeed * Time.deltaTime, 0, Space.Self);
                    break;
                case 4:
                    transform.Translate(0, 0, 1f * MoveSpeed * Time.deltaTime, Space.Self);
                    transform.Rotate(0, 1f * RotateSpeed * Time.deltaTime, 0, Space.Self);
                    break;


            }
        }
    }
    IEnumerator Wait()
    {
        while (true)
        {
            // 等待2秒
            yield return new WaitForSeconds(2);
            Timer();
        }
    }
    void Timer()
    {
        //随机产生0到3
        int RandomNumber = Random.Range(0, 4);
        // Random.Range with int bounds excludes 4, so 2 or 3 means walk and 0 or 1 means stop.
        // Each branch has an even chance.
        if (RandomNumber > 1)
        {
            temp = true;

            m_Animator.SetBool("走路", true);
            transform.Rotate(0, 180f, 0, Space.Self);
        }
        else
        {
            temp = false;
            m_Animator.SetBool("走路", false);

            // Cycles key through 1 to 4 on each stop. From 4 the next step gives 5, which resets
            // to 1.
            key++;
            if (key == 5)
            {
                key = 1;

            }

        }

    }



}
