// Stand-in for the on-screen joystick asset's player controller (CNControls): the scripts only switch
// it on and off.
using UnityEngine;

public class Controller3DExample : MonoBehaviour
{
}
