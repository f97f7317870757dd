namespace RM.ViewModel
{
    /// <summary> View model locator</summary>
    public class ViewModelLocator
    {
        /// <summary>
        /// Initializes a new instance of the ViewModelLocator class.
        /// </summary>
        public ViewModelLocator()
        {

        }

        /// <summary>
        /// Gets ViewModel.
        /// </summary>
        public TrainingTemplateSelectorViewModel TrainingTemplateSelector
        {
            // A new instance each time, with the templates stored now.
            get
            {
                return new TrainingTemplateSelectorViewModel();
            }
        }

        /// <summary>
        /// Cleanup
        /// </summary>
        public static void Cleanup()
        {

        }
    }
}
