/*
 * Looks up a scene object by name with GameObject.Find, then switches one of its components on or
 * off, plays or stops its sound or particles, or places, reparents or tweens it through iTween
 * over a given time. Each call looks the object up afresh. A name that finds no object, or an
 * object without the component, gives null, and the call then throws.
 */
using UnityEngine;

namespace evsanor_namespace
{
    // helpers that find an object by name and act on it
    public static class Config
    {
        public static void btn_bool(string name, bool on)
        {
            GameObject.Find(name).GetComponent<tk2dButton>().enabled = on;
        }

        /// <summary>
        /// n 1 plays and n 0 stops; any other value does nothing.
        /// </summary>
        public static void play_sound(string name, int n)
        {
            AudioSource sound = GameObject.Find(name).GetComponent<AudioSource>();
            if (n == 1)
            {
                sound.Play();
            }
            if (n == 0)
            {
                sound.Stop();
            }
        }

        /// <summary>
        /// As with play_sound, only 1 and 0 have an effect.
        /// </summary>
        public static void action_particle(string name, int n)
        {
            ParticleSystem particle = GameObject.Find(name).GetComponent<ParticleSystem>();
            if (n == 1)
            {
                particle.Play();
            }
            if (n == 0)
            {
                particle.Stop();
            }
        }

        public static void animation_bool(string name, bool on)
        {
            GameObject.Find(name).GetComponent<Animator>().enabled = on;
        }

        public static void sprite_renderer_bool(string name, bool on)
        {
            GameObject.Find(name).GetComponent<SpriteRenderer>().enabled = on;
        }

        public static void box_collider_bool(string name, bool on)
        {
            GameObject.Find(name).GetComponent<BoxCollider>().enabled = on;
        }

        public static void _change_layer(string name, int order)
        {
            GameObject.Find(name).GetComponent<SpriteRenderer>().sortingOrder = order;
        }

        public static void _destroy_drag(string name)
        {
            // Only the Drag component is removed; the object stays but can no longer be dragged.
            Object.Destroy(GameObject.Find(name).GetComponent<Drag>());
        }

        public static void _set_position(string name, float x, float y)
        {
            Transform obj = GameObject.Find(name).transform;
            // The local z is kept, so only x and y change, relative to the parent.
            obj.localPosition = new Vector3(x, y, obj.localPosition.z);
        }

        public static void change_parent(string child, string parent)
        {
            GameObject.Find(child).transform.parent = GameObject.Find(parent).transform;
        }

        public static void move_obj_x(string name, float x, float time)
        {
            // islocal makes x a coordinate in the parent's space.
            iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", x, "islocal", true, "time", time));
        }

        public static void move_obj_y(string name, float y, float time)
        {
            iTween.MoveTo(GameObject.Find(name), iTween.Hash("y", y, "islocal", true, "time", time));
        }

        public static void move_obj(string name, float x, float y, float time)
        {
            iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", x, "y", y, "islocal", true, "time", time));
        }

        public static void z_rotate(string name, float z, float time)
        {
            iTween.RotateTo(GameObject.Find(name), iTween.Hash("z", z, "islocal", true, "time", time));
        }

        public static void scale_obj(string name, float x, float y, float time)
        {
            iTween.ScaleTo(GameObject.Find(name), iTween.Hash("x", x, "y", y, "time", time));
        }
    }
}
