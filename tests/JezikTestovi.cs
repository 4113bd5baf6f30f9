using UnityEngine;
using Xunit;

public class JezikTestovi
{
    [Fact]
    public void Prvi_start_ucitava_engleski_i_cuva_indeks_0()
    {
        Scena scena = Pomoc.Nova();

        Assert.Equal("Engleski", PlayerPrefs.GetString("setovan_jezik"));
        Assert.Equal(0, PlayerPrefs.GetInt("setovan_indeks_jezik_a", -1));
        Assert.Equal("SETTINGS", scena.tekstovi[0].text);
        Assert.Equal("CREDITS", scena.tekstovi[4].text);
        Assert.Equal("Night falls. Try a new effect!", Spisak_Tekstova.niz_tekstova_za_notifikacije[0]);
    }

    [Fact]
    public void Drugi_start_ucitava_sacuvani_jezik()
    {
        Pomoc.Nova();
        PlayerPrefs.SetInt("setovan_indeks_jezik_a", 5);

        Scena scena = new Scena(1080, 1920);

        Assert.Equal(5, PlayerPrefs.GetInt("setovan_indeks_jezik_a"));
        Assert.Equal("SOUND", scena.tekstovi[1].text);
    }
}
