/*
 * A pooled projectile that, when borrowed, is placed at the given position and sent at constant
 * speed along the given angle. Activate expects a Vector3 then a float and returns the index after
 * them. ReturnSelf only deactivates the object.
 */
using UnityEngine;
using Zaltarex.Collections;
using Zaltarex.Utils;


namespace Prototype
{

	[RequireComponent(typeof(Rigidbody2D))]
	public class Projectile : MonoBehaviour, IPoolable
	{

		[SerializeField]
		private float speed;


		private Rigidbody2D body;



		protected void Awake()
		{
			body = GetComponent<Rigidbody2D>();
		}
		public int Activate(params object[] activateParams)
		{
			int index = 0;
			transform.position = (Vector3)activateParams[index++];
			float angle = (float)activateParams[index++];

			body.velocity = MathsUtils.GetWithMagnitude(MathsUtils.AngleToVector(angle), speed);

			return index;
		}

		public void ReturnSelf()
		{
			gameObject.SetActive(false);
		}
	}
}
