/*
 * Fires projectiles from a pool at the aim's angle: on each tap in Tap mode, every frame in Auto
 * mode, and while the shooting key is held. Both the tap and the frame checks go through
 * TryToShoot, which allows at most one shot per secondsBetweenShots. Awake subscribes to the
 * static touch event and OnDestroy unsubscribes, so a destroyed object is not called. Shoot skips
 * the cooldown and raises OnShot after each projectile.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Zaltarex.Collections;
using Zaltarex.Gameplay.UI;
using Zaltarex.Utils;


namespace Prototype
{

	public class Shooting : MonoBehaviour
	{

		public static event Action OnShot;

		[SerializeField]
		private GameObjectPool projectilesPool;
		[SerializeField]
		private Transform spawnFrom;
		[SerializeField]
		private Aim aim;
		[SerializeField]
		private ShootingMode mode;
		[SerializeField]
		private float secondsBetweenShots;
		[SerializeField]
		private KeyCode shootingKey;

		private float nextShotTime;



		protected void Awake()
		{
			GameInputCapture.OnTouchDown += OnTouchDown;
		}
		protected void OnDestroy()
		{
			GameInputCapture.OnTouchDown -= OnTouchDown;
		}
		private void OnTouchDown(PointerEventData e, MutableBool handled)
		{
			if (mode == ShootingMode.Tap)
			{
				TryToShoot();
			}
		}

		public void Shoot()
		{
			float angle = aim.Angle;
			projectilesPool.Borrow<Projectile>(spawnFrom.position, angle);

			OnShot?.Invoke();
		}
		private void TryToShoot()
		{
			float time = Time.time;
			if (time > nextShotTime)
			{
				Shoot();
				// The next shot counts from this one: after a shot at 10.0 with a 0.5 gap, the
				// next comes only after 10.5, since the check is strictly greater.
				nextShotTime = time + secondsBetweenShots;
			}
		}
		protected void Update()
		{
			// Auto mode tries every frame, and the held key fires in any mode; both are limited by
			// the cooldown in TryToShoot.
			bool tryToShoot = mode == ShootingMode.Auto || Input.GetKey(shootingKey);
			if (tryToShoot)
			{
				TryToShoot();
			}
		}
	}
}
