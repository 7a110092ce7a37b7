/*
 * Holds the live Doc count and the player list. Each frame, R reloads the scene, and a count of
 * one or less leaves Fase1 or Fase2.
 */
using UnityEngine;
using System.Collections;
public class Settings : MonoBehaviour {
	public int quantidadeDoutores = 1;
	public static int qtdeDocs=0; 
	public static ArrayList doutores = new ArrayList();
	// Use this for initialization
	void Start () {
		// Permanente.p must already be set when this Start runs.
		Permanente.p.audio.Stop ();
		// qtdeDocs is static, so each scene's Settings resets it from its own quantidadeDoutores.
		qtdeDocs = quantidadeDoutores;



	}
	// Update is called once per frame
	void Update () {
				if (Input.GetKey (KeyCode.R)) {
						Permanente.p.audio.Play();
						Application.LoadLevel(Application.loadedLevelName);
				}
		verificaSeVenceu ();

	}
	public void verificaSeVenceu()
	{
		if(qtdeDocs <= 1)
		{
			Permanente.p.audio.Play ();
			switch(Application.loadedLevelName){
			case"Fase1":Application.LoadLevel("transA1");break;
			case"Fase2":Application.LoadLevel("transb1");break;
			}
	}
}
}
