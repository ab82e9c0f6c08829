/*
 * Handlers meant for UI buttons that reload or switch scenes, open store pages, pause, slow the
 * game, and toggle option and about panels. Every handler that loads a scene first sets
 * Time.timeScale back to 1, because the scale set by PauseGame or SlowMotion would otherwise carry
 * into the next scene. The two toggles keep their own bool state, which starts false, so the first
 * click turns each one on.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class GameButtons : MonoBehaviour {

	public GameObject b1;
	public GameObject b2;
	public GameObject DayTimes;
	public GameObject Normals;

	public GameObject aboutimg;

	bool isOn;
	bool isOnAbout;

	bool isOnSlowMotion;



	// Use this for initialization
	void Start () {


	
	}


	void Update ()
	{
	}



	public void RestartGame ()
	{
		// Reloads the current scene at normal speed.
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);


	}

	public void OpenBilling ()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("BillingImplementationExample");

	}


public void SlowMotion ()
	{


		    // The first call slows the game, because isOnSlowMotion starts false.
		    isOnSlowMotion = !isOnSlowMotion;
			if (isOnSlowMotion) {
				// At 0.35 the game runs at about a third of normal speed. The gray tint on this
				// object's own Image marks the mode as on, so the object needs an Image.
				Time.timeScale = 0.35f;
				GetComponent<Image> ().color = Color.gray;

			} else {
				Time.timeScale = 1;
				GetComponent<Image> ().color = Color.white;
			}



	}

	public void OpenStartOptions ()
	{
		Normals.SetActive (false);
		DayTimes.SetActive (true);


	}

	public void CloseStartOptions ()
	{
		Normals.SetActive (true);
		DayTimes.SetActive (false);


	}

	public void RateMe ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sylavan.bs2015");

	}

	public void OpenMultiPlayer ()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("CityMultiplayer");

	}

	public void Aboutt ()
	{
		// Tracks clicks rather than the panel's real state, so aboutimg being changed elsewhere
		// puts the toggle out of step.
		isOnAbout = !isOnAbout;
		if (isOnAbout) {
			aboutimg.SetActive (true);
		} else {
			aboutimg.SetActive (false);
		}
	}

	public void MenuGame ()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("Menu - Copy");

	}

	public void GarageGame ()
	{

		Time.timeScale = 1;
		Application.LoadLevel ("Garage");

	}


	public void FixCar()
	{


	}

	public void MoreGames ()
	{
		Application.OpenURL ("https://play.google.com/store/search?q=pub%3ASylaVan");
	
	}


	public void PauseGame ()
	{
		// Freezes time and swaps b1 for b2. Nothing in this class undoes it except the handlers
		// that load a scene.
		Time.timeScale = 0;
		b1.SetActive (false);
		b2.SetActive (true);
	}

}
