/*
 * Xunit checks that build a Level and step Engine.Frame at 0.02 s per frame. Engine.Clear inside
 * each Level resets the scene, pending calls and time, but static flags such as
 * PlayerFire.Tank_Texture and the PlayerPrefs values carry over between tests.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    static void Run(int frames)
    {
        for (int frame = 0; frame < frames; frame++) Engine.Frame(0.02f);
    }

    [Fact]
    public void SoldierAttacksWithinA1Distance()
    {
        EnemyScriptActiveDeactive soldier = new Level().soldier;
        // The first frame runs each enabled script's Start, then its Update.
        Run(1);
        Assert.True(soldier.patrolScript.enabled && !soldier.AIscript.enabled);
        // Putting the soldier on the player makes their distance 0, well inside a1's 20.
        soldier.enemy.position = soldier.player.position;
        Run(1);
        Assert.True(soldier.AIscript.enabled && !soldier.patrolScript.enabled);
    }

    [Fact]
    public void MiniTankFiresBurstsInRangeOnceTankTextureClears()
    {
        Level level = new Level();
        Run(1);
        Assert.False(level.tank.damageGO.activeSelf);
        level.player.position = new Vector3(20, 0, -30);
        PlayerFire.Tank_Texture = true;
        // With the first frame, 246 frames or 4.92 s have now run, and no damage may have landed
        // yet.
        Run(245);
        Assert.Equal(1000, PlayerProperties.playerHealth);
        // After 421 frames, or 8.42 s, 45 health is gone and the damage object is active.
        Run(175);
        Assert.True(PlayerProperties.playerHealth == 955 && level.tank.damageGO.activeSelf);
        // After 486 frames, or 9.72 s, there is still no further damage.
        Run(65);
        Assert.Equal(955, PlayerProperties.playerHealth);
    }

    [Fact]
    public void SavedGunIsTaken()
    {
        // PlayerPrefs is an in-memory dictionary shared by the whole run, so this saved value
        // outlives the test.
        PlayerPrefs.SetInt("SelectedGun", 2);
        Assert.Equal(1, new Level().properties.SPlayerRotation.SelWeapon);
        PlayerPrefs.SetInt("SelectedGun", 0);
        Assert.True(new Level().properties.SPlayerRotation.SelWeapon == 2 && PlayerPrefs.GetInt("SelectedGun") == 1);
    }

    [Fact]
    public void PlayerBreathesWhileMoving()
    {
        new Level();
        // The flag is static, so it must be set before the frame whose scripts should see it.
        Joystick.isPlayerMoveActive = true;
        Run(1);
        // Find skips inactive objects, so this lookup relies on BreathAnim staying active.
        Animation breath = GameObject.Find("BreathAnim").animation;
        Assert.True(breath.IsPlaying("BreathSimple") && breath["BreathSimple"].speed == 4);
        Joystick.isPlayerMoveActive = false;
        Run(1);
        Assert.True(breath.IsPlaying("IdleBreath"));
    }
}
