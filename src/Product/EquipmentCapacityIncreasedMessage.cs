namespace Product
{
    /// <summary>
    /// The answer to a granted RequestIncreaseEquipmentCapacityMessage.
    /// </summary>
    public class EquipmentCapacityIncreasedMessage
    {
    }
}
