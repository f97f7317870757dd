namespace RM
{
    /// <summary>
    /// The parent view model of a template's targets (TargetsTemplateViewModel.ParentViewModel).
    /// </summary>
    public class TrainingEditorViewModel
    {
    }
}
