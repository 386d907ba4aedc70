using UnityEngine;
 
/// <summary>
/// The motor supplies inputMoveDirection and inputJump, so this component cannot be added without
/// one.
/// </summary>
[AddComponentMenu("Character/FPS Input Controller")]
[RequireComponent(typeof(CharacterMotor))]
 
public class FPSInputController : MonoBehaviour
{

    private CharacterMotor motor;
 
    // Use this for initialization
    void Awake () {
        motor = (CharacterMotor)GetComponent(typeof(CharacterMotor));
    }
 
    // Update is called once per frame
    void Update ()
    {
        // Get the input vector from kayboard or analog stick
        Vector3 directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
 
        // A zero vector is skipped because dividing by its zero length would produce NaN
        // components.
        if (directionVector != Vector3.zero)
        {
            // Get the length of the directon vector and then normalize it
            // Dividing by the length is cheaper than normalizing when we already have the length anyway
            float directionLength = directionVector.magnitude;
            // For example, full right plus full forward gives length 1.41. That is capped to 1
            // below, so diagonals are no faster than straight moves.
            directionVector = directionVector / directionLength;
            
            // Make sure the length is no bigger than 1
            directionLength = Mathf.Min(1, directionLength);
            
            // Make the input vector more sensitive towards the extremes and less sensitive in the middle
            // This makes it easier to control slow speeds when using analog sticks
            directionLength = directionLength * directionLength;
            
            // Multiply the normalized direction vector by the modified length
            directionVector = directionVector * directionLength;
        }
 
        // Apply the direction to the CharacterMotor
        motor.inputMoveDirection = transform.rotation * directionVector;
        // The jump button is held state, not a press edge, so the motor sees true on every frame
        // it is held.
        motor.inputJump = Input.GetButton("Jump");
    }
}
