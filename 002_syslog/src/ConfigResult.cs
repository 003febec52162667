/// <summary>What a provider makes of a template: the text shown for it and the name of its action.</summary>
internal sealed class ConfigResult
{
    private string text;
    private string actionName;

    public string GetText() { return text; }

    public void SetText(string value) { text = value; }

    public string GetActionName() { return actionName; }
}
