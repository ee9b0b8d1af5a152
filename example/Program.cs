using UnityEngine;

/// <summary>
/// Plays one flying-dog level as the engine and a player would: frames, the phone tilted, Take Off
/// and Race pressed, and each checkpoint's trigger sent as the dog flies through it.
/// </summary>
public static class Program
{
    public static void Main()
    {
        FlyingLevel level = new FlyingLevel(new Vector3(0, 0, 20), new Vector3(0, 0, 50), new Vector3(0, 0, 90));
        Input.acceleration = new Vector3(0, 0, -1);                 //phone held level
        Engine.Frame();
        Debug.Log("Take Off pressed");
        level.flight.TakeOff();
        level.flight.RaceButtonPressed();
        for (int frame = 1; frame <= 60 * 60 && !level.completeDialog.activeSelf; frame++)
        {
            // A short tilt to the right and back again steers the dog off its line and onto it.
            Input.acceleration = frame > 60 && frame <= 90 ? new Vector3(0.2f, 0, -0.98f)
                : frame > 90 && frame <= 120 ? new Vector3(-0.2f, 0, -0.98f) : new Vector3(0, 0, -1);
            Engine.Frame();
            foreach (GameObject checkpoint in level.checkpoints)
            {
                // The checkpoints are tall gates: the dog passes one when it flies through its column.
                Vector3 gap = checkpoint.transform.position - level.dog.transform.position;
                if (checkpoint.activeSelf && new Vector3(gap.x, 0, gap.z).magnitude < 5)
                {
                    checkpoint.SendMessage("OnTriggerEnter", level.dogCollider);
                }
            }
            if (frame % 30 == 0)
            {
                Debug.Log("Dog at " + level.dog.transform.position + ", speed " + level.flight.movingSpeed);
            }
        }
        Debug.Log("Complete dialog shows: " + level.completeDialog.activeSelf);
        Debug.Log("Gems " + PlayerPrefs.GetInt("Gems") + ", UnlockedLevels " + PlayerPrefs.GetInt("UnlockedLevels")
            + ", total time " + level.totalTime.text + " s, best time " + level.bestTime.text + " s");
    }
}
