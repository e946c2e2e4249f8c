// Stand-in for the Unity engine's bodies, colliders, renderers and effects: plain values, the
// little motion that HOST.md lists, no physics beyond it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
    }

    public class CharacterController : Collider
    {
        public float radius = 0.5f, height = 2;
        public Vector3 center;

        /// <summary>Moves by speed times deltaTime on the ground plane.</summary>
        public bool SimpleMove(Vector3 speed)
        {
            transform.position += new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
            return true;
        }
    }

    public class ControllerColliderHit
    {
        internal ControllerColliderHit(Collider collider) { this.collider = collider; }
        public Collider collider { get; }
    }

    public class Collision
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;

        void FixedUpdate() => transform.position += velocity * Time.deltaTime;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();

        internal override Component CloneFor(GameObject owner)
        {
            var clone = (Renderer)base.CloneFor(owner);
            clone.material = new Material { color = material.color, textures = new Dictionary<string, Texture>(material.textures) };
            return clone;
        }

        public override string ToString() => $"renderer {(enabled ? "on" : "off")} {material.color}" +
            string.Concat(material.textures.Select(t => $" {t.Key}={t.Value?.name}"));
    }

    public class Material : Object
    {
        internal Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Color color = new Color(1, 1, 1);
        public void SetTexture(string propertyName, Texture texture) => textures[propertyName] = texture;
    }

    public class ParticleEmitter : Component
    {
        public float minSize, maxSize, minEnergy, maxEnergy;
        public Vector3 worldVelocity;
    }

    public class Animation : Component
    {
        public bool Play(string clip)
        {
            Debug.Log("animation " + name + " plays " + clip);
            return true;
        }
    }

    /// <summary>A flat image on screen: pixelInset placed from transform.position as a fraction of the screen.</summary>
    public class GUITexture : Behaviour
    {
        public Rect pixelInset;

        /// <summary>The rect in Input coordinates, origin bottom left.</summary>
        public Rect GetScreenRect() => new Rect(transform.position.x * Screen.width + pixelInset.x,
            transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
    }
}
