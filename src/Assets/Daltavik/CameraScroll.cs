using UnityEngine;
using UnityEngine.UI;

public class CameraScroll : MonoBehaviour
{
   
    public float moveSpeed = 0.5f;
    public Slider speedSlider;

    // Start is called before the first frame update
    void Start()
    {
        // The slider's value becomes the scroll speed directly.
        speedSlider.onValueChanged.AddListener(delegate { ChangeSpeed(); });
    }

    // Update is called once per frame
    void Update()
    {
          
            // Translate is in local space, so this follows the object's own left axis.
            transform.Translate(Vector3.left * (Time.deltaTime * moveSpeed));
        // Wraps x back to 0 once past 112.
        if(transform.position.x > 112.0f)
        {
            transform.position = new Vector3(0, transform.position.y, transform.position.z);
        }
        
    }

    void ChangeSpeed() 
    {
        moveSpeed = speedSlider.value;
    }
}
