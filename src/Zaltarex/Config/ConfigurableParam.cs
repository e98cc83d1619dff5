/*
 * Static holder for one configurable event name, kept as a string constant.
 */
namespace Zaltarex.Config
{
    public static class ConfigurableParam
    {
        public const string EVENT_CHRISTMAS = "Christmas";
    }
}
