/*
 * Pressing Space moves through a fixed chain of scenes: Intro1 to Intro7, Fase1, transA1,
 * maquina2, transA3, Fase2, transb1, transb2, transb3, then End.
 */
using UnityEngine;

public class LoadFase2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
		}
		
		// Update is called once per frame
		void Update () {
			// GetKeyDown is true only on the frame the key goes down, so holding Space advances
			// just one scene.
			if (Input.GetKeyDown (KeyCode.Space)) {
				// A scene name that is not listed, End included, matches no case, so Space does
				// nothing there.
				switch(Application.loadedLevelName){
				case "Intro1": Application.LoadLevel("Intro2"); break;
				case "Intro2": Application.LoadLevel("Intro3"); break;
				case "Intro3": Application.LoadLevel("Intro4"); break;
				case "Intro4": Application.LoadLevel("Intro5"); break;
				case "Intro5": Application.LoadLevel("Intro6"); break;
				case "Intro6": Application.LoadLevel("Intro7"); break;
				case "Intro7": Application.LoadLevel("Fase1"); break;
				case"Fase1":Application.LoadLevel("transA1");break;
				case"transA1":Application.LoadLevel("maquina2");break;
				case"maquina2":Application.LoadLevel("transA3");break;
				case"transA3":Application.LoadLevel("Fase2");break;
				case"Fase2":Application.LoadLevel("transb1");break;
				case"transb1":Application.LoadLevel("transb2");break;
				case"transb2":Application.LoadLevel("transb3");break;
				case"transb3":Application.LoadLevel("End");break;
				}
			}
	}

}
