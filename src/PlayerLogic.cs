using UnityEngine;

public class PlayerLogic : MonoBehaviour
{
	private GameObject player;
	
	private GameObject finishBorder;
	
	// Use this for initialization
	void Start ()
	{
		player = GameObject.Find("dogidle02");
		
		finishBorder = GameObject.Find("finishborder");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	/// <summary>
	/// Entering finishborder changes no state here. Victory is set by GameEnd.
	/// </summary>
	void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "finishborder")
        {
        }
    }
}
