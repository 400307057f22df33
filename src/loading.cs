/*
 * Runs a loading screen that shows ads unless the boost was bought, shows one random tip, and
 * fills a bar each frame; once the bar is nearly full, a tap button appears that loads scene 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class loading : MonoBehaviour {
	public Image im ; 
	public Text [] tips;
	public GameObject tapbtn;
	public Text loadingtxt , taptxt;
	public allAds Allads;
	public bool adsOff;

	void Start () {

		adsOff = GameDataExample.IsBoostPurchased;  
		Allads = FindObjectOfType (typeof(allAds)) as allAds;
		if (!adsOff) {
			Allads.showAllAds("loading");
		}
		for (int i = 0 ; i < tips.Length ; i++ ){
			tips [i].gameObject.SetActive (false);
		}
		// Integer Random.Range excludes 9, giving indices 0 to 8, so tips needs at least nine
		// entries.
		int r = Random.Range (0, 9);
		tips [r].gameObject.SetActive (true);
		tapbtn.SetActive (false);
		loadingtxt.gameObject.SetActive (true);
		taptxt.gameObject.SetActive (false);
	}

	// Update is called once per frame
	void Update () {

		// The fill grows per frame, not per second: from 0 it passes 0.99 after about 495 frames.
		im.fillAmount += 0.002f;
		
		if(im.fillAmount>0.99)
		{
			loadingtxt.gameObject.SetActive (false);
			taptxt.gameObject.SetActive (true);
			tapbtn.SetActive (true);
		}

}

	public void runscene()
	
	{
		Application.LoadLevel (2);
	}
}
