/// <summary>
/// The way ScrollBarControl moves its thumb for a button or track click.
/// </summary>
public enum ScrollDirection
{
    Up,
    Down
}
