/*
 * Drives a pulse effect each physics step by emitting one particle and advancing the particle
 * system by one fixed step. Every 60/frequency seconds it also fires beatEvent and pushes the
 * rigidbody upward by amplitude.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 心跳波浪
/// </summary>
public class Oscillogram : MonoBehaviour
{
    [SerializeField]
    private ParticleSystem particleSystem; 

    [SerializeField]
    private Rigidbody rigidbody;

    [Min(0)]
    [SerializeField, Tooltip("每分钟跳动次数")]
    private int frequency;

    [SerializeField, Tooltip("跳动时施加的力")]
    private float amplitude;

    [SerializeField]
    private UnityEvent beatEvent;

    /// <summary>
    /// 上次施加力时间
    /// </summary>
    private float lastTime;

    private void FixedUpdate()
    {
        particleSystem.Emit(1);
        particleSystem.Simulate(Time.fixedDeltaTime, true, false);

        // At frequency 72 a beat fires about every 0.83 s. At 0, 60f/0 is infinity, so no beat
        // ever fires.
        if (Time.fixedTime - lastTime > 60f / frequency)
        {
            this.beatEvent.Invoke();
            rigidbody.AddForce(Vector3.up * amplitude);
            lastTime = Time.fixedTime;
        }
    }
}
