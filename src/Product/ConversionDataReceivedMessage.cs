namespace Product
{
    /// <summary>
    /// Sent when the attribution service reports where the install came from; both are null when it has
    /// no data.
    /// </summary>
    public class ConversionDataReceivedMessage
    {
        public string mediaSource;
        public string campaign;

        public ConversionDataReceivedMessage(string mediaSource, string campaign)
        {
            this.mediaSource = mediaSource;
            this.campaign = campaign;
        }
    }
}
