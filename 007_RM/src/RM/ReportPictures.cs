using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;

namespace RM
{
    /// <summary>
    /// The game a report pictures: its levels, each with the iterations played, whose target bar and
    /// cool-down the report shows as demo pictures. The games hand no pictures to the manager, so a
    /// game loaded for a report has one level and one iteration, and their pictures are empty.
    /// </summary>
    public class ReportGame
    {
        public List<ReportGameLevel> Levels = new List<ReportGameLevel> { new ReportGameLevel() };
    }

    public class ReportGameLevel
    {
        public List<IterationProcess> IterationProcesses = new List<IterationProcess> { new IterationProcess() };
    }

    public class IterationProcess
    {
        public DemoPicture TargetBar = new DemoPicture();
        public DemoPicture Cooldown = new DemoPicture();
    }

    public class DemoPicture
    {
        public ImageSource SourceDemo;

        // The picture as it is printed; it is kept as the game gave it
        public DemoPicture CheckQuality()
        {
            return this;
        }
    }

    // The report's pictures, kept apart from its WPF-free part
    public partial class RM_Report
    {
        public ReportGame Game { get; private set; }

        public void LoadBiofeedbackGames()
        {
            if (Game == null)
                Game = new ReportGame();
        }
    }

    public static class ReportExtensions
    {
        // Replaces the #TAG#s of the text block with the report's texts
        public static void Translate(this RM_Report report, TextBlock textBlock, bool removeUnknown)
        {
            textBlock.Text = report.Translate(textBlock.Text, removeUnknown);
        }

        // Whether the image pictures the element of that kind: the first item of its Tag
        public static bool HasMemberOfClassEnumType(this Image image, string kind)
        {
            List<object> tag = image.Tag as List<object>;
            return tag != null && tag.Count > 0 && tag[0] != null && tag[0].ToString() == kind;
        }
    }
}
