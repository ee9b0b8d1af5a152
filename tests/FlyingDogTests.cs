/*
 * Exercises the flying-dog level through the accelerometer flight script and the checkpoint,
 * pause, complete and fail dialogs that a FlyingLevel sets up. xUnit constructs the class for
 * every test, so each test gets Level3 loaded and a fresh FlyingLevel, then runs a frame so
 * startup code has run. Tests call button handlers directly, tilt the dog through
 * Input.acceleration and step time with Engine.Run. They then check speeds, cameras, dialogs,
 * PlayerPrefs rewards and the ad lines written to the log. Some build a second FlyingLevel to
 * check what carries over between plays, such as unlocks, gems and the every-other-time
 * interstitial.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The flying-dog levels.</summary>
public class FlyingDogTests : SceneTest
{
    readonly FlyingLevel level;
    readonly accelerometer flight;

    public FlyingDogTests()
    {
        // Level3 is loaded first, and restart later reuses this name as NextScene.
        Application.LoadLevel("Level3");
        // The tests expect two checkpoints to remain at the start of this level.
        level = new FlyingLevel(new Vector3(0, 0, 20), new Vector3(0, 0, 50));
        flight = level.flight;
    }

    void PassCheckpoints()
    {
        // Sends the dog's own collider to every checkpoint in list order.
        foreach (GameObject checkpoint in level.checkpoints) checkpoint.SendMessage("OnTriggerEnter", level.dogCollider);
    }

    [Fact]
    public void TakeOffLiftsTheDogAndTiltTurnsAndBanksIt()
    {
        // Drone 2 is expected to give a top speed of 250.
        PlayerPrefs.SetInt("CurrentDrone", 2);
        Engine.Frame();
        Assert.Equal(250, flight.maxSpeed);
        Assert.True(flight.IsOnGround);

        flight.TakeOff();
        Assert.True(flight.RaceButton.activeSelf && flight.BrakeButton.activeSelf && level.flyingExtra.activeSelf);
        Assert.False(flight.BoostButton.activeSelf || flight.TakeOffButton.activeSelf);
        // Tilting x to 0.3 for one second turns the yaw into 10..90 and the bank into 300..340
        // while the dog climbs.
        Input.acceleration = new Vector3(0.3f, 0, -0.95f);
        Engine.Run(1);
        Assert.InRange(flight.movingSpeed, 1, 55);
        float yaw = level.dog.transform.eulerAngles.y, bank = level.dog.transform.eulerAngles.z;
        Assert.InRange(yaw, 10, 90);
        Assert.InRange(bank, 300, 340);
        Assert.True(level.dog.GetComponent<Rigidbody>().velocity.y > 0);
        Assert.True(level.model.GetComponent<Animation>().IsPlaying("Flying_Forward"));
    }

    [Fact]
    public void SpeedButtonsRaceBrakeBoostAndEngineForce()
    {
        Engine.Frame();
        flight.TakeOff();
        flight.RaceButtonPressed();
        // Racing for 1.5 s reaches about 200, braking drops to 0, and releasing both buttons
        // settles at 30. Boost then lifts it to 200 until BoostSoundDeactive returns it to 30 and
        // swaps the sounds back.
        Engine.Run(1.5f);
        Assert.InRange(flight.movingSpeed, 200, 202);
        flight.BrakeButtonPressed();
        Assert.Equal(0, flight.movingSpeed);
        flight.BrakeButtonReleased();
        flight.RaceButtonReleased();
        Assert.Equal(30, flight.movingSpeed);

        flight.BoostSpeedButton();
        Assert.Equal(200, flight.movingSpeed);
        Assert.True(flight.BoostSound.isPlaying);
        Assert.False(flight.FlyingDogSound.isPlaying);
        flight.BoostSoundDeactive();
        Assert.Equal(30, flight.movingSpeed);
        Assert.True(flight.FlyingDogSound.isPlaying && !flight.BoostSound.isPlaying);

        // Two seconds of speed-up take EngineForce to 100, and two of speed-down take it to 0.
        flight.isSpeedUp = true;
        Engine.Run(2);
        Assert.Equal(100, flight.EngineForce);
        flight.isSpeedUp = false;
        flight.isSpeedDown = true;
        Engine.Run(2);
        Assert.Equal(0, flight.EngineForce);

        flight.ThrottleControls();
        Input.acceleration = new Vector3(0, 0.6f, -0.8f);
        // SwitchControls records the current tilt as the neutral y, here 0.6.
        flight.SwitchControls();
        Assert.Equal(0.6f, flight.defaultY, 3);
        flight.StartEngineClicked();
        Assert.True(level.model.GetComponent<Animation>().isPlaying);
    }

    [Fact]
    public void BrakeBelowFiftyAndBoostAtTopSpeedDoNothing()
    {
        Engine.Frame();
        // Brake does nothing below 50, and boost does nothing at maxSpeed, not even its sound.
        flight.movingSpeed = 40;
        flight.BrakeButtonPressed();
        Assert.Equal(40, flight.movingSpeed);
        flight.movingSpeed = flight.maxSpeed;
        flight.BoostSpeedButton();
        Assert.Equal(flight.maxSpeed, flight.movingSpeed);
        Assert.False(flight.BoostSound.isPlaying);
    }

    [Fact]
    public void StartButtonSwitchesToTheFollowCameraThreeSecondsLater()
    {
        Engine.Frame();
        // StartButton is a coroutine started by name. The follow camera replaces the start camera
        // between 2.9 and 3.1 s.
        flight.StartCoroutine("StartButton");
        Engine.Run(2.9f);
        Assert.True(level.startCam.activeSelf && !level.followCam.activeSelf);
        Engine.Run(0.2f);
        Assert.True(!level.startCam.activeSelf && level.followCam.activeSelf);
    }

    [Fact]
    public void VoiceOversStartTenSecondsAfterTakeOffUntilTurnedOff()
    {
        AudioSource[] voices = { flight.FlyingDogVoiceOver, flight.FlyingDogVoiceOver1, flight.FlyingDogVoiceOver2, flight.FlyingDogVoiceOver3 };
        Engine.Frame();
        flight.TakeOff();
        // No voice plays before 9.9 s after take-off, and exactly one of the four plays by 10.1 s.
        // After trunOffSounds none starts within 20 s.
        Engine.Run(9.9f);
        Assert.DoesNotContain(voices, v => v.isPlaying);
        Engine.Run(0.2f);
        Assert.Single(voices, v => v.isPlaying);

        foreach (AudioSource voice in voices) voice.Stop();
        flight.trunOffSounds();
        Engine.Run(20);
        Assert.DoesNotContain(voices, v => v.isPlaying);
    }

    [Fact]
    public void PauseFreezesTheDogAndResumeLetsItGo()
    {
        Engine.Frame();
        flight.TakeOff();
        // Pause sets timeScale near zero and grounds the dog, and resume restores a timeScale of 1
        // and flight.
        level.pause.PauseButtonClicked();
        Assert.True(level.pauseDialog.activeSelf && flight.IsOnGround);
        Assert.True(Time.timeScale < 0.001f);
        level.pause.ResumeButtonClicked();
        Assert.False(level.pauseDialog.activeSelf || flight.IsOnGround);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void PassingEveryCheckpointCompletesTheLevel()
    {
        Engine.Frame();
        Assert.Equal(2, level.manager.remainingCheckpoints);
        Assert.True(level.checkpoints.All(c => c.activeSelf));
        // An Untagged collider neither counts nor hides a checkpoint.
        level.checkpoints[0].SendMessage("OnTriggerEnter", Entering("Untagged"));
        Assert.Equal(2, level.manager.remainingCheckpoints);
        Assert.True(level.checkpoints[0].activeSelf);

        flight.TakeOff();
        Engine.Run(4);
        // Once both checkpoints are passed, the last one hides and plays its sound. The complete
        // dialog shows between 0.9 and 1.1 s, and the first completion unlocks level 2 and awards
        // 12 gems.
        PassCheckpoints();
        Assert.Equal(0, level.manager.remainingCheckpoints);
        Assert.False(level.checkpoints[1].activeSelf);
        Assert.True(level.checkpoints[1].GetComponent<AudioSource>().isPlaying);
        Engine.Run(0.9f);
        Assert.False(level.completeDialog.activeSelf);
        Engine.Run(0.2f);
        Assert.True(level.completeDialog.activeSelf && level.complete.completeSound.isPlaying);
        Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevels"));
        Assert.Equal(12, PlayerPrefs.GetInt("Gems"));
        // The total of 5 matches the roughly 5.1 s run since the first frame, 4 + 0.9 + 0.2. Best
        // time is expected to read 90, and the dog ends grounded at speed 0.
        Assert.Equal("5", level.totalTime.text);
        Assert.Equal("90", level.bestTime.text);
        Assert.True(flight.IsOnGround);
        Assert.Equal(0, flight.movingSpeed);
    }

    /// <summary>Ads come after every other fail, so two fails in a row show one.</summary>
    [Fact]
    public void CrashSpinsTheDogAndFailsTheLevelInsteadOfCompletingIt()
    {
        Engine.Frame();
        flight.TakeOff();
        string log = Logged(() =>
        {
            // The crash grounds the dog at once, spins it by 0.3 s, switches to the crash camera
            // and hides the model by 0.6 s. The fail dialog shows between 1.9 and 2.1 s.
            level.obstacle.SendMessage("OnTriggerEnter", level.dogCollider);
            Assert.True(flight.IsOnGround);
            Assert.Equal(0, flight.movingSpeed);
            Engine.Run(0.3f);
            Assert.NotEqual(Vector3.zero, level.dog.transform.eulerAngles);
            Engine.Run(0.3f);
            Assert.True(level.crashCam.activeSelf && !level.followCam.activeSelf && !level.model.activeSelf);
            Engine.Run(1.3f);
            Assert.False(level.failDialog.activeSelf);
            Engine.Run(0.2f);
            Assert.True(level.failDialog.activeSelf);
            // Checkpoints passed after the crash do not complete the level.
            PassCheckpoints();
            Engine.Run(2);
            Assert.False(level.completeDialog.activeSelf);

            // A crash on a second level is the second fail, so the log across both holds a single
            // Interstitial line.
            FlyingLevel again = new FlyingLevel(Vector3.zero);
            Engine.Frame();
            again.obstacle.SendMessage("OnTriggerEnter", again.dogCollider);
            Engine.Run(3.2f);
            Assert.True(again.failDialog.activeSelf);
        });
        Assert.Single(log.Split('\n'), line => line.StartsWith("Interstitial"));
    }

    [Fact]
    public void ReplayingALevelUnlocksNoMoreAndEveryOtherCompletionShowsAnAd()
    {
        string log = Logged(() =>
        {
            Engine.Frame();
            PassCheckpoints();
            Engine.Run(1.1f);
            // Completing a one-checkpoint level again after restart keeps UnlockedLevels at 2 but
            // adds another 12 gems, 24 in all. One interstitial is logged across the two
            // completions.
            level.complete.LevelRestart();
            FlyingLevel again = new FlyingLevel(Vector3.zero);
            Engine.Frame();
            again.checkpoints[0].SendMessage("OnTriggerEnter", again.dogCollider);
            Engine.Run(1.1f);
            Assert.True(again.completeDialog.activeSelf);
        });
        Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevels"));
        Assert.Equal(24, PlayerPrefs.GetInt("Gems"));
        Assert.Single(log.Split('\n'), line => line.StartsWith("Interstitial"));
    }

    [Fact]
    public void ACompletedLevelShowsNoFail()
    {
        Engine.Frame();
        PassCheckpoints();
        Engine.Run(1.1f);
        // The obstacle is hit while the complete dialog is already showing.
        level.obstacle.SendMessage("OnTriggerEnter", level.dogCollider);
        // The complete dialog all but stops time: each frame here is one scaled second.
        for (int i = 0; i < 3; i++) Engine.Frame(1 / Time.timeScale);
        Assert.False(level.failDialog.activeSelf);
    }

    [Fact]
    public void RestartFromTheCompleteDialogReloadsTheLevel()
    {
        Engine.Frame();
        PassCheckpoints();
        Engine.Run(1.1f);
        // Restart puts timeScale back to 1, sets NextScene to Level3, loads Loading and leaves no
        // Dog object.
        level.complete.LevelRestart();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Level3", PlayerPrefs.GetString("NextScene"));
        Assert.Equal("Loading", Application.loadedLevelName);
        Assert.Null(GameObject.Find("Dog"));
    }
}
