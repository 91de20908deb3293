using UnityEngine;

public class player : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one value, copied each frame from the last player updated.
    /// </summary>
    public static Vector3 position;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        position = this.transform.position;
    }
}
