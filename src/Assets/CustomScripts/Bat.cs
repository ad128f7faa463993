/*
 * Moves the object back and forth along z between 0 and -6.5, 0.1 units per physics step.
 */
using UnityEngine;

public class Bat : MonoBehaviour
{
    float step = 0.1f;

    void FixedUpdate()
    {
        if (this.transform.position.z >= 0)
            step = -step;

        if (this.transform.position.z <= -6.5)
            step = -step;

        // The sign of step, flipped at either bound, sets the direction.
        this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + step);
    }
}
