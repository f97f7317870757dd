/// <summary>
/// A droplet of the fluid effects: MistDroplet and OarDroplet.
/// </summary>
public interface IDroplet
{
}
