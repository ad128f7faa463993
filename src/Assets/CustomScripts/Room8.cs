/*
 * Once the object starts, plays a timed scare: ambient light goes to zero, then the directional
 * light goes off and music pauses, three scare objects flash in turn with lightning and a scream,
 * the light returns, and finally door is hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room8 : MonoBehaviour
{
    public Light directionalLight;
    public GameObject scaryStuff1, scaryStuff2,scaryStuff3, door;
    public AudioSource bgMusic,scream3, lightning;

    // Start is called before the first frame update
    void Start()
    {
         StartCoroutine(LightsOff());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator LightsOff()
    {
        // Ambient intensity is a global render setting and stays at zero afterwards; only the
        // directional light is restored.
        RenderSettings.ambientIntensity = 0;

        yield return new WaitForSeconds(3);
        directionalLight.enabled = false;
        bgMusic.Pause();

        yield return new WaitForSeconds(5);

        // Three 0.1-second flashes, 0.7 then 0.5 seconds apart, with the lightning sound only on
        // the first.
        scaryStuff1.SetActive(true);
        lightning.Play();
        yield return new WaitForSeconds(0.1f);
        scaryStuff1.SetActive(false);

        yield return new WaitForSeconds(0.7f);

        scaryStuff1.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        scaryStuff1.SetActive(false);

        yield return new WaitForSeconds(0.5f);

        scaryStuff1.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        scaryStuff1.SetActive(false);

        yield return new WaitForSeconds(0.5f);

        scaryStuff2.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        scaryStuff2.SetActive(false);

        yield return new WaitForSeconds(0.5f);

        scaryStuff2.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        scaryStuff2.SetActive(false);

        yield return new WaitForSeconds(3);

        scaryStuff3.SetActive(true);
        scream3.Play();
        yield return new WaitForSeconds(0.3f);
        scaryStuff3.SetActive(false);

        yield return new WaitForSeconds(2f);

        directionalLight.enabled = true;

        yield return new WaitForSeconds(1f);

        // Summing every wait, the door is hidden about 17.3 seconds after Start.
        door.SetActive(false);
    }
}
