/*
 * Reads the pollution index once when the scene starts and turns it into the fog, the skybox and
 * the player's flight settings. It finds the Player-tagged object and turns on grey exponential
 * fog. It then places GameData.pmIndex in one of ten bands, each 10% of PM_INDEX_MAX wide. A
 * higher band gives denser fog and a lower AmbientSpeed, falling from FlightSpeed to one tenth of
 * it, and from the 60% band up the up/down force drops from 600 to 300. Each band passes the
 * chosen speed to PlayerController.SetInitialASpeed, which later sets how far collisions slow the
 * player and what speed they recover to. Nothing here runs again, so a changed index only shows
 * after the scene reloads.
 */
using UnityEngine;

public class FogManager : MonoBehaviour 
{
	public Material ClearSky;
	public Material OvercastSky;
	/// <summary>
	/// Ambient speed in the cleanest band; every other band uses a fixed fraction of it.
	/// </summary>
	public float FlightSpeed;
	
	private PlayerController refToPC;
	private GameObject playerAir;
	
	// Start is called once before the first execution of Update after the MonoBehaviour is created
	void Start () 
	{
		// Needs an object tagged Player that carries both PlayerController and FlightScript;
		// without them the lines that follow throw.
		playerAir=GameObject.FindGameObjectWithTag("Player");
		refToPC=playerAir.GetComponent<PlayerController>();
		Color32 fogColor=new Color (0.55f,0.55f,0.55f,1f);
		
		
		RenderSettings.fog=true;
		RenderSettings.fogColor=fogColor;
		// Exponential mode uses only fogDensity, so each band below sets only the density.
		RenderSettings.fogMode=FogMode.Exponential;
		RenderSettings.skybox=ClearSky;
		
		// Example with PM_INDEX_MAX at 75: the starting pmIndex of 25 is above 22.5 and no more
		// than 30, so it lands in the 0.3–0.4 band, giving density 0.008 and 0.7 × FlightSpeed.
		if(GameData.pmIndex<=(0.1f)*GameData.PM_INDEX_MAX)
		{
			RenderSettings.fogDensity=0.00001f;
			playerAir.GetComponent<FlightScript>().AmbientSpeed=FlightSpeed;
			playerAir.GetComponent<FlightScript>().rbUpDownForce=600;
			// Must run before any collision, because PlayerController takes 10% of this value as
			// its slowed speed and lerps back up to it.
			refToPC.SetInitialASpeed(playerAir.GetComponent<FlightScript>().AmbientSpeed);
		}
		else if(GameData.pmIndex>(0.1f)*GameData.PM_INDEX_MAX && GameData.pmIndex<=(0.2f)*GameData.PM_INDEX_MAX)
		{
			RenderSettings.fogDensity=0.002f;
			playerAir.GetComponent<FlightScript>().AmbientSpeed=FlightSpeed*0.9f;
			playerAir.GetComponent<FlightScript>().rbUpDownForce=600;
			refToPC.SetInitialASpeed(playerAir.GetComponent<FlightScript>().AmbientSpeed);
		}
		else if(GameData.pmIndex>(0.2f)*GameData.PM_INDEX_MAX && GameData.pmIndex<=(0.3f)*GameData.PM_INDEX_MAX)
		{
			RenderSettings.fogDensity=0.005f;
			playerAir.GetComponent<FlightScript>().AmbientSpeed=FlightSpeed*0.80f;
			playerAir.GetComponent<FlightScript>().rbUpDownForce=600;
			refToPC.SetInitialASpeed(playerAir.GetComponent<FlightScript>().AmbientSpeed);
		}
		else if(GameData.pmIndex>(0.3f)*GameData.PM_INDEX_MAX && GameData.pmIndex<=(0.4f)*GameData.PM_INDEX_MAX)
		{
			RenderSettings.fogDensity=0.008f;
			playerAir.GetComponent<FlightScript>().AmbientSpeed=FlightSpeed*0.70f;
			playerAir.GetComponent<FlightScript>().rbUpDownForce=600;
			refToPC.SetInitialASpeed(playerAir.GetComponent<FlightScript>().AmbientSpeed);
		}
		else if(GameData.pmIndex>(0.4f)*GameData.PM_INDEX_MAX && GameData.pmIndex<=(0.5f)*GameData.PM_INDEX_MAX)
		{
			RenderSettings.fogDensity=0.01f;
			playerAir.GetComponent<FlightScript>().AmbientSpeed=FlightSpeed*0.60f;
			playerAir.GetComponent<FlightScript>().rbUpDownForce=600;
			refToPC.SetInitialASpeed(playerAir.GetComponent<FlightScript>().AmbientSpeed);
		}
		else if(GameData.pmIndex>(0.5f)*GameData.PM_INDEX_MAX && GameData.pmIndex<=(0.6f)*GameData.PM_INDEX_MAX)
		{
			RenderSettings.fogDensity=0.015f;
			playerAir.GetComponent<FlightScript>().AmbientSpeed=FlightSpeed*0.50f;
			playerAir.GetComponent<FlightScript>().rbUpDownForce=600;
			refToPC.SetInitialASpeed(playerAir.GetComponent<FlightScript>().AmbientSpeed);
		}
		else if(GameData.pmIndex>(0.6f)*GameData.PM_INDEX_MAX && GameData.pmIndex<=(0.7f)*GameData.PM_INDEX_MAX)
		{
			RenderSettings.fogDensity=0.02f;
			playerAir.GetComponent<FlightScript>().AmbientSpeed=FlightSpeed*0.40f;
			// From here up the vertical force is halved as well, so heavy pollution also makes
			// climbing and diving weaker.
			playerAir.GetComponent<FlightScript>().rbUpDownForce=300;
			refToPC.SetInitialASpeed(playerAir.GetComponent<FlightScript>().AmbientSpeed);
		}
		else if(GameData.pmIndex>(0.7f)*GameData.PM_INDEX_MAX && GameData.pmIndex<=(0.8f)*GameData.PM_INDEX_MAX)
		{
			RenderSettings.fogDensity=0.025f;
			playerAir.GetComponent<FlightScript>().AmbientSpeed=FlightSpeed*0.30f;
			playerAir.GetComponent<FlightScript>().rbUpDownForce=300;
			refToPC.SetInitialASpeed(playerAir.GetComponent<FlightScript>().AmbientSpeed);
		}
		else if(GameData.pmIndex>(0.8f)*GameData.PM_INDEX_MAX && GameData.pmIndex<=(0.9f)*GameData.PM_INDEX_MAX)
		{
			RenderSettings.fogDensity=0.030f;
			playerAir.GetComponent<FlightScript>().AmbientSpeed=FlightSpeed*0.20f;
			playerAir.GetComponent<FlightScript>().rbUpDownForce=300;
			refToPC.SetInitialASpeed(playerAir.GetComponent<FlightScript>().AmbientSpeed);
		}
		else
		{
			// Reached for anything above 90% of the maximum, that is above 67.5 when the maximum
			// is 75; GameData clamps the index to 75.
			RenderSettings.fogDensity=0.040f;
			playerAir.GetComponent<FlightScript>().AmbientSpeed=FlightSpeed*0.10f;
			playerAir.GetComponent<FlightScript>().rbUpDownForce=300;
			refToPC.SetInitialASpeed(playerAir.GetComponent<FlightScript>().AmbientSpeed);
		}
	}
}
