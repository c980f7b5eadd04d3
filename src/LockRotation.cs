/*
 * Saves the rotation at Awake and writes it back in every LateUpdate, so other rotation changes
 * never last.
 */
using UnityEngine;
 
public class LockRotation : MonoBehaviour
{
    private Quaternion rotation;
 
    void Awake()
    {
        rotation = transform.rotation;
    }
 
    void LateUpdate()
    {
        transform.rotation = rotation;
    }
}
