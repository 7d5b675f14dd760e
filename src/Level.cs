/*
 * Clears the engine, then builds the player, its properties, a mini tank and a soldier, and wires
 * them together by field assignment. All of this happens before any frame runs, so each script's
 * Start on the first Engine.Frame sees the finished setup.
 */
using UnityEngine;

public class Level
{
    public Transform player;
    public PlayerProperties properties;
    public MiniTankAI tank;
    public EnemyScriptActiveDeactive soldier;

    public Level()
    {
        // Without this, the scene would keep objects from an earlier Level, and Find or Active
        // could return them.
        Engine.Clear();
        player = new GameObject("Player") { tag = "Player" }.transform;
        player.position = new Vector3(20, 0, -50);
        // The raycast treats this as a sphere of radius 4 around the player's position.
        player.gameObject.AddComponent<Collider>().radius = 4;
        new GameObject("BreathAnim").AddComponent<Animation>();

        properties = player.gameObject.AddComponent<PlayerProperties>();
        // The field named SPlayerRotation takes the PlayerFire component, and the tests read
        // SelWeapon from it.
        properties.SPlayerRotation = player.gameObject.AddComponent<PlayerFire>();
        properties.GunTT = new GameObject("GunTT");
        properties.GunMachine = new GameObject("GunMachine");
        properties.loadPlayerProperties();

        tank = new GameObject("MiniTank").AddComponent<MiniTankAI>();
        tank.gameObject.AddComponent<AudioSource>();
        // Instantiate copies every component of its source, so clones of this bullet get their own
        // Rigidbody.
        tank.bullet = new GameObject("Bullet").AddComponent<Rigidbody>().transform;
        tank.bulletPosition = new GameObject("Muzzle").transform;
        tank.playerForDist = player;
        // The tank stays at the origin, so the player starts about 53.9 units away and is about
        // 36.1 away at (20,0,-30).
        tank.attackDist = 45;
        tank.SPlayerRotation = player.gameObject.AddComponent<PlayerRotation>();
        tank.damageGO = new GameObject("Damage");

        soldier = new GameObject("Soldier").AddComponent<EnemyScriptActiveDeactive>();
        soldier.gameObject.AddComponent<Animation>();
        soldier.patrolScript = soldier.gameObject.AddComponent<PatrolBehavior>();
        // These are two distinct StaticEnemyAI instances: GetComponent finds the one in AIscript,
        // and only a1 gets the distance of 20.
        soldier.AIscript = soldier.gameObject.AddComponent<StaticEnemyAI>();
        soldier.a1 = soldier.gameObject.AddComponent<StaticEnemyAI>();
        soldier.a1.enemyActivationDistance = 20;
        soldier.player = player;
        soldier.enemy = soldier.transform;
        // enemy is the soldier's own transform, and this spot is about 26.9 units from the
        // player's start.
        soldier.enemy.position = new Vector3(10, 0, -25);
    }
}
