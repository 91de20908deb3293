/*
 * Runs the scripts without the engine. The constructor builds each object through Criar, wires the
 * components to one another and only then sends Start to all of them. Main turns each input line
 * into a call to Jogar. Each frame, Jogar sends Update to every object in creation order, then
 * uses Perto's distances to send trigger messages.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the engine's part and is the program's start: builds the scene as the editor wires it, sends
/// Start, then runs frames.
/// </summary>
public class Cena
{
    public GameObject lampada, botao, jogador, guardaWalk, guardaWealk, monstro;
    private readonly List<GameObject> objetos = new List<GameObject>();
    /// <summary>
    /// Trigger objects in reach at the last check. An object gets OnTriggerEnter only on the frame
    /// it joins this set, and it leaves the set when out of reach, so a later return fires again.
    /// </summary>
    private readonly HashSet<GameObject> tocando = new HashSet<GameObject>();

    public Cena()
    {
        this.lampada = this.Criar(0, 5, 0);
        this.lampada.AddComponent<Light>();
        this.botao = this.Criar(0, 0, 0);
        this.botao.AddComponent<Botao>().luz = this.lampada;
        this.jogador = this.Criar(0, 0, 0);
        this.jogador.tag = "Player";
        // This collider is the argument of every trigger message that Jogar sends.
        this.jogador.AddComponent<Collider>();
        this.jogador.AddComponent<player>();
        this.guardaWalk = this.Criar(-12, 0, 20);
        walk guarda = this.guardaWalk.AddComponent<walk>();
        guarda.cube = this.botao;
        guarda.distancia = this.jogador.transform;
        this.guardaWealk = this.Criar(-25, 0, 30);
        wealk guarda2 = this.guardaWealk.AddComponent<wealk>();
        guarda2.cube = this.botao;
        guarda2.distancia = this.jogador.transform;
        this.monstro = this.Criar(20, 1, -20);
        this.monstro.AddComponent<IA>().monstro = this.jogador;
        // Start is sent after every field is wired, so each Start already sees luz, cube,
        // distancia and monstro.
        this.objetos.ForEach(objeto => objeto.SendMessage("Start"));
    }

    /// <summary>
    /// Each line of input, `frames x z` with ` E` after them while E is held, runs those frames.
    /// </summary>
    public static void Main()
    {
        Cena cena = new Cena();
        string linha;
        while ((linha = Console.ReadLine()) != null)
        {
            string[] partes = linha.Split(' ');
            // The line "10 3 4 E" runs ten frames at (3, 0, 4) with E held. A line with fewer than
            // three fields throws.
            cena.Jogar(int.Parse(partes[0]), float.Parse(partes[1]), float.Parse(partes[2]), linha.EndsWith("E"));
            Console.WriteLine($"player {cena.jogador.transform.position} lamp {cena.lampada.GetComponent<Light>().intensity}"
                + $" caminho {cena.botao.GetComponent<Botao>().caminho} walk {cena.guardaWalk.transform.position}"
                + $" wealk {cena.guardaWealk.transform.position} monster {cena.monstro.transform.position}");
        }
    }

    /// <summary>Puts the player at (x, 0, z), holds E or releases it, and runs that many frames.</summary>
    public void Jogar(int quadros, float x, float z, bool segurandoE)
    {
        // The player is placed once per call, not per frame, so if a script moves the player, the
        // later frames of the call start from there.
        this.jogador.transform.position = new Vector3(x, 0, z);
        Input.held.Clear();
        if (segurandoE)
        {
            Input.held.Add(KeyCode.E);
        }
        Collider colisor = this.jogador.GetComponent<Collider>();
        for (int i = 0; i < quadros; i++)
        {
            // Update runs before the reach checks, so contact is judged on positions after this
            // frame's movement.
            this.objetos.ForEach(objeto => objeto.SendMessage("Update"));
            if (this.Perto(this.botao))
            {
                this.botao.SendMessage("OnTriggerStay", colisor);
            }
            foreach (GameObject objeto in new[] { this.guardaWalk, this.guardaWealk, this.monstro })
            {
                if (!this.Perto(objeto))
                {
                    this.tocando.Remove(objeto);
                }
                else if (this.tocando.Add(objeto))
                {
                    objeto.SendMessage("OnTriggerEnter", colisor);
                }
            }
        }
    }

    /// <summary>Within reach: 1.5 units.</summary>
    private bool Perto(GameObject objeto)
    {
        Vector3 a = objeto.transform.position, b = this.jogador.transform.position;
        float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
        // The squared distance is compared with 2.25. With the button at the origin, a player at
        // (1, 0, 1) gives 2 and is in reach, while (1.1, 0, 1.1) gives 2.42 and is not. Height
        // counts too, so an object at y 1 is in reach only within about 1.12 horizontally.
        return dx * dx + dy * dy + dz * dz <= 1.5f * 1.5f;
    }

    /// <summary>
    /// Listing the object in objetos is what makes it receive Start and Update.
    /// </summary>
    private GameObject Criar(float x, float y, float z)
    {
        GameObject objeto = new GameObject();
        objeto.transform.position = new Vector3(x, y, z);
        this.objetos.Add(objeto);
        return objeto;
    }
}
