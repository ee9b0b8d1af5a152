/*
 * Drives the dog levels' scripts through a simulated scene. Each test builds the objects a script
 * needs with the Add and Obj helpers, wires them into the script's public fields, steps time with
 * Engine.Frame or Engine.Run, then checks visibility, PlayerPrefs keys, GameConstants and the
 * loaded scene name. Builders such as LevelContent, Gameplay, CompleteDialog, DogArrow and Sewer
 * assemble shared setups, and Gameplay is reused inside other builders. Timed behaviour is checked
 * by running just short of and just past an expected moment, for example 0.9 then 0.2 seconds for
 * an event at one second. GameConstants and PlayerPrefs are static state, so tests set them before
 * adding the script that reads them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The dog levels on foot.</summary>
public class DogLevelTests : SceneTest
{
    /// <summary>A levelSelection with its eleven data objects, all shown as the test starts.</summary>
    static GameObject[] LevelContent(string level)
    {
        // The level name is set before the component is added, so the frame below sees the chosen
        // level.
        GameConstants.level = level;
        levelSelection selection = Add<levelSelection>("LevelSelection");
        GameObject[] data = Enumerable.Range(1, 11).Select(i => new GameObject("Level" + i + "Data")).ToArray();
        // Reflection fills level1Data through level11Data by building each field name. Index i
        // goes to the field numbered i + 1, so data[3] is level4Data.
        for (int i = 0; i < 11; i++) typeof(levelSelection).GetField("level" + (i + 1) + "Data").SetValue(selection, data[i]);
        // One frame lets the selection's startup run, which is expected to show the object for
        // GameConstants.level.
        Engine.Frame();
        return data;
    }

    [Fact]
    public void LevelContentShowsTheCurrentLevel()
    {
        // Level4 maps to data[3]. Only the three earlier objects are checked as hidden, and this
        // level is expected to store a Level Time of 180 and its own name under Level.
        GameObject[] data = LevelContent("Level4");
        Assert.True(data[3].activeSelf);
        Assert.DoesNotContain(data.Take(3), d => d.activeSelf);
        Assert.Equal(180, PlayerPrefs.GetInt("Level Time"));
        Assert.Equal("Level4", PlayerPrefs.GetString("Level"));
        Assert.False(Object.FindObjectOfType<levelSelection>().isSuspiousActivity);
    }

    [Fact]
    public void LevelElevenAndSpawnStoreTheirLevelAndChangeLevelStopsAtTen()
    {
        // Level11 is the last slot, data[10], and its Level Time is expected to be 0. The -1
        // default tells a stored 0 apart from a missing key.
        GameObject[] data = LevelContent("Level11");
        Assert.True(data[10].activeSelf);
        Assert.DoesNotContain(data.Take(10), d => d.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Level Time", -1));
        // After another scene has loaded, showing Level7 is expected to set isSuspiousActivity,
        // unlike the fresh Level4 case above.
        Application.LoadLevel("Test");
        LevelContent("Level7");
        Assert.True(Object.FindObjectOfType<levelSelection>().isSuspiousActivity);

        // spawnScript is expected to store GameConstants.level under the Level key on its first
        // frame.
        GameConstants.level = "Level9";
        Add<spawnScript>();
        Engine.Frame();
        Assert.Equal("Level9", PlayerPrefs.GetString("Level"));
        // changeLevel advances Level9 to Level10, and a second call leaves Level10 in place, so
        // ten is the ceiling.
        GameConstants.changeLevel();
        Assert.Equal("Level10", GameConstants.level);
        GameConstants.changeLevel();
        Assert.Equal("Level10", GameConstants.level);
    }

    /// <summary>
    /// Builds a GameplayScript whose complete dialog and two extra controls, joystick and jump,
    /// start hidden so tests can see them shown. An existing dialog can be passed in instead of a
    /// new one.
    /// </summary>
    static GameplayScript Gameplay(GameObject dialog = null)
    {
        GameplayScript gameplay = Add<GameplayScript>("GameplayUI");
        gameplay.levelCompleteDialog = dialog ?? Obj("CompleteDialog", false);
        gameplay.extraControls = new[] { Obj("Joystick", false), Obj("Jump", false) };
        return gameplay;
    }

    [Theory]
    [InlineData("Level10", true)]
    [InlineData("Level11", false)]
    public void LevelStartRunsTheGameplayForLevelsOneToTen(string level, bool starts)
    {
        GameplayScript gameplay = Gameplay();
        LevelContent(level);
        // isGameOver is forced true first, so showCarLevelData clearing it proves gameplay
        // started. For Level11 it stays true and the controls stay hidden.
        GameConstants.isGameOver = true;
        GameObject.Find("LevelSelection").SendMessage("showCarLevelData");
        Assert.Equal(starts, !GameConstants.isGameOver);
        Assert.Equal(starts, gameplay.extraControls.All(c => c.activeSelf));
    }

    /// <summary>The level-complete dialog of a dog level, hidden as the scene has it.</summary>
    static GameCompleteScript CompleteDialog()
    {
        GameObject dialog = Obj("CompleteDialog", false);
        GameCompleteScript complete = dialog.AddComponent<GameCompleteScript>();
        complete.timer = Obj("Timer");
        complete.GPMusic = Add<AudioSource>("Music");
        complete.Siren = Add<AudioSource>("Siren");
        complete.audioCar = Obj("Car").transform;
        // Two AudioSource children under audioCar give completion something to disable, and the
        // foreach in the completion test walks these children.
        for (int i = 0; i < 2; i++) Add<AudioSource>("CarSound").transform.SetParent(complete.audioCar);
        // Music starts playing so the test can see completion stop it.
        complete.GPMusic.Play();
        // A buttonclick source is added by name only, and no field holds it.
        Add<AudioSource>("buttonclick");
        return complete;
    }

    [Fact]
    public void ReachingTheDestinationCompletesTheLevelOnce()
    {
        // Selected Level 3 with 3 unlocked means completion should raise Levels Unlocked to 4.
        // Checkpoint 2 should be reset to 0.
        PlayerPrefs.SetInt("Selected Level", 3);
        PlayerPrefs.SetInt("Levels Unlocked", 3);
        PlayerPrefs.SetInt("Checkpoint", 2);
        GameCompleteScript complete = CompleteDialog();
        reachedDest destination = Add<reachedDest>("Destination");
        destination.GPScript = Gameplay(complete.gameObject);
        destination.controllerScript = Add<Controller3DExample>("Player");
        // One frame runs the scripts' startup before the trigger fires.
        Engine.Frame();
        Collider player = Entering("Player");
        // The trigger is sent as a message carrying a Player-tagged collider from Entering.
        destination.SendMessage("OnTriggerEnter", player);
        Engine.Frame();
        Assert.True(complete.gameObject.activeSelf);
        Assert.False(destination.controllerScript.enabled || complete.timer.activeSelf || complete.GPMusic.isPlaying);
        Assert.True(GameConstants.isGameOver);
        Assert.Equal(4, PlayerPrefs.GetInt("Levels Unlocked"));
        Assert.Equal(100, PlayerPrefs.GetInt("XP"));
        Assert.Equal(0, PlayerPrefs.GetInt("Checkpoint"));
        foreach (Transform sound in complete.audioCar) Assert.False(sound.GetComponent<AudioSource>().enabled);

        // Hiding the dialog and entering again checks that completion happens only once: the
        // dialog stays hidden.
        complete.gameObject.SetActive(false);
        destination.SendMessage("OnTriggerEnter", player);
        Assert.False(complete.gameObject.activeSelf);
    }

    [Fact]
    public void CompleteDialogButtonsLoadTheNextLevelTheMenuOrTheSameLevel()
    {
        // From Selected Level 4, Next moves to 5, updates GameConstants.level to Level5, and
        // routes through the Loading scene with Level5 as NextScene.
        PlayerPrefs.SetInt("Selected Level", 4);
        GameConstants.level = "Level4";
        CompleteDialog().NextButtonClick();
        Assert.Equal(5, PlayerPrefs.GetInt("Selected Level"));
        Assert.Equal("Level5", GameConstants.level);
        Assert.Equal("Level5", PlayerPrefs.GetString("NextScene"));
        Assert.Equal("Loading", Application.loadedLevelName);
        Assert.True(GameConstants.wasInGamePlay);
        // At Selected Level 10, Next is expected to load LevelSelectionScroll instead of Loading.
        PlayerPrefs.SetInt("Selected Level", 10);
        CompleteDialog().NextButtonClick();
        Assert.Equal("LevelSelectionScroll", Application.loadedLevelName);

        CompleteDialog().MainMenuButtonClick();
        Assert.Equal("MainMenu", PlayerPrefs.GetString("NextScene"));
        // Restart is expected to use the loaded scene's name, so loading Level5 first makes Level5
        // the NextScene.
        Application.LoadLevel("Level5");
        CompleteDialog().RestartButtonClick();
        Assert.Equal("Level5", PlayerPrefs.GetString("NextScene"));
        Assert.Equal("Loading", Application.loadedLevelName);
    }

    [Fact]
    public void FailDialogEndsTheGameAndItsButtonsGoToTheMenuOrRestart()
    {
        // Checkpoint 2 lets the main menu button be seen resetting it to 0.
        PlayerPrefs.SetInt("Checkpoint", 2);
        GameFailScript fail = Add<GameFailScript>("FailDialog");
        fail.timer = Obj("Timer");
        fail.GPMusic = Add<AudioSource>("Music");
        fail.Siren = Add<AudioSource>("Siren");
        fail.buttonClick = Add<AudioSource>("buttonclick");
        fail.script = Add<spawnScript>();
        fail.GPMusic.Play();
        // The fail dialog acts on its first frame without any button press: the timer is hidden,
        // the music stops and the game is marked over.
        Engine.Frame();
        Assert.False(fail.timer.activeSelf || fail.GPMusic.isPlaying);
        Assert.True(GameConstants.isGameOver);
        // Logged captures the log output of the restart click, which is expected to contain that
        // text. The click also plays buttonClick.
        Assert.Contains("level active huwa", Logged(fail.RestartButtonClick));
        Assert.True(fail.buttonClick.isPlaying);

        fail.MainMenuButtonClick();
        // The -1 default separates a reset to 0 from a deleted key.
        Assert.Equal(0, PlayerPrefs.GetInt("Checkpoint", -1));
        Assert.Equal("MainMenu", PlayerPrefs.GetString("NextScene"));
        Assert.Equal("Loading", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingScreenFillsTheBarAndLoadsTheNextSceneAboutSixSecondsIn()
    {
        // NextScene is set before the Loading scene loads, because that is the scene expected to
        // follow.
        PlayerPrefs.SetString("NextScene", "Level6");
        Application.LoadLevel("Loading");
        Image bar = Add<Image>("Bar");
        Add<runAnimation>().fillImage = bar;
        unCheckLoading uncheck = Add<unCheckLoading>();
        uncheck.load = Obj("LoadingText");
        Engine.Frame();
        // After one frame the bar has only just begun, with a fill between 0.01 and 0.2.
        Assert.InRange(bar.fillAmount, 0.01f, 0.2f);
        // The loading text is still shown at 1.9 s and hidden by 2.1 s. The scene is still Loading
        // at 5.8 s and becomes Level6 by 6.1 s, with the bar full.
        Engine.Run(1.9f);
        Assert.True(uncheck.load.activeSelf);
        Engine.Run(0.2f);
        Assert.False(uncheck.load.activeSelf);
        Engine.Run(3.7f);
        Assert.Equal("Loading", Application.loadedLevelName);
        Engine.Run(0.3f);
        Assert.Equal("Level6", Application.loadedLevelName);
        Assert.Equal(1, bar.fillAmount);
    }

    /// <summary>The dog's arrow, pointing at the first of two targets.</summary>
    static FreeModeScript DogArrow()
    {
        FreeModeScript arrow = Add<FreeModeScript>("DogArrow");
        arrow.arrowFlying = Obj("ArrowFlying");
        arrow.arrowSimple = Obj("ArrowSimple");
        arrow.target = new[] { Obj("Target1"), Obj("Target2") };
        // Target1 lies along +z, giving yaw 0, and Target2 along +x, giving yaw 90, so an arrow's
        // yaw shows which target it follows.
        arrow.target[0].transform.position = new Vector3(0, 0, 10);
        arrow.target[1].transform.position = new Vector3(10, 0, 0);
        return arrow;
    }

    static reachedSeuwer Sewer(bool entrance)
    {
        // The entrance flag chooses between the entrance and exit variants of the same wiring.
        reachedSeuwer sewer = Add<reachedSeuwer>("SewerTrigger");
        // Two Sign children are added, and the entrance test expects the second one hidden on
        // entry.
        for (int i = 0; i < 2; i++) Obj("Sign").transform.SetParent(sewer.transform);
        sewer.isSuewerEntrance = entrance;
        sewer.suewer = Add<Animation>("Sewer").gameObject;
        sewer.dogArrow = DogArrow().gameObject;
        sewer.dog12 = Add<Animation>("Dog12").gameObject;
        sewer.dog3 = Add<Animation>("Dog3").gameObject;
        sewer.GPScript = Gameplay();
        // ShowExtra is expected to make the joystick visible, so the entrance test can see it
        // hidden and then shown again.
        sewer.GPScript.ShowExtra();
        sewer.controllerScript = Add<Controller3DExample>("Player");
        sewer.cnJoy = Add<CNJoystick>("Joystick");
        // The water starts active only for the exit, so each variant can be seen toggling it: the
        // entrance turns it on and the exit turns it off.
        sewer.proWater = Obj("Water", !entrance);
        sewer.player = sewer.controllerScript.gameObject;
        sewer.mainCamera = Add<Camera>("MainCamera").gameObject;
        sewer.animCamera = Add<Camera>("AnimCamera").gameObject;
        // The animation camera starts disabled so the exit test can see the cameras swap.
        sewer.animCamera.GetComponent<Camera>().enabled = false;
        sewer.prisoner = Add<Animator>("Prisoner").gameObject;
        sewer.pSMove = sewer.prisoner.AddComponent<SWS.splineMove>();
        sewer.pSMove.pathContainer = Add<SWS.PathManager>("PrisonerPath");
        sewer.pSMove.pathContainer.waypoints = new[] { Obj("P1").transform, Obj("P2").transform };
        // The second waypoint sits at x = 100, so a prisoner x between 1 and 99 after one second
        // shows it moving along the path.
        sewer.pSMove.pathContainer.waypoints[1].transform.position = new Vector3(100, 0, 0);
        Engine.Frame();
        return sewer;
    }

    [Fact]
    public void SewerEntranceOpensTheSewerThenMovesTheArrowOnOnce()
    {
        reachedSeuwer sewer = Sewer(true);
        Collider player = Entering("Player");
        sewer.SendMessage("OnTriggerEnter", player);
        // Entry plays openSeuwerAnim, shows the water and idles dog12, while the joystick, the
        // player controller and the second sign are turned off.
        Assert.True(sewer.suewer.GetComponent<Animation>().IsPlaying("openSeuwerAnim") && sewer.proWater.activeSelf);
        Assert.True(sewer.dog12.GetComponent<Animation>().IsPlaying("Idle01"));
        Assert.False(sewer.GPScript.extraControls[0].activeSelf || sewer.controllerScript.enabled || sewer.transform.GetChild(1).gameObject.activeSelf);
        // By 2.1 s the controls are back and the flying arrow points at Target2, yaw 90.
        Engine.Run(2.1f);
        Assert.True(sewer.GPScript.extraControls[0].activeSelf && sewer.controllerScript.enabled);
        Assert.Equal(90, sewer.dogArrow.GetComponent<FreeModeScript>().arrowFlying.transform.eulerAngles.y, 3);

        // Re-entering after hiding the joystick leaves it hidden, so the entrance sequence runs
        // once.
        sewer.GPScript.extraControls[0].SetActive(false);
        sewer.SendMessage("OnTriggerEnter", player);
        Engine.Run(2.1f);
        Assert.False(sewer.GPScript.extraControls[0].activeSelf);
    }

    [Fact]
    public void SewerExitSwapsCamerasAndSetsThePrisonerRunning()
    {
        reachedSeuwer sewer = Sewer(false);
        // The exit swaps to animCamera, sets the prisoner's idle flag and plays openSeuwerAnim2.
        // After 2.1 s the main camera returns, the player faces yaw 270, the prisoner runs, the
        // water hides and the arrow moves to Target2.
        sewer.SendMessage("OnTriggerEnter", Entering("Player"));
        Assert.True(sewer.animCamera.GetComponent<Camera>().enabled && !sewer.mainCamera.GetComponent<Camera>().enabled);
        Assert.True(sewer.prisoner.GetComponent<Animator>().GetBool("idle"));
        Assert.True(sewer.suewer.GetComponent<Animation>().IsPlaying("openSeuwerAnim2"));
        Engine.Run(2.1f);
        Assert.True(sewer.mainCamera.GetComponent<Camera>().enabled && !sewer.animCamera.GetComponent<Camera>().enabled);
        Assert.Equal(270, sewer.player.transform.eulerAngles.y);
        Animator prisoner = sewer.prisoner.GetComponent<Animator>();
        Assert.True(prisoner.GetBool("run") && !prisoner.GetBool("idle") && !sewer.proWater.activeSelf);
        Assert.Equal(90, sewer.dogArrow.GetComponent<FreeModeScript>().arrowFlying.transform.eulerAngles.y, 3);
        Engine.Run(1);
        Assert.InRange(sewer.prisoner.transform.position.x, 1, 99);
    }

    [Fact]
    public void DrugClueShowsItsDialogAndTheDrugTriggerCompletesTheLevel()
    {
        DrugClueScript clue = Add<DrugClueScript>("DrugClue");
        clue.DrugDialog = Obj("DrugDialog", false);
        clue.Arrow = Obj("Arrow");
        clue.Arrow1 = Obj("Arrow1");
        clue.Arrow2 = Obj("Arrow2");
        clue.Drugs = Add<BoxCollider>("Drugs").gameObject;
        DrugsTiggerScript trigger = Add<DrugsTiggerScript>("DrugTrigger");
        trigger.GamePlayHandler = Gameplay();
        Engine.Frame();
        clue.SendMessage("OnTriggerEnter", Entering("Player"));
        // The drug trigger reacts to a FlyingPlayer-tagged collider. The complete dialog is
        // expected between 0.9 and 1.1 s, and the drug dialog is hidden again by 2.1 s.
        trigger.SendMessage("OnTriggerEnter", Entering("FlyingPlayer"));
        Assert.True(clue.DrugDialog.activeSelf);
        Assert.False(clue.Arrow.activeSelf || clue.Arrow1.activeSelf || clue.Arrow2.activeSelf || clue.Drugs.GetComponent<BoxCollider>().enabled);
        Engine.Run(0.9f);
        Assert.False(trigger.GamePlayHandler.levelCompleteDialog.activeSelf);
        Engine.Run(0.2f);
        Assert.True(trigger.GamePlayHandler.levelCompleteDialog.activeSelf);
        Engine.Run(1);
        Assert.False(clue.DrugDialog.activeSelf);
    }

    [Fact]
    public void LevelSixCarDrivesOffForThePlayerOnly()
    {
        Level6CarDetection detection = Add<Level6CarDetection>("CarTrigger");
        detection.GPScript = Gameplay();
        detection.car1 = Obj("ParkedCar");
        detection.animatedCar = Obj("AnimatedCar", false);
        detection.camera = Obj("CarCamera", false);
        Engine.Frame();
        // An Untagged collider changes nothing. Only Player swaps the parked car for the animated
        // one and shows its camera.
        detection.SendMessage("OnTriggerEnter", Entering("Untagged"));
        Assert.True(detection.car1.activeSelf && !detection.animatedCar.activeSelf);
        detection.SendMessage("OnTriggerEnter", Entering("Player"));
        Assert.True(!detection.car1.activeSelf && detection.animatedCar.activeSelf && detection.camera.activeSelf);
        // Completion is expected between 3.9 and 4.1 s after the swap.
        Engine.Run(3.9f);
        Assert.False(detection.GPScript.levelCompleteDialog.activeSelf);
        Engine.Run(0.2f);
        Assert.True(detection.GPScript.levelCompleteDialog.activeSelf);
    }

    [Fact]
    public void LevelTenSmokeMakesThePoliceFaint()
    {
        GameConstants.level = "Level10";
        Level10AnimationHandler police = Add<Level10AnimationHandler>("Police");
        police.POLICE1 = Add<Animation>("Police1").gameObject;
        police.police2 = Add<Animation>("Police2").gameObject;
        police.player = Obj("Player");
        // At z = 6 the smoke button stays hidden and at z = 4 it appears, so the distance
        // threshold lies between the two.
        police.player.transform.position = new Vector3(0, 0, 6);
        police.smoke = Obj("Smoke", false);
        police.SmokeButton = Obj("SmokeButton", false);
        police.cube = Obj("Cube");
        Engine.Frame();
        Assert.False(police.SmokeButton.activeSelf);
        police.player.transform.position = new Vector3(0, 0, 4);
        Engine.Frame();
        Assert.True(police.SmokeButton.activeSelf);
        // Once hidden by hand, the button stays hidden on the next frame, so it is shown once
        // rather than every frame.
        police.SmokeButton.SetActive(false);
        Engine.Frame();
        Assert.False(police.SmokeButton.activeSelf);

        // Smoke shows at once. By 2.1 s both police play their faint clips and the cube is hidden,
        // and by 6.1 s the smoke is gone.
        police.SmokeRealeseButtonClicked();
        Assert.True(police.smoke.activeSelf);
        Engine.Run(2.1f);
        Assert.True(police.POLICE1.GetComponent<Animation>().IsPlaying("FAINT_1") && police.police2.GetComponent<Animation>().IsPlaying("FAINT_2"));
        Assert.False(police.cube.activeSelf);
        Assert.True(police.smoke.activeSelf);
        Engine.Run(4);
        Assert.False(police.smoke.activeSelf);
    }

    [Fact]
    public void ArrowsPointAtTheirTargetsAndHideOnTheirTrigger()
    {
        ArrowHandlerScript truckArrow = Add<ArrowHandlerScript>("TruckArrow");
        truckArrow.arrow = Obj("Arrow");
        truckArrow.Stop = Obj("Stop");
        // Stop lies along -x, so the truck arrow is expected at yaw 270.
        truckArrow.Stop.transform.position = new Vector3(-5, 0, 0);
        FreeModeScript arrow = DogArrow();
        Engine.Frame();
        Assert.Equal(270, truckArrow.arrow.transform.eulerAngles.y, 3);
        Assert.Equal(0, arrow.arrowSimple.transform.eulerAngles.y, 3);
        // Two changeTarget calls on the two-target arrow leave arrowSimple back at yaw 0.
        arrow.changeTarget();
        arrow.changeTarget();
        Engine.Frame();
        Assert.Equal(0, arrow.arrowSimple.transform.eulerAngles.y, 3);

        changeText hide = Add<changeText>("ArrowTrigger");
        GameObject[] arrows = { hide.Arrow1 = Obj("A1"), hide.Arrow2 = Obj("A2"), hide.Arrow3 = Obj("A3"), hide.Arrow4 = Obj("A4") };
        // On Level9 the trigger hides only Arrow1 and Arrow2, and on Level10 it hides all four.
        GameConstants.level = "Level9";
        hide.SendMessage("OnTriggerEnter", Entering("Player"));
        Assert.Equal(new[] { false, false, true, true }, arrows.Select(a => a.activeSelf));
        GameConstants.level = "Level10";
        hide.SendMessage("OnTriggerEnter", Entering("Player"));
        Assert.DoesNotContain(arrows, a => a.activeSelf);
    }

    /// <summary>Each circle script swaps its splineMove to the other path at one waypoint, once a pass.</summary>
    [Theory]
    [InlineData(typeof(circleLevel2), 10, 15, 1, "PrisonerPath2")]
    [InlineData(typeof(circleLevel3), 17, 18, 0, "PrisonerPath1")]
    [InlineData(typeof(circleLevel4), 10, 11, 0, "PrisonerPath1")]
    [InlineData(typeof(circleLevel7), 10, 11, 0, "PrisonerPath1")]
    [InlineData(typeof(circleLevel8), 9, 13, 0, "PrisonerPath1")]
    [InlineData(typeof(circleLiveCars), 10, 11, 0, "LiveCarPath")]
    [InlineData(typeof(circleLiveCars2), 6, 7, 0, "LiveCarPath")]
    public void CircleScriptsSwapPathsAtTheirWaypoint(System.Type script, int rearm, int swap, int move, string path)
    {
        GameObject walker = Obj("Walker");
        // Two splineMoves sit on one object, and move selects the one the script is expected to
        // drive, for example 1 for circleLevel2.
        SWS.splineMove[] moves = { walker.AddComponent<SWS.splineMove>(), walker.AddComponent<SWS.splineMove>() };
        // AddComponent<T> is generic, so reflection builds it for the Type given by the theory
        // row.
        Component circle = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(walker, null);
        int far = 0;
        // Each path gets two waypoints, and far puts each new waypoint 100 further along x.
        // PrisonerPath1 gets 100 and 200, PrisonerPath2 300 and 400, LiveCarPath 500 and 600, and
        // Start 700 and 800.
        foreach (string name in new[] { "PrisonerPath1", "PrisonerPath2", "LiveCarPath", "Start" })
        {
            Add<SWS.PathManager>(name).waypoints = new[] { Obj("Waypoint").transform, Obj("Waypoint").transform };
            foreach (Transform waypoint in GameObject.Find(name).GetComponent<SWS.PathManager>().waypoints)
                waypoint.position = new Vector3(100 * ++far, 0, 0);
        }
        // Only scripts with a public pM field get LiveCarPath, because GetField returns null for
        // the rest and the null-conditional skips them.
        script.GetField("pM")?.SetValue(circle, GameObject.Find("LiveCarPath").GetComponent<SWS.PathManager>());
        SWS.PathManager start = moves[move].pathContainer = GameObject.Find("Start").GetComponent<SWS.PathManager>();

        // Reaching swap switches to the expected path and resets currentPoint to 0. Restoring
        // Start at swap must not switch again until currentPoint has visited rearm: for
        // circleLevel2, point 15 swaps to PrisonerPath2 and point 10 rearms.
        moves[move].currentPoint = swap;
        Engine.Frame();
        Assert.Equal(path, moves[move].pathContainer.name);
        Assert.Equal(0, moves[move].currentPoint);
        moves[move].pathContainer = start;
        moves[move].currentPoint = swap;
        Engine.Frame();
        Assert.Same(start, moves[move].pathContainer);
        moves[move].currentPoint = rearm;
        Engine.Frame();
        moves[move].currentPoint = swap;
        Engine.Frame();
        Assert.Equal(path, moves[move].pathContainer.name);
    }

    [Fact]
    public void SelectedDogPicksTheDogAndItsTextures()
    {
        // With dog 2 selected and dogs 2 and 3 unlocked, only dog2 is expected visible. Each looks
        // material gets the texture at index 1 and the badge gets t3. After 3.1 s the real car
        // renders and the Dogs object hides.
        PlayerPrefs.SetInt("SelectedDog", 2);
        PlayerPrefs.SetInt("Dog2Status", 1);
        PlayerPrefs.SetInt("Dog3Status", 1);
        hideAndShow dogs = Add<hideAndShow>("Dogs");
        dogs.realCar = Add<MeshRenderer>("RealCar").gameObject;
        dogs.realCar.GetComponent<MeshRenderer>().enabled = false;
        dogs.dog1 = Obj("Dog1");
        dogs.dog2 = Obj("Dog2", false);
        dogs.dog3 = Obj("Dog3");
        changeDog looks = Add<changeDog>("DogLooks");
        looks.body_d_Mat = new Material();
        looks.head_Mat = new Material();
        looks.rocket_Mat = new Material();
        looks.body_d = new[] { new Texture(), new Texture() };
        looks.head = new[] { new Texture(), new Texture() };
        looks.rocket = new[] { new Texture(), new Texture() };
        changeMaterial badge = Add<changeMaterial>("DogBadge");
        badge.mat = new Material();
        badge.t1 = new Texture();
        badge.t2 = new Texture();
        badge.t3 = new Texture();
        Engine.Frame();
        Assert.True(!dogs.dog1.activeSelf && dogs.dog2.activeSelf && !dogs.dog3.activeSelf);
        Assert.Same(looks.body_d[1], looks.body_d_Mat.GetTexture("_MainTex"));
        Assert.Same(looks.head[1], looks.head_Mat.GetTexture("_MainTex"));
        Assert.Same(looks.rocket[1], looks.rocket_Mat.GetTexture("_MainTex"));
        Assert.Same(badge.t3, badge.mat.GetTexture("_MainTex"));
        Engine.Run(3.1f);
        Assert.True(dogs.realCar.GetComponent<MeshRenderer>().enabled);
        Assert.False(dogs.gameObject.activeSelf);
    }

    [Fact]
    public void CameraPansDownToItsYawAndTheFinalTriggerHidesWhatEnters()
    {
        cameraAnim pan = Add<cameraAnim>("Camera");
        // Starting at yaw 320, the camera is near 315 after 0.5 s and settles between 309.8 and
        // 310 after 2.5 s.
        pan.transform.localEulerAngles = new Vector3(0, 320, 0);
        Engine.Run(0.5f);
        Assert.Equal(315, pan.transform.localEulerAngles.y, 1);
        Engine.Run(2);
        Assert.InRange(pan.transform.localEulerAngles.y, 309.8f, 310);

        // FinalAnimationScript is expected to disable the MeshRenderer of the collider that enters
        // it.
        Collider entering = Entering("Player");
        Add<FinalAnimationScript>("Final").SendMessage("OnTriggerEnter", entering);
        Assert.False(entering.GetComponent<MeshRenderer>().enabled);
    }
}
