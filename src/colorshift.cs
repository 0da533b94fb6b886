/*
 * Cycles this object's SpriteRenderer color through three fades in turn while
 * AppController.Gameover stays false: magenta to blue, blue to cyan, then green to cyan. Each fade
 * changes one channel by 0.1 per step, waiting delay * 0.1 seconds between steps, with a
 * half-second pause before each fade.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class colorshift : MonoBehaviour {

		public float r;
		public float b;
		private int i = 1;
		public float g = 1.0f;
		public float delay = 1.0f;

		// Use this for initialization
		void Start () {
				StartCoroutine (changecolor ());
		}
	
		// Update is called once per frame
		void Update () {

		}

		IEnumerator changecolor ()
		{
				// Gameover is checked only between fades, so a fade already running completes.
				while (!AppController.Gameover)
				{
						yield return new WaitForSeconds(0.5f);
						switch (i)
						{
								case 1:
										g = 0.0f;
										b = 1.0f;
										r = 1.0f;
										while (r > 0.0f)
										{
												GetComponent<SpriteRenderer> ().color = new Color (r, g, b);
												// With delay at 1.0, steps are 0.1 s apart and a
												// fade lasts about one second.
												yield return new WaitForSeconds (delay * 0.1f);
												r -= 0.1f;
										}
										i = 2;
										break;
								case 2:
										r = 0.0f;
										b = 1.0f;
										g = 0.0f;
										while (g < 1.0f)
										{
												GetComponent<SpriteRenderer> ().color = new Color (r, g, b);
												yield return new WaitForSeconds (delay * 0.1f);
												g += 0.1f;
										}
										i = 3;
										break;
								case 3:
										r = 0.0f;
										g = 1.0f;
										b = 0.0f;
										while (b < 1.0f)
										{
												GetComponent<SpriteRenderer> ().color = new Color (r, g, b);
												yield return new WaitForSeconds (delay * 0.1f);
												b += 0.1f;
										}
										i = 1;
										break;
						}
				}
		}
}
