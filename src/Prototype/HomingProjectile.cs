using UnityEngine;
using Zaltarex.Collections;
using Zaltarex.Utils;


namespace Prototype
{

	[RequireComponent(typeof(Rigidbody2D))]
	public class HomingProjectile : MonoBehaviour, IPoolable
	{

		[SerializeField]
		private AnimationCurve positionFunction;

		[SerializeField]
		private float timeToReachTarget;


		private Rigidbody2D body;
		[SerializeField]
		private float startTime;
		[SerializeField]
		private float endTime;
		[SerializeField]
		private float spawnDistance;
		[SerializeField]
		private Vector2 startPosition;
		[SerializeField]
		private Vector2 targetPosition;



		protected void Awake()
		{
			body = GetComponent<Rigidbody2D>();
		}
		public int Activate(params object[] activateParams)
		{
			int index = 0;
			// Both parameters must be boxed Vector3; a boxed Vector2 fails the unboxing cast.
			startPosition = (Vector3)activateParams[index++];
			targetPosition = (Vector3)activateParams[index++];

			transform.position = startPosition;
			// Fraction of the farthest spawn distance, e.g. 6 units away with DistanceToTarget 8
			// gives 0.75, so movementPercent is 0.25.
			spawnDistance = (targetPosition - startPosition).magnitude / Spawner.DistanceToTarget;
			float movementPercent = 1 - spawnDistance;
			if (movementPercent > 0)
			{
				float searchStep = 0.1f;
				float t = 0;
				float tMax = 1;
				float currentT = t + searchStep;
				// Search for the curve time where the curve reaches movementPercent: step forward
				// until past it, then back at half the step, four rounds, ending with steps under
				// 0.001.
				for (int steps = 0; steps < 4; steps++)
				{
					while (positionFunction.Evaluate(currentT) < movementPercent)
					{
						currentT += searchStep;
						if (currentT >= tMax)
						{
							Debug.LogError("Bad configuration of " + name);
							return index;
						}
					}
					searchStep *= -0.5f;
					while (positionFunction.Evaluate(currentT) > movementPercent)
					{
						currentT += searchStep;
						if (currentT < t)
						{
							Debug.LogError("Bad configuration of " + name);
							return index;
						}
					}
					searchStep *= -0.5f;
				}
				// Backdate the start so the first FixedUpdate resumes the curve at currentT
				// instead of at zero.
				startTime = Time.time - currentT * timeToReachTarget;
			}
			else
			{
				startTime = Time.time;
			}

			endTime = startTime + timeToReachTarget;

			return index;
		}
		protected void FixedUpdate()
		{
			// InverseLerp clamps to 0..1, so after endTime the body holds at the curve's value for
			// 1. The curve gives the share of the farthest spawn distance covered; this projectile
			// starts 1 - spawnDistance along, so that share is taken off and the rest is scaled to
			// its own way, from its start to the target.
			float normalizedTime = Mathf.InverseLerp(startTime, endTime, Time.time);
			float normalizedDistance = positionFunction.Evaluate(normalizedTime);
			body.position = Vector2.LerpUnclamped(startPosition, targetPosition, (normalizedDistance - (1 - spawnDistance)) / spawnDistance);
		}

		public void ReturnSelf()
		{
			gameObject.SetActive(false);
		}
	}
}
