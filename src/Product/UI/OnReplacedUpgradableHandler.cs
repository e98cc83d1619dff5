using Product.Upgrades;

namespace Product.UI
{
	/// <summary>
	/// Handler that receives the IUpgradable that was replaced by another one.
	/// </summary>
	public delegate void OnReplacedUpgradableHandler(IUpgradable previous);
}
