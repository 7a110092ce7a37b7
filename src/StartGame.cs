using UnityEngine;

public class StartGame : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
		}
	// Update is called once per frame
void Update () {
// Held Return loads Fase1.
if (Input.GetKey (KeyCode.Return)) {

Application.LoadLevel("Fase1");

}
}
}
