/*
 * On trigger contact, disables both titles' box colliders and its own, freezes its body and hides
 * door.
 */
using UnityEngine;

public class GameTitle : MonoBehaviour
{
    public GameObject title1, title2, door;

    private void OnTriggerEnter(Collider col)
    {
        title1.GetComponent<BoxCollider>().enabled = false;
        title2.GetComponent<BoxCollider>().enabled = false;
        GetComponent<BoxCollider>().enabled = false;

        // Kinematic stops physics from moving it further.
        GetComponent<Rigidbody>().isKinematic = true;

        door.SetActive(false);
    }
}
