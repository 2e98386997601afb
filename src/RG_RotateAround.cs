using UnityEngine;

// The garage camera: turns around the vehicle shown.
public class RG_RotateAround : MonoBehaviour
{
    public static Transform target;

    public float speed = 20f;

    void Update()
    {
        transform.RotateAround(target.position, Vector3.up, speed * Time.deltaTime);
    }
}
