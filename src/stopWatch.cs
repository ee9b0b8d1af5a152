using UnityEngine;

/// <summary>
/// Counts the level's time in scaled seconds from Start until StopStopWatch.
/// </summary>
public class stopWatch : MonoBehaviour
{
    float totalTime;
    bool isRunning;

    void Start()
    {
        isRunning = true;
    }

    void Update()
    {
        if (isRunning == true)
        {
            totalTime += Time.deltaTime;
        }
    }

    public void StopStopWatch()
    {
        isRunning = false;
    }

    public float GetTotalTime()
    {
        return totalTime;
    }
}
