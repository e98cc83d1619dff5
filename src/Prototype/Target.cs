/*
 * A homing target that is removed when it touches an object tagged "Player", by trigger or by
 * collision. If that object is a Projectile, the projectile is deactivated too; in every tagged
 * case the target deactivates itself.
 */
using UnityEngine;


namespace Prototype
{

	public class Target : HomingProjectile
	{

		[SerializeField]
		private bool loseWhenReachingPlayer;
		[SerializeField]
		private bool loseWhenKilled;



		protected void OnTriggerEnter2D(Collider2D collider)
		{
			OnCollision(collider.gameObject);
		}
		protected void OnCollisionEnter2D(UnityEngine.Collision2D collision)
		{
			OnCollision(collision.gameObject);
		}
		private void OnCollision(GameObject obj)
		{
			if (!obj.CompareTag("Player"))
			{
				return;
			}

			Projectile projectile = obj.GetComponent<Projectile>();
			if (projectile != null)
			{
				obj.SetActive(false);
				if (loseWhenKilled)
				{
				}
			}
			else if (loseWhenReachingPlayer)
			{
			}
			gameObject.SetActive(false);
		}
	}
}
