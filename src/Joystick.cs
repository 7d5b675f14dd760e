/*
 * One static movement flag, set by the frame loop and the tests.
 */
using UnityEngine;

public class Joystick : MonoBehaviour
{
    public static bool isPlayerMoveActive;
}
