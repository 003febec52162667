/// <summary>What a provider makes of a template: the text shown for it and the name of its action.</summary>
internal sealed class ConfigResult
{
    private string text;
    private string actionName;

    public string bul() { return text; }

    public void bul(string value) { text = value; }

    public string bum() { return actionName; }
}
