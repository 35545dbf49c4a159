// Stand-in for TextMeshPro: only the text components that the project calls.
namespace TMPro;

public class TMP_Text : UnityEngine.Component { public string text; }

public class TextMeshProUGUI : TMP_Text { }
