/*
 * Holds only a pause flag; Level attaches one to the player for the tank.
 */
using UnityEngine;

public class PlayerRotation : MonoBehaviour
{
    public bool isPause;
}
