/*
 * Static flags shared by every instance, plus one weapon index per instance.
 */
using UnityEngine;

public class PlayerFire : MonoBehaviour
{
    public static bool LevelDisable, Tank_Texture, isPause;
    public int SelWeapon;
}
