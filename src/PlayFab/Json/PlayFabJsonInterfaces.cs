/*
 * Declares the pluggable JSON serializer contract and a switch for how null values are treated
 * during serialization.
 */
namespace PlayFab.Json
{
    public interface ISerializer
    {
        T DeserializeObject<T>(string json);
        /// <summary>
        /// The strategy argument is typed as object, so which strategies are accepted is up to each
        /// implementation.
        /// </summary>
        T DeserializeObject<T>(string json, object jsonSerializerStrategy);
        object DeserializeObject(string json);
        string SerializeObject(object json);
        string SerializeObject(object json, object jsonSerializerStrategy);
    }

    public enum NullValueHandling
    {
        Include,
        Ignore
    }
}
