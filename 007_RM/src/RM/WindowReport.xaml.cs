/*
 * Shows an RM_Report across several controls. If the report carries a VMall report, that report
 * fills the viewbox and a shopping tab is made visible. Otherwise the outer report goes to
 * ctrlReport. The standard and chart views always get the outer report. After loading, the viewbox
 * is scaled to fit the window.
 */
using System;
using System.IO.Packaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace RM {
    public partial class WindowReport : Window {
        private RM_Report report;
        public WindowReport(RM_Report report) {
            InitializeComponent();
            // The VMall's own report, for a session of the mall
            RM_Report vmall = report.VMallReport;
            if (vmall != null) {
                CtrlReportVMall ctrlReportVMall = new CtrlReportVMall();
                ctrlReportVMall.Load(vmall);
                vbReport.Child = ctrlReportVMall;
                // The shopper's path through the mall, replayed
                tabShopping.Content = new CtrlShoppingPresenter(new ShoppingPresenterViewModel(vmall));
                tabShopping.Visibility = Visibility.Visible;
            } else
                ctrlReport.Report = report;
            ctrlReportStandard.Load(report);
            reportCharts.Load(report);
            this.report = report;
            Loaded += new RoutedEventHandler(OnWindowLoaded);
        }

        private void OnWindowLoaded(object sender, RoutedEventArgs e) {
            SizeToFit();
        }

        private void printButton_Click(object sender, RoutedEventArgs e) {
            // Passes the stored report to the shared print-queue instance instead of printing from
            // this window.
            GarvoRio.Manager.Util.PrintQueue.GetInstance().Add(this.report);
        }

        /// <summary>
        /// Takes the smaller of the width and height ratios so the viewbox keeps its aspect ratio.
        /// For example, a 1000x800 window and a 500x500 box give min(2, 1.6) = 1.6, so the box
        /// becomes 800x800.
        /// </summary>
        private void SizeToFit() {
            double width = vbReport.ActualWidth;
            double height = vbReport.ActualHeight;
            double factor = Math.Min(this.Width / width, this.Height / height);
            vbReport.Width = factor * width;
            vbReport.Height = factor * height;
        }
    }
}
