/*
 * Runs the main menu. Awake stores 1 for sound, music and volume on first run, then applies them
 * to the icons, crowd audio and attached music source, and resets time scale and volume. UI
 * callbacks toggle sound or music and save the choice, open settings, quit, rate, share or start
 * the level screen. Escape in Update closes settings first, otherwise flips quitmenu and calls
 * quitFtn, so presses alternate between showing and hiding the quit panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class MainMenu : MonoBehaviour {

	public bool sound;
	public bool hideMenu;
	public bool splash;
	public soundManageJS soundManagescript;
	[NonSerialized]
	public static bool soundgameplay;
	public Image soundImage;
	public Sprite soundOffSprite;
	public Sprite soundOnSprite;
	public GameObject menuPanel;
	public GameObject quitPanel;
	public AudioSource crowdSound;
	public AudioSource crowdSound1;

	public GameObject settingsPanel;
	public bool settingOpened;
	public Image musicImg;
	public GameObject quitAds;
	public GameObject nativeAds;
	public GameObject bannerAd;
	public bool music;
	
	
	public GameObject splashObj;
	public bool quitmenu;
	[NonSerialized]
	public static bool admob = true;

	public virtual  void Awake(){
		// The screen stays on while the menu is up.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		quitmenu=false;
		settingOpened=false;

		if(! PlayerPrefs.HasKey("Volume")){
			PlayerPrefs.SetInt("Volume" , 1);
			
				
		}

		if(! PlayerPrefs.HasKey("sound")){
			PlayerPrefs.SetInt("sound" , 1);
				
		}

		if(! PlayerPrefs.HasKey("music")){
			PlayerPrefs.SetInt("music" , 1);
				
		}

		// Any positive stored value counts as on; sound drives the crowd sources and
		// soundManagescript, while music drives this object's own AudioSource.
		if(PlayerPrefs.GetInt("sound") > 0){

			soundImage.sprite = soundOnSprite;
			soundManagescript.soundOnFtn();
			sound=true;
			crowdSound.Play();
			crowdSound1.Play();
		}
		else{
			soundImage.sprite = soundOffSprite;
			soundManagescript.soundOffFtn();

			sound=false;
			crowdSound.Pause();
			crowdSound1.Pause();
		}

		if(PlayerPrefs.GetInt("music") > 0){

			musicImg.sprite = soundOnSprite;
			
			transform.audio.Play();
			
			music= true;
		}
		else{
			musicImg.sprite = soundOffSprite;
			transform.audio.Pause();
			
			music=false;
		}

		// Listener volume and time scale are global and outlive a scene, so any 0 left by quitFtn
		// is cleared here.
		PlayerPrefs.SetInt("Volume" , 1);
		AudioListener.volume  = 1;
		Time.timeScale =1;

		splash = false;

		PlayerPrefs.SetString( "quit" , "false");
	}





	/// <summary>
	/// Flips music, swaps the icon, pauses or plays the attached source, and saves 0 or 1 at once
	/// with PlayerPrefs.Save.
	/// </summary>
	public virtual  void musicFtn(){

		if(music){
			
			musicImg.sprite = soundOffSprite;
			transform.audio.Pause();
			
			PlayerPrefs.SetInt("music" , 0);
			PlayerPrefs.Save();
			music = false;
		}
		else if(!music){
			musicImg.sprite = soundOnSprite;
			transform.audio.Play();
			PlayerPrefs.SetInt("music" , 1);
			PlayerPrefs.Save();
			music = true;
			
		}
	}



	public virtual  void openSettings(){

		settingOpened=true;
		settingsPanel.SetActive(true);
		nativeAds.SetActive(true);
	}


	public virtual  void closeSettings(){
		
		settingOpened=false;
		settingsPanel.SetActive(false);
		nativeAds.SetActive(false);
	}

	public virtual  void rateUs(){
		
		Application.OpenURL("market://details?id=com.example.car.vs.train");	
	}





	public virtual  void quitFtn(){
		
		
		// Update flips quitmenu before this call; true freezes time, mutes all audio and swaps the
		// menu for the quit panel and its ads.
		if(quitmenu){
			
			Time.timeScale = 0;

			menuPanel.SetActive(false);
			quitPanel.SetActive(true);
			
			AudioListener.volume = 0;

			hideMenu= true;

			nativeAds.SetActive(true);
			quitAds.SetActive(true);
		}
		else{
			noQuit();
		}
	}


	public virtual  void noQuit(){
		
		Time.timeScale = 1;
		
		// Clearing quitmenu keeps it in step with the panel, so the next Escape opens the quit
		// panel again even after a No button press.
		quitmenu=false;
		
		menuPanel.SetActive(true);
		quitPanel.SetActive(false);
		
		AudioListener.volume =1;
		PlayerPrefs.SetString( "quit" , "false");
		
		hideMenu=false;

		nativeAds.SetActive(false);
		quitAds.SetActive(false);
	}


	public virtual  void yesQuit(){
		Application.Quit();	
		
	}

	/// <summary>
	/// Shows the splash object, hides the banner and loads the level screen.
	/// </summary>
	public virtual  void startScene(){
		
		splashObj.SetActive(true);
		
		bannerAd.SetActive(false);
		Application.LoadLevel("levelScreen");
		StartCoroutine(Load());
		
	}



	public virtual  void soundFtn(){
		
		// Same toggle as musicFtn, but the audio side goes through soundManagescript instead of a
		// local source.
		if(sound){
			
			soundImage.sprite = soundOffSprite;
			
			
			
			
			PlayerPrefs.SetInt("sound" , 0);
			PlayerPrefs.Save();
			sound = false;
			soundManagescript.soundOffFtn();
		}
		else if(!sound){
			
			
			soundImage.sprite = soundOnSprite;
			PlayerPrefs.SetInt("sound" , 1);
			soundManagescript.soundOnFtn();
			PlayerPrefs.Save();
			sound = true;
		}
		
		
	}


	public virtual  void moreAppsFtn(){
		
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");		
		
	}


	public virtual  void playFtn(){
		
		startScene();
		
	}



	public virtual  void shareFtn(){
		
		SocialNetworks.ShareURL("Car Vs Train","https://play.google.com/store/apps/details?id=com.example.car.vs.train");
	}

	public virtual  void Update (){
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// An open settings panel takes the Escape press and leaves quitmenu untouched.
			if(settingOpened)
				closeSettings();
			else
			{
				quitmenu=!quitmenu;
				quitFtn();
			}
		}
		
		
	}






	public virtual IEnumerator Load() {
		// Starts the large device activity indicator, then yields once; WaitForSeconds(0) resumes
		// on a later frame and the coroutine ends there.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		
		yield return new WaitForSeconds(0);





	}
}
