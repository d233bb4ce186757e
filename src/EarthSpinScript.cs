/*
 * Turns the object about its own up axis by speed degrees each second.
 */
using UnityEngine;

public class EarthSpinScript : MonoBehaviour
{
    public float speed = 10;

    private void Update()
    {
        transform.Rotate(Vector3.up, speed * Time.deltaTime);
    }
}
