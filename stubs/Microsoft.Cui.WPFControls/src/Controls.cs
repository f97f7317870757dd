// Stand-in for the CUI WPF controls: a name label, a patient banner and a text input box that show plain text.
using System;
using System.Windows.Controls;

namespace Microsoft.Cui.Controls
{
    public enum PatientGender
    {
        Unknown,
        Male,
        Female
    }

    public class NameLabel : TextBlock
    {
        public string Info
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    public class EncodableInputBox : TextBox
    {
    }

    public class PatientBanner : StackPanel
    {
        private readonly TextBlock name = new TextBlock();
        private readonly TextBlock details = new TextBlock();
        private DateTime dateOfBirth;
        private PatientGender gender;
        private string mrn;

        public PatientBanner()
        {
            Children.Add(name);
            Children.Add(details);
            Children.Add(Id);
        }

        /// <summary>The patient's name as shown; it hides the element name, which takes no spaces.</summary>
        public new string Name
        {
            get { return name.Text; }
            set { name.Text = value; }
        }

        public DateTime DateOfBirth
        {
            get { return dateOfBirth; }
            set { dateOfBirth = value; ShowDetails(); }
        }

        public PatientGender Gender
        {
            get { return gender; }
            set { gender = value; ShowDetails(); }
        }

        public string MRN
        {
            get { return mrn; }
            set { mrn = value; ShowDetails(); }
        }

        public TextBlock Id { get; } = new TextBlock();

        private void ShowDetails()
        {
            details.Text = dateOfBirth.ToShortDateString() + "  " + gender + "  " + mrn;
        }
    }
}
