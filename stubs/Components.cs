// Stand-in for Unity (UnityEngine): the physics, animation, audio, particle and rendering
// components. They keep their state only: nothing is simulated, played or drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public float mass { get; set; } = 1;
        public Vector3 velocity { get; set; }
        // A force over one physics step.
        public void AddForce(Vector3 force) => velocity += force / mass * Time.fixedDeltaTime;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public class BoxCollider : Collider { }
    public class CharacterController : Collider { }
    public class CharacterJoint : Component { }

    public class Collision
    {
        public GameObject gameObject { get; set; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> parameters = new Dictionary<string, int>();
        public float speed { get; set; } = 1;
        public bool GetBool(string name) => parameters.GetValueOrDefault(name) != 0;
        public void SetBool(string name, bool value) => parameters[name] = value ? 1 : 0;
        public int GetInteger(string name) => parameters.GetValueOrDefault(name);
        public void SetInteger(string name, int value) => parameters[name] = value;
        public void Play(int stateNameHash) { }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class ParticleSystem : Component
    {
        public int particleCount { get; private set; }
        public void Play() { }
        public void Emit(int count) => particleCount += count;
        public void Simulate(float t, bool withChildren, bool restart) { }
    }

    public class Material : Object { }

    public class MeshRenderer : Component
    {
        public Material material { get; set; }
    }
}
