/*
 * Each frame, feeds the horizontal axis to the CharacterMotor as a rotated move direction, along
 * with the jump button state.
 */
using UnityEngine;
[RequireComponent(typeof(CharacterMotor))]
[AddComponentMenu("Character/FPS Input Controller")]
[System.Serializable]
public class FPSInputController : MonoBehaviour
{
	private CharacterMotor motor;
	public virtual void Awake()
	{
		motor = (CharacterMotor)GetComponent(typeof(CharacterMotor));
	}
	public virtual void Update()
	{
		Vector3 vector = new Vector3(Input.GetAxis("Horizontal"), 0, 0);
		if (vector != Vector3.zero)
		{
			float magnitude = vector.magnitude;
			// Squaring the clamped length gives finer control for small inputs, so an axis value
			// of 0.5 moves at 0.25.
			vector /= magnitude;
			magnitude = Mathf.Min(1, magnitude);
			magnitude *= magnitude;
			vector *= magnitude;
		}
		motor.inputMoveDirection = transform.rotation * vector;
		motor.inputJump = Input.GetButton("Jump");
	}
}
