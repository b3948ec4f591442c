using UnityEngine;

public partial class PlayerController : MonoBehaviour {

	void Start () 
	{
		playerZ = transform.position.z;
	}

	//Checks if character is moving, move accordingly
	void Update ()
	{
		//Get direction
		isMoving = GetMovement();

		//Get Keyboard Input
		GetKeyInput();

		MoveRigidbody();

		//Set Animator
		GetComponent<Animator>().SetBool("Moving", isMoving);
	}

	//Get Direction of movement
	bool GetMovement()
	{
		//Gets Horizontal and Vertical Axis
		h = Input.GetAxis("Horizontal");
		v = Input.GetAxis("Vertical");

		//Changes only if it is actually moving
		if(h < -0.01 || h > 0.01 || v < -0.01 || v > 0.01) 
		{
			return true; //player is moving
		}

		else
		{
			return false; //no movement
		}
	}

	//Gets Keyboard Input
	void GetKeyInput()
	{
		if(Input.GetKeyDown(KeyCode.E) && CanPlace())
		{
			// Requires at least one entry in buildings, or indexing throws.
			Instantiate(buildings[0], transform.position, Quaternion.identity);
			Debug.Log("Place Power Pole");
		}
	}

	bool CanPlace()
	{
		return true;
	}

	void GetMouseInput()
	{

	}

	//Moves via transform rather than rigidbody
	void MoveTransform()
	{
		//Player moves has initialised direction of 0
		playerDirection = Vector2.zero;

		//Code for the rotation of player, adding direction input
		if(h > 0.01) //Direction Right
		{
			playerDirection = Vector2.right;
			if (v > 0.01) //Up Right
			{
				playerDirection += Vector2.up;
				targetRotation = -45f;
			}

			else if (v < -0.01) //Down Right
			{
				playerDirection += Vector2.down;
				targetRotation = -135f;
			}

			else
				targetRotation = -90f;
		}

		else if (h < -0.01) //Direction Left
		{
			playerDirection = Vector2.left;
			if (v > 0.01) //Up Left
			{
				playerDirection += Vector2.up;
				targetRotation = 45f;
			}

			else if (v < -0.01) //Down Left
			{
				playerDirection += Vector2.down;
				targetRotation = 135f;
			}

			else
				targetRotation = 90f;
		}
		
		else if (v > 0f) //Direction Up
		{
			playerDirection = Vector2.up; 
			targetRotation = 0f;
		}

		else if (v < 0f) //Direction Down
		{
			playerDirection = Vector2.down;
			targetRotation = 180f;
		}

		else //Direction Nothing
		{
			isMoving = false;
		}

		transform.Translate(playerDirection * speed * Time.deltaTime);
		GetComponent<Rigidbody2D>().rotation = targetRotation;
	}

	//Moves the Player accordingly with Direction.
	void MoveRigidbody()
	{
		move.x = h;
		move.y = v;

		// Axis values go straight into velocity, so a diagonal is faster than a straight move:
		// h=1, v=1 gives speed times about 1.41.
		GetComponent<Rigidbody2D>().velocity = move * speed;

		//Rotation
		if(h > 0) //Direction Right
		{

			if (v > 0) //Up Right
				targetRotation = -45f;

			else if (v < 0) //Down Right 
				targetRotation = -135f;

			else
				targetRotation = -90f;
		}

		else if (h < 0) //Direction Left

		{

			if (v > 0) //Up Left
				targetRotation = 45f;

			else if (v < 0) //Down Left
				targetRotation = 135f;

			else
				targetRotation = 90f;
		}
		
		else if (v > 0) //Direction Up
			targetRotation = 0f;

		else if (v < 0) //Direction Down 
			targetRotation = 180f;

		else //Direction Nothing
			isMoving = false;

		// Rotation is set directly each frame, so the player snaps to one of eight headings with
		// no turning; with both axes zero the last heading stays.
		GetComponent<Rigidbody2D>().rotation = targetRotation;
	}
}
