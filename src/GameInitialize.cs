/*
 * Runs once when the scene starts. It first sets a UI height from the screen's aspect ratio. It
 * then copies the inspector's logo choice into Data_Singleton and shows exactly one of the two
 * logo objects.
 */
using UnityEngine;

public class GameInitialize : MonoBehaviour
{
    public GameObject logo_DumbChicken;

    public GameObject logo_CrazyChicken;

    public bool b_Logo_DumbChicken = true;

    // Use this for initialization
    void Start()
    {
        SetGameQuality();
        Data_Singleton.b_Logo_DumbChicken = b_Logo_DumbChicken;
        if (Data_Singleton.b_Logo_DumbChicken)
        {
            logo_DumbChicken.SetActive(true);
            logo_CrazyChicken.SetActive(false);
        }
        else if(!Data_Singleton.b_Logo_DumbChicken)
        {
            logo_DumbChicken.SetActive(false);
            logo_CrazyChicken.SetActive(true);
        }
    }

    void SetGameQuality()
    {
        // The two-part test reduces to width/height <= about 1.4. A 1024x768 screen gives 1.33,
        // which clears b_runPlatform_iphone and sets manualHeight 820. A 1280x720 screen gives
        // 1.78, which sets the flag and 720.
        float num = (float)Screen.width / (float)Screen.height;
        if (num <= (float)1.33333337 || ((float)1.33333337 < num && num <= (float)1.39999998))
        {
            Data_Singleton.b_runPlatform_iphone = false;
        }
        else
        {
            Data_Singleton.b_runPlatform_iphone = true;
        }
        if (Data_Singleton.b_runPlatform_iphone)
        {
            transform.GetComponent<UIRoot>().manualHeight = 720;
        }
        else
        {
            transform.GetComponent<UIRoot>().manualHeight = 820;
        }
    }

}
