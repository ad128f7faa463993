/*
 * Patrols the object along x between xPosLeft and xPosRight, 0.1 units per physics step, logging
 * each step.
 */
using UnityEngine;

public class Ghost : MonoBehaviour
{
    float step = 0.1f;
    public float xPosLeft, xPosRight;

    void FixedUpdate()
    {
        if (this.transform.position.x >= xPosRight)
            step = -step;

        // The strict comparison reverses only once x drops below xPosLeft.
        if (this.transform.position.x < xPosLeft)
            step = -step;

        this.transform.position = new Vector3(this.transform.position.x+step, this.transform.position.y, this.transform.position.z);

        print(step);

    }
}
