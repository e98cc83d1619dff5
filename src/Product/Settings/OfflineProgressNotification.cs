/*
 * Flags on the separate bits 1, 2 and 4, so Now combined with Later gives 5.
 */
using System;

namespace Product.Settings
{
    [Flags]
    public enum OfflineProgressNotification
    {
        Now = 1,
        Soon = 2,
        Later = 4,
    }
}
