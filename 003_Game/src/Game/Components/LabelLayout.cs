namespace Game.Components
{
	/// <summary>
	/// Where a label is placed.
	/// </summary>
	internal class Anchor
	{
	}

	/// <summary>
	/// The space kept around a label.
	/// </summary>
	internal class Margins
	{
	}
}
