using UnityEngine;

/// <summary>
/// Moves the character that FPSInputController steers: each frame by inputMoveDirection (a world
/// direction, length at most 1) at speed units a second, and up by jumpSpeed when inputJump is
/// held while it stands on the ground, falling back to the height where it started.
/// </summary>
public class CharacterMotor : MonoBehaviour
{
    public Vector3 inputMoveDirection;
    public bool inputJump;
    public float speed = 6;
    public float jumpSpeed = 8;
    public float gravity = 20;

    private float ground;
    private float verticalSpeed;

    void Awake ()
    {
        ground = transform.position.y;
    }

    void Update ()
    {
        Vector3 position = transform.position + inputMoveDirection * speed * Time.deltaTime;
        bool grounded = position.y <= ground;
        if (grounded && inputJump)
            verticalSpeed = jumpSpeed;
        else if (!grounded)
            verticalSpeed -= gravity * Time.deltaTime;
        position.y += verticalSpeed * Time.deltaTime;
        // Landing ends the fall on the ground.
        if (position.y <= ground)
        {
            position.y = ground;
            verticalSpeed = 0;
        }
        transform.position = position;
    }
}
