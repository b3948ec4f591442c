/*
 * Each frame, moves the camera to the player's x and y while keeping its own z.
 */
using UnityEngine;

public partial class CameraScript : MonoBehaviour {

	private void Update ()
	{
		transform.position = new Vector3(player.position.x, player.position.y, transform.position.z);
	}
}
