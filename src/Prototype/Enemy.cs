/*
 * Keeps a static count of active enemies, adding one on enable and removing one on disable;
 * Spawner sets it to zero in its Awake.
 */
using Zaltarex.Collections;
using Zaltarex.Utils;

namespace Prototype
{

	public class Enemy : Target
	{

		public static int enemiesCount;


		protected void OnEnable()
		{
			enemiesCount++;
		}
		protected void OnDisable()
		{
			enemiesCount--;
		}
	}
}
