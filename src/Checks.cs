using UnityEngine;

/// <summary>
/// Start and Update leave Ia, IIa and IIIa untouched.
/// </summary>
public class Checks : MonoBehaviour
{
    

    public GameObject Ia;

    public GameObject IIa;
    public GameObject IIIa;

    // Use this for initialization
    void Start ()
    {
    
    }

    // Update is called once per frame
    void Update () 
    {
    }
}
