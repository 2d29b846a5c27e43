using UnityEngine;

public class TrafficCar : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.down * 10 * Time.deltaTime);

        // Cars more than 20 units behind the player along z are removed, and each one adds 10 to
        // the score.
        if (transform.position.z < GameObject.FindWithTag("Player").transform.position.z - 20)
        {
            GameInfo.score = GameInfo.score + 10;
            Destroy(gameObject);
        }

	}


	void OnTriggerEnter(Collider other){
		if (other.tag == "TrafficCar") {
			Destroy(gameObject);
		}
	}
}
