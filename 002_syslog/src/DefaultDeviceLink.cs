/// <summary>
/// Subclass of SpinValueEditor that adds nothing beyond an empty public constructor.
/// </summary>
internal sealed class DefaultDeviceLink : SpinValueEditor
{
	public DefaultDeviceLink()
	{
	}
}
