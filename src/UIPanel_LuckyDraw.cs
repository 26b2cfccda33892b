using UnityEngine;

/// <summary>
/// The lucky draw: its eggs stand ready while today's draw is not played.
/// </summary>
public class UIPanel_LuckyDraw : MonoBehaviour {

    public GameObject[] Eggs;

    public void RefreshEggs() {
        for (int i = 0; i < Eggs.Length; i++) {
            Eggs[i].SetActive(Singleton_GameCurrency.playTimes_LuckyDraw == 0);
        }
    }
}
