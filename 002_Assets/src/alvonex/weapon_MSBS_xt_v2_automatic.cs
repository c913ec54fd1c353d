using System;
using UnityEngine;
using UnityEngine.UI;

public class weapon_MSBS_xt_v2_automatic : MonoBehaviour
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

	public GameObject muzzle2;

	public GameObject muzzle_smoke;

	public GameObject muzzle_impact;

	public GameObject blood_impact;

	public GameObject M1_impact;

	private int M1_impact_counter;

	private GameObject instantiatedObj;

	private ParticleSystem SG_impact_PS;

	private ParticleSystem blood_impact_PS;

	private float sg_muzz_counter;

	private float sg_muzz_fogo_counter;

	public static int has_shot_sbs;

	private float shot_counter;

	private float msbs_back_counter;

	public static bool shot;

	private string fire_joy;

	private float sg_counter;

	public AudioClip headshot;

	public AudioClip rebote;

	public GameObject headshot_text;

	private float rafaga = 2f;

	private int msbs_int_shot_counter;

	private bool zasca;

	private float msbs_back_counter_single;

	private float pump_directo_counter;

	private float msbs_single_shot_counter;

	private bool not_pumping;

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
		this.shot_counter = 0f;
	}

	private void Update()
	{
		this.rechargeMSBS();
		bool flag = this.pump_directo_counter > 0f && this.msbs_single_shot_counter == 0f;
		if (flag)
		{
			this.pump_directo_counter += Time.deltaTime;
			bool flag2 = this.pump_directo_counter > 0.8f;
			if (flag2)
			{
				this.msbs_int_shot_counter = 0;
				this.m1.SetBool("msbs_pump_directo", false);
				this.pump_directo_counter = 0f;
			}
		}
		bool flag3 = this.msbs_single_shot_counter > 0f;
		if (flag3)
		{
			this.msbs_single_shot_counter += Time.deltaTime;
			bool flag4 = this.msbs_single_shot_counter > 0.7;
			if (flag4)
			{
				this.msbs_single_shot_counter = 0f;
			}
		}
		this.shot_counter -= Time.deltaTime;
		this.sg_counter -= Time.deltaTime;
		bool flag5 = this.msbs_int_shot_counter > 4 && (double)this.sg_counter < 0.4000000059604645;
		if (flag5)
		{
			this.msbs_int_shot_counter = 0;
			this.m1.SetBool("msbs_back", true);
			this.shot_counter = 0f;
		}
		this.not_pumping = !this.m1.GetCurrentAnimatorStateInfo(0).IsName("pump_msbs");
		this.not_holster = !this.m1.GetCurrentAnimatorStateInfo(0).IsName("holster_msbs");
		bool flag6 = Input.GetButton("Mouse 0") || Input.GetAxis(this.fire_joy) > 0f;
		if (flag6)
		{
			weapon_MSBS_xt_v2_automatic.has_shot_sbs = 1;
			bool flag7 = (double)this.shot_counter < 1.3000000715255740;
			if (flag7)
			{
				this.m1.SetBool("autofire", true);
				weapon_MSBS_xt_v2_automatic.has_shot_sbs = 0;
			}
			bool flag8 = this.not_pumping && this.not_holster && (double)this.sg_counter < 0.3799999952316284 && !this.zasca && flag6;
			if (flag8)
			{
				this.sg_counter = 0.6f;
				this.m1.SetBool("msbs_single", true);
				this.m1.SetBool("autofire", true);
				stage_manager.SHOTS_wave_n++;
				this.sg_shot_pump.Play();
				this.muzzle.SetActive(true);
				bool flag9 = this.sg_muzz_fogo_counter == 0f;
				if (flag9)
				{
					this.sg_muzz_fogo_counter = 0.1f;
				}
				this.shoot();
				weapon_MSBS_xt_v2_automatic.has_shot_sbs = 0;
				bool flag10 = this.msbs_single_shot_counter == 0f;
				if (flag10)
				{
					this.msbs_single_shot_counter = 0.1f;
				}
				this.msbs_int_shot_counter++;
				bool flag11 = this.msbs_int_shot_counter > 4;
				if (flag11)
				{
					this.msbs_int_shot_counter = 0;
					this.m1.SetBool("msbs_back", true);
					this.shot_counter = 0f;
				}
			}
			bool flag12 = this.msbs_back_counter_single > 0.6f;
			if (flag12)
			{
				this.m1.SetBool("msbs_back", false);
				this.msbs_back_counter_single = 0f;
			}
			this.zasca = this.m1.GetBool("msbs_back");
			bool flag13 = this.zasca;
			if (flag13)
			{
				this.msbs_back_counter += Time.deltaTime;
			}
			bool flag14 = this.zasca && this.msbs_int_shot_counter > 0;
			if (flag14)
			{
				this.msbs_back_counter_single += Time.deltaTime;
			}
			bool flag15 = this.msbs_back_counter > 1.8f;
			if (flag15)
			{
				this.m1.SetBool("msbs_back", false);
				this.msbs_back_counter = 0f;
			}
		}
		else
		{
			weapon_MSBS_xt_v2_automatic.has_shot_sbs = 0;
			this.m1.SetBool("fire_sg", false);
			this.m1.SetBool("autofire", true);
			this.m1.SetBool("firem1", false);
			this.m1.SetBool("fire_msbs", false);
			this.m1.SetBool("msbs_single", false);
			this.m1.SetBool("autofire", false);
			this.shot_counter = this.rafaga;
			bool flag16 = this.zasca;
			if (flag16)
			{
				this.msbs_back_counter_single += Time.deltaTime;
			}
			bool flag17 = this.msbs_single_shot_counter == 0f && !this.m1.GetBool("msbs_pump_directo") && this.msbs_int_shot_counter > 0 && this.pump_directo_counter == 0f;
			if (flag17)
			{
				this.m1.SetBool("msbs_pump_directo", true);
				this.msbs_int_shot_counter = 0;
				this.pump_directo_counter = 0.1f;
			}
		}
	}

	private void fire()
	{
		this.target.GetComponent<Animation>()["fire"].speed = 0.1f;
		this.target.GetComponent<Animation>().Play("fire");
	}

	private void run()
	{
		this.target.GetComponent<Animation>()["running"].speed = 0.4f;
		this.target.GetComponent<Animation>().Play("running");
	}

	private void rechargeSG()
	{
		bool flag = this.sg_muzz_counter == 0f;
		if (flag)
		{
			this.muzzle_smoke.SetActive(false);
			this.muzzle2.SetActive(false);
		}
		bool flag2 = this.sg_muzz_counter > 1f;
		if (flag2)
		{
			this.sg_muzz_counter = 0f;
		}
		bool flag3 = this.sg_muzz_counter > 0f;
		if (flag3)
		{
			this.sg_muzz_counter += Time.deltaTime;
			this.muzzle_smoke.SetActive(true);
			this.muzzle2.SetActive(true);
		}
		bool flag4 = this.sg_muzz_fogo_counter == 0f;
		if (flag4)
		{
			this.muzzle.SetActive(false);
		}
		bool flag5 = this.sg_muzz_fogo_counter > 0.3f;
		if (flag5)
		{
			this.sg_muzz_fogo_counter = 0f;
		}
		bool flag6 = this.sg_muzz_fogo_counter > 0f;
		if (flag6)
		{
			this.sg_muzz_fogo_counter += Time.deltaTime;
			this.muzzle.SetActive(true);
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
		bool flag2 = this.sg_muzz_fogo_counter > 0.2f;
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
		this.M1_impact_counter++;
		bool flag = this.M1_impact_counter > 5;
		if (flag)
		{
			this.M1_impact_counter = 0;
			stage_manager.SHOTS_wave_n++;
		}
		bool flag2 = Physics.Raycast(this.hit_crosshair.transform.position, this.hit_crosshair.transform.forward, out this.hit);
		if (flag2)
		{
			this.hitObject = this.hit.collider.gameObject;
			this.pota = this.hitObject.transform.root;
			this.M1_impact_counter = 0;
			this.muzzle_impact.transform.position = this.hit.point;
			this.blood_impact.transform.position = this.hit.point;
			this.instantiatedObj = UnityEngine.Object.Instantiate<GameObject>(this.muzzle_impact, this.hit.point, Quaternion.identity);
			this.instantiatedObj.SetActive(true);
			UnityEngine.Object.Destroy(this.instantiatedObj, this.SG_impact_PS.main.duration);
			this.poton = this.pota.gameObject;
			Animator component = this.poton.GetComponent<Animator>();
			bool flag3 = component != null && component.speed == 0f;
			if (!flag3)
			{
				bool flag4 = this.hitObject.name == "jeep";
				if (flag4)
				{
					this.GetComponent<AudioSource>().clip = this.rebote;
					this.GetComponent<AudioSource>().volume = 1f;
					this.GetComponent<AudioSource>().Play();
				}
				bool flag5 = component != null && this.hitObject.tag == "Target" && this.M1_impact_counter == 0;
				if (flag5)
				{
					this.instantiatedObj = UnityEngine.Object.Instantiate<GameObject>(this.blood_impact, this.hit.point, Quaternion.identity);
					this.instantiatedObj.SetActive(true);
					UnityEngine.Object.Destroy(this.instantiatedObj, this.blood_impact_PS.main.duration);
					component.speed = 0f;
					bool enabled = component.enabled;
					if (enabled)
					{
						bool flag6 = this.hitObject.name == "HEAD";
						if (flag6)
						{
							this.instantiatedObj = UnityEngine.Object.Instantiate<GameObject>(this.headshot_text, this.hitObject.transform.position + new Vector3(0f, 2f, 0f), Quaternion.identity);
							this.instantiatedObj.SetActive(true);
							UnityEngine.Object.Destroy(this.instantiatedObj, 2f);
						}
					}
					bool enabled2 = component.enabled;
					if (enabled2)
					{
						bool flag7 = this.hitObject.name == "HEAD_TRIKE";
						if (flag7)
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
