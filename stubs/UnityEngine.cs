// Stand-in for Unity's engine: only the base class of the plugin.
namespace UnityEngine
{
    public class MonoBehaviour { }
}
