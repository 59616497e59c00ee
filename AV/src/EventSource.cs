/// <summary>
/// The object that raised a setup event carried by DataEventArgs.
/// </summary>
public class EventSource
{
}
