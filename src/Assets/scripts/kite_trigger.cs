using UnityEngine;

public class kite_trigger : MonoBehaviour {

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
     

    }
}
