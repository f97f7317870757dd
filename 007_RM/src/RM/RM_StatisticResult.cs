using System.Linq;
using ELVANIX.Data.Series.Group;
using ELVANIX.Data.Type;

namespace RM
{
    /// <summary>
    /// The results of a statistic as the bar charts draw them: one series of the results, each
    /// named by its place, and the name of the range they cover.
    /// </summary>
    public class RM_StatisticResult
    {
        public RM_StatisticResult(RM_Statistic statistic)
        {
            GroupSeries<double, double> series = new GroupSeries<double, double>();
            for (int i = 0; i < statistic.Results.Count; i++)
                series.Samples.Add(new GroupData<double, double>((i + 1).ToString(), new DoubleDataType(statistic.Results[i])));
            ChartPlotterResultsArray = new[] { series };
            RangeName = statistic.XAxisDesc;
        }

        public GroupSeries<double, double>[] ChartPlotterResultsArray { get; private set; }

        public string RangeName { get; private set; }
    }

    /// <summary>Loads the statistics of the patient whose statistics are open.</summary>
    public class DataAccessLoad
    {
        public RM_Statistic GetStatisticBy(int idStatistic)
        {
            RM_Statistic statistic = RM_Statistic.GetStatistic(idStatistic, idStatistic, 0, false)
                ?? new RM_Statistic { IdGameGlobal = idStatistic, IdStatistic = idStatistic };
            statistic.IdPatient = RM_Patient.actualPatient == null ? -1 : RM_Patient.actualPatient.IdPatient;
            return statistic;
        }
    }
}
