// Stand-in for the Unity engine (UnityEngine): namespaces the game imports but takes nothing from.
namespace UnityEngine.Assertions { }

namespace Unity.Jobs { }

namespace UnityEngine.Events { }
