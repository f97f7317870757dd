// Stand-in: the engine's 3D view of the seated Kinect player (its scene of transformation nodes and
// the tracked players' bodies) cannot be had here. No player is ever tracked and the view never
// changes, so it raises no PropertyChanged, and a bones selector keeps the parameter's selection.
using System.Collections.Generic;
using System.ComponentModel;

namespace Kinect_Shared
{
    public enum MotionMode
    {
        Player,
        OarsEditor
    }

    /// <summary>The bones a player's body moves with.</summary>
    public enum XenumBones
    {
        Head,
        BodyTop,
        HandR,
        HandL,
        KneeR,
        KneeL,
        FootR,
        FootL
    }

    public class SeatedBody
    {
        public List<XenumBones> ActiveBones = new List<XenumBones>();
    }

    public class SeatedPlayer
    {
        public SeatedBody Body = new SeatedBody();
    }

    public class SeatedView : INotifyPropertyChanged
    {
        public static readonly SeatedView Instance = new SeatedView();

        public event PropertyChangedEventHandler PropertyChanged;

        public MotionMode MotionMode { get; set; }

        /// <summary>No player is tracked: always null.</summary>
        public SeatedPlayer SelectedPlayer { get; set; }
    }
}

namespace CRY
{
    /// <summary>A node of the scene; its Name is the bone it moves.</summary>
    public class TransformationNode
    {
        public string Name { get; set; }
    }
}
