/*
 * Shows a randomly chosen sprite from icons on ICONIMAGE and pulses its scale endlessly; openlink
 * opens the store page for the entry at the same index in links_iOS or links_Google, chosen by
 * ios. The shared index i pairs icon with link, so each link array needs at least as many entries
 * as icons. After every open a new random icon is picked.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class CrossPromoPellaZa : MonoBehaviour {

	public string[] links_iOS;
	public string[] links_Google;
	public Sprite[] icons;
	public GameObject ICONIMAGE;
	private int i;
	public bool ios;

	void Start ()
	{
		initialize ();
		StartCoroutine (animateicon());
	}

	private void initialize ()
	{	
		// The integer Range excludes its upper bound, so i lies in 0 to icons.Length - 1.
		i = UnityEngine.Random.Range (0, icons.Length);
		ICONIMAGE.GetComponent<Image> ().sprite = icons [i];
	}

	void Update ()
	{
	
	}

	IEnumerator animateicon()
	{
		// j climbs 0 to 10 at 20 units per second, about half a second, growing x and y scale from
		// 1.0 to 1.1.
		for (float j = 0.0f; j <= 10.0f; j += Time.deltaTime * 20.0f) {
			ICONIMAGE.transform.localScale = new Vector3 (1.0f + (j / 100.0f), 1.0f + (j / 100.0f), 1.0f);
			yield return new WaitForEndOfFrame ();
		}
		for (float j = 10.0f; j>=0.0f; j-= Time.deltaTime*20.0f){
			ICONIMAGE.transform.localScale = new Vector3 (1.0f + (j / 100.0f), 1.0f + (j / 100.0f), 1.0f);
			yield return new WaitForEndOfFrame ();
		}
		// Restarting itself keeps the pulse looping forever.
		StartCoroutine (animateicon ());
		yield return null;
	}

	public void openlink ()
	{
		if (ios)
			openiOSlinks ();
		else
			openGooglelinks ();
	}

	public void openiOSlinks ()
	{
		Application.OpenURL ("https://itunes.apple.com/us/app/" + links_iOS [i]);
        initialize ();
	}

	public void openGooglelinks ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=" + links_Google [i]);
        initialize ();
	}
}
