/*
 * When the object tagged Player enters this trigger, it picks one of the allowed colors at random,
 * has the manager recolor the ball with it, and then destroys itself.
 */
using UnityEngine;

public class ColorSwitch : MonoBehaviour {

   
    public ColorUsed[] allowed;

	void OnTriggerEnter2D(Collider2D col)
	{
        if(col.gameObject.tag == "Player")
        {
            ManagerReferences managerScript = GameObject.Find("Menager").GetComponent<ManagerReferences>();
            int randomIndex = Random.Range(0,allowed.Length);
            ColorUsed newColor = allowed[randomIndex];
            managerScript.SwitchColorPlayer(newColor);
            Destroy(this.gameObject);
        }
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
