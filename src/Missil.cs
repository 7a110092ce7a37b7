/*
 * Steers toward alvo each frame; touching a Doc destroys both objects and lowers the Doc count.
 */
using UnityEngine;

public class Missil : MonoBehaviour {
	public float velocity = 1;
	public PlayerControl alvo;
	// Update is called once per frame
	void Update () {
		if (alvo != null) {
			// Rotating by the difference sets the z angle to the Atan2 of the x and z offsets from
			// the target.
			transform.Rotate (0, 0,
			                  Mathf.Atan2 (transform.position.x - alvo.transform.position.x, transform.position.z - alvo.transform.position.z) * Mathf.Rad2Deg - transform.eulerAngles.z);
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
