using UnityEngine;

public class Bat : MonoBehaviour
{
    float zPos = 0.1f;

    void FixedUpdate()
    {
        if (this.transform.position.z >= 0)
            zPos = -zPos;

        if (this.transform.position.z <= -6.5)
            zPos = -zPos;

        this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + zPos);
    }
}
