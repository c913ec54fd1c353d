using UnityEngine;
using UnityEngine.UI;

public class simple_Rex_EAT : MonoBehaviour {


	public GameObject Parti_corpse;
	public GameObject Parti_corpse2;

	public GameObject Parti_tongue;
	public GameObject Tongue_parent;

	private GameObject instantiatedObj;

	// Use this for initialization
	void Start () {
	
	}

	void Play_parti_corpse()
	{			

		// Each call spawns a copy at the template's pose; the field keeps only the newest copy.
		instantiatedObj = (GameObject)Instantiate(
			Parti_corpse,Parti_corpse.transform.position,Parti_corpse.transform.rotation);
				// The copy keeps the template's active state, so it is switched on explicitly.
				instantiatedObj.SetActive(true);
		instantiatedObj.transform.localScale = new Vector3(10f,10f,10f);//SE le pasa al transform a mano scale se queda en raptor a 100
		Destroy(instantiatedObj, 2f);//simplemente el eliminado es mas corto
	}

	void Play_parti_corpse2()
	{			

		instantiatedObj = (GameObject)Instantiate(
			Parti_corpse2,Parti_corpse2.transform.position,Parti_corpse2.transform.rotation);
		instantiatedObj.SetActive(true);
		instantiatedObj.transform.localScale = new Vector3(10f,10f,10f);//SE le pasa al transform a mano scale se queda en raptor a 100
		Destroy(instantiatedObj, 2f);//simplemente el eliminado es mas corto
	}

	void Play_parti_tongue()
	{		
		//para que rote con la cabeza
		instantiatedObj = (GameObject)Instantiate(
			Parti_tongue,Parti_tongue.transform.position,Parti_tongue.transform.rotation);
		instantiatedObj.SetActive(true);
		// Parented after spawning so the effect keeps its world pose but then follows the head.
		instantiatedObj.transform.parent = Tongue_parent.transform;
		// Lives one second longer than the corpse effects.
		Destroy(instantiatedObj, 3f);
	}
}
