/*
 * Each frame, hands the enemy to the AI script while the player is within a1's activation distance
 * or a death animation plays, and to patrol otherwise; Start clears PlayerFire.LevelDisable.
 */
using UnityEngine;

[System.Serializable]
public class EnemyScriptActiveDeactive : MonoBehaviour {

	public PatrolBehavior patrolScript;
	public StaticEnemyAI AIscript;
	public StaticEnemyAI a1;
	public Transform player;
	public Transform enemy;
	public void Start () 
	{
		PlayerFire.LevelDisable = false;
		patrolScript.enabled = true;
		AIscript.enabled = false;
	}
	
	
	public void Update () 
	{
		{
			// The threshold comes from a1, not AIscript, so the two can differ.
			if(Vector3.Distance(enemy.position, player.position) < a1.enemyActivationDistance || 
				animation.IsPlaying("Daying_on_belt") || animation.IsPlaying("Daying_on_back") || animation.IsPlaying("MG_Die_on_back") || animation.IsPlaying("MG_Die_on_belt"))
			{
				patrolScript.enabled = false;
				AIscript.enabled = true;
			}
			else
			{
				patrolScript.enabled = true;
				AIscript.enabled = false;
			}
		}
	}
}
