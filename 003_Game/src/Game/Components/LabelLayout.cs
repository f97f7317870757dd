namespace NQfFsLAfOTLlPUrl1D
{
	/// <summary>
	/// Where a label is placed.
	/// </summary>
	internal class Anchor
	{
	}
}

namespace uQ4SShV71LW6BLUPu6
{
	/// <summary>
	/// The space kept around a label.
	/// </summary>
	internal class Margins
	{
	}
}

namespace SteropesPipelineRuntime
{
	/// <summary>
	/// A font loaded through the content pipeline.
	/// </summary>
	internal class Font
	{
	}
}
