// A stand-in for Unity's UI: an Image that holds a sprite, and a Button that, tapped while interactable,
// invokes its onClick listeners.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        void OnMouseUp()
        {
            if (interactable)
            {
                onClick.Invoke();
            }
        }

        public class ButtonClickedEvent
        {
            List<Action> listeners = new List<Action>();

            public void AddListener(Action call)
            {
                listeners.Add(call);
            }

            public void RemoveListener(Action call)
            {
                listeners.Remove(call);
            }

            public void Invoke()
            {
                foreach (Action call in listeners.ToList())
                {
                    call();
                }
            }
        }
    }
}

// selection_scene only names this namespace
namespace UnityEngine.Assertions
{
}
