/*
 * Holds the speed and buildings the host sets, plus private per-frame state.
 */
using UnityEngine;

public partial class PlayerController {

	public float speed;
	public GameObject[] buildings;

	private float h, v, targetRotation, playerZ;
	private bool isMoving;
	private Vector2 move, playerDirection;
}
