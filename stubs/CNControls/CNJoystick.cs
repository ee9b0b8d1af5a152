// Stand-in for the on-screen joystick asset (CNControls): no finger touches it here, so the stick
// only keeps where it stands.
using UnityEngine;

public class CNJoystick : MonoBehaviour
{
    Vector2 stick;

    /// <summary>Centres the stick.</summary>
    public void reset()
    {
        stick = Vector2.zero;
    }
}
