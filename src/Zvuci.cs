using UnityEngine;

/// <summary>
/// The app's sounds. mZvuci is set in Awake, so other scripts reach it without a reference.
/// </summary>
public class Zvuci : MonoBehaviour {

    public static Zvuci mZvuci;

    public AudioSource zvuk_0;

    void Awake()
    {
        mZvuci = this;
    }

    /// <summary>
    /// The click sound; it plays only while the sound toggle is on.
    /// </summary>
    public void Pusti_Zvuk_0()
    {
        if (Podesavanja.sound_on)
        {
            zvuk_0.Play();
        }
    }
}
