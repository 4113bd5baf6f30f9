/*
 * Drives the effect controls through clicks, the space key, send commands and raw frames, then
 * checks the label on both text components, the single filter on Kamera_sa_efektom and the stored
 * index. The tests pair the one-based IndeksEfekta in PlayerPrefs with the zero-based
 * Podesavanja.indeks_efekta: stored 2 goes with 1.
 */
using UnityEngine;
using Xunit;

public class EfektiTestovi
{
    /// <summary>
    /// Passes only when the camera object holds exactly one script and it is a T, so each switch
    /// must leave just the new filter.
    /// </summary>
    static void JedanFilter<T>(Scena scena) where T : MonoBehaviour
    {
        MonoBehaviour[] filteri = scena.objekti["Kamera_sa_efektom"].GetComponents<MonoBehaviour>();
        Assert.Single(filteri);
        Assert.IsType<T>(filteri[0]);
    }

    [Fact]
    public void Dugme_i_razmak_koracaju_za_jedan()
    {
        Scena scena = Pomoc.Nova();

        scena.Izvrsi("up " + scena.tacke["dugme_sledeci_efekat"]);
        Assert.Equal("THERMAL VISION", scena.ime_efekta.text);
        Assert.Equal("THERMAL VISION", scena.ime_efekta.GetComponent<TMPro.TextMeshPro>().text);

        scena.Izvrsi("key Space");
        Assert.Equal("ULTRA RED", scena.ime_efekta.text);
        JedanFilter<CameraFilterPack_Oculus_ThermaVision>(scena);
        Assert.Equal(0.32f, scena.objekti["Kamera_sa_efektom"].GetComponent<CameraFilterPack_Oculus_ThermaVision>().Therma_Variation);
        Assert.Equal(2, PlayerPrefs.GetInt("IndeksEfekta"));
        Assert.Equal(1, Podesavanja.indeks_efekta);
    }

    [Fact]
    public void Razmak_drzan_vise_frejmova_korak_je_jedan()
    {
        Scena scena = Pomoc.Nova();

        // Set once and held for five frames: the first frame's end clears the pressed set, so only
        // one step counts.
        Input.SetKey(KeyCode.Space, true);
        for (int i = 0; i < 5; i++)
        {
            PlayerLoop.RunFrame();
        }
        Input.SetKey(KeyCode.Space, false);
        PlayerLoop.RunFrame();

        Assert.Equal("THERMAL VISION", scena.ime_efekta.text);
        Assert.Equal(1, PlayerPrefs.GetInt("IndeksEfekta"));
    }

    [Fact]
    public void Prethodni_sa_pocetka_ide_na_poslednji_i_sledeci_nazad_na_prvi()
    {
        Scena scena = Pomoc.Nova();

        // From the start, previous wraps to the last of the 21 effects.
        scena.Izvrsi("up " + scena.tacke["dugme_prethodni_efekat"]);
        Assert.Equal("MATRIX", scena.ime_efekta.text);
        JedanFilter<CameraFilterPack_Edge_Edge_filter>(scena);
        Assert.Equal(21, PlayerPrefs.GetInt("IndeksEfekta"));
        Assert.Equal(20, Podesavanja.indeks_efekta);

        scena.Izvrsi("up " + scena.tacke["dugme_sledeci_efekat"]);
        Assert.Equal("THERMAL VISION", scena.ime_efekta.text);
        JedanFilter<CameraFilterPack_Oculus_ThermaVision>(scena);
        Assert.Equal(1f, scena.objekti["Kamera_sa_efektom"].GetComponent<CameraFilterPack_Oculus_ThermaVision>().Therma_Variation);
    }

    [Fact]
    public void Slajder_i_nasumicni_biraju_po_poziciji()
    {
        Scena scena = Pomoc.Nova();

        scena.Izvrsi("send Slajder_i_kliker Kliknuto_dugme 8");
        Assert.Equal("LIGHT NIGHT", scena.ime_efekta.text);
        JedanFilter<CameraFilterPack_NightVisionFX>(scena);
        scena.Izvrsi("key Space");
        Assert.Equal("BLUE LAGOON", scena.ime_efekta.text);

        scena.Izvrsi("send kontrolaEfekata ShuffleEffect");
        int indeks = PlayerPrefs.GetInt("IndeksEfekta");
        // The shuffle is random, so only the range and the matching name are checked;
        // imena_efekata_upper is zero-based, hence indeks - 1.
        Assert.InRange(indeks, 1, 21);
        Assert.Equal(Podesavanja.imena_efekata_upper[indeks - 1], scena.ime_efekta.text);
        Assert.Single(scena.objekti["Kamera_sa_efektom"].GetComponents<MonoBehaviour>());
    }
}
