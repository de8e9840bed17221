using UnityEngine;

public class AnimatioScript : MonoBehaviour
{
    int step;
    int direction;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Speed depends on frame rate, since each frame turns a fixed 0.3 degrees with no
        // deltaTime.
        if (direction == 0)
        {
            transform.Rotate(new Vector3(0, 0, -0.3f));
            step++;
            // The first swing runs 280 frames (84 degrees) from the starting pose.
            if (step == 280)
            {
                direction = 1;
            }
        }
        if (direction == 1)
        {
            transform.Rotate(new Vector3(0, 0, 0.3f));
            step--;
            // Later swings run between 12 and 280, which is 268 frames or 80.4 degrees each way.
            if (step == 12)
            {
                direction = 0;
            }
        }
    }
}
