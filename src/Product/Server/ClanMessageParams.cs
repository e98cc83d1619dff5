using System;

namespace Product.Server
{
    /// <summary>
    /// A clan chat message as the server sends it; the fields follow IClanMessageModel.
    /// </summary>
    [Serializable]
    public class ClanMessageParams
    {
        public string messageId;
        public MESSAGE_TYPE_ENUM messageType;
        public string messageText;
        public double time;
        public string userId;
        public string userName;
        public string otherUserId;
        public string otherUserName;
    }
}
