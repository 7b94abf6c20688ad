/*
 * Drives a character-selection screen. On enable it works out crowns as total stars divided by
 * four, selects the saved "player" index (0 if none is saved) and greys or unlocks each portrait.
 * A character is available when its index is at most the crown count or its "player"+index flag is
 * 1. Selecting a locked one opens an unlock panel, where unlockPlayerNow spends 5 diamonds to set
 * that flag. Update keeps swinging the selected portrait's horizontal scale between -1 and 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSave : MonoBehaviour
{
    public itemNV prefabsItemNV;
    public Sprite[] sprIcon;
    public string[] name;
    public Transform content;
    public Image[] imaUnlock;
    public Image[] imalock;
    public Image[] imaNhanvat;
    public GameObject panelComingSoon;
    public GameObject panelUnlock;
    public Text waitText;
    int crown;
    public static PlayerSave Instance;
    int indexSelect;
    void Awake()
    {
        Instance = this;

    }
    private void OnEnable()
    {
        loadStar.Instance.Allstar();
        // Integer division: 11 stars gives 2 crowns, so indices 0 to 2 are open.
        crown = (loadStar.Instance.allStar / 4);
        if (!PlayerPrefs.HasKey("player"))
        {
            PlayerPrefs.SetInt("player",0);
            PlayerPrefs.Save();
        }
        selectNV(PlayerPrefs.GetInt("player"));
        loadDuLieu();
    }

    void Start()
    {

    }

    int ScaleX = -1;
    void Update()
    {
        // MoveTowards moves x by at most Time.deltaTime per frame and lands exactly on the target,
        // so the equality checks below fire; a full swing from 1 to -1 takes about two seconds.
        imaNhanvat[PlayerPrefs.GetInt("player")].gameObject.transform.localScale = Vector3.MoveTowards(imaNhanvat[PlayerPrefs.GetInt("player")].gameObject.transform.localScale, new Vector3(ScaleX,1,1), Time.deltaTime);
        if( imaNhanvat[PlayerPrefs.GetInt("player")].gameObject.transform.localScale.x==1)
        {
            ScaleX = -1;
        }
        if (imaNhanvat[PlayerPrefs.GetInt("player")].gameObject.transform.localScale.x == -1)
        {
            ScaleX = 1;
        }
    }
    private void OnDisable()
    {
        panelUnlock.SetActive(false);
    }

    public void loadDuLieu()
    {

        for (int i = 0; i < imalock.Length; i++)
        {
            if ((i <= crown&&i<imalock.Length)||(PlayerPrefs.GetInt("player"+i )==1))
            {
                imalock[i].gameObject.SetActive(false);
                imaNhanvat[i].color = new Color32(255, 255, 255, 255);
            }
            else
            {
                imalock[i].gameObject.SetActive(true);
                imaNhanvat[i].color = new Color32(56, 56, 56, 255);
            }

        }
    }

    public void selectNV(int index)
    {

        indexSelect = index;
        if (index <= crown || PlayerPrefs.GetInt("player" + index) == 1)
        {
            PlayerPrefs.SetInt("player", index);
            for (int i = 0; i < imaUnlock.Length; i++)
            {
                if (i != index)
                {
                    imaUnlock[i].color = new Color32(255, 255, 255,255);
                    // Resets the other portraits so only the selected one keeps swinging.
                    imaNhanvat[i].gameObject.transform.localScale = new Vector3(1,1,1);
                }
                else
                {

                    imaUnlock[i].color = new Color32(0, 255, 149,255);
                }
            }

        }
        else
        {
            // For index 3 with 10 stars the text reads 2.
            waitText.text = (index * 4 - loadStar.Instance.allStar) + " more crown to unlock";

            panelUnlock.SetActive(true);

        }
      

    }

    public void unlockPlayerNow()
    {
        if(PlayerPrefs.GetInt("diamond")>=5)
        {
            PlayerPrefs.SetInt("diamond", PlayerPrefs.GetInt("diamond") - 5);//trừ tiền
            // indexSelect holds whatever selectNV last stored, so this unlocks the character the
            // panel was opened for.
            PlayerPrefs.SetInt("player"+indexSelect, 1);
            loadDuLieu();
            loadKimCuong.Instance.ChangeText();
        }else
        {
            MenuDemoControl.Instance.panelOutOfDiamond.SetActive(true);
            Debug.Log(1);
        }
        // The panel closes whether or not the purchase went through.
        panelUnlock.SetActive(false);
    }
}
