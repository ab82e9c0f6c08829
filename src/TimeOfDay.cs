/*
 * Lets UI buttons record level options as codes in the WeatherKeepCount on the WeatherNUMB1
 * object, which applies them later when the level loads. Start caches that component, so every
 * handler relies on Start having run first. Each option is stored as 1 or 2: the On methods flip
 * it, and each paired method sets one fixed value.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeOfDay : MonoBehaviour
{
    public WeatherKeepCount _WeatherKeepCount2;

    public GameObject FindGO;

	// Use this for initialization
	void Start ()
    {
        FindGO = GameObject.Find("WeatherNUMB1");
        _WeatherKeepCount2 = FindGO.GetComponent<WeatherKeepCount>();

       
	}
	
    /// <summary>
    /// Time of day codes are 1 for day, 2 for dawn and 3 for night, matching the skybox choice in
    /// WeatherKeepCount.
    /// </summary>
    public void DayButton()
    {
        _WeatherKeepCount2.WC = 1;
    }

    public void DawnButton()
    {
        _WeatherKeepCount2.WC = 2;
    }

    public void NightButton()
    {
        _WeatherKeepCount2.WC = 3;
    }

    public void RampsOn()
    {
        // Any value other than 1, not only 2, becomes 1, so a toggle always lands back in the 1 or
        // 2 range.
        if (_WeatherKeepCount2.Ramps == 1)
            _WeatherKeepCount2.Ramps = 2;

        else 
            _WeatherKeepCount2.Ramps = 1;

    }

    public void RampsForCheck()
    {
        _WeatherKeepCount2.Ramps = 2;
       
    }

    public void RampsForCheckOther()
    {
        _WeatherKeepCount2.Ramps = 1;
    }

    public void RainOn()
    {
        if (_WeatherKeepCount2.Rains == 1)
            _WeatherKeepCount2.Rains = 2;

        else
            _WeatherKeepCount2.Rains = 1;
    }

    public void RainForCheck()
    {
        _WeatherKeepCount2.Rains = 1;

    }

    public void RainForCheckOther()
    {
        _WeatherKeepCount2.Rains = 2;
    }

    public void AIOn()
    {
        if (_WeatherKeepCount2.AI == 1)
            _WeatherKeepCount2.AI = 2;

        else 
            _WeatherKeepCount2.AI = 1;
    }

    public void AIForCheck()
    {
        _WeatherKeepCount2.AI = 1;
    }

    public void AIForCheckOther()
    {
        _WeatherKeepCount2.AI = 2;
    }

    public void CheckpointssON()
    {
        if (_WeatherKeepCount2.CheckPoints == 1)
            _WeatherKeepCount2.CheckPoints = 2;

        else
            _WeatherKeepCount2.CheckPoints = 1;
    }

    public void CheckpointssForCheck()
    {
        _WeatherKeepCount2.CheckPoints = 1;
    }

    public void CheckpointssOther()
    {
        _WeatherKeepCount2.CheckPoints = 2;
    }




    
}
