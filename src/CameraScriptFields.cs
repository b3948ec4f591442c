/*
 * Holds the player transform that the host and tests assign.
 */
using UnityEngine;

public partial class CameraScript {

	public Transform player;
}
