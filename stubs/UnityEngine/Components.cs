// A stand-in for Unity: the components that the scripts look up, holding their state; nothing is drawn,
// played or simulated.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
        public Color color = new Color(1, 1, 1, 1);
        public Sprite sprite;
        public bool flipX;
        public bool flipY;
        public int sortingOrder;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class Animator : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class ParticleSystem : Component
    {
        public Color startColor = new Color(1, 1, 1, 1);

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    // one orthographic camera whose screen point is the world point
    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();
        public float aspect;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return position;
        }
    }
}
