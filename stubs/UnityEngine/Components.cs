// Stand-in for the Unity engine (UnityEngine): the built-in components and assets that the game's
// scripts use, holding their state with no rendering, sound or physics engine behind them.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>No gravity and no collisions: the host side sends the trigger and collision events.</summary>
    public class Rigidbody : Component
    {
        Vector3 angularVelocity;
        public float mass = 1;
        public bool isKinematic;
        public Vector3 velocity { get; set; }

        /// <summary>A force changes velocity by force / mass x the fixed time step.</summary>
        public void AddForce(Vector3 force) { velocity = velocity + force * (Time.fixedDeltaTime / mass); }

        /// <summary>
        /// Divides by mass where Unity divides by the inertia tensor, and nothing ever slows the
        /// spin, whereas Unity's default angular drag of 0.05 does.
        /// </summary>
        public void AddRelativeTorque(float x, float y, float z)
        {
            angularVelocity = angularVelocity + transform.TransformDirection(new Vector3(x, y, z)) * (Time.fixedDeltaTime / mass);
        }

        internal void Step(float step)
        {
            if (isKinematic) return;
            transform.position = transform.position + velocity * step;
            Vector3 turn = angularVelocity * (step * 180 / (float)System.Math.PI);
            transform.Rotate(turn.x, turn.y, turn.z);
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider { }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, whereas Unity clears it when the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Animation : Behaviour
    {
        string clip;
        public bool isPlaying { get; private set; }
        public void Play() { Play(null); }
        public void Play(string animation) { clip = animation; isPlaying = true; }
        public bool IsPlaying(string name) { return isPlaying && clip == name; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
    }

    public class Camera : Behaviour { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MeshRenderer : Renderer { }

    public class Texture : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public void SetTexture(string name, Texture value) { textures[name] = value; }
        public Texture GetTexture(string name) { return textures.TryGetValue(name, out Texture value) ? value : null; }
    }
}
