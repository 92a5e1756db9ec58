using UnityEngine;

/// <summary>
/// Moves the CharacterController from inputMoveDirection and inputJump, which FPSInputController
/// sets every frame: horizontal speed, a jump when grounded, and gravity.
/// </summary>
[RequireComponent(typeof(CharacterController))]
[System.Serializable]
public class CharacterMotor : MonoBehaviour
{
	public Vector3 inputMoveDirection = Vector3.zero;
	public bool inputJump;
	private float maxSpeed = 6;
	private float jumpSpeed = 8;
	private float gravity = 20;
	private Vector3 velocity;
	private CharacterController controller;
	public virtual void Awake()
	{
		controller = (CharacterController)GetComponent(typeof(CharacterController));
	}
	public virtual void Update()
	{
		velocity.x = inputMoveDirection.x * maxSpeed;
		velocity.z = inputMoveDirection.z * maxSpeed;
		if (controller.isGrounded)
			velocity.y = inputJump ? jumpSpeed : 0;
		velocity.y -= gravity * Time.deltaTime;
		controller.Move(velocity * Time.deltaTime);
	}
}
