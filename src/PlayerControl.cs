/*
 * Drives the player characters with arrow or WASD keys. Update calls Movimentacao, which picks a
 * facing direction, rotates to it and calls AndaPraFrente to step forward. direcao, andando and
 * colidiu are static, so every PlayerControl shares one heading, one moving flag and one blocked
 * flag. A hit on anything but Chao or Teto sets colidiu, which halts forward motion until a new
 * direction is chosen. Each instance registers in Settings.doutores at Start. Buraco starts a fall
 * that ends input, and Inferno removes the player and lowers the Doc count.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {
	public float velocidade = 10;
	protected static bool colidiu=false;
	public static bool andando=false;
	/// <summary>
	/// 0 right, 1 down, 2 left, 3 up, as in Apertado; the yaw is direcao times 90 degrees.
	/// </summary>
	public static int direcao = 4;
	public bool caindo =false;
	// Use this for initialization
	void Start () {
		Settings.doutores.Add (this);
	}
	// Update is called once per frame
	void Update () {
		Movimentacao ();
	}
	

	void OnTriggerEnter(Collider other){
		if (other.transform.tag == "Buraco") {
			caindo = true;
			transform.Find("doutor4").GetComponent<Animator>().Play("Caindo");
			collider.isTrigger = true;
		}
		if(other.transform.tag =="Inferno"){
			Settings.qtdeDocs--;
			Destroy(gameObject);
		}

	}


 

	public void AndaPraFrente(){
		if (colidiu == false && andando == true) {
				transform.Translate(velocidade*Time.deltaTime,0,0);
				transform.Find("doutor4").GetComponent<Animator>().Play("Correr");

			} else {
				transform.Find("doutor4").GetComponent<Animator>().Play("Parado");
			}
	}
	void OnCollisionEnter(Collision other){
		if (other.collider.transform.tag != "Chao" && other.collider.transform.tag != "Teto") {
			colidiu = true;
			Debug.Log("Colidiu");
		}

	}
	public bool Apertado(int dir){
				switch (dir) {
				case 0:
						return Input.GetKey (KeyCode.RightArrow) || Input.GetKey (KeyCode.D);
			
				case 1:
						return Input.GetKey (KeyCode.DownArrow) || Input.GetKey (KeyCode.S);
				case 2:
						return Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.A);

				default:
						return Input.GetKey (KeyCode.UpArrow) || Input.GetKey (KeyCode.W);


				}
						
	}
	public void Movimentacao(){
		if (caindo == false) {
						if (Input.GetKeyDown (KeyCode.UpArrow) || Input.GetKeyDown (KeyCode.W)) {
								if (direcao != 3) {
										direcao = 3;

										colidiu=false;
								}
						}
						if (Input.GetKeyDown (KeyCode.DownArrow) || Input.GetKeyDown (KeyCode.S)) {
								if (direcao != 1) {
										direcao = 1;

										colidiu=false;
								}
						}
						if (Input.GetKeyDown (KeyCode.RightArrow) || Input.GetKeyDown (KeyCode.D)) {
								if (direcao != 0) {
										direcao = 0;

										colidiu=false;
								}
						}
						if (Input.GetKeyDown (KeyCode.LeftArrow) || Input.GetKeyDown (KeyCode.A)) {
								if (direcao != 2) {
										direcao = 2;

										colidiu=false;
								}
						}

			int i;
			// If the key for the current direction is released, the first other key held, in order
			// 0 to 3, becomes the new direction; with none held the loop ends at i 4 and movement
			// stops.
			if(Apertado(direcao) == false){
				for (i = 0; i <= 3; i++) {
					if ( i != direcao && Apertado(i)==true){
						direcao =i;
						
						andando=true;
						colidiu =false;
						break;
					}
				}
				if(i==4){
					andando =false;
				}
			}
			else
			{
				andando=true;

			}
						// For example, direcao 2 at yaw 0 rotates by 180.
						if (transform.rotation.eulerAngles.y != direcao * 90) {
								transform.Rotate (0, direcao * 90 - transform.rotation.eulerAngles.y, 0);
			
						}
						AndaPraFrente ();
						// Clearing the velocity each frame means only Translate moves the player.
						rigidbody.velocity = new Vector3(0,0,0);
				}


	}
}
