/*
 * Turns a linked light on while E is held inside this trigger, and publishes that state as caminho
 * for other scripts.
 */
using UnityEngine;

public class Botao : MonoBehaviour
{
    public Light laiti;
    public GameObject luz;
    public bool caminho;
	// Use this for initialization
	void Start ()
    {
        this.laiti = this.luz.GetComponent<Light>();
        laiti.intensity = 0;
	}

    void OnTriggerStay(Collider other)
	{

		if (Input.GetKey (KeyCode.E)) {
			laiti.intensity = 10;
			Debug.Log ("asdf");
            caminho = true;
		}
        else
        {
            // The light stays at 10 once lit; only caminho resets.
            caminho = false;
        }
	}
    

}
