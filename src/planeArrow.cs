/*
 * Waits until objects tagged "Wheel1" and "Wheel2" have both entered this trigger, then shows a
 * fill image that Update grows each frame; four seconds later PlaneClose hides it and swaps the
 * first parking plane and arrows for the second.
 */
using UnityEngine;
using UnityEngine.UI;

public class planeArrow : MonoBehaviour {
    public GameObject Image;
    public GameObject[] Arrowearth;




    public bool ImageFillAmountDecrease;
    public Image Imagefill;
    public float Waittime = 20f;

    private bool wheel1OnSpot;
    private bool wheel2OnSpot;
    public GameObject ParkingPlane;
    public GameObject Prkingplane1;



  

    public GameObject Arrow;

    public GameObject Arrow1;
    void  Start () {

    }
    
    void  Update () {

        if (ImageFillAmountDecrease)
        {
            // Grows by 8/Waittime per second: with Waittime 20 that is 0.4 per second, so from 0
            // the fill, which Unity clamps to 0–1, is full after 2.5 seconds, before PlaneClose
            // runs at 4.
            Imagefill.fillAmount += 8f/ Waittime * Time.deltaTime;

        }
    }
    public void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "Wheel1")
        {
            wheel1OnSpot = true;
        }
         else if (coll.gameObject.tag == "Wheel2")
        {
            wheel2OnSpot = true;

        }
        // The flags are never cleared; PlaneClose is scheduled once, when both wheels have
        // touched.
        if (wheel1OnSpot && wheel2OnSpot && !ImageFillAmountDecrease)

        {
            Image.SetActive(true);

            ImageFillAmountDecrease = true;
            Invoke("PlaneClose",4f);
        }
    }
    public void PlaneClose()
    {
        Image.SetActive(false);
        Prkingplane1.SetActive(true);
       



        Arrow1.SetActive(true);
        ParkingPlane.SetActive(false);

       

        Arrow.SetActive(false);
        Arrowearth[0].SetActive(false);
        Arrowearth[1].SetActive(false);
        Arrowearth[2].SetActive(true);
        Arrowearth[3].SetActive(true);



    }
}
