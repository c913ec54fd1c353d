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

	private bool Trigger_press;

	private string fire_joy;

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
		bool flag = this.fire_joy == null;
		if (flag)
		{
			this.fire_joy = "J1_B2";
		}
	}

	private void Update()
	{
		this.rechargeMSBS();
		bool flag = this.msbs_single_shot_counter > 0f;
		if (flag)
		{
			this.msbs_single_shot_counter += Time.deltaTime;
			bool flag2 = this.msbs_single_shot_counter > 0.7;
			if (flag2)
			{
				this.msbs_single_shot_counter = 0f;
			}
		}
		this.Trigger_press = this.m1.GetBool("autofire");
		this.sg_counter -= Time.deltaTime;
		bool flag3 = Input.GetButton("Mouse 0") || Input.GetAxis(this.fire_joy) > 0f;
		if (flag3)
		{
			bool flag4 = (double)this.sg_counter < 1.3000000715255740;
			if (flag4)
			{
				this.m1.SetBool("autofire", true);
			}
			bool flag5 = !this.m1.GetBool("msbs_single") && (double)this.sg_counter < 0.1000000014901161 && !this.Trigger_press && flag3;
			if (flag5)
			{
				this.sg_counter = 1.1f;
				this.m1.SetBool("msbs_single", true);
				stage_manager.SHOTS_wave_n++;
				this.sg_shot_pump.Play();
				this.muzzle.SetActive(true);
				bool flag6 = this.sg_muzz_fogo_counter == 0f;
				if (flag6)
				{
					this.sg_muzz_fogo_counter = 0.1f;
				}
				this.shoot();
				bool flag7 = this.msbs_single_shot_counter == 0f;
				if (flag7)
				{
					this.msbs_single_shot_counter = 0.1f;
				}
				this.msbs_int_shot_counter++;
				bool flag8 = this.msbs_int_shot_counter > 4;
				if (flag8)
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

	private void rechargeMSBS()
	{
		this.muzzle.SetActive(true);
		bool flag = this.sg_muzz_fogo_counter == 0f;
		if (flag)
		{
			this.muzzle.SetActive(false);
		}
		bool flag2 = this.sg_muzz_fogo_counter > 0.3f;
		if (flag2)
		{
			this.sg_muzz_fogo_counter = 0f;
		}
		bool flag3 = this.sg_muzz_fogo_counter > 0f;
		if (flag3)
		{
			this.sg_muzz_fogo_counter += Time.deltaTime;
		}
	}

	private void been_hit()
	{
		bool flag = this.hitObject.name == "BODY";
		if (flag)
		{
			this.poton.SendMessage("hit");
			stage_manager.HITS_wave_n++;
		}
		bool flag2 = this.hitObject.name == "COMP_BODY";
		if (flag2)
		{
			GameObject gameObject = this.poton.transform.GetChild(0).gameObject;
			Animator component = gameObject.GetComponent<Animator>();
			bool @bool = component.GetBool("jump");
			if (@bool)
			{
				component.SetBool("die_jump", true);
				component.SetBool("jump", false);
			}
			else
			{
				bool flag3 = UnityEngine.Random.Range(0, 100) > 35;
				if (flag3)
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
		bool flag4 = this.hitObject.name == "HEAD";
		if (flag4)
		{
			stage_manager.HITS_wave_n++;
			stage_manager.HEADSHOTS_wave_n++;
			this.poton.SendMessage("hit_head");
		}
	}

	private void shoot()
	{
		bool flag = Physics.Raycast(this.hit_crosshair.transform.position, this.hit_crosshair.transform.forward, out this.hit);
		if (flag)
		{
			this.hitObject = this.hit.collider.gameObject;
			this.pota = this.hitObject.transform.root;
			this.muzzle_impact.transform.position = this.hit.point;
			this.blood_impact.transform.position = this.hit.point;
			this.instantiatedObj = UnityEngine.Object.Instantiate<GameObject>(this.muzzle_impact, this.hit.point, Quaternion.identity);
			this.instantiatedObj.SetActive(true);
			UnityEngine.Object.Destroy(this.instantiatedObj, this.SG_impact_PS.main.duration);
			this.poton = this.pota.gameObject;
			Animator component = this.poton.GetComponent<Animator>();
			bool flag2 = component != null && component.speed == 0f;
			if (!flag2)
			{
				bool flag3 = this.hitObject.name == "jeep";
				if (flag3)
				{
					this.GetComponent<AudioSource>().clip = this.rebote;
					this.GetComponent<AudioSource>().volume = 1f;
					this.GetComponent<AudioSource>().Play();
				}
				bool flag4 = component != null && this.hitObject.tag == "Target" && this.M1_impact_counter == 0;
				if (flag4)
				{
					this.instantiatedObj = UnityEngine.Object.Instantiate<GameObject>(this.blood_impact, this.hit.point, Quaternion.identity);
					this.instantiatedObj.SetActive(true);
					UnityEngine.Object.Destroy(this.instantiatedObj, this.blood_impact_PS.main.duration);
					component.speed = 0f;
					bool enabled = component.enabled;
					if (enabled)
					{
						bool flag5 = this.hitObject.name == "HEAD";
						if (flag5)
						{
							this.instantiatedObj = UnityEngine.Object.Instantiate<GameObject>(this.headshot_text, this.hitObject.transform.position + new Vector3(0f, 2f, 0f), Quaternion.identity);
							this.instantiatedObj.SetActive(true);
							UnityEngine.Object.Destroy(this.instantiatedObj, 2f);
						}
					}
					bool enabled2 = component.enabled;
					if (enabled2)
					{
						bool flag6 = this.hitObject.name == "HEAD_TRIKE";
						if (flag6)
						{
							component.speed = 1f;
							this.GetComponent<AudioSource>().clip = this.rebote;
							this.GetComponent<AudioSource>().volume = 1f;
							this.GetComponent<AudioSource>().Play();
						}
					}
					bool enabled3 = component.enabled;
					if (enabled3)
					{
						this.been_hit();
					}
				}
			}
		}
	}
}
