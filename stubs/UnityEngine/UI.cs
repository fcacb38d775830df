// Stand-in for the engine's UI module: scripts name the namespace and use nothing of it.
namespace UnityEngine.UI { }
