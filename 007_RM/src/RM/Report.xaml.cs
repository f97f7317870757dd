/*
 * Fills a printable report for one session: the clinic header comes from the current user's
 * settings, then the patient block, the session data and the therapist. After that, a statistics
 * chart is built and the placeholder legend is swapped for one that shares the chart's model. The
 * biofeedback samples are fed to the model between SuspendDiagram and ResumeDiagram, and the
 * legend is built from that same filled model.
 */
namespace RM
{
    using System;
    using System.Linq;
    using System.Windows.Controls;
    using System.Windows;

    /// <summary>
    /// User Control "Report".
    /// </summary>
    public partial class Report
    {
        /// <summary>
        /// Initializes a new instance of the Report class.
        /// </summary>
        public Report()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows a Report.
        /// </summary>
        /// <param name="report">Report to Show.</param>
        public void Load(RM_Report report)
        {
            // Fill in header.
            this.tbHospitalName.Text = Singleton<Settings>.Instance.User.CommercialBrand;
            this.tbHospitalDepartment.Text = Singleton<Settings>.Instance.User.Department.Name;
            this.tbHospitalAddress.Text = Singleton<Settings>.Instance.User.Department.Address;
            // ZIP and city are joined with one space, without trimming, even when one part is
            // empty.
            this.tbHospitalCity.Text = Singleton<Settings>.Instance.User.Department.ZIP + " " + Singleton<Settings>.Instance.User.Department.City;

            // Fill in patient data.
            // If patient is generic, all patient data will be hidden.
            if (report.Patient == null)
            {
                // Patient Name
                this.tbPatientNameInfo.Visibility = Visibility.Hidden;
                // Hidden, unlike Collapsed, keeps each element's layout space, so the rest of the
                // report stays where it is when the patient is generic.
                this.tbPatientName.Visibility = Visibility.Hidden;
                // Birthday
                this.tbPatientBirthdayInfo.Visibility = Visibility.Hidden;
                this.tbPatientBirthday.Visibility = Visibility.Hidden;
                // Address
                this.tbPatientAddressInfo.Visibility = Visibility.Hidden;
                this.tbPatientAddress.Visibility = Visibility.Hidden;
                // City
                this.tbPatientCityInfo.Visibility = Visibility.Hidden;
                this.tbPatientCity.Visibility = Visibility.Hidden;
                // Patient Id
                this.tbPatientIdInfo.Visibility = Visibility.Hidden;
                this.tbPatientId.Visibility = Visibility.Hidden;
                // Diagnosis
                this.tbPatientDiagnosisInfo.Visibility = Visibility.Hidden;
                this.tbPatientDiagnosis.Visibility = Visibility.Hidden;
                // Referenced by
                this.tbPatientReferencedByInfo.Visibility = Visibility.Hidden;
                this.tbPatientReferencedBy.Visibility = Visibility.Hidden;
                // Category name
                this.tbPatientCategoryInfo.Visibility = Visibility.Hidden;
                this.tbPatientCategory.Visibility = Visibility.Hidden;
            }
            else
            {
                this.tbPatientName.Text = report.Patient.FullName;
                // A missing birthday gives an empty field. ToShortDateString formats with the
                // current culture.
                this.tbPatientBirthday.Text = report.Patient.DateBirthday.HasValue ? report.Patient.DateBirthday.Value.ToShortDateString() : string.Empty;
                this.tbPatientAddress.Text = report.Patient.Address;

                // The joined value always has a space between ZIP and city.
                var city = report.Patient.ZIP + " " + report.Patient.City;

                if (report.Patient.ZIP.IsNullOrEmptyTrim() || report.Patient.City.IsNullOrEmptyTrim())
                {
                    // If either part is empty, the stray space is trimmed. For example, ZIP "1234"
                    // and city "" give "1234 ", which becomes "1234". With both present, "1234
                    // Town" is kept as is.
                    city = city.Trim();
                }
                
                this.tbPatientCity.Text = city;
                this.tbPatientId.Text = report.Patient.FileNr;
                this.tbPatientDiagnosis.Text = report.Patient.Diagnosis;
                this.tbPatientReferencedBy.Text = report.Patient.ReferredByProvider;
                var category = ShDataMapping.categoryById(report.Patient.IdCategory);
                // An unknown category id gives a null category, which is shown as an empty string.
                var patientCategory = category == null ? string.Empty : category.Name;
                this.tbPatientCategory.Text = patientCategory;
            }

            // Fill in session data.
            this.tbGameName.Text = ShDataMapping.gameByGlobalId(report.Session.IdGameGlobal).Name;
            // The printed date uses the default DateTime.ToString of the current culture, so it
            // includes the time. A null value leaves the field empty.
            this.tbDatePrinted.Text = report.Session.DatePrinted.HasValue ? report.Session.DatePrinted.Value.ToString() : string.Empty;

            // If session data is not present, hide session area.
            if (!Enviroment.Initilize.SessionData)
            {
                // The session area is hidden, not collapsed, so the layout below it keeps its
                // position.
                this.gridH4.Visibility = Visibility.Hidden;
            }

            // Find therapist by id session.
            var therapist = new ApplicationController().GetTherapistForSession(report.Session.IdSession);

            // If therapist has found.
            if (therapist != null)
            {
                // The therapist's name goes into the department-style field. The address pair
                // starts hidden and cleared, and it is shown only when at least one of address,
                // city or zip is non-empty.
                this.tbHospitalDepartment_Copy10.Text = therapist.FullName;
                this.tbHospitalDepartment_Copy11.Text = string.Empty;
                this.tbHospitalDepartmentInfo_Copy11.Visibility = Visibility.Hidden;
                this.tbHospitalDepartment_Copy11.Visibility = Visibility.Hidden;

                // Address.
                if (!(therapist.Address.IsNullOrEmptyTrim() && therapist.City.IsNullOrEmptyTrim() && therapist.Zip.IsNullOrEmptyTrim()))
                {
                    // Yields two lines, "Address" then "Zip City". For example, "Main St 1",
                    // "1234", "Town" give "Main St 1" newline "1234 Town".
                    this.tbHospitalDepartment_Copy11.Text = string.Concat(therapist.Address, Environment.NewLine, therapist.Zip, " ", therapist.City);
                    this.tbHospitalDepartmentInfo_Copy11.Visibility = Visibility.Visible;
                    this.tbHospitalDepartment_Copy11.Visibility = Visibility.Visible;
                }
            }

            // Create and show statistics chart.
            this.biofeedbackPresenterStatistics.SuspendDiagram();

            var model = CommonFactories.CreateBiofeedbackPresenter(BiofeedbackPresenterState.Statistics, false);
            this.biofeedbackPresenterStatistics.SetModel(model);
            // This is set after SetModel but before any Apply, so every sample below is handled
            // with lottery disabled.
            model.AllowLottery = false; // Need for statistics with points total.
            foreach (var biofeedback in report.Biofeedbacks) // Load biofeedbacks and fill it with data.
            {
                for (var i = 0; i < biofeedback.Value.Count(); i++)
                {
                    // Samples are plotted as magnitudes, so -3 is applied as 3.
                    var value = Math.Abs(biofeedback.Value.GetValue(i));

                    // Update runs after every single Apply, not once per series, so each index is
                    // applied and updated in order.
                    model.Apply(biofeedback.Key, value, i); // Feed from index 0 to end.
                    model.Update(biofeedback.Key);
                }
            }

            // This closes the SuspendDiagram bracket. Every Apply and Update for this report
            // happens between the two calls.
            this.biofeedbackPresenterStatistics.ResumeDiagram();
            this.biofeedbackPresenterStatistics.adornerDecorator.Visibility = Visibility.Hidden;

            // Create and show chart legend, in the place of the empty one.
            var chartLegend = new ChartLegend(model);
            Grid.SetRow(chartLegend, Grid.GetRow(this.chartLegend));
            // The new legend takes the placeholder's grid row and its exact slot in
            // gridH3.Children, so the child order is kept.
            this.gridH3.Children[this.gridH3.Children.IndexOf(this.chartLegend)] = chartLegend;
            // The field is repointed so that later code, and a second Load, find the new legend in
            // gridH3 through IndexOf.
            this.chartLegend = chartLegend;
            this.chartLegend.Width = 595;
            this.chartLegend.Height = 259;
            // Only the chart part of the legend is printed. Both lottery score presenters are
            // hidden.
            this.chartLegend.lotteryPresenterTotalPoints.Visibility = Visibility.Hidden;
            this.chartLegend.lotteryPresenterRemainingScore.Visibility = Visibility.Hidden; // Off watercup.
        }
    }
}
