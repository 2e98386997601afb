/*
 * Drives a vehicle-picker screen that shows one object from Vehicles at a time, chosen by
 * CarIndex, with its name, speed and price read from the arrays at the same index. Ownership is
 * kept in PlayerPrefs as a per-index "IsCar{i}Purchased" flag, where 1 means owned, and Start
 * seeds missing flags to 0 before the first UpdateVehicleGui. NavLeft and NavRight move the index
 * with wraparound and refresh the display. OnButtonClick dispatches string commands for buying,
 * confirming, leaving and starting play. Selecting a car stores CarIndex in PlayerPrefs and loads
 * GamePlay after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class VehicleSelection : MonoBehaviour{

	public static VehicleSelection instance;

	public GameObject[] Vehicles;

	public Transform  DefPos;

	/// <summary>
	/// NameStr, Speed and Price line up with Vehicles by index, and each needs at least as many
	/// entries as Vehicles because UpdateVehicleGui reads them with CarIndex.
	/// </summary>
	public string[] NameStr;
	public int[] Speed;
	public int[] Price;

	/// <summary>
	/// Index into Vehicles of the car on display, kept within 0..Vehicles.Length-1 by NavLeft and
	/// NavRight.
	/// </summary>
	int CarIndex;

	public Text NameTxt;
	public Text SpeedTxt;
	public Text PriceTxt;
	public Text StatusTxt;
	public Text TotalCoinsText;

	public GameObject LockImage;
	public GameObject SelectBtn;
	public GameObject BuyBtn;

	public GameObject BuyMenu;

	public GameObject inSufficientCoinsBg;

	public GameObject LoadingBg;

	public Button rewardebtn;
	

	void Start () {
	
		SoundManager.Instance.PlayBG(SoundManager.Instance.MMSound , 0.5f);

		Time.timeScale = 1;

		CarIndex = 0;

		TotalCoinsText.text = "" + PlayerPrefs.GetInt("TotalCoins");

		for (int i = 0; i < Vehicles.Length; i++) {
			// Only missing keys are seeded, so flags already set to 1 survive later visits to this
			// screen.
			if (!PlayerPrefs.HasKey("IsCar" + i + "Purchased")) {
				PlayerPrefs.SetInt("IsCar" + i + "Purchased", 0);
			}
		}

		UpdateVehicleGui();

		if (PlayerPrefs.GetInt("IsSoundOn") == 0) {
			AudioListener.pause = true;
		} else {
			AudioListener.pause = false;
		}


		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();

	}

	void Update () {
	
	}

	public void UpdateVehicleGui()
	{
		Debug.Log(CarIndex);
		RG_RotateAround.target = Vehicles[CarIndex].transform;

		// Hiding every vehicle first leaves only the one at CarIndex active.
		foreach(GameObject VehicleGo in Vehicles){
			VehicleGo.SetActive(false);
		}

		Vehicles[CarIndex].SetActive(true);

		NameTxt.text = " " + NameStr[CarIndex];
		SpeedTxt.text = "Speed : " + Speed[CarIndex];
		PriceTxt.text = "Price : " + Price[CarIndex];

		if (PlayerPrefs.GetInt("IsCar" + CarIndex + "Purchased") == 1) {
			LockImage.SetActive(false);
			SelectBtn.SetActive(true);
			BuyBtn.SetActive(false);
			StatusTxt.text = "Status : OWNED";
		} else {
			LockImage.SetActive(true);
			SelectBtn.SetActive(false);
			BuyBtn.SetActive(true);
			StatusTxt.text = "Status : Locked";
		}

		// Index 0 overrides its saved flag and always shows as free and selectable.
		if (CarIndex == 0) {
			
			LockImage.SetActive(false);
			SelectBtn.SetActive(true);
			BuyBtn.SetActive(false);
			StatusTxt.text = "Status : FREE";
		}

	}

	public void FreeCoins(){
	}

	


	public void NavRight()
	{
		// Wraps past the end: with 4 vehicles, index 3 goes to 0.
		if(CarIndex < Vehicles.Length-1)
		{
			CarIndex = CarIndex + 1;
			
		}
		else
		{
			CarIndex = 0;
			
		}
		UpdateVehicleGui();
		SoundManager.Instance.PlayBtnClick(SoundManager.Instance.BtnClick);

	}

	public void NavLeft()
	{
		// Wraps before the start: with 4 vehicles, index 0 goes to 3.
		if(CarIndex > 0)
		{
			CarIndex = CarIndex - 1;
			
		}
		
		else
		{
			CarIndex = Vehicles.Length -1;
		}
		UpdateVehicleGui();
		SoundManager.Instance.PlayBtnClick(SoundManager.Instance.BtnClick);
	}

	public void OnButtonClick(string BtnType)
	{
		switch (BtnType) {

		case "Buy":

			// This only opens the confirmation menu, and coins are taken later under
			// "ProceedTransaction".
			if (PlayerPrefs.GetInt("TotalCoins") >= Price[CarIndex]) 
			{
				
				BuyMenu.SetActive(true);
			} 
			else 
			{
				inSufficientCoinsBg.SetActive(true);
            }
            break;

		case "DontBuy":
			BuyMenu.SetActive(false);
			break;

		case "InSuffOk":
			inSufficientCoinsBg.SetActive(false);
			break;

		case "ProceedTransaction":
			CoinsManager.Instance.DeductCoins(Price[CarIndex]);
			// The label is re-read from PlayerPrefs after the deduction, and the refresh below
			// then swaps Buy for Select.
			TotalCoinsText.text = "" + PlayerPrefs.GetInt("TotalCoins");
			PlayerPrefs.SetInt("IsCar" + CarIndex + "Purchased", 1);
			BuyMenu.SetActive(false);
			UpdateVehicleGui();
			break;

		case "BackToLS":
			LoadingLS();
	
			break;

		case "SelectGP":
			LoadingBg.SetActive(true);
			
			if (PlayerPrefs.GetInt("Removeads") == 0) {
				AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
				AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
			}
			StartCoroutine(LoadingGP());
			// CarIndex is saved right away, before the 3 second wait in LoadingGP ends and
			// GamePlay loads.
			PlayerPrefs.SetInt("CarIndex",CarIndex);
			break;
		}

		// Every command, including unmatched strings, plays the click sound.
		SoundManager.Instance.PlayBtnClick(SoundManager.Instance.BtnClick);
	}


	IEnumerator LoadingGP()
	{
		yield return new WaitForSeconds(3);
		SceneManager.LoadScene("GamePlay");
	}

	void LoadingLS()
	{
		SceneManager.LoadScene("LevelSelection");
		AdsManager.Instance.ShowUnityVungleFB_IntersitialAds();
	}

	public void UnLockAllCars(){

		// Sets every flag to 1 without calling UpdateVehicleGui, so the buttons shown change only
		// on the next refresh.
		for (int i = 0; i < Vehicles.Length; i++) {
			PlayerPrefs.SetInt("IsCar" + i + "Purchased", 1);
		}
	}

	public void UnlockSingleCar(){
		PlayerPrefs.SetInt("IsCar" + CarIndex + "Purchased", 1);
	}

}
