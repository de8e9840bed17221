/*
 * When an object tagged "Player" enters this trigger, it shows the second parking plane and its
 * arrows at once, and six seconds later Planefalse hides the first plane and its arrow.
 */
using UnityEngine;

public class PlaneActiveAndArow : MonoBehaviour {
    public GameObject ParkingPlane;


    public GameObject Prkingplane1;




    public GameObject Arrow;

    public GameObject Arrow1;

    public GameObject[] Arrowearth;

   
   
    void  Start () {

    }
    
    void  Update () {

    }
    public void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "Player") 

        {
            Invoke("Planefalse",6.0f);
           

            Prkingplane1.SetActive(true);




            Arrow1.SetActive(true);
            // Arrowearth needs at least four elements: 0 and 1 are hidden, 2 and 3 shown.
            Arrowearth[0].SetActive(false);
            Arrowearth[1].SetActive(false);
            Arrowearth[2].SetActive(true);
            Arrowearth[3].SetActive(true);

        }
    }
     public void Planefalse()
    {
        ParkingPlane.SetActive(false);


        Arrow.SetActive(false);

    }
    

}
