// Stand-in for Unity's UI: only the members that are called.
namespace UnityEngine.UI;

public class Button : Component { public bool interactable = true; }
public class Image : Component { public bool enabled = true; }
public class Text : Component { public Color color; public string text; }
