namespace Zaltarex.Messages
{
    /// <summary>
    /// Base of the messages that tell of a failure, with its text.
    /// </summary>
    public class ErrorMessage
    {
        public readonly string errorMessage;

        public ErrorMessage(string errorMessage)
        {
            this.errorMessage = errorMessage;
        }
    }
}
