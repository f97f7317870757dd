using Microsoft.Cui.Controls;
using Ipc;
using RM.Properties;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using RM;

namespace RM
{
    public partial class PatientInfo : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PatientInfo()
        {
            // Required to initialize variables
            InitializeComponent();
        }

        /// <summary>
        /// Load information regarding a patient
        /// </summary>
        /// <param name="patient">Patient to load</param>
        public void Load(RM_Patient patient)
        {
            // Name
            patientBanner.Name = patient.Name;

            // Date of birth
            patientBanner.DateOfBirth = patient.Birthdate;

            // MRN
            patientBanner.MRN = patient.PatientId;

            // Gender
            string patientGender = patient.Sex;
            // Any other value, such as none, leaves the banner's previous gender in place.
            if (patientGender == EnumSex.Male)
            {
                patientBanner.Gender = PatientGender.Male;
            }
            else if (patientGender == EnumSex.Female)
            {
                patientBanner.Gender = PatientGender.Female;
            }

            // Avatar: the picture stored in the patient's package, or none
            imgUserAvatar.Source = patient.Avatar;

            // Display the patient information
            this.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hides the patient information
        /// </summary>
        public void Reset()
        {
            // Collapsed rather than Hidden so the banner gives up its layout space; Load makes it
            // visible again.
            this.Visibility = Visibility.Collapsed;
        }
    }
}
