/*
 * Turns a server error code into the text shown to the player, using entries configured on this
 * asset. OnGameAwake stores the asset in a static field, so the static GetErrorMessage finds the
 * configured entries only after that has run. The configured entries are searched only once the
 * game reports itself loaded. Without a match, or if the match translates to an empty string, the
 * message is built from the error origin and the enum name.
 */
using Zaltarex;
using Zaltarex.Locale;
using Zaltarex.Reporting;
using Zaltarex.Utils;
using System;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Product.Server
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Server/Server Error Messages")]
    public class ServerErrorMessagesModel : ZaltarexScriptableObject
    {
        [Serializable]
        public struct ErrorMessage
        {
            /// <summary>
            /// Matched against the enum member's ToString, so renaming an enum member stops its
            /// entry from matching.
            /// </summary>
            [EnumBasedString(typeof(ServerErrorEnum))] public string errorCode;
            public LocalizedTextModel errorMessage;
            public bool addErrorDetails;
        }

        [SerializeField]
        private ErrorMessage[] errorMessages;

        private static ServerErrorMessagesModel instance;

        public override void OnGameAwake()
        {
            base.OnGameAwake();

            instance = this;
        }

        public static string GetErrorMessage(string errorOrigin, ServerErrorEnum errorCode, string errorDetails)
        {
            string result = null;
            if (instance != null && GameController.Instance.IsGameLoaded)
            {
                foreach (var m in instance.errorMessages)
                {
                    if (m.errorCode == errorCode.ToString())
                    {
                        result = m.errorMessage.GetTranslatedText();

                        if (m.addErrorDetails && !string.IsNullOrEmpty(errorDetails))
                        {
                            result += ": " + errorDetails;
                        }
                        // On duplicate codes the first entry in the array wins.
                        break;
                    }
                }
            }
            if (string.IsNullOrEmpty(result))
            {
                // Strips only lowercase ASCII letters, so "ServerConnection" becomes "SC" and the
                // result reads "SC: " plus the enum name.
                var formattedErrorOrigin = Regex.Replace(errorOrigin, "[a-z]", string.Empty);

                result = formattedErrorOrigin + ": " + errorCode;
                if (!string.IsNullOrEmpty(errorDetails))
                {
                    // "IOException: boom" becomes "IOEx:\nboom" before it is passed to
                    // TrimErrorMessage.
                    result += "\n" + ErrorReporter.TrimErrorMessage(errorDetails.Replace("Exception: ", "Ex:\n"));
                }
            }

            return result;
        }
    }
}
