using UnityEngine;

// Walks an enemy along inputMoveDirection on its CharacterController, with gravity.
// The enemy's AI script steers it and switches it on and off.
public class enemyMotor : MonoBehaviour
{
	public bool canControl = true;
	public bool useFixedUpdate = true;
	// Set by enemyActCtrl (not normalized, y = 0)
	public Vector3 inputMoveDirection = Vector3.zero;
	public float maxForwardSpeed = 4.0f;
	public float gravity = 20.0f;
	public float maxFallSpeed = 20.0f;

	private CharacterController controller;
	private float fallSpeed = 0.0f;

	void Awake()
	{
		controller = GetComponent<CharacterController>();
	}

	void FixedUpdate()
	{
		if (useFixedUpdate)
			Move();
	}

	void Update()
	{
		if (!useFixedUpdate)
			Move();
	}

	void Move()
	{
		if (controller == null || !controller.enabled)
			return;

		float dt = Time.deltaTime;
		Vector3 velocity = Vector3.zero;
		if (canControl)
		{
			velocity = new Vector3(inputMoveDirection.x, 0, inputMoveDirection.z);
			// a far target gives a long vector: cap it at full speed
			if (velocity.magnitude > 1.0f)
				velocity = velocity.normalized;
			velocity = velocity * maxForwardSpeed;
		}

		fallSpeed = Mathf.Min(fallSpeed + gravity * dt, maxFallSpeed);
		velocity.y = -fallSpeed;

		CollisionFlags flags = controller.Move(velocity * dt);
		if ((flags & CollisionFlags.Below) != 0)
			fallSpeed = 0.0f;
	}
}
