/// <summary>
/// The monitor tab's notice: ConfirmationDialog's notice of a pending device configuration, to
/// apply now or skip, with further notices denied for the chosen seconds.
/// </summary>
public sealed class NoticeView : ConfirmationDialog
{
}
