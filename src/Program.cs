/*
 * Runs one level for 500 frames of 0.02 s, ten simulated seconds, and moves the player 0.1 along z
 * each frame until z reaches -30, which takes about 200 frames.
 */
using UnityEngine;

Level level = new Level();
for (int frame = 1; frame <= 500; frame++)
{
    Joystick.isPlayerMoveActive = level.player.position.z < -30;
    if (Joystick.isPlayerMoveActive) level.player.position += new Vector3(0, 0, 0.1f);
    Engine.Frame(0.02f);
    // Every 50 frames is one simulated second, so ten lines print.
    if (frame % 50 == 0) Console.WriteLine($"time {Time.time:0} health {PlayerProperties.playerHealth} soldier attacks {level.soldier.AIscript.enabled}"
        + $" tank yaw {level.tank.transform.rotation.eulerAngles.y:0} damage {level.tank.damageGO.activeSelf}");
}
