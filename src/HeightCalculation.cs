/*
 * Singleton exposing the top world-space Y of this object's collider bounds.
 */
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
        return GetComponent<Collider>().bounds.max.y;
    }
}
