/*
 * Counts `time` down once per second and writes it as "m:ss" into timer for GameGUI to draw. When
 * the count reaches zero it sets "0", waits two seconds and loads EndSplashScreen.
 */
using UnityEngine;
using System.Collections;

public class Timer : MonoBehaviour
{
	public int time;//time in seconds should be publically accessible.
	public string timer;
	private float minutes;
	private float seconds;

	// Use this for initialization
	void Start ()
	{
		StartCoroutine(countdown());
	}

//main timer countdown is set.
	IEnumerator countdown()
	{
		while (time>0) 
		{
			yield return new WaitForSeconds(1);//wait a second.

			// time is an int, so time / 60 is whole minutes: 75 gives 1 and 15 seconds, shown as
			// "1:15", and 65 shows as "1:05".
			minutes = Mathf.Floor (time / 60);
			
			if ((time % 60) != 0) //seconds remain.
			{
				seconds = Mathf.Floor (time % 60);
				if (((time % 60) > 0) && ((time % 60) <= 9) && (time < 10)) {
					 timer = minutes.ToString () + ":0" + seconds.ToString ();
				} else if (((time % 60) > 0) && ((time % 60) <= 9) && !(time < 10)) {
					 timer = minutes.ToString () + ":0" + seconds.ToString ();
				} else {
					 timer = minutes.ToString () + ":" + seconds.ToString ();
				}
			} 
			else 
			{
				// Whole minutes, such as 120, show as "2:00".
				timer = minutes.ToString () + ":00";
			}	
			// The string is built from the value before this decrement, so the display lags time
			// by one step.
			if ((time - 1) != -1) {
				time--;
			}
		}
		
		//when countdown is terminated (time==0)
		timer = "0";
		yield return new WaitForSeconds (2);
		//other things to be done when we hit time 0.
		//since it's also the end of the game..
		Application.LoadLevel("EndSplashScreen");
	}
}
