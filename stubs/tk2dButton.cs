// A stand-in for tk2dButton, the button of 2D Toolkit (a paid Unity asset), written from the game's calls:
// tapped while enabled, it sends messageName to targetObject; disabled, it does nothing.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    void OnMouseUp()
    {
        if (enabled)
        {
            targetObject.SendMessage(messageName);
        }
    }
}
