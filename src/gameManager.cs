using UnityEngine;

/// <summary>
/// Shows the current level's checkpoints and counts down as the Player passes them; once none
/// remain, the level is complete.
/// </summary>
public class gameManager : MonoBehaviour
{
    public int remainingCheckpoints;
    public Array2D_Int_GameObject Levels;                       //checkpoints of each level
    bool isCompleted;

    void Start()
    {
        // CurrentLevel counts from 1, so level N uses index N-1.
        GameObject[] checkpoints = Levels.TotalLevels[PlayerPrefs.GetInt("CurrentLevel", 1) - 1].Checkpoints;
        foreach (GameObject checkpoint in checkpoints)
        {
            checkpoint.SetActive(true);
        }
        remainingCheckpoints = checkpoints.Length;
    }

    void Update()
    {
        if (remainingCheckpoints <= 0 && isCompleted == false)
        {
            isCompleted = true;
            GetComponent<LevelComplete>().LevelCompleted();
        }
    }
}
