/*
 * Keeps the chosen options across scene loads and applies them when build index 2 loads: WC picks
 * the skybox material, and each 1-or-2 option decides whether a named scene object is destroyed.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using MEC;

public class WeatherKeepCount : MonoBehaviour
{
    public Material Night;
    public Material Dawn;
    public Material Day;

    public int WC = 1;
    public int Ramps = 1;
    public int Rains = 1;
    public int AI = 1;
    public int CheckPoints = 1;

   



    // Use this for initialization
    void Awake()
    {
       // Keeps this object and its settings alive through scene changes, so OnLevelWasLoaded still
       // runs for the next scene.
       DontDestroyOnLoad(this);

       
    }


	void OnLevelWasLoaded (int level)
    {
		if (level == 2)
        {
            if (WC == 1)
            RenderSettings.skybox = Day;

            if (WC == 2)
                RenderSettings.skybox = Dawn;

            if (WC == 3)
                RenderSettings.skybox = Night;

            // For each option only one value removes something: Ramps 2, Rains 1, AI 1 and
            // CheckPoints 1. A WC outside 1 to 3 leaves the skybox unchanged.
            if (Ramps == 1)
            {
            }
            if (Ramps == 2)
            {
                Destroy(GameObject.Find("City/Ramps"));
            }



            if (Rains == 1)
            {
                Destroy(GameObject.Find("RCCDemoSceneMainCamera/Rain Storm Parent Mobile"));
            }
                
            if (Rains == 2)
            {
            }



            if (AI == 1)
            {
                Destroy(GameObject.Find("AI"));
            }

            if (AI == 2)
            {
            }


            if (CheckPoints == 1)
            {
              
                Destroy(GameObject.Find("PassPoints"));
                Destroy(GameObject.Find("Arrrrrrow"));
            }

            if (CheckPoints == 2)
            {
            }
        }
    
	}

   
}
