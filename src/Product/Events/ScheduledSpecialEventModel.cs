using UnityEngine;

namespace Product.Events
{
    /// <summary>
    /// A special event of the game's calendar, named by eventName, that ends at endTime (UTC seconds).
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Events/Scheduled Special Event")]
    public class ScheduledSpecialEventModel : ScriptableObject
    {
        [SerializeField]
        private string eventName;

        [SerializeField]
        private int endTime;

        public string EventName => eventName;

        public int EndTime => endTime;
    }
}
