/*
 * Keeps this object at a fixed offset from the follow target every frame.
 */
using UnityEngine;

public class CameraFollowScript : MonoBehaviour
{
    public Transform follow;
    public Vector3 offset;

    void Update()
    {
        transform.position = follow.position + offset;
    }
}
