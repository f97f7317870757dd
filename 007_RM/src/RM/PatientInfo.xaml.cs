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
            RM_HumanName patientHumanName = patient.Name[0];
            // Only the first recorded name is shown; an empty Name list throws before anything is
            // displayed.
            patientBanner.Name = patientHumanName.ToString();

            // Date of birth
            patientBanner.DateOfBirth = DateTime.Parse(patient.BirthDate);

            // MRN
            patientBanner.MRN = patient.ID;

            // Gender
            string patientGender = patient.Gender;
            // Comparison is exact and case-sensitive; any other value, such as "Male", leaves the
            // banner's previous gender in place.
            if (patientGender.Equals("male"))
            {
                patientBanner.Gender = PatientGender.Male;
            }
            else if (patientGender.Equals("female"))
            {
                patientBanner.Gender = PatientGender.Female;
            }

            // Avatar
            if (patient.Photo != null)
            {
                // Only the first photo is used; a non-null but empty list throws here.
                RM_Attachment photo = patient.Photo[0];
                Attachment attachment;
                // A failed fetch is skipped silently, so the avatar keeps whatever image it showed
                // before.
                var photoResult = DataManager.Instance.Get(new Attachment(photo.Url), "", "");
                if (photoResult.IsSuccessful)
                {
                    attachment = photoResult.Result;

                    // Convert the store data file into an image
                    MemoryStream ms = new MemoryStream(attachment.Data);
                    // The stream is read during EndInit, so the MemoryStream must stay open until
                    // then.
                    BitmapImage bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    bitmap.StreamSource = ms;
                    bitmap.EndInit();

                    // Allocate the image to the PatientAvatarControl
                    imgUserAvatar.Source = bitmap;
                }
            }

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
