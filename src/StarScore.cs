using UnityEngine;

public class StarScore : MonoBehaviour {

   
    public int scoreAmount = 1;

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
        {
            ManagerReferences managerScript = GameObject.Find("Menager").GetComponent<ManagerReferences>();
            managerScript.IncreaseScore(scoreAmount);
            // Removed after scoring so a later pass does not count it again.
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
