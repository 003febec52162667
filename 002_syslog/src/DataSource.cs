/// <summary>
/// An entry of SourceSettings.Sources; nothing in the program reads or fills the list.
/// </summary>
internal sealed class DataSource
{
}
