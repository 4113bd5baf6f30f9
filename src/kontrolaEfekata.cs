/*
 * Switches which camera filter effect is attached to one camera object by stepping through a
 * numbered list of presets. Input in Update (the Space key, or a click released over the next or
 * previous button objects) and ShuffleEffect do not change the effect themselves; they pass a step
 * or a 1-based number to the SlajderZaEfekte component on Slajder_i_kliker. OdaberiEfekatPoIndeksu
 * is the path that applies a choice. It strips any listed filter component from the camera, wraps
 * the index into brojac and stores it in PlayerPrefs and Podesavanja, and reports the number to
 * the slider. ZakaciSkriptu then adds and configures the matching filter and writes its name to
 * both labels. brojac is the shared state and stays -1 until the first selection.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
 
public class kontrolaEfekata : MonoBehaviour
{

    /// <summary>
    /// Object that receives the filter components; every add and removal in this class goes through
    /// it.
    /// </summary>
    public GameObject kamera_sa_efektom;

    public Transform dugme_sledeci_efekat;
    public Transform dugme_prethodni_efekat;

    public TextMesh redni_broj_i_ime;
    
    /// <summary>
    /// Gets the same text as redni_broj_i_ime whenever ZakaciSkriptu runs, so both labels must be
    /// assigned.
    /// </summary>
    public TMPro.TextMeshPro redni_broj_i_ime_tmpro;

    public GameObject Galerija;
    public Transform Slajder_i_kliker;

    List<string> fajlovi_ = new List<string>();
    /// <summary>
    /// Type names looked up by string in ZakacenaSkripta. Every filter type that ZakaciSkriptu adds
    /// is in this list, which is what lets the scan remove the previous effect. A filter type added
    /// to the switch but not listed here would stay on the camera next to the following one.
    /// </summary>
    string[] efekti_strings =
    {
        "CameraFilterPack_Blend2Camera_ColorDodge",
        "CameraFilterPack_Edge_Edge_filter",
        "CameraFilterPack_EyesVision_2",
        "CameraFilterPack_FX_InverChromiLum",
        "CameraFilterPack_Gradients_Desert",
        "CameraFilterPack_Gradients_ElectricGradient",
        "CameraFilterPack_Gradients_Hue",
        "CameraFilterPack_Gradients_NeonGradient",
        "CameraFilterPack_Gradients_Tech",
        "CameraFilterPack_Gradients_Therma",
        "CameraFilterPack_Light_Rainbow2",
        "CameraFilterPack_NightVisionFX",
        "CameraFilterPack_NightVision_4",
        "CameraFilterPack_Oculus_NightVision1",
        "CameraFilterPack_Oculus_NightVision2",
        "CameraFilterPack_Oculus_NightVision3",
        "CameraFilterPack_Oculus_NightVision5",
        "CameraFilterPack_Oculus_ThermaVision",
        "CameraFilterPack_TV_PlanetMars",
    };
    /// <summary>
    /// Name of the last filter removed by ZakacenaSkripta; when several were found, it holds the
    /// last match in list order.
    /// </summary>
    string zakacena_skripta = string.Empty;

    /// <summary>
    /// Zero-based index of the current preset. It stays -1 until a preset is applied; after
    /// ProveriBrojac it lies in 0..ukupan_broj_efekata-1.
    /// </summary>
    int brojac = -1;
    /// <summary>
    /// Returns the zero-based index, unlike the 1-based numbers given to the slider and
    /// PlayerPrefs; the result is -1 before any selection.
    /// </summary>
    public int Get_Index_Efekta()
    {
        return brojac;
    }
    void Start()
    {
    }
 
    // Update is called once per frame
    void Update()
    {
         // GetKeyDown is true only in the frame the key goes down, so one press steps once however
         // long the key is held.
         if (Input.GetKeyDown(KeyCode.Space))
        {
            OdaberiEfekat(1);
        }
        // Fires on the frame the left button is released, so a press-and-drag counts once, at
        // release.
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Only the first object the ray hits counts, and it must be exactly a button's
            // transform; a hit on anything in front of a button does nothing. Camera.main needs a
            // camera tagged MainCamera.
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == dugme_sledeci_efekat)
                {
                    OdaberiEfekat(1);
                }
                else if(hit.transform == dugme_prethodni_efekat)
                {
                    OdaberiEfekat(-1);
                }
                
            }

        }
        
       
    }
    public void ShuffleEffect()
    {
        // Random.Range with int arguments excludes the upper bound, so with 21 effects this yields
        // 1..21, the same 1-based numbering the slider uses; it can repeat the current effect.
        int random_br = Random.Range(1, Podesavanja.ukupan_broj_efekata + 1);
        Slajder_i_kliker.GetComponent<SlajderZaEfekte>().Kliknuto_dugme(random_br);

    }
    public void OdaberiEfekatPoIndeksu(int indeks)
    {
        // Converts the 1-based number to the zero-based brojac, so 1 selects case 0 of the switch.
        indeks--;
         // The check itself destroys every listed filter it finds, and SkloniSkriptu has an empty
         // body, so removal happens whichever way the condition goes. It must come before
         // ZakaciSkriptu so only the new filter remains.
         if (ZakacenaSkripta())
        {
            SkloniSkriptu();
        }

        brojac = indeks;
        ProveriBrojac();
        // Sends the wrapped value back as 1-based. With 21 effects, an input of 22 becomes brojac
        // 21, wraps to 0, and the slider receives 1.
        Slajder_i_kliker.GetComponent<SlajderZaEfekte>().Plus_Minus_Postavljanje_Efekta(brojac + 1);
        ZakaciSkriptu();

    }
    /// <summary>
    /// Wraps brojac into range in one step rather than by modulo. With 21 effects, 21 or anything
    /// larger becomes 0, and -1 or anything lower becomes 20.
    /// </summary>
    void ProveriBrojac()
    {
        if(brojac >= Podesavanja.ukupan_broj_efekata)
        {
            brojac = 0;
        }
        if(brojac<0)
        {
            brojac = Podesavanja.ukupan_broj_efekata - 1;
        }
            // PlayerPrefs keeps the 1-based number, while Podesavanja.indeks_efekta keeps the
            // zero-based one.
            PlayerPrefs.SetInt("IndeksEfekta", brojac + 1);
            Podesavanja.indeks_efekta = brojac;
    }
    /// <summary>
    /// Leaves brojac untouched; the step of +1 or -1 goes only to the slider component.
    /// </summary>
    public void OdaberiEfekat(int plusminus)
    {
        Slajder_i_kliker.GetComponent<SlajderZaEfekte>().KliknutoSledeceDugme(plusminus);
    }
    /// <summary>
    /// Waits until the end of the current frame before adding the filter for brojac; it does not
    /// remove the existing filter first.
    /// </summary>
    IEnumerator ZakaciSkriptuKorutina()
    {
        yield return new WaitForEndOfFrame();
        ZakaciSkriptu();
    }
    /// <summary>
    /// Checks every name rather than stopping at the first match, so if several filters are
    /// attached, all are removed and the result is true. DestroyImmediate removes each one within
    /// this call; with the deferred Destroy, a later GetComponent of the same type could still
    /// return the old instance.
    /// </summary>
    public bool ZakacenaSkripta()
    {
        bool ima = false;
        for (int i = 0; i < efekti_strings.Length; i++)
        {
            if (kamera_sa_efektom.GetComponent(efekti_strings[i]) != null)
            {
                ima = true;

                zakacena_skripta = efekti_strings[i];
                DestroyImmediate(kamera_sa_efektom.GetComponent(zakacena_skripta));
            }
        }
        return ima;
    }
    void SkloniSkriptu()
    {
    }
    /// <summary>
    /// brojac selects a preset, not a component type. Cases 0 to 2, 7 to 9 and 14 to 15 reuse one
    /// type with different settings, so the same filter class gives different looks by index.
    /// </summary>
    void ZakaciSkriptu()
    {
        switch(brojac)
        {
            case 0:
            // GetComponent returns the first component of that type on the object. It gets the one
            // just added only because the earlier scan already destroyed any older instance.
            kamera_sa_efektom.AddComponent<CameraFilterPack_Oculus_ThermaVision>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Oculus_ThermaVision>().Therma_Variation = 1;
                break;
                case 1:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Oculus_ThermaVision>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Oculus_ThermaVision>().Therma_Variation = 0.32f;
                break;
                case 2:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Oculus_ThermaVision>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Oculus_ThermaVision>().Therma_Variation = 0.5f;
                break;
                case 3:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Oculus_NightVision5>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Oculus_NightVision5>().FadeFX = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_Oculus_NightVision5>()._Size = 0.37f;
            kamera_sa_efektom.GetComponent<CameraFilterPack_Oculus_NightVision5>()._Smooth = 0.15f;
            kamera_sa_efektom.GetComponent<CameraFilterPack_Oculus_NightVision5>()._Dist = 0.285f;
                break;
                case 4:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Oculus_NightVision3>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Oculus_NightVision3>().Greenness = 1f;
                break;
                case 5:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Oculus_NightVision1>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Oculus_NightVision1>().Vignette = 0f;
            kamera_sa_efektom.GetComponent<CameraFilterPack_Oculus_NightVision1>().Linecount = 150;
                break;
                case 6:
            kamera_sa_efektom.AddComponent<CameraFilterPack_NightVision_4>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVision_4>().FadeFX = 1;
                break;
                case 7:
            kamera_sa_efektom.AddComponent<CameraFilterPack_NightVisionFX>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().OnOff = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Greenness = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Vignette = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Vignette_Alpha = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Distortion = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Noise = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Intensity = -1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Light = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Light2 = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Line= 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Color_R = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Color_B = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Color_G = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>()._Binocular_Size = 0.5f;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>()._Binocular_Smooth= 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>()._Binocular_Dist = 0.5f;

                break;
                case 8:
            kamera_sa_efektom.AddComponent<CameraFilterPack_NightVisionFX>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().OnOff = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Greenness = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Vignette = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Vignette_Alpha = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Distortion = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Noise = 0.5f;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Intensity = -1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Light = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Light2 = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Line= 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Color_R = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Color_B = 2;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Color_G = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>()._Binocular_Size = 0.5f;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>()._Binocular_Smooth= 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>()._Binocular_Dist = 0.5f;

                break;
                case 9:
            kamera_sa_efektom.AddComponent<CameraFilterPack_NightVisionFX>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().OnOff = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Greenness = 0.2f;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Vignette = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Vignette_Alpha = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Distortion = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Noise = 0.3f;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Intensity = -1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Light = 2;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Light2 = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Line= 1.4f;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Color_R = 2;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Color_B = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>().Color_G = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>()._Binocular_Size = 0.5f;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>()._Binocular_Smooth= 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_NightVisionFX>()._Binocular_Dist = 0.5f;

                break;
                case 10:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Light_Rainbow2>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Light_Rainbow2>().Value = 1.5f;

                break;
                case 11:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Gradients_Therma>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Gradients_Therma>().Switch = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_Gradients_Therma>().Fade = 1;


                break;
                case 12:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Gradients_Tech>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Gradients_Tech>().Switch = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_Gradients_Tech>().Fade = 1;

                break;
                case 13:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Gradients_NeonGradient>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Gradients_NeonGradient>().Switch = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_Gradients_NeonGradient>().Fade = 1;
                break;
                case 14:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Gradients_Hue>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Gradients_Hue>().Switch = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_Gradients_Hue>().Fade = 1;
                break;
                case 15:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Gradients_Hue>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Gradients_Hue>().Switch = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_Gradients_Hue>().Fade = 1;
                break;
                case 16:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Gradients_ElectricGradient>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Gradients_ElectricGradient>().Switch = 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_Gradients_ElectricGradient>().Fade = 1;
                break;
                case 17:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Gradients_Desert>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Gradients_Desert>().Switch = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_Gradients_Desert>().Fade = 1;
                break;
                case 18:
            // Added with its default settings; no fields are set for this preset.
            kamera_sa_efektom.AddComponent<CameraFilterPack_FX_InverChromiLum>();
                
                break;
                case 19:
            kamera_sa_efektom.AddComponent<CameraFilterPack_EyesVision_2>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_EyesVision_2>()._EyeWave = 15;
            kamera_sa_efektom.GetComponent<CameraFilterPack_EyesVision_2>()._EyeSpeed= 1;
            kamera_sa_efektom.GetComponent<CameraFilterPack_EyesVision_2>()._EyeMove= 2f;
            kamera_sa_efektom.GetComponent<CameraFilterPack_EyesVision_2>()._EyeBlink= 1;
                break;
                case 20:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Edge_Edge_filter>();
            kamera_sa_efektom.GetComponent<CameraFilterPack_Edge_Edge_filter>().RedAmplifier = 0;
            kamera_sa_efektom.GetComponent<CameraFilterPack_Edge_Edge_filter>().GreenAmplifier = 10;
            kamera_sa_efektom.GetComponent<CameraFilterPack_Edge_Edge_filter>().BlueAmplifier = 0;
                break;



            // An index with no case adds no filter and only logs, but the labels below are still
            // set from the names array.
            default:
            Debug.Log("Defaultni efekat");
            break;

        }
        // Indexes the names array with the zero-based brojac, so imena_efekata_upper needs an
        // entry for every index up to ukupan_broj_efekata-1.
        redni_broj_i_ime.text = Podesavanja.imena_efekata_upper[brojac];
        redni_broj_i_ime_tmpro.text = Podesavanja.imena_efekata_upper[brojac];
    }
}
