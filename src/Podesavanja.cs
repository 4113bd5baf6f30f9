/*
 * Keeps the app's shared state in static fields that any script can read: the current screen and
 * screen-to-screen transition, settings toggles, share-button choices, effect names and the effect
 * index. Awake restores three toggles from PlayerPrefs, sorts the screen into one of five
 * aspect-ratio buckets and converts the screen corners to world space through the main camera.
 * Values set in Awake, such as the corner vectors and myAspectRatio, hold their defaults until
 * that Awake has run, and it needs a camera tagged as main in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Podesavanja : MonoBehaviour {

    public enum StanjeAplikacije { UlazUAplikaciju, Kamera, SlikaIzGalerije, ShareGalerija, Settings }
    /// <summary>
    /// Current app screen; nothing in this class assigns it, so it starts at UlazUAplikaciju, the
    /// enum's first value.
    /// </summary>
    public static StanjeAplikacije trenutnoStanjeAplikacije;

    /// <summary>
    /// Width-to-height buckets; Awake picks one from the height/width ratio of the screen.
    /// </summary>
    public enum AspecRatio{_9_16, _9_15, _10_16, _10_15, _3_4}

    public static bool telefon=false;
    

    //za camera aspect ratio****************************************************

    public static AspecRatio myAspectRatio;
    public static int varijanta_aspect_ratia = 1;

    /// <summary>
    /// World-space corners of the visible area, filled in Awake. The two derived corners get only x
    /// and y assigned, so their z stays 0.
    /// </summary>
    public static Vector3 Donje_Levo_Cose = new Vector3(0f, 0f, 0f);
    public static Vector3 Gornje_Desno_Cose = new Vector3(0f, 0f, 0f);
    public static Vector3 Gornje_Levo_Cose = new Vector3(0f, 0f, 0f);
    public static Vector3 Donje_Desno_Cose = new Vector3(0f, 0f, 0f);

     

    //******************opcije kod settings,a i trenutno stanje togglova*************

    public static bool sound_on = true;
    public static bool notifications_on = true;
    public static bool widget_on = false;
    public static bool timerONOFF = false;
    public static int timer = 3;
    public static bool flashlightONOFF = false;


    //za share scenu*************************************************************
    public enum UlazUGaleriju { ulazIzSlikanjaKamere, ulazIzGalerijeUredjaja }
	public static UlazUGaleriju myUlazUGaleriju;
    public static UlazUGaleriju myUlazUSettings;
    public enum Vrsta_Dugmeta_Prvi_Red { Save, Instagram, Facebook, Twitter, Weibo, Wechat, VK, OK , DefaultShare, none};
    public enum Vrsta_Dugmeta_Drugi_red {ima_facebook_mess, ima_viber, ima_dropbox, ima_skype, ima_gtalk, 
    ima_whatsapp, ima_gappsplus, ima_tumblr, ima_line, ima_tencent, 
    ima_gappsmessenger, ima_kakaotalk, ima_kik, ima_snapchat, ima_lineconference, 
    ima_bbm, ima_sgiggle, ima_chopchat, ima_renren, ima_tencentWB, ima_tencent_mobileqq, default_dugme};
    public static Vrsta_Dugmeta_Prvi_Red Dugme_Prvi_Red_1;
    public static Vrsta_Dugmeta_Prvi_Red Dugme_Prvi_Red_2;
	public static Vrsta_Dugmeta_Prvi_Red Dugme_Prvi_Red_3;
	public static Vrsta_Dugmeta_Prvi_Red Dugme_Prvi_Red_4;


	public static Vrsta_Dugmeta_Drugi_red Dugme_Drugi_red_1;
	public static Vrsta_Dugmeta_Drugi_red Dugme_Drugi_red_2;
	public static Vrsta_Dugmeta_Drugi_red Dugme_Drugi_red_3;
	public static Vrsta_Dugmeta_Drugi_red Dugme_Drugi_red_4;
	public static Vrsta_Dugmeta_Drugi_red Dugme_Drugi_red_5;

    public static int share_varijanta_prvi_red=3;
    public static int share_varijanta_drugi_red = 5;


    public static int indeks_efekta = 0;
	/// <summary>
	/// Equals the number of named effects from Thermal Vision through Matrix; both name arrays are
	/// longer, and entries at the same index belong together.
	/// </summary>
	public static int ukupan_broj_efekata = 21;

	public static bool pocetak_kamere=true;

	public static string ime_foldera = "/NightVisionCamera";

	public static string[] imena_efekata=new string[]{ "Thermal Vision" , "Ultra Red" , "Ultra Hot" , "Binoculars" ,"Radiant" , "Smooth Sight" , "Night Vision","Light Night",
		"Blue Lagoon" , "Fire" , "Mist" , "Dramatic" , "Neon Green" , "Marsian" ,"Colorful", "Instant", "Moonlight" , "Spyglass" , "Alien" , 
		"EyeBlink" , "Matrix" ,
        "ime 23" , "ime 24" , "ime 25" , "ime 26" , "ime 27" , "ime 28" , "ime 29" ,"ime 30",
        "ime 2" , "ime 2" , "ime 2" , "ime 2", "ime 39" , "ime 40" , "ime 41" , "ime 42" , "ime 43" , "ime 44" ,"ime 45","ime 45","ime 45","ime 45","ime 45","ime 45"};

    /// <summary>
    /// Uppercase copy of imena_efekata in the same order; an edit to one array needs the matching
    /// edit at the same index in the other.
    /// </summary>
    public static string[] imena_efekata_upper = new string[] {"THERMAL VISION" , "ULTRA RED" , "ULTRA HOT" , "BINOCULARS" ,"RADIANT" , "SMOOTH SIGHT" , "NIGHT VISION","LIGHT NIGHT",
		"BLUE LAGOON" , "FIRE" , "MIST" , "DRAMATIC" , "NEON GREEN" , "MARSIAN" ,"COLORFUL", "INSTANT", "MOONLIGHT" , "SPYGLASS" , "ALIEN" , 
		"EYEBLINK" , "MATRIX" ,
		 "IME 23" , "IME 24" , "IME 25" , "IME 26" , "IME 27" , "IME 28" , "IME 29" ,"IME 30",
		"IME 2" , "IME 2" , "IME 2" , "IME 2", "IME 39" , "IME 40" , "IME 41" , "IME 42" , "IME 43" , "IME 44" ,"IME 45","IME 45","IME 45","IME 45","IME 45","IME 45"};


    public enum Prelazi_Iz_Ekrana_U_Ekran
	{
		iz_pocetnog_u_kameru,iz_kamere_u_pocetni,iz_pocetnog_u_intent,iz_intenta_u_pocetni,
		iz_kamere_u_intent,iz_intenta_u_kameru, iz_intenta_u_crop,iz_cropa_u_intent,
		iz_cropa_u_kameru_za_sliku,iz_kamere_za_sliku_u_crop,iz_kamere_za_sliku_u_share,
		iz_share_a_u_kameru_za_sliku, iz_kamere_u_share, iz_share_a_u_kameru  , iz_kamere_za_sliku_u_kameru
        , iz_kamere_za_sliku_u_settings, iz_settings_a_u_kameru_za_sliku, iz_kamere_u_settings, iz_settingsa_u_kameru, iz_share_a_u_pocetni
    }

    /// <summary>
    /// Last chosen transition between screens; not assigned in this class.
    /// </summary>
    public static Prelazi_Iz_Ekrana_U_Ekran trenutni_prelaz;

    // Use this for initialization

    
    void Awake()
    {
        Application.targetFrameRate = 300;

        // On first launch the default 1 is written so the key exists afterwards; later launches
        // treat 1 as on and any other stored value as off.
        if (!PlayerPrefs.HasKey("sound_on"))
        {
            PlayerPrefs.SetInt("sound_on", 1);
            sound_on = true;
        }
        else
        {
            if (PlayerPrefs.GetInt("sound_on", 1) == 1)
            {
                sound_on = true;
            }
            else
            {
                sound_on = false;
            }
        }

        if (!PlayerPrefs.HasKey("notifications_on"))
        {
            PlayerPrefs.SetInt("notifications_on", 1);
            notifications_on = true;
        }
        else
        {
            if (PlayerPrefs.GetInt("notifications_on", 1) == 1)
            {
                notifications_on = true;
            }
            else
            {
                notifications_on = false;
            }
        }

        // Same pattern, but the first-launch default is 0, so the widget starts off; a stored 1
        // turns it on and anything else leaves it off.
        if (!PlayerPrefs.HasKey("widget_on"))
        {
            PlayerPrefs.SetInt("widget_on", 0);
            widget_on = false;
        }
        else
        {
            if (PlayerPrefs.GetInt("widget_on", 1) == 1)
            {
                widget_on = true;
            }
            else
            {
                widget_on = false;
            }
        }

        // Set to true on every Awake regardless of device.
        telefon = true;

        // racio is height/width. Example: portrait 1080x1920 gives 1.78.
        int sirina_ekrana = Screen.width;
        int visina_ekrana = Screen.height;

        float racio = (float)visina_ekrana / sirina_ekrana;
        
        // Thresholds are tested from tallest down and the first one exceeded wins. Examples:
        // 1080x1920 gives 1.78 and _9_16; 1200x2000 gives 1.67 and _9_15; 1440x2160 gives 1.5,
        // which fails 1.51 but passes 1.41, so _10_15; 1536x2048 gives 1.33 and _3_4. A landscape
        // screen, with a ratio below 1, always ends in _3_4.
        if(racio>1.71f)
        {
            myAspectRatio = AspecRatio._9_16;
        }
        else
        {
            if (racio > 1.61f)
            {
                 myAspectRatio = AspecRatio._9_15;
            }
            else
            {
                if (racio > 1.51f)
                {
                     myAspectRatio = AspecRatio._10_16;
                }
                else
                {
                    if (racio > 1.41f)
                    {
                         myAspectRatio = AspecRatio._10_15;
                    }
                    else
                    {
                         myAspectRatio = AspecRatio._3_4;
                    }
                }
            }
        }

        // Unity's screen space starts at the lower-left pixel, so (0,0) is the bottom-left corner
        // and (width,height) the top-right. With z 0 the points sit at the camera's own depth,
        // which gives the view edges for an orthographic camera.
        Vector3 tempDonjeLeve = new Vector3(0, 0, 0);
        Vector3 tempGornjeDesne = new Vector3(Screen.width, Screen.height, 0);

        Donje_Levo_Cose = Camera.main.ScreenToWorldPoint(tempDonjeLeve);
        Gornje_Desno_Cose = Camera.main.ScreenToWorldPoint(tempGornjeDesne);

        // The other two corners are built from the x and y of the computed pair, e.g. top-left
        // takes the left x and the top y.
        Gornje_Levo_Cose.x = Donje_Levo_Cose.x;
        Gornje_Levo_Cose.y = Gornje_Desno_Cose.y;

        Donje_Desno_Cose.x = Gornje_Desno_Cose.x;
        Donje_Desno_Cose.y = Donje_Levo_Cose.y;

    }

    
}
