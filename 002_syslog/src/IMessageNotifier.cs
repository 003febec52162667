/// <summary>
/// Exposes one SyslogHandler event; ClientMethods implements it with lock-free add and remove.
/// </summary>
public interface IMessageNotifier {
    event SyslogHandler MessageHandled;
}
