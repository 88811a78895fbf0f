using UnityEngine;

public class HeightCalculation : MonoBehaviour
{
    public static HeightCalculation instance;

    public float GetY()
    {
        Collider myCollider = this.GetComponent<Collider>();
        Bounds bounds = myCollider.bounds;
        float topY = bounds.max.y;

        // Adds half the collider's world-space top to the object's own height.
        return this.transform.position.y + 0.5f * topY;
    }
}
