using System;

namespace Product.Server
{
    /// <summary>
    /// The player's account as the server keeps it; the fields follow IPlayerAccountModel.
    /// </summary>
    [Serializable]
    public class UserInfoParams
    {
        public string username;
        public int maxStage;
        public int gems;
        public int prestigePoints;
        public int artifactsCount;
        public int equipmentCount;
        public string countryCode;
    }
}
