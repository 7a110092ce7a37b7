/*
 * Counts the Doc-tagged colliders inside this trigger; CloneMachine clones only while ocupada is
 * zero.
 */
using UnityEngine;

public class MaquinaOcupada : MonoBehaviour {
	public int ocupada;
	// Update is called once per frame
	void Update () {
	
		}
		void OnTriggerEnter(Collider other){
			if (other.transform.tag == "Doc") {
				ocupada++;
			}
		}
		void OnTriggerExit(Collider other){
			if (other.transform.tag == "Doc") {
				ocupada--;
			}

		}
}
