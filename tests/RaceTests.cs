/*
 * Plays races in scene0, reached through the main menu by GameTest.Race, and checks what the car's
 * pauseMenu and the track scripts do. Track pieces are added at run time with Levels.Add and
 * Levels.Obj, and their fields are wired by hand before a frame runs. Contacts arrive as
 * OnTriggerEnter messages through Touch, with the named object as the toucher. Host.Run with a
 * number of seconds steps past timed effects, so each one is checked on either side of its
 * deadline. Assertions read pauseMenu's fields and statics, PlayerPrefs, which objects are active
 * and lines in Host.Log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The race ("scene0"): pauseMenu on the car and the track's scripts.
public class RaceTests : GameTest
{
	[Fact]
	public void CarColourIsTheSelectedCarsTexture()
	{
		PlayerPrefs.SetString("selectedCar", "V11");
		Race(1);
		// The chosen car's name must reach the first material of the body as its texture.
		Assert.Equal("V11", Get<MeshRenderer>("body").materials[0].mainTexture.name);
	}

	[Fact]
	public void PauseResumeAndLeave()
	{
		pauseMenu race = Race(1);
		// Escape pauses: the pause panel and its native ad show, the gameplay panel hides, and
		// time scale plus volume sum to 0. A second Escape resumes with both back at 1.
		Key(KeyCode.Escape);
		Assert.True(Active("PausePanel") && Active("PauseAds") && !Active("GamePlayPanel"));
		Assert.Equal(0f, Time.timeScale + AudioListener.volume);
		Assert.True(Logged("AdMob native show"));
		Key(KeyCode.Escape);
		Assert.True(!Active("PausePanel") && Active("GamePlayPanel"));
		Assert.Equal(2f, Time.timeScale + AudioListener.volume);
		race.pausedFtn();
		race.resumeFtn();
		Assert.Equal(1f, Time.timeScale);

		// Restarting reloads scene0 with a new pauseMenu. Going to the menu from a paused race
		// must hide the native ad and put the volume back to 1.
		race.restartFtn();
		Assert.Equal("scene0", Application.loadedLevelName);
		Assert.NotSame(race, Find<pauseMenu>());
		Find<pauseMenu>().pausedFtn();
		Host.Log.Clear();
		Find<pauseMenu>().menuFtn();
		Assert.Equal("levelScreen", Application.loadedLevelName);
		Assert.True(Logged("AdMob native hide") && Logged("StartActivityIndicator"));
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void CamerasAndSpeed()
	{
		pauseMenu race = Race(1);
		race.rigidbody.velocity = new Vector3(0, 0, 20);
		Host.Frame();
		Assert.Equal("61", Get<UnityEngine.UI.Text>("SpeedText").text);
		string shown = "";
		// The readouts of 330 frames are joined into one string, so "6061" passes when two
		// neighbouring readouts form it, such as 60 followed by 61.
		for (int i = 0; i < 330; i++) { Host.Frame(); shown += Get<UnityEngine.UI.Text>("SpeedText").text; }
		Assert.Contains("6061", shown);
		// The added label follows the car set as PlayerCar and writes its own speed into a
		// TextMesh added beside it.
		speedText1 label = Levels.Add<speedText1>("SpeedLabel");
		label.gameObject.AddComponent<TextMesh>();
		label.PlayerCar = race.transform;
		Host.Frame();
		Assert.Equal("59", label.GetComponent<TextMesh>().text);
		race.rigidbody.velocity = Vector3.zero;

		// SwitchCamera toggles between the inside and outside views, and the speed text hides with
		// the inside view.
		race.SwitchCamera();
		Host.Frame();
		Assert.True(Active("InsideCamera") && !Active("OutsideCamera") && !Active("SpeedText"));
		race.SwitchCamera();
		Assert.True(!Active("InsideCamera") && Active("OutsideCamera"));
		// In the outside camera's local space the car has positive z and x near zero, so it lies
		// straight ahead.
		Vector3 seen = race.camOutside.transform.InverseTransformPoint(race.transform.position);
		Assert.True(seen.z > 0 && System.Math.Abs(seen.x) < 0.01f);
		// smoothLookFtn turns off the follow script held in camScript.
		race.smoothLookFtn();
		Assert.False(race.camScript.enabled);

		bridgecamlook bridgeCam = Levels.Add<bridgecamlook>("BridgeLook");
		// Placed at (30, 5, 0), the bridge camera must turn so the car lies on its forward axis,
		// with x and y near zero.
		bridgeCam.transform.position = new Vector3(30, 5, 0);
		bridgeCam.car = race.transform;
		Host.Frame();
		seen = bridgeCam.transform.InverseTransformPoint(race.transform.position);
		Assert.True(seen.z > 0 && System.Math.Abs(seen.x) + System.Math.Abs(seen.y) < 0.01f);

		switchtraincam trainCam = Levels.Add<switchtraincam>("TrainCamTrigger");
		trainCam.finishLineCamera = race.finishLineCamera;
		trainCam.CameraTrain = Levels.Add<Camera>("TrainCamera");
		Host.Frame();
		Assert.False(Active("TrainCamera"));
		// Only the train's contact switches from the finish-line camera to the train camera, and
		// it sets the time scale to 5.
		Touch(trainCam, "Train");
		Assert.True(Active("TrainCamera") && !Active("FinishLineCamera"));
		Assert.Equal(5f, Time.timeScale);
	}

	[Fact]
	public void WaypointsAndRespawnWithScaledDelays()
	{
		pauseMenu race = Race(1);
		race.rigidbody.velocity = new Vector3(0, 0, 20);
		// At 20 units a second the car covers 48 units in 2.4 s and 52 units in 2.6 s, so the
		// first waypoint change must fall within that stretch.
		Host.Run(2.4f);
		Assert.Equal(0, race.waypointIndex);
		Host.Run(0.2f);
		Assert.Equal(1, race.waypointIndex);

		// refreshFtn puts the car at z 100 and makes it kinematic, and Respawn stays hidden
		// meanwhile.
		race.refreshFtn();
		Assert.Equal(100f, race.transform.position.z);
		Assert.True(race.rigidbody.isKinematic);
		Host.Frame();
		Assert.False(Active("Respawn"));
		// After two seconds paused the car is still kinematic, and 0.6 s after resuming it is
		// released, so the delay counts only unpaused time.
		race.pausedFtn();
		Host.Run(2);
		Assert.True(race.rigidbody.isKinematic);
		race.resumeFtn();
		Host.Run(0.6f);
		Assert.False(race.rigidbody.isKinematic);
		// Respawn is still hidden 9.8 s after the resume and is shown by 10.2 s.
		Host.Run(9.2f);
		Assert.False(Active("Respawn"));
		Host.Run(0.4f);
		Assert.True(Active("Respawn"));
	}

	[Fact]
	public void TheWaypointWrapsBeforeTheLastChild()
	{
		pauseMenu race = Race(1);
		// With index 8 and the car at z 850, one frame wraps the index to 0.
		race.waypointIndex = 8;
		race.transform.position = new Vector3(0, 0, 850);
		Host.Frame();
		Assert.Equal(0, race.waypointIndex);
	}

	[Fact]
	public void CarFirstWithTheCheckpointsClearsTheLevel()
	{
		pauseMenu race = Race(2);
		// Level 2 is won with trigger1 alone, followed by the car's body reaching the finish line.
		Touch(race, "trigger1");
		Assert.True(pauseMenu.trigger1);
		Touch(race.finishLine, "body");
		Host.Frame();
		Assert.True(Active("LevelClearPanel") && Active("NormalClear") && !Active("GameOverPanel"));
		// The win pays 1500 and unlocks level 3. The train arriving afterwards must not pay again.
		Assert.Equal(1500, PlayerPrefs.GetInt("cash"));
		Assert.Equal("true", PlayerPrefs.GetString("level3Unlocked"));
		Assert.True(Logged("Analytics event Level2Completed") && Logged("Unity Ads show"));
		Touch(race.finishLine, "Train");
		Host.Run(1);
		Assert.Equal(1500, PlayerPrefs.GetInt("cash"));

		// Next saves level 3 and loads the level screen, which opens on the level panel after one
		// frame.
		race.nextBtnFtn();
		Assert.Equal(3, PlayerPrefs.GetInt("levels"));
		Assert.Equal("levelScreen", Application.loadedLevelName);
		Host.Frame();
		Assert.True(Active("LevelPanel") && !Active("MainPanel"));
	}

	[Fact]
	public void Level5HasItsOwnPanelAndNextStopsThere()
	{
		pauseMenu race = Race(5);
		// With all four triggers, level 5 pays 3000 and shows its own clear panel. Next then
		// leaves the saved level at 5.
		foreach (string checkpoint in new[] { "trigger1", "trigger2", "trigger3", "trigger4" }) Touch(race, checkpoint);
		Touch(race.finishLine, "body");
		Host.Frame();
		Assert.True(Active("Level5Clear") && !Active("NormalClear"));
		Assert.Equal(3000, PlayerPrefs.GetInt("cash"));
		race.nextBtnFtn();
		Assert.Equal(5, PlayerPrefs.GetInt("levels"));
	}

	[Fact]
	public void AWinWithoutTheLevelsCheckpointsIsALoss()
	{
		pauseMenu race = Race(4);
		// Level 4 finished with only two checkpoints is a loss: no cash is paid and level 5 stays
		// locked.
		Touch(race, "trigger1");
		Touch(race, "trigger2");
		Touch(race.finishLine, "body");
		Host.Frame();
		Assert.True(Active("GameOverPanel") && Active("GameOverAds") && !Active("LevelClearPanel"));
		Assert.Equal(0, PlayerPrefs.GetInt("cash"));
		Assert.Equal("", PlayerPrefs.GetString("level5Unlocked"));
	}

	[Fact]
	public void TheTrainFirstIsALossWithItsAdsOnce()
	{
		pauseMenu race = Race(1);
		// The train arriving first shows nothing on the next frame. The loss appears only once the
		// car also finishes, and its interstitial is shown exactly once.
		Touch(race.finishLine, "Train");
		Host.Frame();
		Assert.False(Active("GameOverPanel"));
		Touch(race.finishLine, "body");
		Host.Run(1);
		Assert.True(Active("GameOverPanel") && Active("TrainWonAnalytics") && !Active("LevelClearPanel"));
		Assert.Equal(0, PlayerPrefs.GetInt("cash"));
		Assert.Equal(1, Count("Heyzap interstitial show"));
	}

	[Fact]
	public void BoostPlaysItsSoundSetsNitroForFourSecondsAndSwapsItsChildren()
	{
		Race(1);
		boostCollectManager boost = Find<boostCollectManager>();
		// Only the car's body collects the boost; the train's contact leaves nitro off.
		Touch(boost, "Train");
		Assert.False(pauseMenu.nitroOn);
		Touch(boost, "body");
		Assert.True(Logged("PlayOneShot pick") && pauseMenu.nitroOn);
		Assert.True(!Active("BoostIdle") && Active("BoostTaken"));
		// Nitro lasts about four seconds: still on at 3.9 s and off by 4.1 s.
		Host.Run(3.9f);
		Assert.True(pauseMenu.nitroOn);
		Host.Run(0.2f);
		Assert.False(pauseMenu.nitroOn);
	}

	[Fact]
	public void WithSoundOffTheBoostIsSilent()
	{
		// With the sound pref at 0, the boost still sets nitro but plays no one-shot.
		PlayerPrefs.SetInt("sound", 0);
		Race(1);
		Touch(Find<boostCollectManager>(), "body");
		Assert.True(pauseMenu.nitroOn);
		Assert.False(Logged("PlayOneShot"));
	}

	[Fact]
	public void SlowTimeHalvesTheTimeScaleAndSlowTime1PutsItBack()
	{
		Race(1);
		// SlowTime halves the time scale to 0.5, and SlowTime1 restores it to 1.
		Touch(Levels.Add<SlowTime>("SlowZone"), "body");
		Assert.Equal(0.5f, Time.timeScale);
		Touch(Levels.Add<SlowTime1>("FastZone"), "body");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void BridgeFallEndsTheRaceForTheCarOnly()
	{
		pauseMenu race = Race(1);
		bridgegameover bridge = Levels.Add<bridgegameover>("BridgeFall");
		// The bridge's fields are wired to the race's own cameras and panels before its first
		// frame.
		bridge.bridgeCamera = race.bridgecam;
		bridge.outsideCamera = race.camOutside;
		bridge.insideCamera = race.camInside;
		bridge.gameOverPanel = race.gameoverPanel;
		bridge.gamePlayPanel = race.gamePlayPanel;
		bridge.gameOverAds = race.gameOverAdShow;
		bridge.analy = Levels.Add<bridgeAnalytics>("BridgeAnalytics", false).gameObject;
		bridge.explosion = Levels.Obj("TrainExplosion", false);
		bridge.trainCollision = true;
		Host.Frame();
		// The train's fall changes nothing. The car's fall switches to the bridge camera, shows
		// game over with its ads and the explosion, and logs the analytics event.
		Touch(bridge, "Train");
		Assert.False(Active("GameOverPanel") || Active("TrainExplosion"));
		Touch(bridge, "body");
		Host.Frame();
		Assert.True(Active("BridgeCamera") && Active("GameOverPanel") && Active("GameOverAds") && Active("TrainExplosion"));
		Assert.False(Active("OutsideCamera") || Active("GamePlayPanel"));
		Assert.True(Logged("Analytics event GameoverThruBridge GameOverState=FallenThruBridge"));
		// With the ads object hidden by hand, a second fall must not bring it back.
		race.gameOverAdShow.SetActive(false);
		Touch(bridge, "body");
		Assert.False(Active("GameOverAds"));
	}

	[Fact]
	public void BridgeOpensTo18DegreesAndBarriersCloseToTheirStops()
	{
		Race(1);
		BridgeOpenTrigger bridge = Levels.Add<BridgeOpenTrigger>("BridgeTrigger");
		bridge.bridge1 = Levels.Obj("Bridge1").transform;
		bridge.bridge2 = Levels.Obj("Bridge2").transform;
		BarrierControlCollider control = Levels.Add<BarrierControlCollider>("BarrierTrigger");
		BarrierHingeDown down = Levels.Add<BarrierHingeDown>("BarrierDown");
		down.pivot = Levels.Obj("PivotDown");
		BarrierHingeUp up = Levels.Add<BarrierHingeUp>("BarrierUp");
		up.pivot1 = Levels.Obj("PivotUp");
		// The upper barrier's pivot starts at 270 degrees about z.
		up.pivot1.transform.eulerAngles = new Vector3(0, 0, 270);
		Host.Run(1);
		// After a second with no contact, neither the bridge nor the lower barrier has moved.
		Assert.Equal(0f, bridge.bridge1.localEulerAngles.x + down.pivot.transform.eulerAngles.z);

		// The car opens the bridge and the train closes the barriers. After 14 s the bridge halves
		// stand near 18 and 342 degrees, that is plus and minus 18, and the pivots near 270 and
		// 360.
		Touch(bridge, "body");
		Touch(control, "Train");
		Host.Run(14);
		Assert.InRange(bridge.bridge1.localEulerAngles.x, 18f, 18.03f);
		Assert.InRange(bridge.bridge2.localEulerAngles.x, 341.97f, 342f);
		Assert.InRange(down.pivot.transform.eulerAngles.z, 269f, 270.001f);
		Assert.InRange(up.pivot1.transform.eulerAngles.z, 359f, 359.6f);

		// A collision turns the lower barrier into a body of mass 0.3 moving at about 6.67 along
		// z.
		down.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.Equal(0.3f, down.rigidbody.mass);
		Assert.InRange(down.rigidbody.velocity.z, 6.66f, 6.67f);
	}

	[Fact]
	public void ExplosionsShowOnEntryAndRocksArePushedOnce()
	{
		pauseMenu race = Race(1);
		explosion blast = Levels.Add<explosion>("Blast");
		blast.explode = Levels.Obj("BlastFx").transform;
		MountainExplosionTrigger mountain = Levels.Add<MountainExplosionTrigger>("Mountain");
		mountain.MountainExplosion1 = Levels.Obj("MountainFx").transform;
		RockScript rock = Levels.Add<RockScript>("Rock");
		rock.car = race.transform;
		rock.transform.position = new Vector3(10, 0, 0);
		InitializeExplosions init = Levels.Add<InitializeExplosions>("ResetExplosions");
		// Every public Transform field of InitializeExplosions gets a new object named after that
		// field, so the last check covers each of them however many there are.
		var fields = typeof(InitializeExplosions).GetFields().Where(f => f.FieldType == typeof(Transform)).ToList();
		foreach (var field in fields) field.SetValue(init, Levels.Obj(field.Name).transform);
		Host.Frame();
		// Before any contact the effects are hidden and the rock has no Rigidbody.
		Assert.False(Active("BlastFx") || Active("MountainFx") || rock.rigidbody != null);

		Touch(blast, "body");
		Touch(mountain, "body");
		Assert.True(Active("BlastFx") && Active("MountainFx"));
		Host.Frame();
		// The rock at (10, 0, 0) is pushed toward negative x, with z close to -8 times x and
		// therefore positive.
		Vector3 push = rock.rigidbody.velocity;
		Assert.Equal(0.3f, rock.rigidbody.mass);
		Assert.True(push.x < 0 && System.Math.Abs(push.z / push.x + 8) < 0.01f);
		// A second later the rock still has one Rigidbody and the same z velocity, so the push
		// happens only once.
		Host.Run(1);
		Assert.Single(rock.GetComponentsInChildren(typeof(Rigidbody)));
		Assert.Equal(push.z, rock.rigidbody.velocity.z);

		// The body's contact with the reset trigger deactivates each of those objects.
		Touch(init, "body");
		Assert.All(fields, f => Assert.False(((Transform)f.GetValue(init)).gameObject.activeSelf));
	}
}
