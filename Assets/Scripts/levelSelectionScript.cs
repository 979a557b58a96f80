/*
 * Drives the menu: first browsing and buying cars, then choosing a level and loading scene0
 * asynchronously with a progress bar. Progress, cash, purchases and the chosen car and level all
 * live in PlayerPrefs. playFtn works in two steps: the first call moves from the car panel to the
 * level panel, and the second starts loading if the current level is unlocked. Once loading
 * starts, clicked blocks further selection and back actions.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SocialPlatforms;
using System.Collections;
using System.Collections.Generic;

public class levelSelectionScript : MonoBehaviour {
	
        /// <summary>
        /// Lets backBtn close the bundle panel before anything else.
        /// </summary>
        private bool isBundleActive = false;
        public GameObject bundlePanel;
        public Text cashText;
        public GameObject loadingPanel;
        public GameObject mainPanel;
        public GameObject levelPanel;
        public Image loadingBar;
        public Text percentText;
        private bool loadingbar;
        private AsyncOperation async;
        /// <summary>
        /// Set once the scene load starts, so repeated taps cannot start a second load.
        /// </summary>
        private bool clicked;
        public AudioSource menuBG;
        /// <summary>
        /// Index of the shown car in cars and carSpecs; price labels and the saved car id are keyed
        /// to it.
        /// </summary>
        private int counter;
        public GameObject nextArrow;
        public GameObject prevArrow;
        public GameObject buyBtn;
        public GameObject playBtn;
        private EventSystem eventSystem;
        private string selectedObjectName;
        public GameObject[] cars;
        public Sprite[] carSpecs;
        public Image specs;
        public Text priceText;
        private bool carSelected;
        private bool levelSelected;
        public GameObject[] levelGlow;
        /// <summary>
        /// PlayerPrefs key such as "level3Unlocked" that must hold "true" before playFtn loads the
        /// level.
        /// </summary>
        private string currentLevelStatus;
        private string price1;
        private string cashString;
        public GameObject insufficientCashPanel;
        private bool insufficientCashActive;

    // Use this for initialization

    public static bool backFromLevel = false;
	void Start() {

        // Time.timeScale persists across scenes, so the menu resets it to normal speed.
        Time.timeScale = 1;
        PlayerPrefs.SetString("Car V02Purchased", "true"); //By Default V02 Car should be Unlocked
		PlayerPrefs.SetString ("level1Unlocked","true");
		// Only seeds level 1 on the first run, so saved progress is kept.
		if (!PlayerPrefs.HasKey ("levels")) {
			PlayerPrefs.SetInt ("levels", 1);
		}

		carSelected = levelSelected = false;	
		eventSystem = EventSystem.current;

		counter = 0;

		if (PlayerPrefs.GetInt ("music") > 0) {
			menuBG.Play ();
		} else {
			menuBG.Pause();
		}

		clicked = false;
		if (backFromLevel) {
			carSelected = true;
			mainPanel.SetActive(false);
			levelPanel.SetActive(true);
		}

        currentLevelStatus = "level" + PlayerPrefs.GetInt("levels") + "Unlocked";
        // "levels" is 1-based and the glow array is 0-based, so levels=3 lights levelGlow[2].
        levelGlow[PlayerPrefs.GetInt("levels")-1].SetActive(true);
        AdsManager.Instance.HideAdmobInterstitial();
    }

    public void bundleOpenFtn() {
        isBundleActive = true;
        bundlePanel.SetActive(true);
        closeInsufficientCashFtn();
    }
    public void bundleCloseFtn() {
        isBundleActive = false;
        bundlePanel.SetActive(false);
    }

    /// <summary>
    /// The unlock key comes from the tapped button's name, so a button named "level3" checks
    /// "level3Unlocked".
    /// </summary>
    public void levelSelectftn(int levelID) {
        if (!clicked) {
            PlayerPrefs.SetInt("levels", levelID);
            PlayerPrefs.Save();
            currentLevelStatus = eventSystem.currentSelectedGameObject.name + "Unlocked";
            levelGlowFtn(levelID);
            playFtn();
        }
    }

    /// <summary>
    /// The highlight moves only when the chosen level is unlocked; a locked choice leaves the old
    /// glow in place.
    /// </summary>
    private void levelGlowFtn(int levelID) {
        if (PlayerPrefs.GetString(currentLevelStatus).Equals("true")){
            foreach (GameObject obj in levelGlow) {
                obj.SetActive(false);
            }
            levelGlow[levelID-1].SetActive(true);
        }
    }

	public void playFtn(){
        if (!clicked) {
            if (!carSelected) {
                carSelected = true;
                mainPanel.SetActive(false);
                levelPanel.SetActive(true);
                setCarPreference();
            }
            else if (PlayerPrefs.GetString(currentLevelStatus).Equals("true")) {
                LoadMenu();
                clicked = true;
            }
        }
	}

	/// <summary>
	/// A button whose name contains "previous" steps back and any other button steps forward. The
	/// arrows hide at 0 and at 3, so arrow use keeps counter between 0 and 3.
	/// </summary>
	public void changeCarFtn(){
        if (eventSystem.currentSelectedGameObject.name.Contains("previous")){
            counter--;
        }
        else{
            counter++;
        }
        nextArrow.SetActive(true);
        prevArrow.SetActive(true);
        if (counter <1){
            prevArrow.SetActive(false);
        }
        if (counter>= 3){
            nextArrow.SetActive(false);
        }
        selectedCarFtn();
        
    }

    private void selectedCarFtn(){
        for (int i = 0; i < cars.Length; i++) {
            cars[i].SetActive(false);
        }

        cars[counter].SetActive(true);
        specs.sprite = carSpecs[counter];
        selectedObjectName = cars[counter].name;
        checkCarPrice();
    }

    /// <summary>
    /// buyFtn parses the price label written here back into a number, so the label format must stay
    /// "$" plus digits and commas.
    /// </summary>
    private void checkCarPrice() {
        if (PlayerPrefs.GetString(selectedObjectName + "Purchased").Equals("true")) {
            buyBtn.SetActive(false);
            playBtn.SetActive(true);
        }
        else{
            buyBtn.SetActive(true);
            playBtn.SetActive(false);

        }
        priceText.gameObject.SetActive(true);

        if (counter == 0) {
            priceText.text = "Free";
        }
        else if(counter == 1) {
            priceText.text = "$5000";
        }
        else if (counter == 2) {
            priceText.text = "$10,000";
        }
        else if (counter == 3) {
            priceText.text = "$20,000";
        }
        else if (counter == 4) {
            priceText.text = "$50,000";
        }
    }
    public void homeFtn(){
		Application.LoadLevel ("scene1");
	}

	/// <summary>
	/// Back closes the innermost layer first: the bundle panel, then the insufficient-cash panel,
	/// then the level panel back to cars, and only then returns to scene1.
	/// </summary>
	public void backBtn(){
        if (!clicked) {
            if (isBundleActive) {
                bundleCloseFtn();
            }
            else if (insufficientCashActive) {
                closeInsufficientCashFtn();
            }
            else if (carSelected)
            {
                carSelected = false;
                mainPanel.SetActive(true);
                levelPanel.SetActive(false);
            }
            else {
                Application.LoadLevel("scene1");
            }
        }
    }

	void Update () {
        // Cash is read from PlayerPrefs every frame, so purchases show up at once.
        cashText.text = "$" + PlayerPrefs.GetInt("cash");
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            backBtn();
        }
        
        if (async != null)
        {
            // Progress at 0.89 or above is shown as full; for example, 0.5 shows a half bar and
            // "50%".
            if (async.progress < 0.89f)
            {
                loadingBar.fillAmount = async.progress;
                percentText.text = ((int)(async.progress * 100)).ToString() + "%";
            }
            else if (async.progress >= 0.89f)
            {
                loadingBar.fillAmount = 1;
                percentText.text = "100%";
            }
        }

		if (loadingbar) {
			LoadALevel("scene0");
		}
	}

    public void buyFtn() {
        // Strips "$" and commas, so "$10,000" parses to 10000, which is then compared with the
        // saved cash.
        price1 = priceText.text;
        price1 = price1.Replace("$", string.Empty);
        price1 = price1.Replace(",", string.Empty);
        price1 = price1.Trim();

        cashString = cashText.text;
        cashString = cashString.Replace("$", string.Empty);
        cashString = cashString.Replace(",", string.Empty);
        cashString = cashString.Trim();
        if (int.Parse(price1) <= PlayerPrefs.GetInt("cash")){
            // Takes the price from the stored cash and marks this car as purchased by its object
            // name, for example "V08Purchased".
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - int.Parse(price1));
            PlayerPrefs.SetString(selectedObjectName + "Purchased", "true");
            PlayerPrefs.Save();
            buyBtn.SetActive(false);
            playBtn.SetActive(true);
        }
        else{
            openInsufficientCashFtn();
        }

    }

    private void openInsufficientCashFtn() {
        insufficientCashPanel.SetActive(true);
        insufficientCashActive = true;
    }

    public void closeInsufficientCashFtn() {
        insufficientCashPanel.SetActive(false);
        insufficientCashActive = false;
    }

    /// <summary>
    /// Saves the car id for the current index, so counter 2 stores "V11", and clears the price
    /// label for the level panel.
    /// </summary>
    private void setCarPreference()
    {
        priceText.text = string.Empty;
        if (counter == 0)
        {
            PlayerPrefs.SetString("selectedCar", "V02");
        }
        else if (counter == 1)
        {
            PlayerPrefs.SetString("selectedCar", "V08");
        }
        else if (counter == 2)
        {
            PlayerPrefs.SetString("selectedCar", "V11");
        }
        else if (counter == 3)
        {
            PlayerPrefs.SetString("selectedCar", "V16");
        }
    }

    IEnumerator LoadALevel(string levelName)
    {
        async = Application.LoadLevelAsync(levelName);
        yield return async;
    }

	/// <summary>
	/// After one second, schedules LoadMenu for half a second later. An interstitial shows in
	/// between only when the player came back from a level and has not bought the bundle.
	/// </summary>
	public IEnumerator showAdCoroutine(){
		yield return new WaitForSeconds (1f);
		Invoke("LoadMenu",0.5f);
		if (!PlayerPrefs.GetString ("bundlePurchase").Equals ("true") && backFromLevel) {
			AdsManager.Instance.ShowInterstitail ();
		}
		yield return new WaitForSeconds(0.5f);

	}

	/// <summary>
	/// Starts the async load that Update tracks on the loading bar, and swaps the main panel for
	/// the loading panel.
	/// </summary>
	private void LoadMenu(){
		async =  Application.LoadLevelAsync("scene0");
		loadingbar = true;
		loadingPanel.SetActive (true);
		mainPanel.SetActive (false);
	}

}
