using UnityEngine;

public class Permanente : MonoBehaviour {
	public static Permanente p;

	// Use this for initialization
	void Start () {

		p=this;
		// Survives scene loads so its audio spans levels; Settings needs p set first.
		DontDestroyOnLoad(gameObject);	
	}
	void Update () {
		
	}
}
