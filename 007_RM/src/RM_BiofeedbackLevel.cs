using System.Collections.Generic;
using GarvoRio_Manager;
using RM;

/// <summary>
/// A level played in a use of a game (BiofeedbackLevel in the training XML). The visualisations of a
/// biofeedback game are levels too; the details of an operation played in one of them hold an element
/// named "Level" followed by the level's name.
/// </summary>
public class RM_BiofeedbackLevel
{
    public static readonly RM_BiofeedbackLevel visualisation_glider = new RM_BiofeedbackLevel("visualisation_glider");
    public static readonly RM_BiofeedbackLevel visualisation_fish = new RM_BiofeedbackLevel("visualisation_fish");
    public static readonly RM_BiofeedbackLevel visualisation_waveform = new RM_BiofeedbackLevel("visualisation_waveform");
    public static readonly RM_BiofeedbackLevel visualisation_landscape = new RM_BiofeedbackLevel("visualisation_landscape");

    private string name;
    private RM_Statistic statistic;

    private RM_BiofeedbackLevel(string name)
    {
        this.name = name;
    }

    public RM_BiofeedbackLevel(int level, int id, RM_BiofeedbackGameUse parent)
    {
        Level = level;
        Id = id;
        Parent = parent;
        name = level.ToString();
    }

    public int Level { get; private set; }

    public int Id { get; private set; }

    public RM_BiofeedbackGameUse Parent { get; private set; }

    public string Name { get { return name; } }

    /// <summary>The score of the game played at this level, as the game reported it.</summary>
    public int Result { get; set; }

    /// <summary>Whether a use is told where it stands among the others.</summary>
    public bool ScoreTransparency { get; set; }

    public List<RM_BiofeedbackElement> BiofeedbackElements { get; set; }

    /// <summary>
    /// The statistic of the level's game: the definition of the content file where it has one, else
    /// the code's defaults, with the patient's scores in that game.
    /// </summary>
    public RM_Statistic Statistic
    {
        get
        {
            if (statistic == null && Parent != null)
            {
                statistic = RM_Statistic.GetStatistic(Parent.IdGame, Parent.IdGame, Level, false)
                    ?? new RM_Statistic { IdGameGlobal = Parent.IdGame, IdStatistic = Parent.IdGame };
                statistic.IdPatient = Parent.Parent.Parent.IdPatient;
                statistic.Load();
            }
            return statistic;
        }
        set { statistic = value; }
    }

    public override string ToString()
    {
        return name;
    }
}
