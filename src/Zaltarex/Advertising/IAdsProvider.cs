/*
 * Lifecycle contract for an ad provider: init, event registration and app pause handling.
 */
namespace Zaltarex.Advertising
{
	public interface IAdsProvider
	{
		void Init();
		void RegisterEvents();
		void UnregisterEvents();
		void OnApplicationPause(bool isPaused);
	}
}
