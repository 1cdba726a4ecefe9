/*
 * Looks up the 音效 object's AudioSource in Start; 执行 then plays it.
 */
using UnityEngine;

public class 播放音频 : MonoBehaviour
{

    public AudioSource 音频;


    private void Start()
    {
        音频 = GameObject.Find("音效").GetComponent<AudioSource>();
    }

    public void 执行()
    {
        音频.Play();
    }

}
