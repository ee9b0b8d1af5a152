/*
 * Flies the player's drone from the phone's accelerometer and on-screen buttons. Start picks the
 * speed cap from the saved drone choice and leaves the drone grounded; TakeOff arms lift,
 * calibrates the level phone pose and ramps movingSpeed up. Each frame Update rewrites the
 * rotation from tilt, then DroneMovementHandler applies forward force, lean and yaw offset, then
 * the left/right flags are refreshed. IsOnGround is the switch other scripts set to freeze flight:
 * while true, lift, forward force and tilt steering are all skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class accelerometer : MonoBehaviour
{
    public GameObject startcam;
    public GameObject GroundDog;
    public GameObject FlyingDog;

    public float RotationZ;                                     //z rotation while turning
    public bool IsOnGround;                                     //check if drone is on the ground or flying
    public bool isForward;                                      //move forward
    public bool isBackwards;                                    //move backwards
    public bool isUpPressed;                                    //increse height
    public bool isDownPressed;                                  //dec height
    public bool ResetSlider;                                    //slider value is reset or not
    public float ResetValue;                                    //after changing height
    bool isThrottle;                                            //throttle button is pressed or not
    public Image speedImage;                                    //speed image reference
    public bool isSpeedUp;                                      // speed UP
    public bool isSpeedDown;                                    //spped DOWN
    public bool isTurnLeft;                                     //turn left
    public bool isTurnRight;                                    //turn right
    public bool isRightPressed;                                 //right button is pressed
    public bool isLeftPressed;                                  //left button is being pressed
    public bool RotateRight;                                    //drone is rotating right direction
    public bool RotateLeft;                                     //drone is rotating left direction
    public float UpDownRotationFactor;                          //rotation while flipping using up and down buttons
    public GameObject TakeOffButton;                            //drone take off button refernce
    public GameObject RaceButton;                               //Race button reference
    public GameObject BrakeButton;                              //Brake button reference
    public GameObject BoostButton;                              //Boost button reference
    public float LiftVaue;                                      // for lifting drone 
    public GameObject DroneModels;                              //drone model reference
    float brakeAngle;                                           //rotation of drone while braking
    public float TurnVal;
    public float TurnFactor;                                    //turn the drone more     
    public float LerpTime;                                      //time in which lerping is processed
    public float maxTurnLean;                                   //maximum lean while turning 
    public float maxTilt;                                       //maximum tilt
    public float defaultY;                                      //drone default y  
    public float defaultZ;
    /// <summary>
    /// Target angles: x is pitch from forward tilt, y the yaw summed from sideways tilt, z the
    /// lean; InputAccelerometer writes them as x × 5 and z × -3.
    /// </summary>
    private Vector3 euler = Vector3.zero;
    public bool IsTakenOff;                                     //drone is taken off or not
    public float turnForcePercent = 1.3f;
    public float EffectiveHeight = 100f;
    /// <summary>
    /// Lift at ground level for LiftProcess; DroneMovementHandler raises it only while below 100
    /// and never lets it fall under 0.
    /// </summary>
    public float EngineForce = 10f;
    public float turnSpeed;                                     //turning speed
    bool isStarted;                                             //game is started
    public float newforwardForce;                               //to move the drone forward
    Vector2 hMove = Vector2.zero;
    private Vector3 StartV3;
    private Vector3 FinalV3;
    private Vector3 FinalInput;
    public GameObject Dog;

    #region NewSpeed Mechanism
    //new speed accelerometer handling
    public float speed = 5.0f;
    public float RotationSpeed = 10;
    /// <summary>
    /// Multiplier on the forward force, set by the take-off ramp, brake, race and boost handlers,
    /// and zeroed by LevelComplete and onCollisionCrash.
    /// </summary>
    public float movingSpeed = 150f;                            //drone moving speed
    public float maxSpeed = 300;                                //maximum speed which will be achieved by the drone
    public float xRot = 5;
    #endregion NewSpeed Mechanism

    public bool isResetSpeed = false;
    public GameplayScript GameplayHandler;
    public AudioSource BoostSound;
    public AudioSource RocketHoverSound;
    public AudioSource FlyingDogSound;
    public AudioSource FlyingDogVoiceOver;
    public AudioSource FlyingDogVoiceOver1;
    public AudioSource FlyingDogVoiceOver2;
    public AudioSource FlyingDogVoiceOver3;

    public void okClicked()
    {
        StartV3 = new Vector3(Input.acceleration.x, Input.acceleration.z, 0);
    }

    //start function
    void Start()
    {
        
            isResetSpeed = false;
            isStarted = true;
            Dog.GetComponent<Animation>().Play("Flying_Idle/Upward");
            // Saved CurrentDrone 1, 2 or 3 gives a cap of 200, 250 or 300; a missing key counts as
            // 1, and any other value keeps the serialized maxSpeed.
            if (PlayerPrefs.GetInt("CurrentDrone", 1) == 1) { maxSpeed = 200; }
            else if (PlayerPrefs.GetInt("CurrentDrone", 1) == 2) {  maxSpeed = 250;}
            else if (PlayerPrefs.GetInt("CurrentDrone", 1) == 3) {  maxSpeed = 300; }
            IsOnGround = true;                                      //as drone is on ground in the start of the game so bool set to true
            IsTakenOff = false;
        
    }

    IEnumerator StartButton()
    {
        yield return new WaitForSeconds(3f);
        GetComponent<camHandling>().startCamSwitch();
        StopCoroutine("StartButton");

    }

    //after Tilting phone and Taking it UP
    public void TakeOff()
    {
        // Voice lines begin ten seconds after take-off and repeat every fifteen until
        // trunOffSounds cancels them.
        InvokeRepeating("RandomSounds", 10, 15);
        FlyingDogSound.Play();
        // A single push along the local up axis; the sustained climb comes from LiftProcess, which
        // FixedUpdate runs from now on because IsTakenOff is set.
        transform.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(Vector3.up * 16f));
        IsTakenOff = true;
        // Takes the current phone pose as level pitch and sets movingSpeed to 0 before the
        // coroutine, which runs to its first yield right here, tests movingSpeed for its ramp.
        AccelerometerControls();                                    //accelerometer controls
        StartCoroutine(StartMovingDrone());
        BoostButton.SetActive(false);
        RaceButton.SetActive(true);
        BrakeButton.SetActive(true);
        GameplayHandler.ShowExtraFlying();
        TakeOffButton.SetActive(false);
    }

    public void trunOffSounds()
    {
        CancelInvoke("RandomSounds");
    }

    public void RandomSounds()
    {
        // With int arguments the upper bound is excluded, so rand is 0 to 3 and each of the four
        // voice lines is equally likely.
        int rand = UnityEngine.Random.Range(0, 4);
        if (rand == 0)
        {
            FlyingDogVoiceOver.Play();
        }
        if (rand == 1)
        {
            FlyingDogVoiceOver1.Play();
        }
        if (rand == 2)
        {
            FlyingDogVoiceOver2.Play();
        }
        if (rand == 3)
        {
            FlyingDogVoiceOver3.Play();
        }
    }

    /// <summary>
    /// Ramps movingSpeed by 1 every 0.05 s until it reaches 55: from 0 that is 55 steps, about 2.75
    /// s, with the forward force growing alongside.
    /// </summary>
    IEnumerator StartMovingDrone()
    {
        isForward = true;
        IsOnGround = false;
        while (movingSpeed < 55)
        { 
            yield return new WaitForSeconds(0.05f);
            movingSpeed += 1f;
        }
        // The level pose is captured again after the ramp, replacing the one taken by
        // AccelerometerControls at take-off.
        defaultY = Input.acceleration.normalized.y;
        defaultZ = Input.acceleration.normalized.z;
        isForward = true;
        IsOnGround = false;
        if (IsOnGround == false)
        {
            yield return new WaitForSeconds(1f);
        }
        
    }

    /// <summary>
    /// Stores the current pose as level: InputAccelerometer measures forward tilt as raw y minus
    /// defaultY and calls this again whenever that difference leaves ±0.9.
    /// </summary>
    public void SetDefaultY()
    {
        defaultY = Input.acceleration.normalized.y;
        defaultZ = Input.acceleration.normalized.z;
    }

    void FixedUpdate()
    {
        if (IsTakenOff == true)
        {
            LiftProcess();
        }
    }

    void LiftProcess()
    {
        if (IsOnGround == false)
        {
            Dog.GetComponent<Animation>().Play("Flying_Forward");
            // Lift fades linearly with height: with EffectiveHeight 100 and EngineForce 10, at y =
            // 25 the factor is 0.75 and the push is 7.5 × mass upward; at y ≥ 100 it is 0, below y
            // = 0 it stays at 10 × mass.
            float force = 1f - Mathf.Clamp(transform.position.y / EffectiveHeight, 0f, 1f);
            force = Mathf.Lerp(0f, EngineForce, force) * GetComponent<Rigidbody>().mass;
            GetComponent<Rigidbody>().AddForce(Vector3.up * force);
        }
    }

    /// <summary>
    /// Throttle mode: InputAccelerometer then leaves pitch alone, so forward tilt no longer steers;
    /// StartGame resets movingSpeed to 0.
    /// </summary>
    public void ThrottleControls()
    {
        isThrottle = true;
        StartGame();
    }

    /// <summary>
    /// Tilt mode: the level pose is captured first so pitch starts from zero, then movingSpeed is
    /// reset.
    /// </summary>
    public void AccelerometerControls()
    {
        SetDefaultY();
        isThrottle = false;
        
        StartGame();
    }

    public void StartGame()
    {
        movingSpeed = 0f;
    }

    /// <summary>
    /// Toggles modes; returning to tilt recalibrates the level pose but, unlike
    /// AccelerometerControls, keeps movingSpeed.
    /// </summary>
    public void SwitchControls()
    {
        if (isThrottle == true)
        {
            SetDefaultY();
            isThrottle = false;
        }
        else
        {
            isThrottle = true;
        }
    }

    /// <summary>
    /// Started by name so the release handler can stop it by the same name, since StopCoroutine
    /// with a string only stops coroutines started with a string; race works the same way.
    /// </summary>
    public void BrakeButtonPressed()
    {
        StartCoroutine("BrakeApplied");
    }
    
    public void BrakeButtonReleased()
    {
        StopCoroutine("BrakeApplied");
        movingSpeed = 0;
        brakeAngle -= 1;
    }
    
    public void RaceButtonPressed()
    {
        StartCoroutine("BrakeReleased");
    }
    
    public void RaceButtonReleased()
    {
        StopCoroutine("BrakeReleased");
        movingSpeed = 30;
        brakeAngle -= 1;
    }
    
    /// <summary>
    /// Sets speed to 0 on its first pass, so the loop runs at most once: from 200 it adds 3 to
    /// brakeAngle and ends, and at 50 or below it does nothing.
    /// </summary>
    IEnumerator BrakeApplied()
    {
        while (movingSpeed > 50f)
        {
            movingSpeed = 0;
            brakeAngle += 3f;
            yield return new WaitForSeconds(0.001f);
        }
    }
    
    /// <summary>
    /// Adds 3 about once per frame, as the 0.001 s wait is shorter than a frame, until maxSpeed is
    /// reached; it can pass the cap, e.g. from 30 with a cap of 200 it stops at 201.
    /// </summary>
    IEnumerator BrakeReleased()
    {
        while (movingSpeed < maxSpeed)
        {
            movingSpeed += 3;
            brakeAngle -= 1;
            yield return new WaitForSeconds(0.001f);
        }
        StopCoroutine("BrakeReleased");
    }

    /// <summary>
    /// Sets 200 only while below maxSpeed: with the first drone's cap of 200 a boost at 200 does
    /// nothing, while on the others it can lower a faster speed to 200.
    /// </summary>
    public void BoostSpeedButton()
    {
        if (movingSpeed < maxSpeed)
        {
            movingSpeed = 200;
            brakeAngle -= 1;
            BoostSound.Play();
            RocketHoverSound.Stop();
            FlyingDogSound.Stop();
        }
    }

    /// <summary>
    /// Ends a boost: speed drops to 30 and the flying sound replaces the boost sound; the hover
    /// sound stopped at boost start is not restarted here.
    /// </summary>
    public void BoostSoundDeactive()
    {

        movingSpeed = 30;
        BoostSound.Stop();
        FlyingDogSound.Play();
        
    }

    public void StartEngineClicked()
    {
        DroneModels.GetComponentInChildren<Animation>().Play();
    }

    /// <summary>
    /// InputAccelerometer writes the whole rotation first, DroneMovementHandler then reads it back
    /// to replace the roll and offset the yaw, and the flags below are set last, so the handler
    /// steers with the previous frame's flags.
    /// </summary>
    void Update()
    {
            InputAccelerometer();                                                           //to set the Z componnent axis of the drone
        
        
        DroneMovementHandler();                                                         //handling the dron amovement on x-axis
        

        //if right drone is right
        if (Input.acceleration.x > .06)
        {
            // Inside ±0.06 neither branch runs and the last flags stay; Update never sets both
            // false, so after the first tilt past the dead zone one of them stays true.
            isRightPressed = true;
            isLeftPressed = false;
        }
        //if left is pressed
        else if (Input.acceleration.x < -0.06)
        {
            isRightPressed = false;
            isLeftPressed = true;
        }
    }

    /// <summary>
    /// Steps EngineForce for the lift, pushes along the local forward axis scaled by movingSpeed,
    /// sets the lean (RotationZ) and yaw offset (TurnVal) from how far the phone tilts toward the
    /// flagged side, adds torque for the turn buttons, and lastly moves hMove back toward zero by
    /// fixedDeltaTime, clamped to [-1, 1].
    /// </summary>
    public void DroneMovementHandler()
    {
        float Uprot = 0;
        float Turrot = 0;

        if (hMove.y > 0)
        {
            Uprot = -Time.fixedDeltaTime;
        }
        else if (hMove.y < 0)
        {
            Uprot = Time.fixedDeltaTime;
        }

        if (hMove.x > 0)
        {
            Turrot = -Time.fixedDeltaTime;
        }
        else if (hMove.x < 0)
        {
            Turrot = Time.fixedDeltaTime;
        }


        // EngineForce changes by 1 per frame, so its rate follows the frame rate.
        if (isSpeedUp)
        {
            if (EngineForce < 100)
            {
                EngineForce += 1f;
            }
        }
        if (isSpeedDown)
        {
            EngineForce -= 1f;
            if (EngineForce < 0)
            {
                EngineForce = 0f;
            }
        }
        // The push follows the pitch and yaw written this frame; with both forward and backward
        // flags set the two forces cancel.
        if (isForward == true)
        {
            if (IsOnGround == false)
            {
                transform.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(Vector3.forward * (newforwardForce) * (movingSpeed)));
            }
        }

        if (isBackwards == true)
        {
            if (IsOnGround == false)
            {
                transform.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(Vector3.forward * (newforwardForce) * (-movingSpeed)));
            }
        }

        if (isLeftPressed == true)
        {
            if (IsOnGround == false)
            { 
                // Reached only while isLeftPressed is set, and this first band takes every x above
                // -0.06, including a swing straight to a right tilt for the one frame before
                // Update switches the flags.
                if (Input.acceleration.x > -0.06)
                {
                    // Each band holds RotationZ in a window: at or below the lower edge it climbs
                    // by 2 per frame, above the upper edge it drops by 2, in between it stays;
                    // here from 0 it goes 2, 4, 6 and holds at 6.
                    if (RotationZ <= 5f)
                    {
                        RotationZ = RotationZ + 2f;
                    }
                    else if (RotationZ > 10f)
                    {
                        RotationZ = RotationZ - 2f;
                    }
                    // TurnVal moves 0.1 per frame toward -TurnFactor and can end just past it; it
                    // returns to 0 only in the centring branch below.
                    if (TurnVal > -TurnFactor)
                    { 
                        TurnVal -= 0.1f;
                    }
                    // The yaw read back is what InputAccelerometer wrote from euler.y this frame,
                    // so TurnVal offsets it rather than turning further each frame, and the roll
                    // is replaced by RotationZ.
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + TurnVal, RotationZ);
                }
                else if (Input.acceleration.x > -0.12)
                {
                    {
                        if (RotationZ <= 10f)
                        {
                            RotationZ = RotationZ + 2f;
                        }
                        else if (RotationZ > 20f)
                        {
                            RotationZ = RotationZ - 2f;
                        }
                        if (TurnVal > -TurnFactor)
                        { 
                            TurnVal -= 0.1f;
                        }
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + TurnVal, RotationZ);
                    }
                }
                else if (Input.acceleration.x > -0.24)
                {
                    {
                        if (RotationZ <= 20f)
                        {
                            RotationZ = RotationZ + 2f;
                        }
                        else if (RotationZ > 30f)
                        {
                            RotationZ = RotationZ - 2f;
                        }
                        if (TurnVal > -TurnFactor)
                        { 
                            TurnVal -= 0.1f;
                        }
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + TurnVal, RotationZ);
                    }
                }
                else if (Input.acceleration.x > -0.36)
                {
                    {
                        // Worked case: x = -0.3 fails the three tighter tests and lands here,
                        // taking RotationZ from 0 up in steps of 2 to 32, where it holds.
                        if (RotationZ <= 30f)
                        {
                            RotationZ = RotationZ + 2f;
                        }
                        else if (RotationZ > 40f)
                        {
                            RotationZ = RotationZ - 2f;
                        }
                        if (TurnVal > -TurnFactor)
                        { 
                            TurnVal -= 0.1f;
                        }
                        
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + TurnVal, RotationZ);
                    }
                }
                else if (Input.acceleration.x > -0.48)
                {
                    {
                        if (RotationZ <= 40f)
                        {
                            RotationZ = RotationZ + 2f;
                        }
                        else if (RotationZ > 50f)
                        {
                            RotationZ = RotationZ - 2f;
                        }
                        if (TurnVal > -TurnFactor)
                        {
                            TurnVal -= 0.1f;
                        }
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + TurnVal, RotationZ);
                    }
                }
                else if (Input.acceleration.x > -0.6)
                {
                    {
                        if (RotationZ <= 50f)
                        {
                            RotationZ = RotationZ + 2f;
                        }
                        else if (RotationZ > 60f)
                        {
                            RotationZ = RotationZ - 2f;
                        }
                        if (TurnVal > -TurnFactor)
                        {
                            TurnVal -= 0.1f;
                        }
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + TurnVal, RotationZ);
                    }
                }
                else if (Input.acceleration.x > -1f)
                {
                    {
                        // The outermost band has no upper edge: RotationZ climbs by 2 until at
                        // least 60, from 0 stopping at exactly 60; x of -1 or below matches no
                        // band and leaves lean and yaw offset unchanged.
                        if (RotationZ < 60f)
                        {
                            RotationZ = RotationZ + 2f;
                        }
                        if (TurnVal > -TurnFactor)
                        {
                            TurnVal -= 0.1f;
                        }
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + TurnVal, RotationZ);
                    }
                }

            }

        }

        if (isRightPressed == true)
        {
            if (IsOnGround == false)
            { 
                // Right mirrors left with negative lean and a rising TurnVal, but this first band
                // steps by 1: from 0 it goes down to -5 and holds in [-10, -5].
                if (Input.acceleration.x < 0.06)
                {
                    if (RotationZ > -5f)
                    {
                        RotationZ = RotationZ - 1f;
                    }
                    else if (RotationZ < -10f)
                    {
                        RotationZ = RotationZ + 1f;
                    }
                    if (TurnVal < TurnFactor)
                    {
                        TurnVal += 0.1f;
                    }
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + TurnVal, RotationZ);
                }
                else if (Input.acceleration.x < 0.12)
                {
                    {
                        if (RotationZ > -10f)
                        {
                            RotationZ = RotationZ - 2f;
                        }
                        else if (RotationZ < -20f)
                        {
                            RotationZ = RotationZ + 2f;
                        }
                        if (TurnVal < TurnFactor)
                        {
                            TurnVal += 0.1f;
                        }
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + TurnVal, RotationZ);
                    }
                }
                else if (Input.acceleration.x < 0.24)
                {
                    {
                        if (RotationZ > -20f)
                        {
                            RotationZ = RotationZ - 2f;
                        }
                        else if (RotationZ < -30f)
                        {
                            RotationZ = RotationZ + 2f;
                        }
                        if (TurnVal < TurnFactor)
                        {
                            TurnVal += 0.1f;
                        }
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + TurnVal, RotationZ);
                    }
                }
                else if (Input.acceleration.x < 0.36)
                {
                    {
                        if (RotationZ > -30f)
                        {
                            RotationZ = RotationZ - 2f;
                        }
                        else if (RotationZ < -40f)
                        {
                            RotationZ = RotationZ + 2f;
                        }
                        if (TurnVal < TurnFactor)
                        {
                            TurnVal += 0.1f;
                        }
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + TurnVal, RotationZ);
                    }
                }
                else if (Input.acceleration.x < 0.48)
                {
                    {
                        if (RotationZ > -40f)
                        {
                            RotationZ = RotationZ - 2f;
                        }
                        else if (RotationZ < -50f)
                        {
                            RotationZ = RotationZ + 2f;
                        }
                        if (TurnVal < TurnFactor)
                        {
                            TurnVal += 0.1f;
                        }
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + TurnVal, RotationZ);
                    }
                }
                else if (Input.acceleration.x < 0.6)
                {
                    {
                        if (RotationZ > -50f)
                        {
                            RotationZ = RotationZ - 2f;
                        }
                        else if (RotationZ < -60f)
                        {
                            RotationZ = RotationZ + 2f;
                        }
                        if (TurnVal < TurnFactor)
                        {
                            TurnVal += 0.1f;
                        }
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + TurnVal, RotationZ);
                    }
                }
                else if (Input.acceleration.x < 1f)
                {
                    {
                        // As on the left, the lean only grows here, from 0 to exactly -60, and x
                        // of 1 or more matches no band.
                        if (RotationZ > -60f)
                        {
                            RotationZ = RotationZ - 2f;
                        }
                        if (TurnVal < TurnFactor)
                        {
                            TurnVal += 0.1f;
                        }
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + TurnVal, RotationZ);
                    }
                }
            }

        }
        if (isRightPressed == false && isLeftPressed == false)
        {
            // Centring zeroes TurnVal at once and eases the lean back by 1 per frame, e.g. from 32
            // to 0 in 32 frames; unlike the bands it runs on the ground too and writes only the
            // roll.
            TurnVal = 0f;
            if (RotationZ < 0)
            {
                RotationZ = RotationZ + 1;
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, RotationZ);
            }
            if (RotationZ > 0)
            {
                RotationZ = RotationZ - 1;
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, RotationZ);
            }
        }

        // Torque is in the drone's own frame and scaled by mass, reduced by |hMove.y|:
        // turnForcePercent 1.3 with hMove.y 0.3 gives 1.0 × mass; the left turn is the same with
        // the sign flipped.
        if (isTurnRight == true)
        {            
            if (IsOnGround)
            {
                print("Cant Turn Right On Ground");
            }
            else
            {
                print("Turning Right");
                float force = (turnForcePercent - Mathf.Abs(hMove.y)) * GetComponent<Rigidbody>().mass;
                GetComponent<Rigidbody>().AddRelativeTorque(0, force, 0);
            }
        }
        if (isTurnLeft == true )
        {
            if (IsOnGround)
            {
                print("Cant Turn Left On Ground");
            }
            else
            {
                print("Turning Left");
                float force = -(turnForcePercent - Mathf.Abs(hMove.y)) * GetComponent<Rigidbody>().mass;
                GetComponent<Rigidbody>().AddRelativeTorque(0, force, 0);
            }
        }
        hMove.x += Turrot;
        hMove.x = Mathf.Clamp(hMove.x, -1, 1);
        hMove.y += Uprot;
        hMove.y = Mathf.Clamp(hMove.y, -1, 1);
    }

    public void OnSliderUp()
    {
        ResetSlider = true;
    }

    void ResetSliderFunc()
    {
    }

    public void SliderValChange()
    {
    }

    /// <summary>
    /// While airborne, rebuilds the whole rotation from tilt each frame: sideways tilt adds to the
    /// yaw total and sets the lean, forward tilt against the level pose sets pitch in tilt mode
    /// only, and every target is scaled by Time.timeScale, shrinking toward zero when time is
    /// slowed.
    /// </summary>
    public void InputAccelerometer()
    {
        //if drone is on ground it will not rotate
        if (IsOnGround == false)
        {
            //lerping the drone while turning
            if (Input.acceleration.x < 0.9)
            {
                if (Input.acceleration.x > -0.9)
                {
                    // Yaw accumulates per frame, not per second: x = 0.2 with turnSpeed 5 adds 1
                    // degree each frame, and tilts of 0.9 or more either way add nothing.
                    euler.y += Input.acceleration.x * turnSpeed * Time.timeScale;
                }
            }

            //if isthrottle is true
            if (isThrottle)                                      //we can use throttle button or y component of phone to control the speed
            {

            }
            //phone will be twisted so that y component will give the value
            else
            {
                //setting the y component of the device at specific level
                if ((Input.acceleration.y - defaultY) < 0.9)
                {
                    // A difference beyond ±0.9 is taken as a new level pose: it is recaptured
                    // instead of pitching, and later frames measure from it.
                    if ((Input.acceleration.y - defaultY) > -0.9)
                    {
                        // Lerp with a fixed LerpTime closes a fixed share per frame: with LerpTime
                        // 0.1, defaultY -0.5, y -0.3 and maxTilt 10 the target is 2 and euler.x
                        // goes 0, 0.2, 0.38, …
                        euler.x = Mathf.Lerp(euler.x, (Input.acceleration.y - defaultY) * maxTilt * Time.timeScale, LerpTime);
                    }
                    else
                    {
                        SetDefaultY();
                    }
                }
                else
                {
                    SetDefaultY();
                }
            }
            // The lean target is raw sideways tilt times maxTurnLean, written negated and tripled;
            // DroneMovementHandler overwrites this roll with RotationZ whenever a lean band runs.
            euler.z = Mathf.Lerp(euler.z, (Input.acceleration.x) * maxTurnLean * Time.timeScale, LerpTime);
            transform.eulerAngles = new Vector3(euler.x * 5, euler.y, -euler.z * 3);
        }
    }

}
