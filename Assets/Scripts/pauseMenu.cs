/*
 * Runs one race session: it picks the level's finish line from the saved "levels" number and
 * tracks the car's current waypoint so the car can be respawned. It also handles the pause,
 * resume, restart, menu and camera buttons. OnGUI decides win or loss once the static finishline
 * flags report an end. Results go to PlayerPrefs ("cash", "levelNUnlocked", "levels") so the level
 * screen sees them after a scene load. Time.timeScale acts as the pause switch: 0 while paused, 1
 * while running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class pauseMenu : MonoBehaviour {

        public Dictionary<string,string> dict = new Dictionary<string, string>();
		
        public Transform PlayerCar;
        public SmoothLookAt camScript;
		
		
	public bool refreshDisable=false;
	public static bool nitroOn;
	
	public Camera bridgecam;
	public GameObject normalClear;
	public GameObject level5;
	
	/// <summary>
	/// Set by other scripts during the race. OnGUI requires the first N-1 of them for level N, so
	/// level 2 needs trigger1 and level 5 needs all four.
	/// </summary>
	public static bool trigger1;
	public static bool trigger2;
	public static bool trigger3;
	public static bool trigger4;
		public bool splash=true;
		public GUISkin skin_menu;
		public bool soundcheck=true;
		public Camera camInside;
		public Camera  camOutside;
		public bool camChange=false;
        public Transform path1;
        /// <summary>
        /// Index into path1's children. Update advances it and refreshFtn uses it as the respawn
        /// point.
        /// </summary>
        public int   waypointIndex=0;
        public Transform point;
        public Vector3 steerVector;
        public Camera finishLineCamera;
        /// <summary>
        /// Set on a level clear, so the train-finish branch of OnGUI can no longer turn the result
        /// into a loss.
        /// </summary>
        public bool gameEnd;
	/// <summary>
	/// Set once the train has finished, so the car-finish branch can no longer award a clear.
	/// </summary>
	public bool gameEnd1;
        public Transform finishLine;
		
		public Transform[] LevelfinishLine;
		
		public static bool activateBoost;
		
		public  GameObject pausePanel; 
		public GameObject gameoverPanel; 
		public GameObject levelClearPanel; 
		
		public GameObject gamePlayPanel; 
        public bool once;
		
		/// <summary>
		/// Latch for the result block in OnGUI. Only Start opens it again.
		/// </summary>
		public bool showAdOnce;
				
		public bool trainWonBool;
		public bool boolOnce;
		public GameObject trainWOnAnly;
		
		public GameObject refreshGameobject;
		
		public GameObject pauseAdShow;
		public GameObject gameOverAdShow;
		public GameObject levelClearAdShow;
		
		public static bool insideCameraBool;
		
		
		
		
        // Use this for initialization
        void Start () {
			// Requires "levels" to be within 1..LevelfinishLine.Length, with level 1 mapping to
			// element 0. A stored 0, which is the default for a missing key, indexes -1 and
			// throws.
			finishLine = LevelfinishLine[PlayerPrefs.GetInt("levels") - 1];
			once=true;
			nitroOn=false;
			// Statics survive scene loads, so without this reset a restart would inherit the
			// previous run's checkpoint flags.
			trigger1=trigger2=trigger3=trigger4=false;
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			showAdOnce=true;
			boolOnce=true;
			soundcheck=true;
			
			insideCameraBool=false;
			bridgecamlook.fall=true;
			
			 refreshDisable=false;
			gameEnd=false;
			gameEnd1=false;
			
			camOutside.gameObject.SetActive(true);
			finishLineCamera.gameObject.SetActive(false);
			waypointIndex=0;
			camChange=false;
			
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			// timeScale is global and carries across loads, so this undoes a 0 left by pause or a
			// 5 left by the train camera.
			Time.timeScale=1;
				MainMenu.soundgameplay=true;
        }
		
		public void smoothLookFtn () {
		
			camScript.enabled=!camScript.enabled;
		}
		
		  public void nextBtnFtn()  
		{
			// once lets repeated presses advance the saved level by at most one step in this
			// scene.
			if(once==true)
			{
			// Each value from 1 to 4 moves up by one (for example, 3 becomes 4). A value of 5, or
			// any other value, is left unchanged.
			if(PlayerPrefs.GetInt("levels")==1)
			{
				PlayerPrefs.SetInt("levels",2);
			}
			else if(PlayerPrefs.GetInt("levels")==2)
			{
				PlayerPrefs.SetInt("levels",3);
			}
			else if(PlayerPrefs.GetInt("levels")==3)
			{
				PlayerPrefs.SetInt("levels",4);
			}
			else if(PlayerPrefs.GetInt("levels")==4)
			{
				PlayerPrefs.SetInt("levels",5);
			}
			
			
			once=false;
		
			}
			
			levelClearAdShow.SetActive(false);
			Application.LoadLevel("levelScreen");
			// Restores normal speed before the next scene, since a clear may follow a pause or the
			// 5x train camera.
			Time.timeScale = 1;
			
		}
		
	
        public void pausedFtn( )  
		{
				// soundcheck true means running, and toggling it to false pauses. Both the Escape
				// key in Update and the pause button route here, so one input both pauses and
				// resumes.
				soundcheck = !soundcheck;
			print(soundcheck);
								if(soundcheck==false)
								{
									pausePanel.SetActive(true);
									gamePlayPanel.SetActive(false);
									// Zero timeScale freezes physics, scaled time and pending
									// Invoke calls such as the refresh timers. The listener is
									// muted separately.
									Time.timeScale=0;
									AudioListener.volume=0;
									pauseAdShow.SetActive(true);
								
								}
					 
					 else
					{
						resumeFtn();
						
						
						}
						
						
		
        }
		
		
        public void Update()
        {

            // Takes the waypoint into this object's local space, with height replaced by its own,
            // so only horizontal offset counts. Positive z means the waypoint is ahead and
            // negative z means it is behind.
            steerVector = transform.InverseTransformPoint(new Vector3(path1.GetChild(waypointIndex).position.x, transform.position.y, path1.GetChild(waypointIndex).position.z));

            // Moves on once the waypoint is 50 units behind. Wrapping happens at childCount-1, so
            // the last child is never current: with 10 children, index 8 becomes 9, meets the
            // limit and resets to 0.
            if (steerVector.z <= -50)
            {
                waypointIndex++;
                if (waypointIndex >= path1.childCount - 1)
                    waypointIndex = 0;
            }
			
			finishLine.gameObject.SetActive(true);
			
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			pausedFtn();
		}


        }
		
		public void refreshDis()
		{
		// Runs 10 s after a respawn, letting OnGUI show the refresh button again.
		refreshDisable=false;
		}
		
		public void kinematic()
		{
		// Runs 0.5 s after a respawn and hands the car back to physics.
		PlayerCar.rigidbody.isKinematic=false;
		}

        public void menuFtn( )  
		{
			// Undoes the mute from pausedFtn using the saved Volume setting.
			AudioListener.volume = PlayerPrefs.GetInt("Volume");
			
			pauseAdShow.SetActive(false);
			gameOverAdShow.SetActive(false);
			levelClearAdShow.SetActive(false);
			print("menu");
            Application.LoadLevel("levelScreen");
			StartCoroutine(Load());
            
        }  
		
		 public void restartFtn( )    
		{
			pauseAdShow.SetActive(false);
			gameOverAdShow.SetActive(false);
			levelClearAdShow.SetActive(false);
			
			AudioListener.volume = PlayerPrefs.GetInt("Volume");
            // Hides the ad objects and restores volume before loading scene0, the same steps
            // menuFtn takes for levelScreen.
            Application.LoadLevel("scene0");
			StartCoroutine(Load());
        }  
        

        public void   OnGUI ()
        {
            
			// Results are judged only after finishline.trigger is set. gameEnd and gameEnd1 make
			// the two end branches exclusive, so whichever finisher is seen first decides the
			// outcome.
			if(finishline.trigger==true){
		
		// Car-first case. For example, on level 3 with trigger1 and trigger2 set, it adds 2000
		// cash, shows the clear panel and sets level4Unlocked. If trigger2 is missing, the
		// game-over panel appears instead.
		if(finishline.carEnd==true&&finishline.trainEnd==false&&gameEnd1==false){
			
			
				
			
			
			if(showAdOnce==true)
			{
				
				
				
				
			
				// Rewards for levels 1 to 5 are 1000, 1500, 2000, 2500 and 3000. Level 1 has no
				// checkpoint test and cannot be lost here. A levels value outside 1..5 shows
				// nothing, but it still closes the latch.
				if(PlayerPrefs.GetInt("levels")==5)
				{
					
						if(trigger1 && trigger2 && trigger3 && trigger4)
						{
						camInside.gameObject.SetActive(false);
						camOutside.gameObject.SetActive(false);
						finishLineCamera.gameObject.SetActive(true);
						gameEnd =true;
						PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+3000);
							levelClearPanel.SetActive(true);
							level5.SetActive(true);
							normalClear.SetActive(false);
							gamePlayPanel.SetActive(false);
							pausePanel.SetActive(false);
							
							
							// At level 5 none of these tests matches, so nothing is unlocked. The
							// level5 panel replaces normalClear.
							if(PlayerPrefs.GetInt("levels")==1)
							{
								PlayerPrefs.SetString("level2Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==2)
							{
								PlayerPrefs.SetString("level3Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==3)
							{
								PlayerPrefs.SetString("level4Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==4)
							{
								PlayerPrefs.SetString("level5Unlocked","true");
							}
							
							levelClearAdShow.SetActive(true);
						
						
						}
						else
						{
						// Loss: the finish camera shows with the game-over panel, and trainWonBool
						// queues the extra panel handled at the end of OnGUI.
						camInside.gameObject.SetActive(false);
						camOutside.gameObject.SetActive(false);
						finishLineCamera.gameObject.SetActive(true);
						
							gameoverPanel.SetActive(true);
							gamePlayPanel.SetActive(false);
							
							pausePanel.SetActive(false);
							trainWonBool=true;
							
							gameOverAdShow.SetActive(true);
						}
						
					}
					
			
				 else if(PlayerPrefs.GetInt("levels")==4)
				{
					if(trigger1 && trigger2 && trigger3)
					{
					camInside.gameObject.SetActive(false);
					camOutside.gameObject.SetActive(false);
					finishLineCamera.gameObject.SetActive(true);
					gameEnd =true;
					PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+2500);
						levelClearPanel.SetActive(true);
						
						
						
						gamePlayPanel.SetActive(false);
						
						pausePanel.SetActive(false);
						
						
						// Inside the level 4 branch only the last test can match, which unlocks
						// level 5.
						if(PlayerPrefs.GetInt("levels")==1)
							{
								PlayerPrefs.SetString("level2Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==2)
							{
								PlayerPrefs.SetString("level3Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==3)
							{
								PlayerPrefs.SetString("level4Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==4)
							{
								PlayerPrefs.SetString("level5Unlocked","true");
							}
							
							levelClearAdShow.SetActive(true);
						
						
					}
					else
					{
					camInside.gameObject.SetActive(false);
					camOutside.gameObject.SetActive(false);
					finishLineCamera.gameObject.SetActive(true);
					
						gameoverPanel.SetActive(true);
						gamePlayPanel.SetActive(false);
						pausePanel.SetActive(false);
						trainWonBool=true;
						
						gameOverAdShow.SetActive(true);
					}
				}
				
				
				
				
				else if(PlayerPrefs.GetInt("levels")==3)
				{
					
					if(trigger1 && trigger2)
						{
					camInside.gameObject.SetActive(false);
						camOutside.gameObject.SetActive(false);
						finishLineCamera.gameObject.SetActive(true);
						gameEnd =true;
						PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+2000);
						levelClearPanel.SetActive(true);
						gamePlayPanel.SetActive(false);
						
						pausePanel.SetActive(false);	
							
							
							if(PlayerPrefs.GetInt("levels")==1)
							{
								PlayerPrefs.SetString("level2Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==2)
							{
								PlayerPrefs.SetString("level3Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==3)
							{
								PlayerPrefs.SetString("level4Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==4)
							{
								PlayerPrefs.SetString("level5Unlocked","true");
							}
							
							levelClearAdShow.SetActive(true);
						
						}
						else
						{
						camInside.gameObject.SetActive(false);
						camOutside.gameObject.SetActive(false);
						finishLineCamera.gameObject.SetActive(true);
						
							gameoverPanel.SetActive(true);
							gamePlayPanel.SetActive(false);
							pausePanel.SetActive(false);
							trainWonBool=true;
							
							gameOverAdShow.SetActive(true);
						}
						
						
						
						
						
					
				}
				
				
				
				else if(PlayerPrefs.GetInt("levels")==2)
				{
					
					if(trigger1)
						{
					camInside.gameObject.SetActive(false);
						camOutside.gameObject.SetActive(false);
						finishLineCamera.gameObject.SetActive(true);
						gameEnd =true;
						PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+1500);
						levelClearPanel.SetActive(true);
						
						gamePlayPanel.SetActive(false);
						
						pausePanel.SetActive(false);	
							
							
							if(PlayerPrefs.GetInt("levels")==1)
							{
								PlayerPrefs.SetString("level2Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==2)
							{
								PlayerPrefs.SetString("level3Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==3)
							{
								PlayerPrefs.SetString("level4Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==4)
							{
								PlayerPrefs.SetString("level5Unlocked","true");
							}
							
							levelClearAdShow.SetActive(true);
						
						}
						else
						{
						camInside.gameObject.SetActive(false);
						camOutside.gameObject.SetActive(false);
						finishLineCamera.gameObject.SetActive(true);
						
							gameoverPanel.SetActive(true);
							gamePlayPanel.SetActive(false);
							pausePanel.SetActive(false);
							trainWonBool=true;
							
							gameOverAdShow.SetActive(true);
						}
						
						
						
						
						
					
				}
				
				
				else if(PlayerPrefs.GetInt("levels")==1)
				{
					// Cash is added at once, since level 1 has no checkpoint condition.
					PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+1000);
					print("inside level1");
					camInside.gameObject.SetActive(false);
						camOutside.gameObject.SetActive(false);
						finishLineCamera.gameObject.SetActive(true);
						gameEnd =true;
						
						
							levelClearPanel.SetActive(true);
							gamePlayPanel.SetActive(false);
							pausePanel.SetActive(false);
							
							
							if(PlayerPrefs.GetInt("levels")==1)
							{
								PlayerPrefs.SetString("level2Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==2)
							{
								PlayerPrefs.SetString("level3Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==3)
							{
								PlayerPrefs.SetString("level4Unlocked","true");
							}
							else if(PlayerPrefs.GetInt("levels")==4)
							{
								PlayerPrefs.SetString("level5Unlocked","true");
							}
							
							levelClearAdShow.SetActive(true);
				}
				
				
				// Closed after every outcome, so repeated OnGUI calls in later frames do not add
				// cash or unlocks again.
				showAdOnce=false;
				
			}
			
	}
		
	else if(finishline.trainEnd==true&&gameEnd==false){
			
			
				// Train-first case: gameEnd1 is set as soon as the train ends, which blocks the
				// car branch. When the car ends later, this block shows game over once. For
				// example, if the train ends and the car ends two seconds later, the result is a
				// loss even with every trigger set.
				if(finishline.carEnd==true)
			{
				if(showAdOnce==true)
			{
				camInside.gameObject.SetActive(false);
						camOutside.gameObject.SetActive(false);
						finishLineCamera.gameObject.SetActive(true);
					
						gameoverPanel.SetActive(true);
						gamePlayPanel.SetActive(false);
						pausePanel.SetActive(false);
						trainWonBool=true;
						
						gameOverAdShow.SetActive(true);
				
				showAdOnce=false;
			}
			
			}
			
			
			gameEnd1=true;
		}
		
	
		
		
		
		// Every loss path sets trainWonBool, and boolOnce limits trainWOnAnly to a single
		// activation.
		if(trainWonBool==true && boolOnce==true)
		{
			trainWOnAnly.SetActive(true);
					boolOnce=false;
		}
		
		}
		
		
		// The refresh button is managed only at normal speed with the bridge camera off. While
		// paused or at 5x it keeps its last state.
		if(Time.timeScale==1 && bridgecam.gameObject.activeSelf==false )
		{
			if(refreshDisable==false)
				{
				refreshGameobject.SetActive(true);
				}
			else
				{
				refreshGameobject.SetActive(false);
				}
		}
		
		
        }
		
 	public void refreshFtn()
 	{
 		// The current waypoint is either ahead of this object or less than 50 units behind it, and
 		// the object takes that waypoint's position and rotation.
 		transform.position = path1.GetChild(waypointIndex).position;	
 		transform.rotation = path1.GetChild(waypointIndex).rotation;
 		// The car stays kinematic for 0.5 s so that leftover velocity doesn't act through the
 		// teleport. Both Invoke delays use scaled time, so they stall while paused.
 		PlayerCar.rigidbody.isKinematic=true;
 		Invoke("refreshDis",10);
 		Invoke("kinematic",0.5f);
 		// OnGUI hides the refresh button until refreshDis runs, allowing at most one respawn per
 		// 10 s of game time.
 		refreshDisable=true;
 	}

		
		public void resumeFtn( )  
		{
						
				pausePanel.SetActive(false);
				gamePlayPanel.SetActive(true);
				soundcheck=true;
				Time.timeScale=1;
				// Volume comes back from the saved setting, not from the listener's value before
				// pausing.
				AudioListener.volume =PlayerPrefs.GetInt("Volume");
				pauseAdShow.SetActive(false);
		}
		
		public void SwitchCamera()
		{
						// camChange records which camera is live. insideCameraBool mirrors it
						// statically so that speedSteering can hide its speed text in the inside
						// view.
						camChange=!camChange;
			if(camChange==true)
			{
				camInside.gameObject.SetActive(true);
				camOutside.gameObject.SetActive(false);
				
				insideCameraBool=true;
				
				
				
			}
			else
			{
				camOutside.gameObject.SetActive(true);
				camInside.gameObject.SetActive(false);
				
				insideCameraBool=false;
							}
		}
		/// <summary>
		/// Turns on the large handheld activity indicator around a scene load. The zero-second wait
		/// adds no delay.
		/// </summary>
		IEnumerator Load() {
         Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
         Handheld.StartActivityIndicator();
         yield return new WaitForSeconds(0);
    	}
	

}
