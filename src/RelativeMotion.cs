/*
 * Each frame, copies the referenced object's x and z onto this transform while keeping this
 * object's own height.
 */
using UnityEngine;
 
public class RelativeMotion : MonoBehaviour
{
    public GameObject RelativeObject;
 
    void Start()
    {
		
    }
 
    void Update()
    {

        transform.position = new Vector3(RelativeObject.transform.position.x, transform.position.y, RelativeObject.transform.position.z);
    }
}
