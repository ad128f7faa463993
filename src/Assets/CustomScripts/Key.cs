using UnityEngine;

public class Key : MonoBehaviour
{
    public GameObject door;

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Touching the player opens the linked door by hiding it.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.tag == "Player")
        {
            door.SetActive(false);
        }
    }
}
