// The host's part: builds the objects that the camera scene holds, as the engine loads them, then
// runs the frames for each command read from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class Scena
{
    /// <summary>
    /// Every object built through Napravi, by name; Stanje and the send command look names up here,
    /// so Kamera_sa_efektom and Dijalog must exist. A repeated name replaces only the entry.
    /// </summary>
    public Dictionary<string, GameObject> objekti = new Dictionary<string, GameObject>();
    /// <summary>
    /// Button name to its screen point as whole pixels, "x y", the form the down and up commands
    /// take.
    /// </summary>
    public Dictionary<string, string> tacke = new Dictionary<string, string>();
    public TextMesh[] tekstovi;
    public TextMesh ime_efekta;

    // The localized texts show SETTINGS, SOUND, NOTIFICATIONS, LANGUAGE and CREDITS.
    static int[] redni_brojevi_tekstova = { 0, 1, 2, 6, 11 };

    /// <summary>
    /// The screen size comes first because ScreenToWorldPoint divides by it, and NewScene empties
    /// the object list so an earlier Scena's objects get no frames. The camera precedes every Dugme
    /// so that Camera.main finds it. AddComponent runs Awake at once, before the fields set after
    /// it, so only Start, in the frame at the end, sees the wiring.
    /// </summary>
    public Scena(int sirina, int visina)
    {
        Screen.width = sirina;
        Screen.height = visina;
        // The camera scene, whose effect label is a static-string text.
        Application.loadedLevel = 1;
        PlayerLoop.NewScene();

        // Size 5 makes the view 10 units high; at the default 1080 by 1920 it is 10 * 1080 / 1920
        // = 5.625 wide.
        Camera kamera = Napravi("Main Camera").AddComponent<Camera>();
        kamera.orthographic = true;
        kamera.orthographicSize = 5f;
        kamera.transform.localPosition = new Vector3(0f, 0f, -10f);

        Napravi("Podesavanja").AddComponent<Podesavanja>();
        Zvuci zvuci = Napravi("Zvuci").AddComponent<Zvuci>();
        // The AudioSource takes the object's name, so a click sound prints zvuk: Zvuci, which the
        // dialog tests look for.
        zvuci.zvuk_0 = zvuci.gameObject.AddComponent<AudioSource>();

        ime_efekta = Tekst("Ime_efekta");
        Spisak_Tekstova spisak = Napravi("Spisak_Tekstova").AddComponent<Spisak_Tekstova>();
        spisak.Normalan = new Font { name = "Normalan" };
        spisak.thaiFont = new Font { name = "thaiFont" };
        spisak.Ruski = new Font { name = "Ruski" };
        spisak.NormalanMat = new Material { name = "NormalanMat" };
        spisak.ThaiMat = new Material { name = "ThaiMat" };
        spisak.RuskiMat = new Material { name = "RuskiMat" };
        tekstovi = new TextMesh[redni_brojevi_tekstova.Length];
        spisak.tekstovi = new Spisak_Tekstova.Tekstovi[tekstovi.Length];
        for (int i = 0; i < tekstovi.Length; i++)
        {
            tekstovi[i] = Tekst("Tekst_" + redni_brojevi_tekstova[i]);
            spisak.tekstovi[i] = new Spisak_Tekstova.Tekstovi();
            spisak.tekstovi[i].transform_teksta = tekstovi[i].transform;
            spisak.tekstovi[i].redni_broj_u_xml_u = redni_brojevi_tekstova[i];
        }
        spisak.textovi_koji_se_citaju_iz_statickih_stringova = new TextMesh[] { ime_efekta };

        kontrolaEfekata efekti = Napravi("kontrolaEfekata").AddComponent<kontrolaEfekata>();
        efekti.kamera_sa_efektom = Napravi("Kamera_sa_efektom");
        efekti.redni_broj_i_ime = ime_efekta;
        efekti.redni_broj_i_ime_tmpro = ime_efekta.gameObject.AddComponent<TMPro.TextMeshPro>();
        efekti.dugme_prethodni_efekat = Dugme("dugme_prethodni_efekat", 0.2f, 0.1f);
        efekti.dugme_sledeci_efekat = Dugme("dugme_sledeci_efekat", 0.8f, 0.1f);
        SlajderZaEfekte slajder = Napravi("Slajder_i_kliker").AddComponent<SlajderZaEfekte>();
        slajder.kontrola_efekata = efekti;
        efekti.Slajder_i_kliker = slajder.transform;

        kontrolaTimerDijalog dijalog = Napravi("Dijalog").AddComponent<kontrolaTimerDijalog>();
        dijalog.dugme_back = Dugme("dugme_back", 0.25f, 0.3f);
        dijalog.dugme_ok = Dugme("dugme_ok", 0.75f, 0.3f);
        dijalog.dugme_za_licencu = Dugme("dugme_za_licencu", 0.5f, 0.5f);
        dijalog.dugme_za_autora = Dugme("dugme_za_autora", 0.5f, 0.6f);
        dijalog.dugme_za_slicicu = Dugme("dugme_za_slicicu", 0.5f, 0.7f);

        PlayerLoop.RunFrame();
    }

    GameObject Napravi(string ime)
    {
        objekti[ime] = new GameObject(ime);
        return objekti[ime];
    }

    TextMesh Tekst(string ime)
    {
        GameObject objekat = Napravi(ime);
        objekat.AddComponent<Renderer>();
        return objekat.AddComponent<TextMesh>();
    }

    /// <summary>
    /// A button with its collider at a fraction of the screen, in the plane 10 in front of the camera.
    /// </summary>
    Transform Dugme(string ime, float x, float y)
    {
        // At 1080 by 1920, x = 0.8 gives 864 and y = 0.1 gives 192. The cast drops fractions, so
        // the point written to tacke and sent back by up or down hits the same spot. z = 10 puts
        // the button at world z 0.
        Vector3 tacka = new Vector3((int)(x * Screen.width), (int)(y * Screen.height), 10f);
        GameObject objekat = Napravi(ime);
        objekat.transform.localPosition = Camera.main.ScreenToWorldPoint(tacka);
        // Half of 0.8 is 0.4 units each way, about 77 pixels at 5.625 units per 1080 pixels.
        objekat.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.8f);
        tacke[ime] = tacka.x + " " + tacka.y;
        return objekat.transform;
    }

    public string Opis()
    {
        string opis = "sound_on " + Podesavanja.sound_on + ", notifications_on " + Podesavanja.notifications_on
            + ", widget_on " + Podesavanja.widget_on + ", aspect " + Podesavanja.myAspectRatio
            + "\ncorners: bottom left " + Podesavanja.Donje_Levo_Cose + ", top right " + Podesavanja.Gornje_Desno_Cose
            + ", top left " + Podesavanja.Gornje_Levo_Cose + ", bottom right " + Podesavanja.Donje_Desno_Cose;
        foreach (KeyValuePair<string, string> dugme in tacke)
        {
            opis += "\n" + dugme.Key + " at " + dugme.Value;
        }
        return opis + "\n" + Stanje();
    }

    /// <summary>
    /// Gives the language from PlayerPrefs (empty if never set), the texts in redni_brojevi order,
    /// the effect label with the type names of the scripts on Kamera_sa_efektom, and whether
    /// Dijalog is active.
    /// </summary>
    public string Stanje()
    {
        List<string> tekst = new List<string>();
        foreach (TextMesh t in tekstovi)
        {
            tekst.Add(t.text);
        }
        List<string> filteri = new List<string>();
        foreach (MonoBehaviour filter in objekti["Kamera_sa_efektom"].GetComponents<MonoBehaviour>())
        {
            filteri.Add(filter.GetType().Name);
        }
        return "language " + PlayerPrefs.GetString("setovan_jezik") + ": " + string.Join(", ", tekst)
            + " | effect " + ime_efekta.text + " [" + string.Join(", ", filteri) + "]"
            + " | dialog " + (objekti["Dijalog"].activeSelf ? "shown" : "hidden");
    }

    /// <summary>
    /// Runs one command and gives the line that tells what it did.
    /// </summary>
    public string Izvrsi(string linija)
    {
        // Extra spaces are dropped; a blank line gives no parts and falls through to the help
        // text.
        string[] delovi = linija.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        KeyCode taster;
        float x = 0f;
        float y = 0f;
        // Enum.TryParse is case-sensitive here and also takes a number, so key 1 means Space.
        if (delovi.Length == 2 && delovi[0] == "key" && Enum.TryParse(delovi[1], out taster))
        {
            // Press and release go in two frames: each frame's end clears the sets, so GetKeyDown
            // holds only in the first.
            Input.SetKey(taster, true);
            PlayerLoop.RunFrame();
            Input.SetKey(taster, false);
            PlayerLoop.RunFrame();
        }
        else if (delovi.Length == 3 && (delovi[0] == "down" || delovi[0] == "up")
            && float.TryParse(delovi[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
            && float.TryParse(delovi[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
        {
            // Parsed with a dot as the decimal point whatever the culture; the position stays
            // until the next down or up.
            Input.SetMouseButton(new Vector3(x, y, 0f), delovi[0] == "down");
            PlayerLoop.RunFrame();
        }
        else if ((delovi.Length == 3 || delovi.Length == 4) && delovi[0] == "send" && objekti.ContainsKey(delovi[1]))
        {
            int broj;
            object vrednost = null;
            if (delovi.Length == 4)
            {
                // An int when it parses, else the raw word, and null without one: Kliknuto_dugme 8
                // passes the int 8.
                vrednost = int.TryParse(delovi[3], out broj) ? (object)broj : delovi[3];
            }
            objekti[delovi[1]].SendMessage(delovi[2], vrednost);
            PlayerLoop.RunFrame();
        }
        else
        {
            return "commands: key J | key Space | down X Y | up X Y | send OBJECT METHOD [ARG]";
        }
        return Stanje();
    }
}

public static class Program
{
    public static void Main(string[] args)
    {
        // Exactly two arguments set width and height, and a non-number throws before the loop; any
        // other count uses 1080 by 1920.
        Scena scena = args.Length == 2 ? new Scena(int.Parse(args[0]), int.Parse(args[1])) : new Scena(1080, 1920);
        Console.WriteLine(scena.Opis());
        string linija;
        while ((linija = Console.ReadLine()) != null)
        {
            try
            {
                Console.WriteLine(scena.Izvrsi(linija));
            }
            catch (Exception greska)
            {
                // Exceptions from reflective calls arrive wrapped in TargetInvocationException, so
                // the inner message is shown and the loop goes on.
                Console.WriteLine("error: " + (greska.InnerException ?? greska).Message);
            }
        }
    }
}
