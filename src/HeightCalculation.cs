using UnityEngine;

public class HeightCalculation : MonoBehaviour
{
    public static HeightCalculation instance;

    void Awake()
    {
        instance = this;
    }

    public float GetY()
    {
        Collider myCollider = this.GetComponent<Collider>();
        Bounds bounds = myCollider.bounds;
        float topY = bounds.max.y;

        return topY;
    }
}
