/*
 * Finds the player's car controller and the camera's AudioSource in Start, then lets buttons
 * resume play, return to the menu, pick one of three steering modes and mute music. Every steering
 * handler sets both controller flags and marks the chosen icon white while dimming the other two
 * to Imgcolor. All handlers except Menut, MoreGames and PauseGame2 use fields filled in Start, so
 * Start must have run first.
 */
using UnityEngine;

using UnityEngine.UI;


public class PauseMenu : MonoBehaviour
{

    //Pause menu start
    public GameObject b3;
	public GameObject b4;
	public GameObject Moff;
	public GameObject Mon;


	AudioSource audio;

	/// <summary>
	/// Public, but Start overwrites it with the controller found on the buggy.
	/// </summary>
	public RCCCarControllerV2 boolacc;

	public GameObject ImgArrows;
	public GameObject ImgWheel;
	public GameObject ImgAcc;
	GameObject buggy;

	/// <summary>
	/// The gray used to dim unselected steering icons, fully opaque.
	/// </summary>
	Color Imgcolor = new Color (0.6f, 0.6f, 0.6f, 1);

    // Use this for initialization
    void Start()
    {

        // The first buggy clone found is used, checked from 1 to 5. If none exists, buggy stays
        // null and the GetComponent call below throws.
        if (GameObject.Find("Buggy1(Clone)") != null)
		{
			// The path form returns the child named Buggy under the clone, not the clone itself.
			buggy = GameObject.Find ("Buggy1(Clone)/Buggy");
		} else if (GameObject.Find ("Buggy2(Clone)") != null)
        {
			buggy = GameObject.Find ("Buggy2(Clone)/Buggy");
		} else if (GameObject.Find ("Buggy3(Clone)") != null)
        {
			buggy = GameObject.Find ("Buggy3(Clone)/Buggy");
		} else if (GameObject.Find ("Buggy4(Clone)") != null)
        {
			buggy = GameObject.Find ("Buggy4(Clone)/Buggy");
		} else if (GameObject.Find ("Buggy5(Clone)") != null)
        {
			buggy = GameObject.Find ("Buggy5(Clone)/Buggy");
		}

		boolacc = buggy.GetComponent<RCCCarControllerV2> ();



		// Throws if no object of this name exists, and MusicOnOff needs this AudioSource.
		audio = GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<AudioSource> ();

			



	}

	/// <summary>
	/// Resumes at normal speed and swaps b3 for b4.
	/// </summary>
	public void PauseGame2 ()
	{
		Time.timeScale = 1;
		b3.SetActive (false);
		b4.SetActive (true);
	}


	public void Menut ()
	{

		 Time.timeScale = 1;
		Application.LoadLevel ("Menu - Copy");

	}


	public void MoreGames ()
	{
		Application.OpenURL ("https://play.google.com/store/search?q=pub%3ASylaVan");

	}

	public void ControlsAcc ()
	{
		
        ImgArrows.GetComponent<Image>().color = Imgcolor;
		ImgAcc.GetComponent<Image>().color = Color.white;
		ImgWheel.GetComponent<Image>().color = Imgcolor;

		// Only accelerometer steering is on. The arrows mode clears both flags, and the wheel mode
		// sets only the wheel flag.
		boolacc.useAccelerometerForSteer = true;
		boolacc.steeringWheelControl = false;

	}


	public void ControlsLeftNright ()
	{
		ImgArrows.GetComponent<Image>().color = Color.white;
		ImgAcc.GetComponent<Image>().color = Imgcolor;
		ImgWheel.GetComponent<Image>().color = Imgcolor;

		boolacc.useAccelerometerForSteer = false;
		boolacc.steeringWheelControl = false;
	}

	public void ControlsWheel ()
	{
		ImgArrows.GetComponent<Image>().color = Imgcolor;
		ImgAcc.GetComponent<Image>().color = Imgcolor;
		ImgWheel.GetComponent<Image>().color = Color.white;
		boolacc.useAccelerometerForSteer = false;
		boolacc.steeringWheelControl = true;
	}

	public void MusicOnOff ()
	{
		// Reads the state from the AudioSource itself, so it stays correct even if mute is changed
		// elsewhere. Mon is shown while muted and Moff while playing.
		if (audio.mute) 
		{
			audio.mute = false;
			Mon.SetActive (false);
			Moff.SetActive (true);
		} 

		else 
		{
			audio.mute = true;
			Mon.SetActive (true);
			Moff.SetActive (false); }
	}
}
