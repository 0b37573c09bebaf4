/*
 * On Start, picks one of four wisp objects at random and deactivates the other three, so a single
 * wisp variant stays visible for each scene load.
 */
using UnityEngine;

public class randomWisp : MonoBehaviour {
	
	private int rand;
	
	// Use this for initialization
	void Start () {
		// Unity's integer Random.Range excludes its upper bound, so rand is 1 to 4 and every value
		// has a case; for example, rand 3 leaves only wisp_bob_full3 active.
		rand = Random.Range(1, 5);
		switch(rand)
		{
		case 1:
			GameObject.Find("wisp_bob_full2").SetActive(false);
			GameObject.Find("wisp_bob_full3").SetActive(false);
			GameObject.Find("wisp_bob_full4").SetActive(false);
			break;
		case 2:
			GameObject.Find("wisp_bob_full1").SetActive(false);
			GameObject.Find("wisp_bob_full3").SetActive(false);
			GameObject.Find("wisp_bob_full4").SetActive(false);
			break;
		case 3:
			GameObject.Find("wisp_bob_full1").SetActive(false);
			GameObject.Find("wisp_bob_full2").SetActive(false);
			GameObject.Find("wisp_bob_full4").SetActive(false);
			break;
		case 4:
			GameObject.Find("wisp_bob_full1").SetActive(false);
			GameObject.Find("wisp_bob_full2").SetActive(false);
			GameObject.Find("wisp_bob_full3").SetActive(false);
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
