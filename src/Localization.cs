/*
 * Fills the attached Text with entry id from the english, vietnam or japan array of UI_Language,
 * picked by the "language" preference; any other or missing value falls back to japan.
 */
using UnityEngine;
using UnityEngine.UI;

public class Localization : MonoBehaviour {

    public static Localization Instance;
    public int id=0;
    Text txt_language;
    private void Awake()
    {
        Instance = this;
        txt_language = GetComponent<Text>();
        Get_text();
    }

    public void Update()
    {
        // Rereads the preference every frame, so a language switch shows without reloading the
        // scene.
        Get_text();
    }
    public void Get_text()
    {
        if (PlayerPrefs.GetString("language") == "english")
        {
            txt_language.text = UI_Language .Instance.english[id];
        }
        else if (PlayerPrefs.GetString("language") == "vietnam")
        {
            txt_language.text = UI_Language.Instance.vietnam[id];
        } else
        {
            txt_language.text = UI_Language.Instance.japan[id];
        }

    }
}
