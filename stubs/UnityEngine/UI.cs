// Stand-in for Unity UI text.
namespace UnityEngine.UI;

public class Text : Component { public string text; }
