// Stand-in for the Unity engine: the built-in components the scripts use. There is no physics
// simulation and nothing is drawn or heard; what they hold is there for the host to see.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component { }

    /// <summary>What an OnCollisionEnter receives: the other object.</summary>
    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }

        public GameObject gameObject { get; }
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;

        /// <summary>Tells the host the object's name.</summary>
        public void Play() => Engine.events.Add("sound " + name);
    }

    /// <summary>Keeps the parameters set on it.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly List<string> triggers = new List<string>();

        public void SetFloat(string name, float value) => floats[name] = value;

        public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0;

        public void SetTrigger(string name) => triggers.Add(name);
    }

    public enum RigidbodyConstraints
    {
        FreezeRotation = 112
    }

    /// <summary>A force goes straight into the velocity, turned by the object's rotation; a kinematic body takes none.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public RigidbodyConstraints constraints;

        public void AddRelativeForce(Vector3 force)
        {
            if (!isKinematic) velocity += transform.rotation * force;
        }
    }

    public class ParticleSystem : Component
    {
        internal Color startColor = Color.white;
        public int maxParticles = 1000;

        /// <summary>Writes through to the system, so a copy made afterwards takes the new values.</summary>
        public MainModule main => new MainModule(this);

        public struct MainModule
        {
            readonly ParticleSystem system;

            internal MainModule(ParticleSystem system) { this.system = system; }

            public Color startColor
            {
                get => system.startColor;
                set => system.startColor = value;
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
