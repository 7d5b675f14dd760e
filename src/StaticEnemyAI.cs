/*
 * Carries only an activation distance, which Level sets on the soldier's a1.
 */
using UnityEngine;

public class StaticEnemyAI : MonoBehaviour
{
    public float enemyActivationDistance;
}
