namespace SceneTypes
{
	/// <summary>
	/// A tracked node of the scene.
	/// </summary>
	internal class SceneNode
	{
	}
}
