/*
 * A test asset that records when Unity calls its Awake, OnEnable, OnDisable and OnDestroy. Each
 * call is written to a static log and to the console with the real time since startup and whether
 * the player is running. enableTime keeps the time of the latest OnEnable and holds -1 until one
 * has run.
 */
using UnityEngine;

namespace TestSO
{
	[CreateAssetMenu(menuName = "Tests/Test Scriptable Object Execution Order 1")]
	public class TestSOExecutionOrder1 : ScriptableObject
	{
		/// <summary>
		/// Static, so entries from every instance and call pile up in one string.
		/// </summary>
		public static string log = "";

		public static float enableTime = -1;


		protected void Awake()
		{
			log = log + "Awake1 " + Time.realtimeSinceStartup + " isPlaying " + Application.isPlaying + "\n";
			Debug.Log("Awake1 " + Time.realtimeSinceStartup + " isPlaying " + Application.isPlaying);
		}
		protected void OnEnable()
		{
			log = log + "OnEnable1 " + Time.realtimeSinceStartup + " isPlaying " + Application.isPlaying + "\n";
			Debug.Log("OnEnable1 " + Time.realtimeSinceStartup + " isPlaying " + Application.isPlaying);
			enableTime = Time.realtimeSinceStartup;
		}
		protected void OnDisable()
		{
			log = log + "OnDisable1 " + Time.realtimeSinceStartup + " isPlaying " + Application.isPlaying + "\n";
			Debug.Log("OnDisable1 " + Time.realtimeSinceStartup + " isPlaying " + Application.isPlaying);
		}
		protected void OnDestroy()
		{
			log = log + "OnDestroy1 " + Time.realtimeSinceStartup + " isPlaying " + Application.isPlaying + "\n";
			Debug.Log("OnDestroy1 " + Time.realtimeSinceStartup + " isPlaying " + Application.isPlaying);
		}
	}
}
