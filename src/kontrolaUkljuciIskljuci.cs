using UnityEngine;

/// <summary>
/// Holds only a GameObject array set in the Inspector. Start and Update are empty.
/// </summary>
public class kontrolaUkljuciIskljuci : MonoBehaviour {

    public GameObject[] ukljuceno_za_pocetni_ekran;

    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }
}
