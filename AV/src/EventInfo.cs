/// <summary>
/// The details of a setup event carried by DataEventArgs.
/// </summary>
public class EventInfo
{
}
