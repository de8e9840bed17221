/*
 * Detects when both tagged wheels of a car are inside this trigger. It then shows an image whose
 * fill grows every frame, and four seconds later swaps the active parking plane and arrow for the
 * second pair. If either wheel leaves first, everything is cancelled and reset.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarTyreTagFOund : MonoBehaviour
{
    public GameObject Image;
    public float Waittime = 20;
    public bool ImageFillAmountDecrease;
    public Image Imagefill;
    bool wheel1OnSpot;
    bool wheel2OnSpot;
    public GameObject ParkingPlane;
    public GameObject Prkingplane1;
    public GameObject Arrow;
    public GameObject Arrow1;
    void Start()
    {

    }

    void Update()
    {
        if (ImageFillAmountDecrease)
        {
            // With Waittime at 20 this adds 0.4 per second, so the fill reaches full after 2.5
            // seconds, before PlaneClose runs.
            Imagefill.fillAmount += (1 / Waittime) * 8 * Time.deltaTime;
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
        // The flag check stops repeated entries from restarting the sequence or queuing another
        // PlaneClose.
        if (wheel1OnSpot && wheel2OnSpot && !ImageFillAmountDecrease)
        {
            Image.SetActive(true);
            ImageFillAmountDecrease = true;
            Invoke("PlaneClose", 4f);
        }
    }

    public void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.tag == "Wheel1")
        {
            wheel1OnSpot = false;
        }
        else if (coll.gameObject.tag == "Wheel2")
        {
            wheel2OnSpot = false;
        }
        if (!wheel1OnSpot || !wheel2OnSpot)
        {
            Image.SetActive(false);
            ImageFillAmountDecrease = false;
            Imagefill.fillAmount = 0f;
            CancelInvoke("PlaneClose");
        }
    }
    public void PlaneClose()
    {
        Image.SetActive(false);
        Prkingplane1.SetActive(true);
        Arrow1.SetActive(true);
        ParkingPlane.SetActive(false);
        Arrow.SetActive(false);
    }
    
}
