/*
 * Sets up and tracks the kite-placing step. The same script can sit on several objects and
 * branches on its own transform name. Half a second after Start it enables the BoxCollider on
 * "collide". Each time "collide" gets a trigger from kite0 to kite4, it plays a sound, removes
 * that kite's Drag, tweens the kite to a fixed local slot and counts it. After five placements,
 * Update schedules wait_sec3 two seconds later, which raises all five kites' sorting order and
 * enables the collider on "collideObject".
 */
using UnityEngine;

public class colliderhandle : MonoBehaviour
{
    /// <summary>
    /// Because of this guard, the "collide" collider is enabled only once, even if the public
    /// wait_mom is called again.
    /// </summary>
    bool collide_on;
    /// <summary>
    /// Each component keeps its own count. Only the instance on "collide" adds to it, so only that
    /// instance can reach 5.
    /// </summary>
    int kites_placed;
    void Start()
    {
        // Invoke finds the method by its string name, so the string must match wait_mom exactly.
        Invoke("wait_mom", 0.5f);
    }
    public void wait_mom()
    {
        if (!collide_on)
        {
            collide_on = true;
            Debug.Log("i m in box collider start");
            GameObject.Find("collide").GetComponent<BoxCollider>().enabled = true;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (kites_placed == 5)
        {
            // Raising the count to 6 makes this branch run only once. Without it, wait_sec3 would
            // be invoked again on every frame.
            kites_placed += 1;
            Invoke("wait_sec3", 2f);
        }
    }
    public void wait_sec3()
    {
        for(int i=0;i<5;i++)
        {
            // Builds the names "kite0" to "kite4". If any of them is missing or inactive, Find
            // returns null and GetComponent throws.
            GameObject.Find("kite" + i).GetComponent<SpriteRenderer>().sortingOrder = 4;
        }
        GameObject.Find("collideObject").GetComponent<BoxCollider>().enabled = true;
    }
    void OnTriggerEnter(Collider other)
    {
        Debug.Log("i m in collider");
        // Only the instance on "collide" reacts. Other objects carrying this script only log the
        // message.
        if (transform.name == "collide")
        {
            GameObject.Find("digging 1 (1)").GetComponent<AudioSource>().Play();
            if (other.gameObject.transform.name == "kite0")
            {
                // Removing Drag lets the 0.5 s linear local tween place the kite in its slot;
                // kite0, for example, ends at (-0.4, 2.42).
                Destroy(other.gameObject.GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("kite0"), iTween.Hash("x", -0.4f, "y", 2.42f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                kites_placed += 1;
            }
            if (other.gameObject.transform.name == "kite1")
            {
                Destroy(other.gameObject.GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("kite1"), iTween.Hash("x", -1.75f, "y", 0.56f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                kites_placed += 1;
            }
            if (other.gameObject.transform.name == "kite2")
            {
                Destroy(other.gameObject.GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("kite2"), iTween.Hash("x", 0.94f, "y", 0.55f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                kites_placed += 1;
            }
            if (other.gameObject.transform.name == "kite3")
            {
                Destroy(other.gameObject.GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("kite3"), iTween.Hash("x", -1.51f, "y", -1.34f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                kites_placed += 1;
            }
            if (other.gameObject.transform.name == "kite4")
            {
                Destroy(other.gameObject.GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("kite4"), iTween.Hash("x", 0.78f, "y", -1.36f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                kites_placed += 1;
            }
        }
    }
}
