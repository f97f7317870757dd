/// <summary>
/// The visualisations of a biofeedback game; the details of an operation played in one of them hold
/// an element named "Level" followed by the member's name.
/// </summary>
public enum RM_BiofeedbackLevel
{
    visualisation_glider,
    visualisation_fish,
    visualisation_waveform,
    visualisation_landscape,
}
