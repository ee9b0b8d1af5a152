/*
 * Builds one level's objects in memory: the dog with its camera switch, flight script, buttons and
 * sounds, a gameplay UI, a game manager holding the level's checkpoints and its complete, fail and
 * stopwatch scripts, one obstacle and a pause button. The constructor only creates objects and
 * fills fields, and no script runs until Engine.Frame gives each one its Awake and Start.
 * Checkpoints, dialogs, the follow and crash cameras and the extra buttons start switched off, so
 * later steps can show them. The public fields let the example and the tests reach each piece.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One flying-dog level as its scene holds it: the game manager, the dog with its model, buttons and
/// sounds, the checkpoints on its way, an obstacle and the pause button, each with the fields the
/// scene sets. The example plays it, and the tests build on it.
/// </summary>
public class FlyingLevel
{
    /// <summary>
    /// Tagged Player when created, so a lookup by that tag finds the dog while it is active.
    /// </summary>
    public readonly GameObject dog = new GameObject("Dog") { tag = "Player" };
    public readonly GameObject model = new GameObject("DogModel");
    public readonly GameObject startCam = new GameObject("StartCam");
    public readonly GameObject followCam = new GameObject("FollowCam");
    public readonly GameObject crashCam = new GameObject("CrashCam");
    public readonly GameObject flyingExtra = new GameObject("SpeedButtons");
    public readonly GameObject completeDialog = new GameObject("CompleteDialogue");
    public readonly GameObject failDialog = new GameObject("FailDialogue");
    public readonly GameObject pauseDialog = new GameObject("PauseDialogue");
    public readonly accelerometer flight;
    public readonly Collider dogCollider;
    public readonly gameManager manager;
    public readonly LevelComplete complete;
    public readonly Text totalTime, bestTime;
    public readonly GameObject[] checkpoints;
    public readonly onCollisionCrash obstacle;
    public readonly Pause pause;

    public FlyingLevel(params Vector3[] checkpointPositions)
    {
        // The model hangs under the dog, so switching the dog off also takes the model out of
        // activeInHierarchy.
        model.transform.SetParent(dog.transform);
        model.AddComponent<Animation>();
        dog.AddComponent<Rigidbody>();
        dogCollider = dog.AddComponent<BoxCollider>();
        camHandling cams = dog.AddComponent<camHandling>();
        cams.startCam = startCam;
        cams.followCam = followCam;
        // Only the start camera begins active; camHandling.startCamSwitch later turns it off and
        // the follow camera on.
        followCam.SetActive(false);
        crashCam.SetActive(false);

        GameplayScript gameplay = new GameObject("GameplayUI").AddComponent<GameplayScript>();
        // An empty array rather than null lets ShowExtra and HideExtra loop over nothing, where a
        // foreach over null would throw.
        gameplay.extraControls = new GameObject[0];
        gameplay.extraFlyingControls = new[] { flyingExtra };
        flyingExtra.SetActive(false);

        flight = dog.AddComponent<accelerometer>();
        flight.Dog = model;
        flight.DroneModels = model;
        flight.GameplayHandler = gameplay;
        flight.TakeOffButton = new GameObject("TakeOff");
        flight.BoostButton = new GameObject("Boost");
        flight.RaceButton = new GameObject("Race");
        flight.BrakeButton = new GameObject("Brake");
        flight.RaceButton.SetActive(false);
        flight.BrakeButton.SetActive(false);
        flight.BoostSound = dog.AddComponent<AudioSource>();
        flight.RocketHoverSound = dog.AddComponent<AudioSource>();
        flight.FlyingDogSound = dog.AddComponent<AudioSource>();
        flight.FlyingDogVoiceOver = dog.AddComponent<AudioSource>();
        flight.FlyingDogVoiceOver1 = dog.AddComponent<AudioSource>();
        flight.FlyingDogVoiceOver2 = dog.AddComponent<AudioSource>();
        flight.FlyingDogVoiceOver3 = dog.AddComponent<AudioSource>();
        flight.turnSpeed = 1;
        flight.maxTilt = 10;
        flight.maxTurnLean = 10;
        flight.LerpTime = 0.1f;
        flight.TurnFactor = 1;
        flight.newforwardForce = 0.05f;

        GameObject managerObject = new GameObject("GameManager");
        GameObject gameplaySounds = new GameObject("GameplaySounds");
        // The array is made before the manager's level data and filled afterwards. The level holds
        // this same array, so the checkpoints created below are the ones gameManager.Start reads.
        checkpoints = new GameObject[checkpointPositions.Length];
        manager = managerObject.AddComponent<gameManager>();
        // Only one level exists, at index 0. With CurrentLevel unset, the manager reads index 1 -
        // 1 = 0, and any saved value other than 1 falls outside the array.
        manager.Levels = new Array2D_Int_GameObject { TotalLevels = new[] { new Array2D_Int_GameObject.Array2D { Checkpoints = checkpoints } } };
        for (int i = 0; i < checkpoints.Length; i++)
        {
            checkpoints[i] = new GameObject("Checkpoint" + (i + 1));
            checkpoints[i].transform.position = checkpointPositions[i];
            checkpoints[i].AddComponent<BoxCollider>();
            CheckPointScript checkpoint = checkpoints[i].AddComponent<CheckPointScript>();
            checkpoint.CheckpointSound = checkpoints[i].AddComponent<AudioSource>();
            checkpoint.GameManager = manager;
            // Each checkpoint stays switched off until gameManager.Start activates and counts it;
            // with the example's three positions, remainingCheckpoints starts at 3.
            checkpoints[i].SetActive(false);
        }

        // LevelComplete sits on the manager's own object because gameManager.Update fetches it
        // from there with GetComponent.
        complete = managerObject.AddComponent<LevelComplete>();
        complete.Drone = dog;
        complete.gameplaySounds = gameplaySounds;
        complete.completeSound = managerObject.AddComponent<AudioSource>();
        // The chained assignment gives the script and this class the same Text object.
        complete.TotalTime = totalTime = new GameObject("TotalTime").AddComponent<Text>();
        complete.BestTime = bestTime = new GameObject("BestTime").AddComponent<Text>();
        complete.CompleteDialogue = completeDialog;
        completeDialog.SetActive(false);
        LevelFail fail = managerObject.AddComponent<LevelFail>();
        fail.Drone = dog;
        fail.gameplaySounds = gameplaySounds;
        fail.FailSound = managerObject.AddComponent<AudioSource>();
        fail.FailDialogue = failDialog;
        failDialog.SetActive(false);
        managerObject.AddComponent<stopWatch>();

        GameObject obstacleObject = new GameObject("Obstacle");
        obstacleObject.AddComponent<BoxCollider>();
        obstacle = obstacleObject.AddComponent<onCollisionCrash>();
        obstacle.CrashSound = obstacleObject.AddComponent<AudioSource>();
        obstacle.Crash = new GameObject("CrashedDog");
        obstacle.Crash.SetActive(false);
        obstacle.Cam_Crash = crashCam;
        obstacle.followCam = followCam;
        // The obstacle gets the model, while the complete, fail and pause scripts get the dog
        // object.
        obstacle.Drone = model;
        obstacle.GameManager = manager;

        pause = new GameObject("PauseButton").AddComponent<Pause>();
        pause.pauseDialogue = pauseDialog;
        pause.Drone = dog;
        pauseDialog.SetActive(false);
    }
}
