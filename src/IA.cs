/*
 * Chases the position that the player script publishes each frame: it faces that point, steps 0.05
 * units per frame along its local x and z, and jumps to 5 units beside the point when more than 30
 * units away on either axis. Touching a Player-tagged collider moves the linked player object to a
 * fixed point.
 */
using UnityEngine;

public class IA : MonoBehaviour
{

    // Use this for initialization
    private player jogador;
    public GameObject monstro;
    private void Start()
    {
        // jogador is used only for that teleport; chasing reads the static player.position.
        this.jogador = this.monstro.GetComponent<player>();
		
    }
    
    // Update is called once per frame
    void Update()
    {
        this.transform.LookAt(player.position);
        if(player.position.x>=this.transform.position.x)
        {
            this.transform.Translate(0.05f,0,0);
        }
        else
        {
            this.transform.Translate(-0.05f, 0, 0);
        }
		if(player.position.z>=this.transform.position.z)
		{
            this.transform.Translate(0,0, 0.05f);
        }
        else
        {
            this.transform.Translate(0, 0, 0.05f);
        }
        float distancia = (player.position.x - this.transform.position.x);
        if(distancia<0)
        {
            distancia *= -1;
        }
        float distancia2 = (player.position.z - this.transform.position.z);
        if (distancia2 < 0)
        {
            distancia2 *= -1;
        }
        if(distancia>30)
        {
            this.transform.position = new Vector3(player.position.x - 5, player.position.y + 1,player.position.z);
        }
        // If both gaps exceed 30, this later reset overrides the x one.
        if (distancia2 > 30)
        {
            this.transform.position = new Vector3(player.position.x, player.position.y+1 , player.position.z-5);
        }
    }
    void OnTriggerEnter (Collider other) 
	{
		if (other.collider.tag == "Player") 
		{
            this.jogador.transform.position = new Vector3(671, -21.6f, -331.6f);
		}
	}
}
