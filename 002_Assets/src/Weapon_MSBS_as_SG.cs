using UnityEngine;

public class Weapon_MSBS_as_SG : MonoBehaviour
{
	Transform pota;
	GameObject poton;
	float rafaga = 2;
	public Animator dummycam;
	GameObject current_wave;
	public AudioSource sg_shot_pump;
	RaycastHit hit;
	public GameObject hit_crosshair;
	public static bool shot = false;
	GameObject hitObject;
	public GameObject target;

	public Animator m1;
	public GameObject muzzle;
	public GameObject muzzle_impact;
	public GameObject blood_impact;
	int M1_impact_counter;

	GameObject instantiatedObj;
	ParticleSystem SG_impact_PS;
	ParticleSystem blood_impact_PS;
	float sg_muzz_fogo_counter;
	public int msbs_int_shot_counter;
	bool Trigger_press;
	float shot_counter;

	string fire_joy;

	float sg_counter;

	public AudioClip headshot;
	public AudioClip rebote;

	public GameObject headshot_text;

	Animator animator_target;

	float msbs_just_shot;
	bool msbs_en_shot_loop;
	float msbs_shot_loop_end;

	// Use this for initialization
	void Start()
	{
		SG_impact_PS = muzzle_impact.GetComponent<ParticleSystem>();
		blood_impact_PS = blood_impact.GetComponent<ParticleSystem>();

		fire_joy = PlayerPrefs.GetString("GAMEPAD_fire");

		shot_counter = 0;
	}

	// Update is called once per frame
	void Update()
	{
		rechargeSG(); //Controla o tempo em que o muzzle do SG fica ativo

		//Serve para com o respectivo tempo de contagem sempre ser disparado só 1 tiro pela MSBS, e caso o jogador segurar enquanto a shot counter não chega a 1.2f vai repor essa animação
		shot_counter -= Time.deltaTime;
		sg_counter -= Time.deltaTime;

		// Once set above zero this timer counts up by itself. Each loop shot puts it back to 0.1,
		// so the loop is cleared after about 0.9 s with no loop shot, and the timer stops at 1.5.
		if (msbs_shot_loop_end > 0)
		{
			msbs_shot_loop_end += Time.deltaTime;
		}

		if (msbs_shot_loop_end > 1)
		{
			msbs_en_shot_loop = false;
			m1.SetBool("msbs_loop", false);
			msbs_just_shot = 0;
			msbs_int_shot_counter = 0;

			if (msbs_shot_loop_end > 1.5f)
			{
				msbs_shot_loop_end = 0;
			}
		}

		if (Input.GetButton("Mouse 0") || Input.GetAxis(fire_joy) > 0) //Sempre que o mouse estiver sendo pressionado:
		{
			// The counter is reset to 2 on release, so this is reached only after the button has
			// been held for about 0.8 s.
			if (shot_counter < 1.2f) //Enquanto "shot counter" não passou de 1.2f, manterá a animação de disparo como false
			{
				m1.SetBool("fire_sg", false);
				muzzle.SetActive(false);

				if (sg_counter < 0.8) //Enquanto "sg_counter" não passou de 0.8f, manterá a animação de disparar autmaticamente
				{
					m1.SetBool("autofire", true);
				}
			}

			Trigger_press = m1.GetBool("autofire"); //Variavel de confimação para saber se está disparando automaticamente ou não

			if (msbs_just_shot > 0)
			{
				msbs_just_shot += Time.deltaTime;
				msbs_en_shot_loop = true;
			}
			else
			{
				msbs_en_shot_loop = false;
			}

			// The loop needs a single shot at least 0.2 s earlier (0.1 grown past 0.3) and the
			// autofire flag off.
			if (msbs_en_shot_loop == true && msbs_just_shot > .3f && Trigger_press == false && (Input.GetButton("Mouse 0") || Input.GetAxis(fire_joy) > 0)) //Permite a entrada no loop de disparo da MSBS caso a animação de one shot já foi acionada e caso ainda esteja disparando (O player continua clicando)
			{
				m1.SetBool("msbs_loop", true);
				msbs_en_shot_loop = true;
				m1.SetBool("msbs_single", true);
				muzzle.SetActive(true);
				msbs_shot_loop_end = 0.1f;
				msbs_just_shot = .1f;
				stage_manager.SHOTS_wave_n = stage_manager.SHOTS_wave_n + 1;
				sg_shot_pump.Play(); //Faz o som de "pump" da MSBS

				// This starts the flash timer only when it is idle, so a flash already running is
				// not restarted.
				if (sg_muzz_fogo_counter == 0)
				{
					sg_muzz_fogo_counter = 0.1f; //Ativa a habilidade de countar o "sg_muzz_fogo_counter"
				}

				shoot(); //Dispara

				msbs_int_shot_counter++;

				// After the fifth loop shot the counter wraps, so a burst holds at most five loop
				// shots before the loop is closed.
				if (msbs_int_shot_counter > 4)
				{
					msbs_int_shot_counter = 0;
					msbs_en_shot_loop = false;
					msbs_just_shot = 0;

					// Starting at 0.61 rather than 0.1, the close-out above fires after about 0.39
					// s instead of 0.9 s.
					msbs_shot_loop_end = 0.61f; //Momento que encerra a animação de loop

					m1.SetBool("msbs_loop", false);
				}
			}
			else //Caso não:
			{
				m1.SetBool("msbs_single", false);
			}

			// This runs after the loop check, so a count past 0.3 that did not enter the loop is
			// dropped, and a new single shot is needed first.
			if (msbs_just_shot > .3)
			{
				msbs_just_shot = 0;
			}

			if (msbs_en_shot_loop == false && sg_counter < 0.1f && Trigger_press == false && (Input.GetButton("Mouse 0") || Input.GetAxis(fire_joy) > 0)) //Permite a entrada no "one shot" da MSBS caso não tenha ninguem já no "loop de disparo"
			{
				msbs_just_shot = .1f;

				muzzle.SetActive(true);

				// The next single shot needs this below 0.1, which gives a gap of about 1.4 s.
				// Autofire is turned on once it drops under 0.8 while held.
				sg_counter = 1.5f;

				m1.SetBool("fire_sg", true);
				m1.SetBool("autofire", true);

				stage_manager.SHOTS_wave_n = stage_manager.SHOTS_wave_n + 1;

				sg_shot_pump.Play(); //Faz o som de "pump" da MSBS

				if (sg_muzz_fogo_counter == 0)
				{
					sg_muzz_fogo_counter = 0.1f; //Ativa a habilidade de countar o "sg_muzz_fogo_counter"
				}

				shoot(); //Dispara
			}
		}
		else //Caso for soltado o mouse:
		{
			m1.SetBool("fire_sg", false); //Vai enviar para o animator da MSBS que não foi usado
			m1.SetBool("msbs_single", false); //Vai enviar para o animator da MSBS que não foi usado
			m1.SetBool("autofire", false); //Vai enviar para o animator da MSBS que não foi usado

			shot_counter = rafaga; //E a variável "shot_counter" vai ser reparada de volta para 2 para ser usada de novo enquanto for pressionado
		}
	}

	void fire()
	{
		target.GetComponent<Animation>()["fire"].speed = 0.1f;
		target.GetComponent<Animation>().Play("fire");
	}

	void run()
	{
		target.GetComponent<Animation>()["running"].speed = 0.4f;
		target.GetComponent<Animation>().Play("running");
	}

	void rechargeSG()
	{
		muzzle.SetActive(true);

		// The muzzle is switched on every frame and off again here while idle. The flash lasts
		// from 0.1 until the count passes 0.3, about 0.2 s.
		if (sg_muzz_fogo_counter == 0)
		{
			muzzle.SetActive(false);
		}

		if (sg_muzz_fogo_counter > 0.3f)
		{
			sg_muzz_fogo_counter = 0;
		}

		if (sg_muzz_fogo_counter > 0)
		{
			sg_muzz_fogo_counter += Time.deltaTime;
		}
	}

	void been_hit()
	{
		if (hitObject.name == "BODY")
		{
			poton.SendMessage("hit");

			stage_manager.HITS_wave_n = stage_manager.HITS_wave_n + 1;
		}

		if (hitObject.name == "COMP_BODY")
		{
			GameObject child = poton.transform.GetChild(0).gameObject;

			Animator animator = child.GetComponent<Animator>();

			if (animator.GetBool("jump"))
			{
				animator.SetBool("die_jump", true);
				animator.SetBool("jump", false);
			}
			else
			{
				// Random.Range with ints returns 0 to 99, so "die" has a 64 in 100 chance and
				// "die_two" has 36.
				if (Random.Range(0, 100) > 35)
				{
					poton.SendMessage("die");
				}
				else
				{
					poton.SendMessage("die_two");
				}
			}

			stage_manager.HITS_wave_n = stage_manager.HITS_wave_n + 1;
		}

		if (hitObject.name == "HEAD")
		{
			stage_manager.HITS_wave_n = stage_manager.HITS_wave_n + 1;
			stage_manager.HEADSHOTS_wave_n = stage_manager.HEADSHOTS_wave_n + 1;
			poton.SendMessage("hit_head");
		}
	}

	void shoot()
	{
		if (Physics.Raycast(hit_crosshair.transform.position, hit_crosshair.transform.forward, out hit))
		{
			hitObject = hit.collider.gameObject; //"Hit objects", pega o objeto atingido
			pota = hitObject.transform.root; //"Transform" Pai desse prefab atingido (Hitbox do jogador, por exemplo
			M1_impact_counter = 0; //Zera a variável para quando der spawn do "muzzle_impact" ele entrar no loop abaixo de ativar o impacto de sangue

			// The templates are moved as well as copied, so they keep the last hit point.
			muzzle_impact.transform.position = hit.point;
			blood_impact.transform.position = hit.point;

			instantiatedObj = Instantiate(muzzle_impact, hit.point, Quaternion.identity) as GameObject; //Da spawn do objeto do muzzle impact
			instantiatedObj.SetActive(true);

			Destroy(instantiatedObj, SG_impact_PS.main.duration);

			poton = pota.gameObject; //Transforma a Transform do objeto acertado para GameObject, ficando assim "target_gameobjetct" (Por exemplo: Hitbox do jogador)
			animator_target = poton.GetComponent<Animator>(); //Pego o Animator do objeto que eu atirei

			// A stopped animator marks a target that was already hit, so it gets no second hit,
			// sound or blood.
			if (animator_target != null && animator_target.speed == 0) //Evita estar atirando em cima do chão caso estiver lissando em um boneco
			{
				return;
			}

			if (hitObject.name == "jeep")
			{
				GetComponent<AudioSource>().clip = rebote; //Toca o som de "rebote"
				GetComponent<AudioSource>().volume = 1;
				GetComponent<AudioSource>().Play(); //Toca o som
			}

			if (animator_target != null && hitObject.tag == "Target" && M1_impact_counter == 0) //Verifica ser o tag do objeto for igual a "Target"
			{
				instantiatedObj = Instantiate(blood_impact, hit.point, Quaternion.identity) as GameObject; //Da spawn do objeto do blood impact
				instantiatedObj.SetActive(true);

				Destroy(instantiatedObj, blood_impact_PS.main.duration);

				// Setting the speed to zero is the mark that the guard above checks for.
				animator_target.speed = 0; //Para a animação do alvo

				if (animator_target.enabled && hitObject.name == "HEAD")
				{
					instantiatedObj = Instantiate(headshot_text, hitObject.transform.position + new Vector3(0, 2, 0), Quaternion.identity) as GameObject; //Da spawn do texto de headshot
					instantiatedObj.SetActive(true);

					Destroy(instantiatedObj, 2f);
				}

				if (animator_target.enabled && hitObject.name == "HEAD_TRIKE")
				{
					// Speed goes back to 1, so this target can be hit again.
					animator_target.speed = 1; //Continua a animação de correndo e ativa o som de "rebote"

					GetComponent<AudioSource>().clip = rebote; //Toca o som de "rebote"
					GetComponent<AudioSource>().volume = 1;
					GetComponent<AudioSource>().Play(); //Toca o som
				}

				// Hits are counted only while the root's Animator is enabled.
				if (animator_target.enabled)
				{
					been_hit();
					//Função de ver qual parte do corpo foi acertada
				}
			}
		}
	}

}
