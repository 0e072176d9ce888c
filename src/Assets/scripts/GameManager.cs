using UnityEngine;

// the one script that lives through every scene
public class GameManager : MonoBehaviour
{
    static GameManager instance;

    public int kite_no;
    public int bamboo_no;
    public int count;
    public Vector3 is_old_position;
    public bool loading_flag;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("GameManager").AddComponent<GameManager>();
                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }

    // a cutting scene sets loading_flag before it loads its assembly scene: its kite goes on into it
    void Update()
    {
        if (loading_flag)
        {
            loading_flag = false;
            DontDestroyOnLoad(GameObject.Find("kite_" + kite_no));
        }
    }
}
