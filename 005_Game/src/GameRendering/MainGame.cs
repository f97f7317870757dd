/*
 * Derives the game from GameBase; its Draw override only forwards each frame's GameTime to the
 * base.
 */
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework;

namespace GameRendering
{
internal class MainGame : GameBase
{
[MethodImpl(MethodImplOptions.NoInlining)]
public MainGame() {}
[MethodImpl(MethodImplOptions.NoInlining)]
protected override void Draw(GameTime e) { base.Draw(e); }
}
}
