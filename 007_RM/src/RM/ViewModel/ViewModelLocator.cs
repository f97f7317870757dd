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
            // A new instance is never created here; nothing is cached.
            get
            {
                // Always returns null, so any binding to this property gets no data context and
                // shows nothing.
                return null;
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
