/*
 * Shows up to three stars for one level button, reading per-star flags from Data_Singleton arrays
 * chosen by LevelMode (1 easy, 2 hard, 3 hell). All three stars are hidden first, then each is
 * shown only where its flag equals 1. For a hidden level the hidden arrays are read at Lvl_Index/5
 * - 1, so Lvl_Index 10 reads index 1.
 */
using UnityEngine;

public class UIStars_Display : MonoBehaviour {
	
	/// <summary>
	/// 1-based level number: the arrays are read at Lvl_Index - 1, so it must be at least 1, and at
	/// least 5 for hidden levels.
	/// </summary>
	public int Lvl_Index = 0; // 0,1,2,...25/10
	public int LevelMode = 0; // easy, hard, helly - 1,2,3
	
	public int SndryLvl_Index = 0; // default is 0, no secondary, 1 is hidden level
	
	/// <summary>
	/// Needs at least three entries; stars 0, 1 and 2 match flags a, b and c.
	/// </summary>
	public GameObject[] star_;
	
	// Use this for initialization
	void Start () {
		
		// A LevelMode outside 1 to 3, including the default 0, leaves the stars as the scene has
		// them.
		if(LevelMode == 1){
			
			for(int i = 0; i < 3; i++){
				star_[i].SetActive(false);
			}
			
			int starA = Data_Singleton.Star_a_Lvls_Easy[Lvl_Index - 1];
			int starB = Data_Singleton.Star_b_Lvls_Easy[Lvl_Index - 1];
			int starC = Data_Singleton.Star_c_Lvls_Easy[Lvl_Index - 1];
			
			// Hidden-level flags overwrite the regular ones just read, and those regular reads
			// still need a valid Lvl_Index - 1.
			if(SndryLvl_Index == 1){
				starA = Data_Singleton.Star_a_Lvls_Easy_Hidden[Lvl_Index/5 - 1];
				starB = Data_Singleton.Star_b_Lvls_Easy_Hidden[Lvl_Index/5 - 1];
				starC = Data_Singleton.Star_c_Lvls_Easy_Hidden[Lvl_Index/5 - 1];
			}
			
			
			if(starA == 1){
				star_[0].SetActive(true);
			}
			if(starB == 1){
				star_[1].SetActive(true);
			}
			if(starC == 1){
				star_[2].SetActive(true);
			}
			
		}else if(LevelMode == 2){
			
			for(int i = 0; i < 3; i++){
				star_[i].SetActive(false);
			}
			
			int starA = Data_Singleton.Star_a_Lvls_Hard[Lvl_Index - 1];
			int starB = Data_Singleton.Star_b_Lvls_Hard[Lvl_Index - 1];
			int starC = Data_Singleton.Star_c_Lvls_Hard[Lvl_Index - 1];
			
			if(SndryLvl_Index == 1){
				starA = Data_Singleton.Star_a_Lvls_Hard_Hidden[Lvl_Index/5 - 1];
				starB = Data_Singleton.Star_b_Lvls_Hard_Hidden[Lvl_Index/5 - 1];
				starC = Data_Singleton.Star_c_Lvls_Hard_Hidden[Lvl_Index/5 - 1];
			}
			
			
			if(starA == 1){
				star_[0].SetActive(true);
			}
			if(starB == 1){
				star_[1].SetActive(true);
			}
			if(starC == 1){
				star_[2].SetActive(true);
			}
		}else if(LevelMode == 3){
			
			for(int i = 0; i < 3; i++){
				star_[i].SetActive(false);
			}
			
			int starA = Data_Singleton.Star_a_Lvls_Hell[Lvl_Index - 1];
			int starB = Data_Singleton.Star_b_Lvls_Hell[Lvl_Index - 1];
			int starC = Data_Singleton.Star_c_Lvls_Hell[Lvl_Index - 1];
			
			if(SndryLvl_Index == 1){
				starA = Data_Singleton.Star_a_Lvls_Hell_Hidden[Lvl_Index/5 - 1];
				starB = Data_Singleton.Star_b_Lvls_Hell_Hidden[Lvl_Index/5 - 1];
				starC = Data_Singleton.Star_c_Lvls_Hell_Hidden[Lvl_Index/5 - 1];
			}
			
			
			if(starA == 1){
				star_[0].SetActive(true);
			}
			if(starB == 1){
				star_[1].SetActive(true);
			}
			if(starC == 1){
				star_[2].SetActive(true);
			}
		}
		
	}
	
}
