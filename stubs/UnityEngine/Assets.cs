// Stand-in for the Unity engine (UnityEngine): Sprite, an image asset; here only a named object.
namespace UnityEngine
{
    public sealed class Sprite : Object { }
}
