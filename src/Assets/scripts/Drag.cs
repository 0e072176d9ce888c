/*
 * Moves its object with the pointer. On press it saves the start position in GameManager and the
 * gap between object and pointer; each drag step then puts the object at the pointer plus that
 * gap, so it keeps its grip point instead of jumping.
 */
using UnityEngine;

// makes its object follow the mouse
public class Drag : MonoBehaviour
{
    // nothing is dragged while it is true
    public static bool stop;
    private Vector3 screenPoint;
    private Vector3 offset;

    void OnMouseDown()
    {
        if (stop)
        {
            return;
        }
        GameManager.Instance.is_old_position = transform.position;
        screenPoint = Camera.main.WorldToScreenPoint(transform.position);
        offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
    }

    void OnMouseDrag()
    {
        if (stop)
        {
            return;
        }
        Vector3 point = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        transform.position = Camera.main.ScreenToWorldPoint(point) + offset;
    }
}
