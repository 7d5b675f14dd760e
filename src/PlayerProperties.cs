/*
 * Holds the player's ammo, armor, grenade count and a static health value, setting them to the
 * same starting values on Start and in resetPlayerProperties. Each frame outside the Windows
 * editor, it picks the breathing animation by whether the joystick reports movement. Loading reads
 * the saved gun choice from PlayerPrefs and sets the weapon index and the active gun objects.
 */
using UnityEngine;

[System.Serializable]
public class PlayerProperties: MonoBehaviour
{
    public PlayerFire SPlayerRotation;
    public GUISkin guiSkin;
    public GameObject GunTT;
    public GameObject GunMachine;
    public GameObject RL;
    public int playerAmmos;
    public int playerArmorPower;
    public int playerGernadesHave;
    [System.NonSerialized]
    public static float playerHealth;

    public virtual void Start()
    {
        playerAmmos = 30;
        playerArmorPower = 0;
        playerGernadesHave = 0;
        playerHealth = 1000;
    }

    public virtual void Update()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor) return;
        if (Joystick.isPlayerMoveActive)
        {
            print("true");
            // An object named BreathAnim must be in the scene, as it is looked up by name every
            // frame.
            GameObject.Find("BreathAnim").animation.Play("BreathSimple");
            GameObject.Find("BreathAnim").animation["BreathSimple"].speed = 4;
        }
        else
        {
            print("false");
            GameObject.Find("BreathAnim").animation.Play("IdleBreath");
        }
    }

    public virtual void resetPlayerProperties()
    {
        playerAmmos = 30;
        playerArmorPower = 0;
        playerGernadesHave = 0;
        playerHealth = 1000;
    }

    public virtual void savePlayerProperties()
    {
        print("savePlayerProperties");
    }

    public virtual void loadPlayerProperties()
    {
        // A saved 2 maps to weapon index 1 with GunTT, and a saved 1 maps to index 2 with
        // GunMachine.
        if (PlayerPrefs.GetInt("SelectedGun") == 2)
        {
            SPlayerRotation.SelWeapon = 1;
            GunTT.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SelectedGun") == 1)
        {
            SPlayerRotation.SelWeapon = 2;
            GunMachine.SetActive(true);
            GunTT.SetActive(false);
        }
        else
        {
            // Any other value, including the 0 that GetInt returns when the key is absent, takes
            // index 2 and is saved back as 1.
            SPlayerRotation.SelWeapon = 2;
            PlayerPrefs.SetInt("SelectedGun", 1);
            PlayerPrefs.Save();
        }
    }
}
