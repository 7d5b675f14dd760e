/*
 * Makes an enemy tank turn toward the player and shoot at them in bursts, but only while it is
 * within attackDist, the game is not paused, player health is positive and PlayerFire.Tank_Texture
 * is false. Update does the aiming and the checks, then calls BulletFire. BulletFire casts a ray
 * to apply damage, spawns a bullet and counts shots toward a pause between bursts. Start clears
 * the shared static Tank_Texture flag every five seconds.
 */
using UnityEngine;

[System.Serializable]
public class MiniTankAI : MonoBehaviour {
   
	public Transform bullet ;
	public Transform bulletPosition;
	public AudioClip enemyAudio;
	private float nextFire; 
	private float fireRate=0.2f;
	private float bulletSpeed=70f;
	
	public float attackDist;
	
	public Transform playerForDist;
	
	private int stopMiniTankFireing;
	private int countBullets;
	
	private bool isMachineFire;

	public Transform player;
	

	
	public PlayerRotation SPlayerRotation;
	
	public GameObject damageGO;


	
	public  void Start () {
		player = GameObject.Find("Player").transform;
		// The first call runs at once and then repeats every 5 seconds, so a true Tank_Texture
		// stops firing only until the next call.
		InvokeRepeating("TextutreFalse", 0, 5);
		
	}
	public  void TextutreFalse(){
		if(PlayerFire.Tank_Texture)PlayerFire.Tank_Texture= false;
	}
	// Update is called once per frame
	public  void  Update () {	
		
		bulletPosition.LookAt(player.position);
		
		if( (SPlayerRotation.isPause==false) &&Vector3.Distance(playerForDist.position, transform.position) < attackDist && PlayerProperties.playerHealth > 0 && PlayerFire.Tank_Texture==false){
		
			Vector3 playerPos = GameObject.Find("Player").transform.position;
			
			// Turns a 2*deltaTime share of the way toward facing away from the player; pinning x
			// at 270 and z at 0 leaves only the yaw to follow.
			Vector3 newDirection = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(transform.position - playerPos), 2* Time.deltaTime).eulerAngles;
			
			newDirection.x = 270;
			 newDirection.z = 0;

			transform.rotation = Quaternion.Euler(newDirection);  
			
			
			if(Time.time > stopMiniTankFireing){
				
				Invoke("BulletFire",0);
				
			}
	
		}else{
			
			// Hides the damage indicator while out of range, paused or blocked.
			damageGO.SetActive(false);
			
		}
		
	}
	
		public void BulletFire (){
		
		// With fireRate at 0.2, this allows at most five shots per second even though Update calls
		// this every frame.
		if( Time.time > nextFire ){

			
		if(PlayerFire.isPause == false){	

			RaycastHit hit;	
			Vector3 direction = player.position - transform.position;		
		
		// The ray starts 3 units up, and only a first hit tagged Player or MainCamera deals
		// damage, so cover blocks it.
		if(Physics.Raycast(transform.position + new Vector3(0,3,0), direction, out hit)){
		
		
				Vector3 towards = hit.point - transform.position;
				
				
				 Vector3 reflection = Vector3.Reflect(towards, hit.normal);
				 
				
				Debug.DrawLine(transform.position, hit.point, Color.red);
				Debug.DrawRay(hit.point, reflection, Color.green);
				
						
					if(hit.collider.tag == "Player" || hit.collider.tag == "MainCamera"){
						if(PlayerPrefs.GetInt("Sound")==0)
							 audio.Play();
						PlayerProperties.playerHealth -= 3;
						damageGO.SetActive(true);
					}else{
						
						damageGO.SetActive(false);
						
					}

				}
				
		    Transform bulletPref = Instantiate(bullet,bulletPosition.position,bulletPosition.rotation) as Transform;
		
		    bulletPref.rigidbody.AddForce(bulletPref.forward * 8000);
		    Destroy(bulletPref.gameObject, 2.5f );
			nextFire = Time.time + fireRate;	
		
			countBullets++;
			if(countBullets > 14){
				
				countBullets = 0;
				
				// After the 15th shot, Time.time 12.7 gives (int)15.7 = 15, so the pause lasts 2.3
				// seconds, not 3.
				stopMiniTankFireing =(int) (3 + Time.time);
				
				isMachineFire = false;
				
			}
			
			
		}
		}
			
	}
	
	
}
