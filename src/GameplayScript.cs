using UnityEngine;

/// <summary>
/// The dog levels' gameplay UI: the level-complete dialog and the extra on-screen controls.
/// </summary>
public class GameplayScript : MonoBehaviour
{
    public GameObject levelCompleteDialog;                      //carries GameCompleteScript, hidden in the scene
    public GameObject[] extraControls;
    public GameObject[] extraFlyingControls;

    public void showLevelCompleteDialog()
    {
        levelCompleteDialog.SetActive(true);
    }

    public void HideExtra()
    {
        foreach (GameObject extra in extraControls)
        {
            extra.SetActive(false);
        }
    }

    public void ShowExtra()
    {
        foreach (GameObject extra in extraControls)
        {
            extra.SetActive(true);
        }
    }

    public void ShowExtraFlying()
    {
        foreach (GameObject extra in extraFlyingControls)
        {
            extra.SetActive(true);
        }
    }

    public void startCode()
    {
        // The end dialogs set isGameOver, and it is static, so it carries over from the last level.
        GameConstants.isGameOver = false;
        ShowExtra();
    }
}
