using UnityEngine;

public class PlaneActive : MonoBehaviour {
	public GameObject ParkingPlane,Prkingplane1,Arrow,Arrow1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnTriggerEnter(Collider coll)
	{
		if(coll.gameObject.tag=="Player")
		{
			Invoke ("Planefalse", 1f);
			Prkingplane1.SetActive (true);
			Arrow1.SetActive (true);
		}
	}
	public void Planefalse()
	{
		ParkingPlane.SetActive (false);
		Arrow.SetActive (false);
	} 
}
