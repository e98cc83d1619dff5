namespace Zaltarex.Reporting
{
    public static class ErrorReporter
    {
        private const int MAX_ERROR_MESSAGE_LENGTH = 200;

        /// <summary>
        /// Cuts an error text to what fits on screen, marking the cut with "...".
        /// </summary>
        public static string TrimErrorMessage(string errorMessage)
        {
            if (errorMessage.Length <= MAX_ERROR_MESSAGE_LENGTH)
            {
                return errorMessage;
            }
            return errorMessage.Substring(0, MAX_ERROR_MESSAGE_LENGTH - 3) + "...";
        }
    }
}
