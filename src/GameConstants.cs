/*
 * Holds static game state shared between scripts and scenes: flags such as game over and
 * destination reached, box and passenger counters, upgrade values and the current level name.
 * GameCompleteScript calls changeLevel right after incrementing Selected Level so the two stay in
 * step.
 */
using UnityEngine;
using System;

public class GameConstants : MonoBehaviour
{
    public static bool wasInGamePlay;
    /// <summary>
    /// Read each frame by Level10AnimationHandler to gate its smoke trigger.
    /// </summary>
    public static string level = "Level3";
    public static bool isGameOver;

    public static int numOfBoxes;
    public static int numOfTotalBoxes;
    public static int numOfDestroyedBoxes;

    public static bool isDestinationReached;
    public static int speedUpgradeDog1 = 4;
    public static int speedUpgradeDog2 = 8;
    public static int speedUpgradeDog3 = 12;
    public static string sceneToLoad = "MainMenu";
    public static int AdShowTime = 1;
    public static int passengersSpawnCount;
    public static bool canLookAt;
    public static int totalPassengers = 4;
    public static bool level5 = true;
    public static bool level4 = true;
    public static bool level8 = true;
    public static bool level10 = true;
    /// <summary>
    /// Advances level one step, from Level1 to Level2 up to Level9 to Level10; Level10 or any other
    /// name matches no branch and stays as it is.
    /// </summary>
    public static void changeLevel()
    {
        if (level.Equals("Level1"))
        {
            level = "Level2";
            Debug.Log("level " + level);

        }
        else if (level.Equals("Level2"))

        {
            level = "Level3";
            Debug.Log("level " + level);
        }
        else if (level.Equals("Level3"))
        {
            level = "Level4";
        }
        else if (level.Equals("Level4"))
        {
            level = "Level5";
        }
        else if (level.Equals("Level5"))
        {
            level = "Level6";
        }
        else if (level.Equals("Level6"))
        {
            level = "Level7";
        }
        else if (level.Equals("Level7"))
        {
            level = "Level8";
        }
        else if (level.Equals("Level8"))
        {
            level = "Level9";
        }
        else if (level.Equals("Level9"))
        {
            level = "Level10";
        }
    }
    

}
