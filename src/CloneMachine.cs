/*
 * When a Doc-tagged collider enters this trigger while cm holds no Doc, the Doc count rises and
 * the Doc is copied.
 */
using UnityEngine;

public class CloneMachine : MonoBehaviour {
	public MaquinaOcupada cm;
			// Update is called once per frame
	void Update () {
		
			}
	void OnTriggerEnter(Collider other){
		if (other.transform.tag == "Doc" && cm.ocupada==0) {
			Settings.qtdeDocs++;
			// The copy is shifted by the offset from this machine to cm, and placed two units
			// lower.
			Instantiate (other, cm.transform.position - this.transform.position + other.transform.position - new Vector3 (0, 2, 0), other.transform.rotation);

		}
	
	}
}
