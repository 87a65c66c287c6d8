using UnityEngine;

public class spin : MonoBehaviour
{

    [Range(0, 1000)] public float RotationSpeed;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Degrees per second about the local up axis, whatever the frame rate.
        transform.Rotate(Vector3.up * Time.deltaTime * RotationSpeed);
    }
}
