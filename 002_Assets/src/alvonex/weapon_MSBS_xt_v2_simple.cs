/*
 * Runs a single-shot form of the same weapon: each press of the mouse button or gamepad fire axis
 * fires at most one round, at least 1 s apart. A round plays the sound, starts the flash timer
 * kept by rechargeMSBS and calls shoot, which raycasts from hit_crosshair, spawns impact effects
 * and, on a running tagged target, freezes its Animator and calls been_hit to send messages and
 * update stage_manager counts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class weapon_MSBS_xt_v2_simple : MonoBehaviour
{
	public Animator dummycam;

	private GameObject poton;

	private Transform pota;

	public AudioSource sg_shot_pump;

	private RaycastHit hit;

	public GameObject hit_crosshair;

	private GameObject hitObject;

	public GameObject target;

	public Animator m1;

	public GameObject muzzle;

	public GameObject muzzle_impact;

	public GameObject blood_impact;

	public GameObject M1_impact;

	private int M1_impact_counter;

	private GameObject instantiatedObj;

	private ParticleSystem SG_impact_PS;

	private ParticleSystem blood_impact_PS;

	private float sg_muzz_fogo_counter;

	/// <summary>
	/// Last frame's autofire flag; true means the trigger was already held, which blocks a new
	/// round until release.
	/// </summary>
	private bool Trigger_press;

	private string fire_joy;

	/// <summary>
	/// Countdown; a round sets it to 1.1 and the next needs it under 0.1, so rounds are at least
	/// 1.0 s apart.
	/// </summary>
	private float sg_counter;

	public static bool shot;

	public AudioClip headshot;

	public AudioClip rebote;

	public GameObject headshot_text;

	private int msbs_int_shot_counter;

	private float msbs_single_shot_counter;

	private bool not_holster;

	private void Start()
	{
		this.SG_impact_PS = this.muzzle_impact.GetComponent<ParticleSystem>();
		this.blood_impact_PS = this.blood_impact.GetComponent<ParticleSystem>();
		this.fire_joy = load_gamepad.axis_fire;
		if (this.fire_joy == null)
		{
			this.fire_joy = "J1_B2";
		}
	}

	private void Update()
	{
		this.rechargeMSBS();
		if (this.msbs_single_shot_counter > 0f)
		{
			this.msbs_single_shot_counter += Time.deltaTime;
			if (this.msbs_single_shot_counter > 0.7)
			{
				this.msbs_single_shot_counter = 0f;
			}
		}
		this.Trigger_press = this.m1.GetBool("autofire");
		this.sg_counter -= Time.deltaTime;
		if (Input.GetButton("Mouse 0") || Input.GetAxis(this.fire_joy) > 0f)
		{
			// Because sg_counter is never above 1.1, held fire always sets autofire, so the
			// following frame's Trigger_press is true.
			if (this.sg_counter < 1.3f)
			{
				this.m1.SetBool("autofire", true);
			}
			// A press that arrives before sg_counter drops under 0.1 fires nothing, and holding on
			// still fires nothing since autofire is then set; the trigger must be released and
			// pressed again.
			if (!this.m1.GetBool("msbs_single") && this.sg_counter < 0.1f && !this.Trigger_press)
			{
				this.sg_counter = 1.1f;
				this.m1.SetBool("msbs_single", true);
				stage_manager.SHOTS_wave_n++;
				this.sg_shot_pump.Play();
				this.muzzle.SetActive(true);
				if (this.sg_muzz_fogo_counter == 0f)
				{
					this.sg_muzz_fogo_counter = 0.1f;
				}
				this.shoot();
				if (this.msbs_single_shot_counter == 0f)
				{
					this.msbs_single_shot_counter = 0.1f;
				}
				this.msbs_int_shot_counter++;
				if (this.msbs_int_shot_counter > 4)
				{
					this.msbs_int_shot_counter = 0;
				}
			}
		}
		else
		{
			this.m1.SetBool("msbs_single", false);
			this.m1.SetBool("autofire", false);
		}
	}

	/// <summary>
	/// Flash timer starts at 0.1 and resets once past 0.3, about 0.2 s; the muzzle is hidden only
	/// while the timer is 0.
	/// </summary>
	private void rechargeMSBS()
	{
		this.muzzle.SetActive(true);
		if (this.sg_muzz_fogo_counter == 0f)
		{
			this.muzzle.SetActive(false);
		}
		if (this.sg_muzz_fogo_counter > 0.3f)
		{
			this.sg_muzz_fogo_counter = 0f;
		}
		if (this.sg_muzz_fogo_counter > 0f)
		{
			this.sg_muzz_fogo_counter += Time.deltaTime;
		}
	}

	/// <summary>
	/// BODY sends hit, COMP_BODY a jump death or, for a Range(0, 100) roll above 35 (64 in 100),
	/// die, else die_two; HEAD sends hit_head and counts a headshot.
	/// </summary>
	private void been_hit()
	{
		if (this.hitObject.name == "BODY")
		{
			this.poton.SendMessage("hit");
			stage_manager.HITS_wave_n++;
		}
		if (this.hitObject.name == "COMP_BODY")
		{
			Animator jump_anim = this.poton.transform.GetChild(0).gameObject.GetComponent<Animator>();
			if (jump_anim.GetBool("jump"))
			{
				jump_anim.SetBool("die_jump", true);
				jump_anim.SetBool("jump", false);
			}
			else
			{
				if (UnityEngine.Random.Range(0, 100) > 35)
				{
					this.poton.SendMessage("die");
				}
				else
				{
					this.poton.SendMessage("die_two");
				}
			}
			stage_manager.HITS_wave_n++;
		}
		if (this.hitObject.name == "HEAD")
		{
			stage_manager.HITS_wave_n++;
			stage_manager.HEADSHOTS_wave_n++;
			this.poton.SendMessage("hit_head");
		}
	}

	private void shoot()
	{
		if (Physics.Raycast(this.hit_crosshair.transform.position, this.hit_crosshair.transform.forward, out this.hit))
		{
			this.hitObject = this.hit.collider.gameObject;
			this.pota = this.hitObject.transform.root;
			this.muzzle_impact.transform.position = this.hit.point;
			this.blood_impact.transform.position = this.hit.point;
			this.instantiatedObj = UnityEngine.Object.Instantiate<GameObject>(this.muzzle_impact, this.hit.point, Quaternion.identity);
			this.instantiatedObj.SetActive(true);
			UnityEngine.Object.Destroy(this.instantiatedObj, this.SG_impact_PS.main.duration);
			this.poton = this.pota.gameObject;
			Animator animator_target = this.poton.GetComponent<Animator>();
			// Speed 0 on the root Animator marks an already-hit target, skipped here; a root with
			// no Animator can still play the jeep sound.
			if (animator_target == null || animator_target.speed != 0f)
			{
				if (this.hitObject.name == "jeep")
				{
					this.GetComponent<AudioSource>().clip = this.rebote;
					this.GetComponent<AudioSource>().volume = 1f;
					this.GetComponent<AudioSource>().Play();
				}
				// M1_impact_counter is never changed in this class, so this check always holds.
				if (animator_target != null && this.hitObject.tag == "Target" && this.M1_impact_counter == 0)
				{
					this.instantiatedObj = UnityEngine.Object.Instantiate<GameObject>(this.blood_impact, this.hit.point, Quaternion.identity);
					this.instantiatedObj.SetActive(true);
					UnityEngine.Object.Destroy(this.instantiatedObj, this.blood_impact_PS.main.duration);
					// Freezing marks the target handled; HEAD_TRIKE sets speed back to 1 so it can
					// be hit again and plays the ricochet clip.
					animator_target.speed = 0f;
					if (animator_target.enabled)
					{
						if (this.hitObject.name == "HEAD")
						{
							this.instantiatedObj = UnityEngine.Object.Instantiate<GameObject>(this.headshot_text, this.hitObject.transform.position + new Vector3(0f, 2f, 0f), Quaternion.identity);
							this.instantiatedObj.SetActive(true);
							UnityEngine.Object.Destroy(this.instantiatedObj, 2f);
						}
					}
					if (animator_target.enabled)
					{
						if (this.hitObject.name == "HEAD_TRIKE")
						{
							animator_target.speed = 1f;
							this.GetComponent<AudioSource>().clip = this.rebote;
							this.GetComponent<AudioSource>().volume = 1f;
							this.GetComponent<AudioSource>().Play();
						}
					}
					if (animator_target.enabled)
					{
						this.been_hit();
					}
				}
			}
		}
	}
}
