using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Guarantees a CharacterController exists on the same GameObject.
/// </summary>
[RequireComponent(typeof(CharacterController))]

public class playerScript : MonoBehaviour
{
    public Camera playerCamera;

    public float walkSpeed;
    public float runSpeed;
    public float jumpPower;
    public float gravity;

    public float lookSpeed;
    public float lookXLimit;
    public bool canMove;
}
