using UnityEngine;

public class Missil : MonoBehaviour {
	public float velocity = 1;
	public PlayerControl alvo;
	// Update is called once per frame
	void Update () {
		if (alvo != null) {
			transform.Rotate (0, 0,
			                  Vector3.Angle (transform.position, alvo.transform.position) - transform.eulerAngles.z);
			transform.Translate (0, velocity * Time.deltaTime, 0);

		}
	}
	void OnTriggerEnter(Collider other){
		if(other.transform.tag == "Doc"){
			Settings.qtdeDocs--;
			Destroy(other.gameObject);
			Destroy(gameObject);
		}


	}
}
