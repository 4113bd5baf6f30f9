/*
 * Tests for startup settings. A fresh scene writes the default flags to PlayerPrefs, picks an
 * aspect-ratio class from the screen size and works out the four screen corners in world units. A
 * sound flag already saved is honored on the next start.
 */
using UnityEngine;
using Xunit;

public class PodesavanjaTestovi
{
    [Fact]
    public void Prvi_start_upisuje_podrazumevano_i_racuna_coskove()
    {
        Pomoc.Nova();

        Assert.Equal(1, PlayerPrefs.GetInt("sound_on", -1));
        Assert.Equal(1, PlayerPrefs.GetInt("notifications_on", -1));
        Assert.Equal(0, PlayerPrefs.GetInt("widget_on", -1));
        Assert.True(Podesavanja.sound_on);
        Assert.False(Podesavanja.widget_on);
        Assert.Equal(Podesavanja.AspecRatio._9_16, Podesavanja.myAspectRatio);
        // With a half-height of 5, the half-width is 5 × 1080 / 1920 = 2.8125.
        Assert.Equal(-2.8125f, Podesavanja.Donje_Levo_Cose.x, 3);
        Assert.Equal(-5f, Podesavanja.Donje_Levo_Cose.y, 3);
        Assert.Equal(2.8125f, Podesavanja.Gornje_Desno_Cose.x, 3);
        Assert.Equal(5f, Podesavanja.Gornje_Levo_Cose.y, 3);
        Assert.Equal(-5f, Podesavanja.Donje_Desno_Cose.y, 3);
    }

    [Theory]
    [InlineData(1711, Podesavanja.AspecRatio._9_16)]
    [InlineData(1710, Podesavanja.AspecRatio._9_15)]
    public void Racio_na_pragu_bira_klasu(int visina, Podesavanja.AspecRatio klasa)
    {
        PlayerPrefs.DeleteAll();
        new Scena(1000, visina);

        Assert.Equal(klasa, Podesavanja.myAspectRatio);
    }

    [Fact]
    public void Sacuvan_sound_on_0_utisava_klik()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("sound_on", 0);
        Scena scena = new Scena(1080, 1920);

        // Press and release on the same button. With sound off nothing containing "zvuk" is
        // printed, yet the click still leaves Dijalog inactive.
        string izlaz = Pomoc.Klik(scena, "dugme_back", "dugme_back");

        Assert.DoesNotContain("zvuk", izlaz);
        Assert.False(scena.objekti["Dijalog"].activeSelf);
    }
}
