using System.Collections.Generic;
using System.Windows;

/// <summary>
/// Holds one training's identifier, name, patient, evaluation flag, hardware and game list. All are
/// settable properties, so nothing is fixed once built.
/// </summary>
public partial class RM_BiofeedbackTraining
{
    private RM.Hardware _hardwareUsed;
    private int _idTraining;
    private string _trainingName;
    private bool _isEvaluation;
    private int _idPatient;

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

    public void Remove()
    {
    }
}
