/*
 * Runs the same patrol as walk with other speeds and ranges. Driven by the button's caminho flag,
 * it moves 0.1 units per frame along local x between world x -30 and -20 while the flag is false,
 * or along local z between z 20 and 40 while true. Touching a Player-tagged collider sends
 * distancia to a fixed point.
 */
using UnityEngine;

public class wealk : MonoBehaviour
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
            this.transform.Translate(0.1f, 0, 0);

            // This is set again every frame it stays past -20, until the turned walker comes back
            // inside.
            if (this.transform.position.x > -20)
            {
                this.transform.eulerAngles = new Vector3(0, 180f, 0);
            }
            if (this.transform.position.x < -30)
            {
                this.transform.eulerAngles = new Vector3(0, 0, 0);
            }
        }
        if (inter.caminho == true)
        {

           
            this.transform.Translate(0, 0, 0.1f);
            if (this.transform.position.z > 40)
            {
                this.transform.eulerAngles = new Vector3(0, 180f, 0);
            }
            if (this.transform.position.z < 20)
            {
                this.transform.eulerAngles = new Vector3(0, 0, 0);
            }
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.collider.tag == "Player")
        {
            distancia.position = new Vector3(671, -21.6f, -331.6f);
        }
    }
}
