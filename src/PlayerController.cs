using UnityEngine;

public class PlayerController : MonoBehaviour {


	public float moveForce = 365f;
	public float maxSpeed = 1;
	public float jumpForce = 5;
	public float speed = 10f;
	public bool isChild = true;
	public KeyCode moveForward;
	public KeyCode moveBack;
	public KeyCode jumpButton;
	private float h;

	private bool grounded;
	private bool facingRight;
	private Animator anim;


	void Awake () {
	}

	void Update () {
		// Read once per frame, as FixedUpdate may run zero or several times in one: a press adds
		// upward force, 200 × jumpForce = 1000 with the default, for the next physics step, only
		// while the hero is grounded; it stays in the air until it lands again.
		if(Input.GetButtonDown("Jump") && grounded){
			rigidbody2D.AddForce(Vector2.up*200f*jumpForce);
			grounded = false;
		}
	}

	void FixedUpdate () {
		//Comandos para o personagem. Os parametros Horizontal e Jump são predefinidos e as 
		//teclas que realizam essa ação podem ser setadas no Editor
		h = Input.GetAxis ("Horizontal");
		// Force is added only while speed in the input direction is below maxSpeed; input against
		// the motion always pushes.
		if(h* rigidbody2D.velocity.x < maxSpeed)
			rigidbody2D.AddForce(Vector2.right * h * moveForce);

		// Clamps horizontal speed to maxSpeed, keeping the sign and leaving vertical speed
		// untouched.
		if (Mathf.Abs(rigidbody2D.velocity.x) > maxSpeed)
			rigidbody2D.velocity = new Vector2(Mathf.Sign(rigidbody2D.velocity.x) * maxSpeed, rigidbody2D.velocity.y);

		if(h > 0 && !facingRight)
			Flip ();
		else if ( h < 0 && facingRight)
			Flip ();
	}

	// Landing on something grounds the hero.
	void OnCollisionEnter2D (Collision2D other){
		grounded = true;
	}

	//muda a direção do personagem quando ele vira
	void Flip (){
		facingRight = !facingRight;
		Vector3 theScale = transform.localScale;
		// Mirrors the sprite by negating the x scale rather than rotating it.
		theScale.x *= -1;
		transform.localScale = theScale;
	}
}
