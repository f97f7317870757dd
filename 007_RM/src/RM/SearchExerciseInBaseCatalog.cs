using System.Windows;

namespace SiM
{
    /// <summary>The window of the exercise search; the catalogue of base exercises is not part of the manager.</summary>
    public class SearchExerciseInBaseCatalog : Window
    {
        public SearchExerciseInBaseCatalog()
        {
            Title = "Search exercise";
            Width = 400;
            Height = 300;
        }
    }
}
