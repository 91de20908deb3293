/*
 * Each test builds a new Cena and drives it through Jogar, or once through SendMessage. It then
 * checks the light's intensity, the button's caminho flag or positions read after the frames.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Through the example's scene. The scripts share static state (player.position, the held keys), so
/// the tests stay in this one class, which runs them one at a time.
/// </summary>
public class JogoTests
{
    /// <summary>
    /// This is the position the tests expect the player to be sent to on capture. It is compared
    /// exactly, so it must match the value the scripts set.
    /// </summary>
    private static readonly Vector3 inicio = new Vector3(671, -21.6f, -331.6f);

    [Fact]
    public void BotaoAcendeALuzEMudaOCaminhoSoComEPerto()
    {
        Cena cena = new Cena();
        Light luz = cena.lampada.GetComponent<Light>();
        Botao botao = cena.botao.GetComponent<Botao>();
        Assert.Equal(0, luz.intensity);
        // At (5, 0, 5) the player is about 7.07 from the button, out of reach, so holding E there
        // changes nothing.
        cena.Jogar(1, 5, 5, true);
        Assert.Equal(0, luz.intensity);
        Assert.False(botao.caminho);
        cena.Jogar(1, 0, 0, true);
        Assert.Equal(10, luz.intensity);
        Assert.True(botao.caminho);
        // Releasing E at the button keeps the light at 10 but turns caminho back off.
        cena.Jogar(1, 0, 0, false);
        Assert.Equal(10, luz.intensity);
        Assert.False(botao.caminho);
    }

    [Fact]
    public void MonstroPersegueOJogador()
    {
        Cena cena = new Cena();
        cena.Jogar(100, 0, 0, false);
        Vector3 perto = cena.monstro.transform.position;
        // The monster starts about 28.3 away horizontally. After 100 frames it must be under the
        // square root of 600, about 24.5.
        Assert.True(perto.x * perto.x + perto.z * perto.z < 600);
        cena.Jogar(1, 100, 0, false);
        Vector3 monstro = cena.monstro.transform.position;
        // After one frame with the player moved to (100, 0, 0), the monster is expected near x 95
        // on the z 0 line.
        Assert.InRange(monstro.x, 94.9f, 95.1f);
        Assert.InRange(monstro.z, -0.1f, 0.1f);
    }

    [Fact]
    public void MonstroMandaOJogadorAoInicio()
    {
        Cena cena = new Cena();
        cena.Jogar(1000, 0, 0, false);
        Assert.Equal(inicio, cena.jogador.transform.position);
    }

    [Fact]
    public void WalkMandaSoOJogadorAoInicio()
    {
        Cena cena = new Cena();
        GameObject outro = new GameObject();
        // The collider here belongs to an untagged object, so the player must not move. Putting
        // the player at the guard's spawn then must.
        cena.guardaWalk.SendMessage("OnTriggerEnter", outro.AddComponent<Collider>());
        Assert.Equal(new Vector3(0, 0, 0), cena.jogador.transform.position);
        cena.Jogar(1, -12, 20, false);
        Assert.Equal(inicio, cena.jogador.transform.position);
    }

    [Fact]
    public void WealkMandaOJogadorAoInicio()
    {
        Cena cena = new Cena();
        // The player stands 4 units from the wealk guard's spawn, and within 30 frames contact
        // must send the player to inicio.
        cena.Jogar(30, -21, 30, false);
        Assert.Equal(inicio, cena.jogador.transform.position);
    }

    [Fact]
    public void WalkPatrulhaAsDuasRotas()
    {
        Cena cena = new Cena();
        Patrulha(cena, cena.guardaWalk, false, -16, -9);
        Patrulha(cena, cena.guardaWalk, true, 15, 24);
    }

    [Fact]
    public void WealkPatrulhaAsDuasRotas()
    {
        Cena cena = new Cena();
        Patrulha(cena, cena.guardaWealk, false, -30, -20);
        Patrulha(cena, cena.guardaWealk, true, 20, 40);
    }

    /// <summary>Over 400 frames, the guard's x (z with E held at the button) reaches each end and no further.</summary>
    private static void Patrulha(Cena cena, GameObject guarda, bool segurandoE, float ponta, float ponta2)
    {
        // The extreme starting values let the first frame set both min and max.
        float min = float.MaxValue, max = float.MinValue;
        for (int i = 0; i < 400; i++)
        {
            // The player stays on the button at the origin, so with E held the button gets
            // OnTriggerStay every frame, and the guard is measured along z instead of x.
            cena.Jogar(1, 0, 0, segurandoE);
            Vector3 p = guarda.transform.position;
            min = Math.Min(min, segurandoE ? p.z : p.x);
            max = Math.Max(max, segurandoE ? p.z : p.x);
        }
        Assert.InRange(min, ponta - 0.15f, ponta + 0.15f);
        Assert.InRange(max, ponta2 - 0.15f, ponta2 + 0.15f);
    }
}
