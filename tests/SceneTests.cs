/*
 * Checks the player and camera scripts through the stub engine: each test gets a freshly wired
 * player and camera, and Frame sets the axes and held keys, then sends Update to the player alone,
 * without the host's position step.
 */
using UnityEngine;
using Xunit;

public class SceneTests {

	GameObject player = new(), camera = new();
	Rigidbody2D body;
	Animator animator;

	public SceneTests()
	{
		body = player.AddComponent<Rigidbody2D>();
		animator = player.AddComponent<Animator>();
		var controller = player.AddComponent<PlayerController>();
		controller.speed = 5;
		controller.buildings = new[] { new GameObject() };
		camera.AddComponent<CameraScript>().player = player.transform;
		player.SendMessage("Start");
		// Input is static, so this clears keys left held by an earlier test, letting the first E
		// read as a fresh press.
		Input.Hold();
	}

	void Frame(float h, float v, params KeyCode[] keys)
	{
		Input.axes["Horizontal"] = h;
		Input.axes["Vertical"] = v;
		Input.Hold(keys);
		player.SendMessage("Update");
	}

	/// <summary>
	/// Every row fits heading = atan2(-h, v) in degrees; (1, 0) gives -90.
	/// </summary>
	[Theory]
	[InlineData(1, 0, -90)]
	[InlineData(1, 1, -45)]
	[InlineData(1, -1, -135)]
	[InlineData(-1, 0, 90)]
	[InlineData(-1, 1, 45)]
	[InlineData(-1, -1, 135)]
	[InlineData(0, 1, 0)]
	[InlineData(0, -1, 180)]
	public void AxesSetVelocityHeadingAndMovingUntilReleased(float h, float v, float heading)
	{
		Frame(h, v);
		Assert.Equal((h * 5, v * 5, heading, true), (body.velocity.x, body.velocity.y, body.rotation, animator.GetBool("Moving")));
		Frame(0, 0);
		// Releasing zeroes velocity and clears Moving but keeps the last heading.
		Assert.Equal((0f, 0f, heading, false), (body.velocity.x, body.velocity.y, body.rotation, animator.GetBool("Moving")));
	}

	[Fact]
	public void InputInsideTheDeadZoneIsNotMoving()
	{
		Frame(0.01f, -0.01f);
		Assert.False(animator.GetBool("Moving"));
	}

	[Fact]
	public void EachPressOfEPlacesOnePoleAtThePlayer()
	{
		player.transform.position = new Vector3(1, 2, 0);
		Frame(0, 0, KeyCode.E);
		Frame(0, 0, KeyCode.E);
		Frame(0, 0);
		Frame(0, 0, KeyCode.E);
		// E is newly down on frames 1 and 4 only, so two poles.
		Assert.Equal(2, GameObject.scene.Count);
		Assert.All(GameObject.scene, pole => Assert.Equal(new Vector3(1, 2, 0), pole.transform.position));
	}

	[Fact]
	public void CameraFollowsThePlayerInXAndYAtItsOwnZ()
	{
		camera.transform.position = new Vector3(0, 0, -10);
		player.transform.position = new Vector3(3, 4, 0);
		camera.SendMessage("Update");
		Assert.Equal(new Vector3(3, 4, -10), camera.transform.position);
	}
}
