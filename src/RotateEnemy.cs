using UnityEngine;

public class RotateEnemy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns 50 degrees per second about local up, so a full turn takes 7.2 seconds.
        transform.Rotate(Vector3.up * Time.deltaTime * 50);
    }
}
