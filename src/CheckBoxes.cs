/*
 * Each frame, finds the object named "WeatherNUMB1", reads its WeatherKeepCount component and
 * shows or hides marker objects to match its values. WC picks one of I, II and III, while Ramps,
 * Rains, AI and CheckPoints each switch a single object on or off. A value not tested here leaves
 * that object's state as it was.
 */
using UnityEngine;

public class CheckBoxes : MonoBehaviour
{

    public GameObject I;

    public GameObject II;

    public GameObject III;
    
    public GameObject RI;

    public GameObject RainsI;

    public GameObject AII;

    public GameObject CekPoitsIII;
    

    /// <summary>
    /// Overwritten on every Update, so anything assigned in the Inspector is replaced.
    /// </summary>
    public WeatherKeepCount _WeatherKeepCount2;
    public GameObject FindGO;
	// Use this for initialization
	void Start ()
	{
	
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
        // If no object has this name, Find returns null and the GetComponent call below throws.
        FindGO = GameObject.Find("WeatherNUMB1");
        
        _WeatherKeepCount2 = FindGO.GetComponent<WeatherKeepCount>();

	        if (_WeatherKeepCount2.WC == 1)
	        {
                I.SetActive(true);
                II.SetActive(false);
                III.SetActive(false);
            }

	        // The order is crossed: WC 2 shows III, and WC 3 shows II.
	        if (_WeatherKeepCount2.WC == 2)
	        {
                I.SetActive(false);
                II.SetActive(false);
                III.SetActive(true);
            }


	        if (_WeatherKeepCount2.WC == 3)
	        {
                I.SetActive(false);
                II.SetActive(true);
                III.SetActive(false);
            }

        // For Ramps, 1 shows RI, the reverse of the Rains, AI and CheckPoints checks below, where
        // 2 shows.
        if (_WeatherKeepCount2.Ramps == 1)
        {
            RI.SetActive(true);
        }
        if (_WeatherKeepCount2.Ramps == 2)
        {
            RI.SetActive(false);
        }
        if (_WeatherKeepCount2.Rains == 1)
        {
            RainsI.SetActive(false);
        }
        if (_WeatherKeepCount2.Rains == 2)
        {
            RainsI.SetActive(true);
        }

        if (_WeatherKeepCount2.AI == 1)
        {
            AII.SetActive(false);
        }
        if (_WeatherKeepCount2.AI == 2)
        {
            AII.SetActive(true);
        }

        
        if (_WeatherKeepCount2.CheckPoints == 1)
        {
            CekPoitsIII.SetActive(false);
        }
        if (_WeatherKeepCount2.CheckPoints == 2)
        {
            CekPoitsIII.SetActive(true);
        }
	
	}
}
