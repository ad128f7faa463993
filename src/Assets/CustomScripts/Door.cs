/*
 * OpenDoor deactivates the porta object, hiding it from the scene.
 */
using UnityEngine;

public class Door : MonoBehaviour
{
    public GameObject porta;

    public void OpenDoor()
    {
        porta.SetActive(false);
    }
}
