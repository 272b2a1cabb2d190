/*
 * At scene start, each object tagged WallOfOpinion is shown and made solid with a chance of about
 * publicIndex / PUBLIC_INDEX_MAX; for example, an index of 5 gives about half. Walls not chosen
 * keep their existing state.
 */
using UnityEngine;

public class WallOfOpinionManager : MonoBehaviour 
{
	// Use this for initialization
	private GameObject[] WOOs;
	void Start () 
	{
		WOOs=GameObject.FindGameObjectsWithTag("WallOfOpinion");

		foreach(GameObject woo in WOOs)
		{
			if(Random.Range(0.0f,GameData.PUBLIC_INDEX_MAX)<GameData.publicIndex)
			{
				woo.gameObject.renderer.enabled=true;
				woo.gameObject.collider.enabled=true;
			}
		}
	}
}
