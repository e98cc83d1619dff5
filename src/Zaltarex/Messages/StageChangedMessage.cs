namespace Zaltarex.Messages
{
    /// <summary>
    /// Sent after GameState.Stage changed and before MaxStage is raised to it, so a handler can tell a
    /// new best stage. It carries no data: one shared instance serves every send.
    /// </summary>
    public class StageChangedMessage
    {
        public static readonly StageChangedMessage instance = new StageChangedMessage();
    }
}
