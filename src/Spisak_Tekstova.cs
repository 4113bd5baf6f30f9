/*
 * Applies a language to on-screen texts: a language name selects an XML file under
 * Resources/Lokalizacija, each child of its first node supplies a string plus four numbers, and
 * configured TextMeshes take their text, font, material, scale, x position and line spacing from
 * the entry at their index. Start restores the saved language name or falls back to English; the
 * index-based and name-matching entry points both resolve through the jezici array before calling
 * Promeni_Jezik. Base transforms are captured on the first language change, so every later
 * language is applied relative to the scene's starting layout. Five entries also refill the static
 * notification strings.
 */
using UnityEngine;
using System.Globalization;
using System.Xml;
using ArabicSupport;

public class Spisak_Tekstova : MonoBehaviour {
    [System.Serializable]
    public class Specijalni_Tekstovi
    {
        public Transform transform_teksta;
        public int[] redni_brojevi_u_xml_u;
        [HideInInspector]
        public float[] velicina_teksta_tj_skala;
        [HideInInspector]
        public float[] offset_x;
        [HideInInspector]
        public float[] offset_y;
        [HideInInspector]
        public float[] line_break;
        [HideInInspector]
        public Vector3[] osnovna_skala_;
        [HideInInspector]
        public Vector3[] osnovna_pozicija;
        public string opis_teksta = string.Empty;

    }

    [System.Serializable]
    public class Tekstovi
    {
        

        public enum Tip_teksta
        {
            Standardan_3d_Text,
            Easy_Font
        }

        public Tip_teksta Tip_doticnog_teksta;
        public Transform transform_teksta;
        /// <summary>
        /// Index of this text's entry among the children of the XML's first node; it must be below
        /// the entry count of every language file.
        /// </summary>
        public int redni_broj_u_xml_u;
        [HideInInspector]
        public float offset_x;
        [HideInInspector]
        public float offset_y;
        public string opis_teksta = string.Empty;
        /// <summary>
        /// Overwritten from the entry's first attribute on each language change.
        /// </summary>
        [HideInInspector]
        public float velicina_teksta_tj_skala=1;
        [HideInInspector]
        public float line_break = 1;
        /// <summary>
        /// Replaced by the transform's own scale on the first language change, so the value set
        /// here matters only before that.
        /// </summary>
        public Vector3 osnovna_skala_ = new Vector3(1f,1f,1f);
        [HideInInspector]
        public Vector3 osnovna_pozicija = new Vector3(0, 0, 0);

    }

    public Tekstovi[] tekstovi;
    public Specijalni_Tekstovi[] specijalni_tekstovi;

    /// <summary>
    /// Refilled on every language change from entries 15 to 19 of the loaded file, one slot per
    /// index.
    /// </summary>
    public static string[] niz_tekstova_za_notifikacije= { "15","16","17","18","19" };

	/// <summary>
	/// Position in jezici for the J key cycle; starts at 0 whatever language was restored.
	/// </summary>
	int brojac;

    /// <summary>
    /// Display names in the same order as the first 18 entries of jezici, so index i here names the
    /// file jezici[i].
    /// </summary>
    public static string[] ImenaJezika = new string[] { "ENGLISH", "FRANÇAIS", "ESPAÑOL", "PУССКИЙ", "PORTUGUÊS", "DEUTSCH", "ITALIANO", "العربية", "INDONESIA", "MELAYU", "ภาษาไทย", "TÜRK", "POLSKI", "NEDERLANDS", "DANSKE", "VIỆT", "SRPSKI", "HRVATSKI" };
    bool setovane_osnovne_pozicije_i_skale;
    /// <summary>
    /// Resource names of the language files; the position in this array is what
    /// setovan_indeks_jezik_a stores.
    /// </summary>
    string[] jezici = new string[] { "Engleski", "Francuski", "Spanski", "Ruski", "Portugalski", "Nemacki", "Italijanski", "Arapski", "Indonezanski", "Malajski", "Tajlandski", "Turski", "Poljski", "Holandski", "Danski", "Vijetnamski", "Srpski", "Hrvatski", "Rumunski", "Ceski", "Koreanski", "Madjarski", "Kineski", "Svedski", "Japanski", "Norveski" };

    public Font Normalan;
    public Font thaiFont;
    public Material NormalanMat;
    public Material ThaiMat;
    public Font Ruski;
    public Material RuskiMat;


    // Use this for initialization
    void Start()
    {
        // Promeni_Jezik itself saves setovan_jezik, so only the first launch takes this branch and
        // stores index 0.
        if (!PlayerPrefs.HasKey("setovan_jezik"))
        {
            Promeni_Jezik("Engleski");
            PlayerPrefs.SetInt("setovan_indeks_jezik_a", 0); 
        }
        else
        {
            Promeni_Jezik(PlayerPrefs.GetString("setovan_jezik"));
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Each J release moves to the next language and wraps from the last entry back to the
        // first.
        if (Input.GetKeyUp(KeyCode.J))
        {
            brojac++;
            if (brojac > jezici.Length - 1)
            {
                brojac = 0;
            }

            Promeni_Jezik(jezici[brojac]);

            
        }

    }

    /// <summary>
    /// Stores the index first, then loads by name; indeks must lie within jezici or the array
    /// lookup throws.
    /// </summary>
    public void Promeni_Jezik_Po_Indeksu(int indeks)
    {
        
        PlayerPrefs.SetInt("setovan_indeks_jezik_a", indeks);
        Promeni_Jezik(jezici[indeks]);
    }

    /// <summary>
    /// Acts only once per install: the jezik_eclipse flag is written before the search, so every
    /// later call returns at once. A name not found in jezici falls back to index 0, English.
    /// </summary>
    public void PromeniJezikECL(string ime_jezika)
    {
        if(!PlayerPrefs.HasKey("jezik_eclipse"))
        {
            bool nasao = false;
            PlayerPrefs.SetInt("jezik_eclipse", 1);

            for(int i=0; i< jezici.Length; i++)
            {
                if(jezici[i]==ime_jezika)
                {
                    Promeni_Jezik_Po_Indeksu(i);
                    nasao = true;
                    break;
                }
            }

            if (!nasao)
            {
                Promeni_Jezik_Po_Indeksu(0);
            }
        }
    }

    public void Promeni_Jezik(string ime_jezika)
    {
        PlayerPrefs.SetString("setovan_jezik", ime_jezika);
        Debug.Log("Jezik je : " + ime_jezika);

        TextAsset MojXmlAsset = (TextAsset)Resources.Load("Lokalizacija/"+ ime_jezika);
        XmlDocument MojXml = new XmlDocument();
        // With no resolver, the parser does not fetch external DTDs or entities.
        MojXml.XmlResolver = null;
        MojXml.LoadXml(MojXmlAsset.ToString());

        // The first node of the document is taken as the container of all entries, so each
        // language file must start with that element.
        XmlNode Row = MojXml.FirstChild;

        string[] text_from_xml = new string[Row.ChildNodes.Count];
        float[] nizSkala = new float[Row.ChildNodes.Count];
        float[] nizOffset_x = new float[Row.ChildNodes.Count];
        float[] nizOffset_y = new float[Row.ChildNodes.Count];
        float[] nizNoviRedovi = new float[Row.ChildNodes.Count];


        // The base position and scale are captured only on the first call. Later languages offset
        // and multiply from them instead of from an already shifted or scaled value.
        if (setovane_osnovne_pozicije_i_skale == false)
        {
            for (int i = 0; i < tekstovi.Length; i++)
            {
                tekstovi[i].osnovna_pozicija = tekstovi[i].transform_teksta.localPosition;
                tekstovi[i].osnovna_skala_ = tekstovi[i].transform_teksta.localScale;

            }
            setovane_osnovne_pozicije_i_skale = true;
        }

        // Attributes are read by position, not name: 0 scale, 1 x offset, 2 y offset, 3 line
        // spacing. Invariant culture makes "1.2" parse the same on a device whose locale uses a
        // decimal comma.
        for (int i = 0; i < text_from_xml.Length; i++)
        {
            text_from_xml[i] = Row.ChildNodes[i].InnerText;
            nizSkala[i] = float.Parse(Row.ChildNodes[i].Attributes[0].Value, CultureInfo.InvariantCulture);
            nizOffset_x[i] = float.Parse(Row.ChildNodes[i].Attributes[1].Value, CultureInfo.InvariantCulture);
            nizOffset_y[i] = float.Parse(Row.ChildNodes[i].Attributes[2].Value, CultureInfo.InvariantCulture);
            nizNoviRedovi[i] = float.Parse(Row.ChildNodes[i].Attributes[3].Value, CultureInfo.InvariantCulture);
            //ovde dodao da ucita i sirine novih redova
        }

        

        for (int i = 0; i < tekstovi.Length; i++)
        {


            // Font and material follow the language: Thai gets its own pair, Russian and Grcki
            // share one, all others use the normal pair.
            if (tekstovi[i].Tip_doticnog_teksta == Tekstovi.Tip_teksta.Standardan_3d_Text)
            { 

                if (ime_jezika == "Tajlandski")
                {
                    tekstovi[i].transform_teksta.GetComponent<TextMesh>().font = thaiFont;
                    tekstovi[i].transform_teksta.GetComponent<TextMesh>().GetComponent<Renderer>().material = ThaiMat;
                }
                else
                if (ime_jezika == "Ruski" || ime_jezika == "Grcki")
                {
                    tekstovi[i].transform_teksta.GetComponent<TextMesh>().font = Ruski;
                    tekstovi[i].transform_teksta.GetComponent<TextMesh>().GetComponent<Renderer>().material = RuskiMat;
                }
                else
                {
                    tekstovi[i].transform_teksta.GetComponent<TextMesh>().font = Normalan;
                    tekstovi[i].transform_teksta.GetComponent<TextMesh>().GetComponent<Renderer>().material = NormalanMat;
                }


                

                    tekstovi[i].transform_teksta.GetComponent<TextMesh>().text = text_from_xml[tekstovi[i].redni_broj_u_xml_u];
                tekstovi[i].velicina_teksta_tj_skala = nizSkala[tekstovi[i].redni_broj_u_xml_u];
                tekstovi[i].offset_x = nizOffset_x[tekstovi[i].redni_broj_u_xml_u];
                tekstovi[i].offset_y = nizOffset_y[tekstovi[i].redni_broj_u_xml_u];
                tekstovi[i].line_break = nizNoviRedovi[tekstovi[i].redni_broj_u_xml_u];

                
                    // Scale multiplies the base uniformly and x adds to the base, e.g. base scale
                    // 0.1 with a factor 1.2 gives 0.12, and base x 2 with offset -0.5 gives 1.5; y
                    // and z keep their base values.
                    tekstovi[i].transform_teksta.localScale = new Vector3(tekstovi[i].osnovna_skala_.x * tekstovi[i].velicina_teksta_tj_skala, tekstovi[i].osnovna_skala_.y * tekstovi[i].velicina_teksta_tj_skala, tekstovi[i].osnovna_skala_.z * tekstovi[i].velicina_teksta_tj_skala);
                    tekstovi[i].transform_teksta.localPosition = new Vector3(tekstovi[i].osnovna_pozicija.x + tekstovi[i].offset_x, tekstovi[i].osnovna_pozicija.y, tekstovi[i].osnovna_pozicija.z);
                
                tekstovi[i].transform_teksta.GetComponent<TextMesh>().lineSpacing = tekstovi[i].line_break;

                // Reshaping runs on the text just read from XML, so each call starts from the raw
                // string rather than from an already fixed one.
                if(ime_jezika=="Arapski")
                {
                    tekstovi[i].transform_teksta.GetComponent<TextMesh>().text = ArabicFixer.Fix(tekstovi[i].transform_teksta.GetComponent<TextMesh>().text);
                }
            }
            else if(tekstovi[i].Tip_doticnog_teksta==Tekstovi.Tip_teksta.Easy_Font)
            {


            }



         }



        // Only in the scene with build index 1 do these TextMeshes change font and material; their
        // text is not set here.
        if (Application.loadedLevel == 1)
        {

            if (ime_jezika == "Tajlandski")
            {
                for (int i = 0; i < textovi_koji_se_citaju_iz_statickih_stringova.Length; i++)
                {
                    textovi_koji_se_citaju_iz_statickih_stringova[i].font = thaiFont;
                    textovi_koji_se_citaju_iz_statickih_stringova[i].GetComponent<Renderer>().material = ThaiMat;
                }
            }
            else
            if (ime_jezika == "Ruski" || ime_jezika == "Grcki")
            {
                for (int i = 0; i < textovi_koji_se_citaju_iz_statickih_stringova.Length; i++)
                {
                    textovi_koji_se_citaju_iz_statickih_stringova[i].font = Ruski;
                    textovi_koji_se_citaju_iz_statickih_stringova[i].GetComponent<Renderer>().material = RuskiMat;
                }
            }
            else
            {
                for (int i = 0; i < textovi_koji_se_citaju_iz_statickih_stringova.Length; i++)
                {
                    textovi_koji_se_citaju_iz_statickih_stringova[i].font = Normalan;
                    textovi_koji_se_citaju_iz_statickih_stringova[i].GetComponent<Renderer>().material = NormalanMat;
                }
            }
            
        }

        // Copies entries 15 to 19 into the static notification strings, so every language file
        // needs at least 20 entries.
        int[] indeksi_za_notifikacije = new int[5] { 15, 16, 17, 18, 19 };
        for (int i = 0; i < indeksi_za_notifikacije.Length; i++)
        {
            niz_tekstova_za_notifikacije[i] = text_from_xml[indeksi_za_notifikacije[i]];

        }
    }

    /// <summary>
    /// Texts whose font and material follow the language in scene 1; their strings are not set by
    /// this class.
    /// </summary>
    public TextMesh[] textovi_koji_se_citaju_iz_statickih_stringova;
    public TextMesh[] dodati_tekstovi_nelokalizovani;

}
