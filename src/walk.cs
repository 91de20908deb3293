/*
 * Patrols back and forth, switching mode on the button's caminho flag each frame. While the flag
 * is false it moves 0.05 units per frame along local x, turning between world x -16 and -9; while
 * true it moves 0.1 along local z, turning between z 15 and 24. Touching a Player-tagged collider
 * sends distancia to a fixed point.
 */
using UnityEngine;

public class walk : MonoBehaviour
{
    public Transform distancia;
    // Use this for initialization
    private Botao inter;
    public GameObject cube;
    private void Start()
    {
        this.inter = this.cube.GetComponent<Botao>();

    }

    // Update is called once per frame
    void Update()
    {
        if (inter.caminho == false)
        {
            this.transform.Translate(0.05f, 0, 0);
            if (this.transform.position.x > -9)
            {
                // A yaw of 180 flips local x, so the same Translate now moves it back.
                this.transform.eulerAngles = new Vector3(0, 180f, 0);
            }
            if (this.transform.position.x < -16)
            {
                this.transform.eulerAngles = new Vector3(0, 0, 0);
            }
        }
        if (inter.caminho == true)
        {
            this.transform.Translate(0, 0, 0.1f);
            if (this.transform.position.z > 24)
            {
                this.transform.eulerAngles = new Vector3(0, 180f, 0);
            }
            if(this.transform.position.z<15)
            {
                this.transform.eulerAngles = new Vector3(0, 0, 0);
            }
        }
    }
	void OnTriggerEnter (Collider other) 
	{
        if (other.collider.tag == "Player")
        {
            distancia.position = new Vector3(671, -21.6f, -331.6f);
        }
        
    }
}
