using UnityEngine;

public class Ghost : MonoBehaviour
{
    float xPos = 0.1f;
    public float xPosLeft, xPosRight;

    void FixedUpdate()
    {
        if (this.transform.position.x >= xPosRight)
            xPos = -xPos;

        if (this.transform.position.x < xPosLeft)
            xPos = -xPos;

        this.transform.position = new Vector3(this.transform.position.x+xPos, this.transform.position.y, this.transform.position.z);

        print(xPos);

    }
}
