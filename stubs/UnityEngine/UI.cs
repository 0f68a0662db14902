// Stand-in for Unity's UI namespace (UnityEngine.UI). src/ names the namespace in its usings but
// calls none of its types; the buttons and labels it uses are NGUI's.
namespace UnityEngine.UI
{
    internal class Unused
    {
    }
}
