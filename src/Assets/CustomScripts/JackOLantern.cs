/*
 * On hitting a Ground-tagged object, the lantern hides its mesh, freezes, stops colliding and
 * shows childObject's animated sprite, then after 0.9 seconds adds one to the parent Room2's
 * destroyedCount and destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JackOLantern : MonoBehaviour
{
    public GameObject childObject;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.tag == "Ground")
        {
            StartCoroutine(DestroyJackolantern());
        }
    }

    IEnumerator DestroyJackolantern()
    {
       GetComponent<MeshRenderer>().enabled = false;

        GetComponent<Rigidbody>().isKinematic = true;

        GetComponent<CapsuleCollider>().enabled = false;

        childObject.GetComponent<SpriteRenderer>().enabled = true;

        childObject.GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(0.9f);

        // Room2 activates its key once this count reaches three.
        GetComponentInParent<Room2>().destroyedCount++;

        Destroy(this.gameObject);
    }
}
