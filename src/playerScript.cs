/*
 * Records its spawn position at Start and can move back there. It re-enables movement and plays
 * the Shake trigger on the camera's Animator.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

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

    Vector3 respawn;

    void Start()
    {
        // Captured once at Start, so SetRespawn always returns to the initial placement.
        respawn = transform.position;
    }

    public void Shake()
    {
        playerCamera.GetComponent<Animator>().SetTrigger("Shake");
    }

    public void SetRespawn()
    {
        transform.position = respawn;
    }

    public void Reset()
    {
        canMove = true;
    }
}
