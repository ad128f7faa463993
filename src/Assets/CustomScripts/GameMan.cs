/*
 * Each frame eases the main camera toward the current room's camera point and shows elapsed
 * seconds; entering an EnterRoom trigger activates the next room.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameMan : MonoBehaviour
{
    public TextMesh elapsedTime;
    public List<GameObject> rooms;
    public List<GameObject> cameraPos;
    public List<GameObject> doors;
    public int currentRoom = 0;

    void Start()
    {

    }

    void Update()
    {
        // Moving 5% of the remaining distance per frame gives an easing glide whose speed depends
        // on frame rate.
        Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, cameraPos[currentRoom].transform.position, 0.05f);

        elapsedTime.text = Time.time.ToString("F2");

    }

    private void OnTriggerEnter(Collider col)
    {
        // The bound keeps currentRoom within the rooms list; cameraPos needs as many entries.
        if (col.CompareTag("EnterRoom") && currentRoom < rooms.Count - 1)
        {
            currentRoom++;
            rooms[currentRoom].SetActive(true);
        }
    }
}
