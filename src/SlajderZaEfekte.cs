using UnityEngine;

/// <summary>
/// The effect slider. It keeps the one-based position it shows and hands every choice on to
/// kontrolaEfekata, which reports the applied position back.
/// </summary>
public class SlajderZaEfekte : MonoBehaviour {

    public kontrolaEfekata kontrola_efekata;

    // 0 until a filter is chosen.
    int redni_broj_efekta = 0;

    public void Kliknuto_dugme(int redni_broj)
    {
        kontrola_efekata.OdaberiEfekatPoIndeksu(redni_broj);
    }

    public void KliknutoSledeceDugme(int plusminus)
    {
        kontrola_efekata.OdaberiEfekatPoIndeksu(redni_broj_efekta + plusminus);
    }

    public void Plus_Minus_Postavljanje_Efekta(int redni_broj)
    {
        redni_broj_efekta = redni_broj;
    }
}
