using UnityEngine;
using UnityEngine.UI;

	/// <summary>
	/// State is static, so any script reads it without holding a reference.
	/// </summary>
	public class AppController : MonoBehaviour
	{
		public static int Lives = 5;
		public static bool Gameover;
		public static int Score;

		// Use this for initialization
		void Start () {
		}
	
		// Update is called once per frame
		void Update () {

		}

	}
