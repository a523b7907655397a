/*
 * Each frame, faces the target, then adds a fixed euler-angle offset.
 */
using UnityEngine;

public class LookAtTarget : MonoBehaviour
{
    public Transform target;
    public Vector3 modifyRotation;
    void Update()
    {
        transform.LookAt(target);
        transform.eulerAngles += modifyRotation;
    }
}
