/*
 * Moves the object tagged Player to this object's position and rotation 0.2 seconds after Start.
 */
using UnityEngine;

public class StartPosition : MonoBehaviour
{
    public GameObject PCar;
    void Start()
    {
        Invoke("Wait", 0.2f);
    }

    void Update()
    {
        
    }
	void Wait()
	{
		PCar=GameObject.FindWithTag("Player");
		PCar.transform.position=gameObject.transform.position;
		PCar.transform.rotation=gameObject.transform.rotation;
	}
}
