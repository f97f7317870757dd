// The kinds GlobalState and StartupHelper hold; each settings default is the value 1.

namespace ypnB3XliwOKrfMg1ucB
{
    internal enum LayerKind
    {
        Foreground = 1
    }
}

namespace y0f9fDR7qlB1RSntfCI
{
    internal enum AnchorPoint
    {
        Center = 1
    }
}

namespace aQMnxMljARFDcEWMqdk
{
    internal enum WindowMode
    {
        Windowed = 1,
        FullScreen = 2
    }
}

namespace axmOsClGdgU2u73DXrJ
{
    internal enum DifficultyLevel
    {
        Normal = 1
    }
}

namespace EbBrV5lFpIwHFT1KXdZ
{
    internal enum QualityPreset
    {
        Low = 0,
        Medium = 1,
        High = 2
    }
}

namespace Startup
{
    internal enum StateHandle
    {
        Ready = 1
    }
}
