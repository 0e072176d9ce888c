using UnityEngine;

public class shap_trigger : MonoBehaviour
{
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }
}
