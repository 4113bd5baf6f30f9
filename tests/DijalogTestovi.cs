/*
 * Checks the dialog's buttons: which clicks print the click sound and a URL, and which leave
 * Dijalog shown or hide it.
 */
using Xunit;

public class DijalogTestovi
{
    [Fact]
    public void Licenca_otvara_adresu_a_ok_skriva_dijalog()
    {
        Scena scena = Pomoc.Nova();

        string izlaz = Pomoc.Klik(scena, "dugme_za_licencu", "dugme_za_licencu");
        Assert.Contains("zvuk: Zvuci", izlaz);
        Assert.Contains("URL: https://creativecommons.org/licenses/by/2.0/", izlaz);
        Assert.True(scena.objekti["Dijalog"].activeSelf);

        izlaz = Pomoc.Klik(scena, "dugme_ok", "dugme_ok");
        Assert.Contains("zvuk: Zvuci", izlaz);
        Assert.False(scena.objekti["Dijalog"].activeSelf);
    }

    [Fact]
    public void Pustanje_na_drugom_dugmetu_ne_okida()
    {
        Scena scena = Pomoc.Nova();

        string izlaz = Pomoc.Klik(scena, "dugme_ok", "dugme_back");

        // Nothing printed: no sound, no URL.
        Assert.Equal("", izlaz);
        Assert.True(scena.objekti["Dijalog"].activeSelf);
    }

    [Fact]
    public void Pritisak_van_dugmeta_zaboravlja_raniji_pritisak()
    {
        Scena scena = Pomoc.Nova();
        // Added only to tacke, with no object behind it, so it names a screen point where no
        // button sits.
        scena.tacke["prazno"] = "540 1800";
        Pomoc.Klik(scena, "dugme_ok", "prazno");

        string izlaz = Pomoc.Klik(scena, "prazno", "dugme_ok");

        Assert.Equal("", izlaz);
        Assert.True(scena.objekti["Dijalog"].activeSelf);
        Pomoc.Klik(scena, "dugme_ok", "dugme_ok");
        Assert.False(scena.objekti["Dijalog"].activeSelf);
    }
}
