using System.Collections.Generic;
using System.Windows;
using GarvoRio_Manager;

/// <summary>
/// Holds one training's identifier, name, patient, evaluation flag, hardware and game list. All are
/// settable properties, so nothing is fixed once built.
/// </summary>
public class RM_BiofeedbackTraining
{
    private List<RM_BiofeedbackGameGlobal> _biofeedbackGamesGlobal;
    private RM.Hardware _hardwareUsed;
    private int _idTraining;
    private string _trainingName;
    private bool _isEvaluation;
    private int _idPatient;

    public List<RM_BiofeedbackGameGlobal> BiofeedbackGamesGlobal { get; set; }

    public RM.Hardware HardwareUsed { get; set; }

    public RM_BiofeedbackTraining(int idTraining, bool isEvaluation)
    {
    }

    /// <summary>
    /// Each call hands back a fresh list, so a caller can change it without touching another
    /// caller's copy.
    /// </summary>
    public static List<RM_BiofeedbackTraining> GetAllBiofeedbackTrainings(int idPatient)
    {
        return new List<RM_BiofeedbackTraining>();
    }

    public int IdTraining { get; set; }

    public string TrainingName { get; set; }

    public bool IsEvaluation { get; set; }

    public int IdPatient { get; set; }

    /// <summary>
    /// Each call yields a new instance.
    /// </summary>
    public RM_BiofeedbackGameGlobal CreateBiofeedbackGameGlobal(int idGameGlobal)
    {
        return new RM_BiofeedbackGameGlobal();
    }

    public void Remove()
    {
    }
}
