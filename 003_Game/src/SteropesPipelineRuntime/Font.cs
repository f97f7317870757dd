namespace SteropesPipelineRuntime
{
	/// <summary>
	/// A font loaded through the content pipeline.
	/// </summary>
	internal class Font
	{
	}
}
