// The kinds GlobalState holds; each settings default is the value 1.

namespace Gameplay
{
    internal enum LayerKind
    {
        Foreground = 1
    }

    internal enum AnchorPoint
    {
        Center = 1
    }

    internal enum WindowMode
    {
        Windowed = 1,
        FullScreen = 2
    }

    internal enum DifficultyLevel
    {
        Normal = 1
    }

    internal enum QualityPreset
    {
        Low = 0,
        Medium = 1,
        High = 2
    }
}
