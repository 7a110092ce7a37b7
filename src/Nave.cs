/*
 * Moves along its local z, reversing whenever its height leaves the range from baixo to cima, and
 * launches one Missil at the last registered PlayerControl.
 */
using UnityEngine;

public class Nave : MonoBehaviour {
	/// <summary>
	/// Static and shared by every Nave, so after one launch no Nave fires again until some Nave's
	/// Start clears it.
	/// </summary>
	public static bool temMissel;

	public float cima=9;
	public float baixo=7;
	public float velocidade =1;
	public Missil missel;
	// Use this for initialization
	void Start () {
		temMissel = false;
	}
	// Update is called once per frame
	void Update () {
		if (transform.position.y <= baixo || transform.position.y >= cima) {
			velocidade = -velocidade;
			
			transform.Translate (0, 0, velocidade * Time.deltaTime);
		}
		transform.Translate (0, 0, velocidade * Time.deltaTime);
		if (!temMissel) {
			temMissel=true;
			Missil missel_ = (Missil)Instantiate(missel,transform.position+new Vector3(1,1,1),transform.rotation);
			// Needs at least one entry in Settings.doutores, or the index is -1.
			missel_.alvo = (PlayerControl)Settings.doutores[Settings.doutores.Count-1];
		}

	}
}
