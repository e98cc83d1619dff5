/*
 * Reports how many seconds remain until server maintenance ends. OnGameAwake fetches the
 * connection controller and clears the timestamp; GetTimeInSeconds needs that controller. Setting
 * ServerBackTimestamp runs the check at once. While under eight hours remain, each check schedules
 * another. When the time runs out, it tells the controller maintenance is over.
 */
using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Utils;
using UnityEngine;

namespace Product.Server
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Server/Server Maintenance Model")]
    public class ServerMaintenanceModel : Zaltarex.ZaltarexScriptableObject, ITimeInSecondsModel
    {
        /// <summary>
        /// 28800 seconds; if more time remains, no recheck is scheduled.
        /// </summary>
        private const float TIME_TO_WAIT_FOR_MAINTENANCE = 60 * 60 * 8;
        private ServerConnectionController serverController;

        [SerializeField]
        private int serverBackTimestamp;

        public int ServerBackTimestamp
        {
            get => serverBackTimestamp;
            set
            {
                serverBackTimestamp = value;
                GetTimeInSeconds(0);
            }
        }

        public override void OnGameAwake()
        {
            base.OnGameAwake();
            serverController = ServiceLocator.Get<ServerConnectionController>();
            serverBackTimestamp = 0;
        }

        public int GetTimeInSeconds(int index = 0)
        {
            if (!serverController.IsServerMaintenance)
                return 0;

            // A timestamp of 1000 at real time 900 leaves 100 seconds.
            var time = serverBackTimestamp - (int)RealUtcTime.RealTime;

            if (time <= 0)
            {
                time = 0;
                serverController.MaintenanceOver();
            }
            else if (time < TIME_TO_WAIT_FOR_MAINTENANCE)
            {
                // Rechecks after half the remaining time, at least 2 seconds: 100 left waits 50,
                // and 3 left waits 2.
                CoroutineUtils.DelayRealSeconds(GameController.Instance, () => { GetTimeInSeconds(); }, Mathf.Max(time / 2f, 2f));
            }

            return time;
        }
    }
}
