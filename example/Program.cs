/*
 * Drives the player and camera scripts without the engine: it wires one scene by hand, then each
 * stdin line sets the axes and held keys, updates the player, moves it by velocity times 0.02 s
 * and updates the camera, so the camera follows the new position, then prints the state.
 */
using System;
using UnityEngine;

//Does the engine's part for one scene, one frame a line of input
var player = new GameObject();
var body = player.AddComponent<Rigidbody2D>();
var animator = player.AddComponent<Animator>();
var controller = player.AddComponent<PlayerController>();
controller.speed = 5;
controller.buildings = new[] { new GameObject() }; //The Power Pole
var camera = new GameObject();
camera.transform.position = new Vector3(0, 0, -10);
camera.AddComponent<CameraScript>().player = player.transform;
player.SendMessage("Start");
Time.deltaTime = 0.02f;
for (string line; (line = Console.ReadLine()) != null;)
{
	var input = line.Split();
	Input.axes["Horizontal"] = float.Parse(input[0]);
	Input.axes["Vertical"] = float.Parse(input[1]);
	// Hold shifts the last line's keys back, so E on consecutive lines counts as one press.
	Input.Hold(Array.ConvertAll(input[2..], Enum.Parse<KeyCode>));
	player.SendMessage("Update");
	player.transform.Translate(body.velocity * Time.deltaTime); //The engine's physics step
	camera.SendMessage("Update");
	Console.WriteLine($"player {player.transform.position} velocity {body.velocity} rotation {body.rotation} moving {animator.GetBool("Moving")} camera {camera.transform.position} poles {GameObject.scene.Count}");
}
