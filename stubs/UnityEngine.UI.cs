// A stand-in for Unity's UI: only the Text that src/ sets.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
