using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using RM;

namespace GarvoRio.Manager.Util
{
    /// <summary>
    /// Prints the reports added to it, in turn, one page each, on the machine's default printer.
    /// </summary>
    public class PrintQueue
    {
        private static PrintQueue instance;
        private readonly Queue<RM_Report> reports = new Queue<RM_Report>();

        public static PrintQueue GetInstance()
        {
            if (instance == null)
                instance = new PrintQueue();
            return instance;
        }

        public void Add(RM_Report report)
        {
            reports.Enqueue(report);
            PrintDialog printDialog = new PrintDialog();
            while (reports.Count > 0)
            {
                RM_Report next = reports.Dequeue();
                next.Session.DatePrinted = DateTime.Now;
                // The page is laid out at the printer's size before it is printed.
                CtrlReport page = new CtrlReport();
                page.Report = next;
                Size size = new Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
                page.Measure(size);
                page.Arrange(new Rect(size));
                printDialog.PrintVisual(page, next.Patient == null ? "Report" : next.Patient.FullName);
            }
        }
    }
}
