using UnityEngine;

public class spino_rock_fall : MonoBehaviour {


	public GameObject rocks_anim;//toggle on
	public GameObject halitosis;

	// Use this for initialization
	void Start () {
  		}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// These only toggle objects; nothing here switches halitosis back off.
	/// </summary>
	void enable_rockanim()
	{rocks_anim.SetActive(true);}

	void disable_rockanim()
	{rocks_anim.SetActive(false);}

	void enable_halitosis()
	{halitosis.SetActive(true);}


}
