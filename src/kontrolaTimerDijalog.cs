/*
 * Drives a five-button dialog by raycasting the pointer against the button colliders. A press
 * records which button lies under the pointer and a release acts only if it lands on that same
 * button, so moving off a button before releasing cancels it. Back and OK play a click through
 * Zvuci.mZvuci and hide the dialog; the other three play the click and open a web page.
 */
using UnityEngine;

public class kontrolaTimerDijalog : MonoBehaviour {


    public Transform dugme_back;
    public Transform dugme_ok;
    public Transform dugme_za_licencu;
    public Transform dugme_za_autora;
    public Transform dugme_za_slicicu;


    /// <summary>
    /// Button under the last press, or null when the press missed all five; a release can never
    /// match null because a raycast hit always has a transform.
    /// </summary>
    Transform temp_transform;
    bool pustena_animacija_dugmeta;
    Transform transform_koji_se_animira;

    // Update is called once per frame
    void Update () {

        // The press only records which of the five buttons was hit.
        if (Input.GetMouseButtonDown(0))
        {
            temp_transform = null;
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == dugme_back)
                {
                    temp_transform = dugme_back;
                }

                if (hit.transform == dugme_ok)
                {
                    temp_transform = dugme_ok;
                }

                if (hit.transform == dugme_za_licencu)
                {
                    temp_transform = dugme_za_licencu;
                }

                if (hit.transform == dugme_za_autora)
                {
                    temp_transform = dugme_za_autora;
                }

                if (hit.transform == dugme_za_slicicu)
                {
                    temp_transform = dugme_za_slicicu;
                }

            }

        }

        if (Input.GetMouseButtonUp(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                // Requiring the same transform on press and release turns a drag from one button
                // to another into no action.
                if(hit.transform==temp_transform)
                {
                    if (hit.transform == dugme_back)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_0();

                        // Deactivating the object also stops this Update, so the dialog ignores
                        // input until something enables it again.
                        this.gameObject.SetActive(false);

                    }

                    if (hit.transform == dugme_ok)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_0();
                        this.gameObject.SetActive(false);

                    }

                    if (hit.transform == dugme_za_licencu)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_0();
                        // The remaining buttons open license, author and picture pages in the
                        // device browser; the dialog stays open.
                        Application.OpenURL("https://creativecommons.org/licenses/by/2.0/");

                    }

                    if (hit.transform == dugme_za_autora)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_0();
                        Application.OpenURL("https://www.flickr.com/photos/example_author/");

                    }

                    if (hit.transform == dugme_za_slicicu)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_0();
                        Application.OpenURL("https://www.flickr.com/photos/example_author/3338448534");
                    }


                }

            }

        }

    }


}
