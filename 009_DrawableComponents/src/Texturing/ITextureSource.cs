/*
 * Read-only access to a texture together with its width and height.
 */
using Microsoft.Xna.Framework.Graphics;

namespace Texturing {
	interface ITextureSource {
		Texture2D Texture { get;  }
		int TextureWidth { get;  }
		int TextureHeight { get;  }
	}
}
