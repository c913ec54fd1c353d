/*
 * Keeps a sprite on the line from target toward lookat, at most target_distance_to_camera from
 * target and facing along lookat's rotation. It fades in at 3 alpha per second, reaching full in
 * about 0.33 s.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class target_lookat_FIXED : MonoBehaviour {
	
	public GameObject lookat;
	public Transform target;

	public float target_distance_to_camera = 10.0f;

	Color A = Color.white;
	
	SpriteRenderer spriteRenderer;

	public AudioClip stego_sfx;



	// Use this for initialization
	void Start () {
		A.a = 0f;
		spriteRenderer = GetComponent<SpriteRenderer>();
	}
	void Play_tail_target () {
		// Switches this object's AudioSource clip to stego_sfx before playing it.
		GetComponent< AudioSource >().clip = stego_sfx;
		GetComponent< AudioSource >().Play();
	}
	

	
	// Update is called once per frame
	void LateUpdate () {
		
		transform.position = Vector3.MoveTowards (target.transform.position, lookat.transform.position, target_distance_to_camera);
		transform.LookAt (transform.position + lookat.transform.rotation * Vector3.forward, lookat.transform.rotation * Vector3.up);
		if (A.a < 1f) { A.a += Time.deltaTime * 3f; spriteRenderer.color = A;}
	
	}

	void OnEnable () {
		
	}

}
