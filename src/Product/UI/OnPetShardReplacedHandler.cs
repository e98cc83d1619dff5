using Product.Settings;

namespace Product.UI
{
	/// <summary>
	/// Handler that receives the PetShardSettings of the shard that was replaced.
	/// </summary>
	public delegate void OnPetShardReplacedHandler(PetShardSettings previousShard);
}
