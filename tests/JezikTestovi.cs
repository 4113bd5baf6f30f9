/*
 * Tests for language switching. Each test starts a scene, usually fresh through Pomoc.Nova, and
 * drives it with text commands through Izvrsi. It then checks the texts, fonts, materials and
 * transforms, the notification strings on Spisak_Tekstova, and the language name and index saved
 * in PlayerPrefs. The language can change by index, by file name, by the J key or by the ECL
 * message, and a new Scena reads the saved choice when it starts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;
using Xunit;

public class JezikTestovi
{
    [Fact]
    public void Prvi_start_ucitava_engleski_i_cuva_indeks_0()
    {
        Scena scena = Pomoc.Nova();

        Assert.Equal("Engleski", PlayerPrefs.GetString("setovan_jezik"));
        // The default of -1 makes a missing key fail, where the int default of 0 would pass.
        Assert.Equal(0, PlayerPrefs.GetInt("setovan_indeks_jezik_a", -1));
        Assert.Equal("SETTINGS", scena.tekstovi[0].text);
        Assert.Equal("CREDITS", scena.tekstovi[4].text);
        Assert.Equal("Night falls. Try a new effect!", Spisak_Tekstova.niz_tekstova_za_notifikacije[0]);
    }

    [Fact]
    public void Drugi_start_ucitava_sacuvani_jezik()
    {
        // The second Scena is built without clearing PlayerPrefs, which acts as a restart, so
        // index 16 can only come back from storage.
        Pomoc.Nova().Izvrsi("send Spisak_Tekstova Promeni_Jezik_Po_Indeksu 16");

        Scena scena = new Scena(1080, 1920);

        Assert.Equal("PODEŠAVANJA", scena.tekstovi[0].text);
        Assert.Equal(16, PlayerPrefs.GetInt("setovan_indeks_jezik_a"));
    }

    [Fact]
    public void Po_indeksu_menja_tekst_font_materijal_skalu_i_razmak()
    {
        Scena scena = Pomoc.Nova();

        // Index 3 switches the font and material as well as the text, and the effect-name label
        // follows too, not just the tekstovi array.
        scena.Izvrsi("send Spisak_Tekstova Promeni_Jezik_Po_Indeksu 3");
        Assert.Equal("НАСТРОЙКИ", scena.tekstovi[0].text);
        Assert.Equal("Ruski", scena.tekstovi[0].font.name);
        Assert.Equal("RuskiMat", scena.tekstovi[0].GetComponent<Renderer>().material.name);
        Assert.Equal("Ruski", scena.ime_efekta.font.name);
        Assert.Equal(3, PlayerPrefs.GetInt("setovan_indeks_jezik_a"));
        Assert.Equal("Поделитесь ночными фото с друзьями.", Spisak_Tekstova.niz_tekstova_za_notifikacije[4]);

        scena.Izvrsi("send Spisak_Tekstova Promeni_Jezik_Po_Indeksu 10");
        Assert.Equal("thaiFont", scena.tekstovi[0].font.name);
        Assert.Equal("ThaiMat", scena.ime_efekta.GetComponent<Renderer>().material.name);

        // Index 4 goes back to the Normalan font. Its data scales element 0 to 0.8 while element 1
        // stays at 1, so scale is set per element.
        scena.Izvrsi("send Spisak_Tekstova Promeni_Jezik_Po_Indeksu 4");
        Assert.Equal("CONFIGURAÇÕES", scena.tekstovi[0].text);
        Assert.Equal("Normalan", scena.tekstovi[0].font.name);
        Assert.Equal("NormalanMat", scena.tekstovi[0].GetComponent<Renderer>().material.name);
        Assert.Equal(0.8f, scena.tekstovi[0].transform.localScale.x, 3);
        Assert.Equal(1f, scena.tekstovi[1].transform.localScale.x, 3);
        Assert.Equal(1f, scena.tekstovi[0].lineSpacing);

        // The base scale is kept from the first load, so a scale of 1 brings the text back.
        scena.Izvrsi("send Spisak_Tekstova Promeni_Jezik_Po_Indeksu 0");
        Assert.Equal(1f, scena.tekstovi[0].transform.localScale.x, 3);
    }

    [Fact]
    public void Pomeraj_x_se_racuna_od_osnovne_pozicije_i_pri_drugoj_promeni()
    {
        // Builds 20 elements, one per text slot, each with an x offset of 0.5. The J-key test
        // expects every language file to hold exactly 20 children.
        string xml = "<tekstovi>";
        for (int i = 0; i < 20; i++)
        {
            xml += "<t s=\"1\" x=\"0.5\" y=\"0\" r=\"1\">" + i + "</t>";
        }
        File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Lokalizacija", "Pomeren.xml"), xml + "</tekstovi>");
        Scena scena = Pomoc.Nova();
        float x = scena.tekstovi[0].transform.localPosition.x;

        // The same file is applied twice to show that the offset is added to the saved base
        // position and not piled up: the result is base + 0.5, not base + 1.0.
        scena.Izvrsi("send Spisak_Tekstova Promeni_Jezik Pomeren");
        scena.Izvrsi("send Spisak_Tekstova Promeni_Jezik Pomeren");

        Assert.Equal(x + 0.5f, scena.tekstovi[0].transform.localPosition.x, 3);
    }

    [Fact]
    public void Arapski_tekst_je_oblikovan_i_obrnut()
    {
        Scena scena = Pomoc.Nova();

        scena.Izvrsi("send Spisak_Tekstova Promeni_Jezik_Po_Indeksu 7");

        // الصوت: alef isolated, lam initial, sad medial, waw final, teh isolated, right to left.
        Assert.Equal("\uFE95\uFEEE\uFEBC\uFEDF\uFE8D", scena.tekstovi[1].text);
    }

    [Fact]
    public void Taster_J_ide_kroz_sve_jezike_pa_na_prvi()
    {
        Scena scena = Pomoc.Nova();
        HashSet<string> jezici = new HashSet<string>();

        // 25 presses give 25 distinct languages ending at Norveski, and the 26th press is Engleski
        // again. A cycle of length k must then satisfy k ≥ 25 and divide 26, so the list holds 26
        // languages.
        for (int i = 0; i < 25; i++)
        {
            scena.Izvrsi("key J");
            string jezik = PlayerPrefs.GetString("setovan_jezik");
            jezici.Add(jezik);
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(Resources.Load("Lokalizacija/" + jezik).ToString());
            Assert.Equal(20, xml.FirstChild.ChildNodes.Count);
        }
        Assert.Equal(25, jezici.Count);
        Assert.Equal("Norveski", PlayerPrefs.GetString("setovan_jezik"));

        scena.Izvrsi("key J");
        Assert.Equal("Engleski", PlayerPrefs.GetString("setovan_jezik"));
        Assert.Equal("SETTINGS", scena.tekstovi[0].text);
    }

    [Fact]
    public void ECL_deluje_jednom_a_nepoznato_ime_daje_engleski()
    {
        Scena scena = Pomoc.Nova();
        // The second ECL call has no effect, so Ruski stays: ECL acts only once per scene.
        scena.Izvrsi("send Spisak_Tekstova PromeniJezikECL Ruski");
        scena.Izvrsi("send Spisak_Tekstova PromeniJezikECL Srpski");
        Assert.Equal("Ruski", PlayerPrefs.GetString("setovan_jezik"));
        Assert.Equal(3, PlayerPrefs.GetInt("setovan_indeks_jezik_a"));

        scena = Pomoc.Nova();
        scena.Izvrsi("send Spisak_Tekstova Promeni_Jezik_Po_Indeksu 16");
        // An unknown name falls back to Engleski even though index 16 was active.
        scena.Izvrsi("send Spisak_Tekstova PromeniJezikECL Klingonski");
        Assert.Equal("Engleski", PlayerPrefs.GetString("setovan_jezik"));
        Assert.Equal("SETTINGS", scena.tekstovi[0].text);
    }
}
