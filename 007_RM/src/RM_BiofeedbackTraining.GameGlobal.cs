using System.Collections.Generic;
using GarvoRio_Manager;

// The game list of RM_BiofeedbackTraining, apart until the biofeedback XML of GarvoRio_Manager is in the build.
public partial class RM_BiofeedbackTraining
{
    private List<RM_BiofeedbackGameGlobal> _biofeedbackGamesGlobal;

    public List<RM_BiofeedbackGameGlobal> BiofeedbackGamesGlobal { get; set; }

    /// <summary>
    /// Each call yields a new instance.
    /// </summary>
    public RM_BiofeedbackGameGlobal CreateBiofeedbackGameGlobal(int idGameGlobal)
    {
        return new RM_BiofeedbackGameGlobal();
    }
}
