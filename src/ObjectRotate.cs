using UnityEngine;

public class ObjectRotate : MonoBehaviour
{
    public float speed = 1;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Only the z turn scales with frame time and divides by speed.
        this.transform.Rotate(transform.position.x, transform.position.y, transform.position.z * Time.deltaTime / speed);
    }
}
