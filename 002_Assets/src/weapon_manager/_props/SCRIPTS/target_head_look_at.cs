/*
 * Drives a sprite marker for one approaching enemy relative to lookat. When the enemy first comes
 * within shoot_distance - 2, the enemy's collider is disabled, target is activated and a sound
 * plays if targets is on. After that, Appear places, scales and fades the sprite every frame. The
 * first time the enemy gets within kill_player_distance, blood spawns and the enemy's animators
 * stop.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class target_head_look_at : MonoBehaviour {
	
	Transform kill_enemy_by_contact;
	public Animator kill_by_contact_base_anim, kill_by_contact_anim;
	public GameObject blood, lookat, blood_corners;
	public Transform target;
	public float shoot_distance = 40f;
	public float kill_player_distance = 5f;
	bool launch_sound = true, targets;
	float scaler, start_counter;
	Color A = Color.white;
	bool appear, collide_on, yamuerto = true;
	SpriteRenderer spriteRenderer;
	public float target_final_size = .3f;
	public float target_distance_to_camera = 10.0f;
	public AudioClip target_set;
	AudioSource target_appear;
	Vector3 direction;
	float distance;
	GameObject instantiate_blood;
	float visibility_counter, ajuste_distancia;
	float corrige_distancia = 1f;
	float dissapear_distance = 6.8f;
	// Use this for initialization
	void Start () {
		// When the stored flag is off, the sprite stays hidden and silent, but placement still
		// runs.
		if (PlayerPrefs.GetInt("targets") == 1) { targets = true; }

		A.a = 0f;
		spriteRenderer = GetComponent<SpriteRenderer>();
		if (!targets) {
			spriteRenderer.enabled = false;
		}
		target_appear = GetComponent< AudioSource >();
	}



	// Update is called once per frame
	void LateUpdate () {

	
		direction = lookat.transform.position - target.transform.position;		
		distance = direction.magnitude;


		if (yamuerto) {
			if (distance < kill_player_distance) {
				// If no death flag is set yet, die is started and the base object is sent die;
				// otherwise only the blood and the freeze happen. Clearing yamuerto makes either
				// branch run once.
				if (!kill_by_contact_anim.GetBool("die") && !kill_by_contact_anim.GetBool("die_two")) {
					yamuerto = false;
					InstantiateBlood ();
					blood_corners.SetActive (true);
					kill_by_contact_anim.SetBool ("die", true);
					kill_by_contact_base_anim.speed = 0f;
					kill_by_contact_base_anim.SendMessage ("die");
					if (stage_manager.lives_n > 0) {blood_corner_on.player_been_hit = true;}
				}
				else{
					yamuerto = false;
					InstantiateBlood ();
					blood_corners.SetActive (true);
					kill_by_contact_base_anim.speed = 0f;
					if (stage_manager.lives_n > 0) {blood_corner_on.player_been_hit = true;}
				}
			}
		}


		if (distance < dissapear_distance) {A.a -= Time.deltaTime * 5f;}


		if (launch_sound) {
			if(distance < shoot_distance - 2f){
				appear = true;
				collide_on = true;
				if (collide_on) {
					kill_by_contact_base_anim.gameObject.GetComponent<Collider> ().enabled = false;
					target.gameObject.SetActive (true);
					collide_on = false;
				}
				if (launch_sound && targets) {target_appear.Play();}
				launch_sound = false;
				
			}
		}


		if (appear) {
			
			Appear();
		}
		
	}
	void InstantiateBlood(){
		instantiate_blood = (GameObject)Instantiate(blood, blood.transform.position, blood.transform.rotation);
		instantiate_blood.SetActive(true);
		// Parenting to lookat keeps the splash with the view until it is destroyed after 0.4 s.
		instantiate_blood.transform.parent = lookat.transform;
		Destroy(instantiate_blood, 0.4f);
	}
	
	void Appear () {
		visibility_counter += Time.deltaTime;
		if (visibility_counter > 2f) {A.a -= Time.deltaTime * 5f;}
		
		// The sprite sits at most target_distance_to_camera from the enemy toward lookat. With the
		// enemy 30 away it is 10 from the enemy; with the enemy 8 away it lands on lookat.
		transform.position = Vector3.MoveTowards (target.transform.position, lookat.transform.position, target_distance_to_camera);
		transform.LookAt (transform.position + lookat.transform.rotation * Vector3.forward, lookat.transform.rotation * Vector3.up);
		
		if (transform.localScale.x > target_final_size) {
			transform.localScale -= new Vector3 (scaler, scaler, scaler);
			// scaler is set after it is used, so the first step shrinks by 0 and later steps use
			// the previous frame's time times 5.
			scaler = Time.deltaTime * 5f;
			
		} else {
			if (distance < 10f) {corrige_distancia += (1 / distance) / 20f;}
			// At distance 20 with corrige 1, the scale is 0.3 - 1/20 = 0.25.
			ajuste_distancia = target_final_size - (1 / (distance * corrige_distancia ));
			transform.localScale = new Vector3(ajuste_distancia, ajuste_distancia, ajuste_distancia);
		}
		
		
		start_counter += Time.deltaTime;
		if (start_counter < 0.45f) {A.a += Time.deltaTime * 5f;}
		if (start_counter > 1f) { A.a -= Time.deltaTime * 5f;}
		
		spriteRenderer.color = A;
	}	
}
