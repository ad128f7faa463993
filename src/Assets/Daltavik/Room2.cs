using UnityEngine;

public class Room2 : MonoBehaviour
{

    public float destroyedCount;
    public GameObject key; 

    // Update is called once per frame
    void Update()
    {
        // The key shows once three lanterns have reported destruction.
        if(destroyedCount >= 3)
        {
            key.SetActive(true);
        }
    }
}
