/*
 * Spawns targets from weighted entities at random spawn points, on a random interval or when
 * spawnKey is pressed. Awake scales the chances to sum to 1, resets the enemy count and schedules
 * the first spawn. Each scheduled spawn then schedules the next. DistanceToTarget is the largest
 * distance from any spawn point of any spawner to that spawner's target. It is worked out on first
 * use and cached for homing targets.
 */
using System;
using UnityEngine;
using Zaltarex.Collections;
using Zaltarex.Utils;


namespace Prototype
{

	public class Spawner : MonoBehaviour
	{

		private static float distanceToTarget;

		public static float DistanceToTarget
		{
			get
			{
				// The cache is rebuilt while it is zero or less, for example when no spawn points
				// exist.
				if (distanceToTarget <= 0)
				{
					Spawner[] spawners = FindObjectsOfType<Spawner>();
					foreach (Spawner spawner in spawners)
					{
						foreach (Entity entity in spawner.entities)
						{
							foreach (Transform point in entity.spawnPoints)
							{
								float distance = (point.position - spawner.target.position).magnitude;
								if (distance > distanceToTarget)
								{
									distanceToTarget = distance;
								}
							}
						}
					}
				}

				return distanceToTarget;
			}
		}


		[SerializeField]
		private KeyCode spawnKey;
		[SerializeField]
		private MathsUtils.FloatRange spawnInterval;
		[SerializeField]
		private Entity[] entities;
		[SerializeField]
		private Transform target;

		private Coroutine spawnCoroutine;



		protected void Awake()
		{
			float totalChance = 0;
			foreach (Entity entity in entities)
			{
				totalChance += entity.chance;
			}
			foreach (Entity entity in entities)
			{
				// Example: chances 0.5 and 1.5 become 0.25 and 0.75.
				entity.chance /= totalChance;
			}

			Enemy.enemiesCount = 0;
			spawnCoroutine = CoroutineUtils.DelaySeconds(this, SpawnAndSchedule, RandomUtils.Range(spawnInterval));
		}
		protected void Update()
		{
			if (Input.GetKeyDown(spawnKey))
			{
				Spawn();
			}
		}

		private void Spawn()
		{
			// A manual spawn while a timer is pending cancels it and spawns through
			// SpawnAndSchedule, so the interval restarts.
			if (spawnCoroutine != null)
			{
				StopCoroutine(spawnCoroutine);
				SpawnAndSchedule();
				return;
			}

			float rand = UnityEngine.Random.value;
			foreach (Entity entity in entities)
			{
				// Subtracting each weight from a uniform draw picks an entity with its chance:
				// with 0.25 and 0.75, a draw of 0.6 picks the second.
				rand -= entity.chance;
				if (rand <= 0)
				{
					Vector3 point = RandomUtils.ChooseRandom(entity.spawnPoints).position;
					// A target homes from its spawn point to the target's position (HomingProjectile).
					entity.pool.Borrow<Target>(point, target.position);
					return;
				}
			}
		}
		private void SpawnAndSchedule()
		{
			// Clearing the handle first makes Spawn take the weighted path instead of calling back
			// here.
			spawnCoroutine = null;
			Spawn();
			spawnCoroutine = CoroutineUtils.DelaySeconds(this, SpawnAndSchedule, RandomUtils.Range(spawnInterval));
		}


		// ********************** NESTED CLASSES AND INTERFACES **********************
		[Serializable]
		public class Entity
		{
			public GameObjectPool pool;
			public Transform[] spawnPoints;
			[Range(0.01f, 1f)]
			public float chance = 0.5f;
		}
	}
}
