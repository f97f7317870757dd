/*
 * Shows one therapist as a row in a list. Both constructors store the doctor (none for the
 * parameterless one) and call LoadDetails, which shows the names or a new-record label. The remove
 * button passes the click to the container through EventTherapistRemoved, and the container
 * decides what removal means.
 */
using Microsoft.Cui.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using GarvoRioManager.Model;

namespace GARMEREL
{
    public partial class CtrlTherapist : UserControl
    {
        private RM_Doctor workTherapist;

        public event EventHandler EventTherapistRemoved;

        public RM_Doctor Therapist
        {
            get { return this.workTherapist; }
            // Setting this does not refresh the display; call LoadDetails afterwards if the row
            // must show the new doctor.
            set { this.workTherapist = value; }
        }

        public CtrlTherapist()
        {
            this.InitializeComponent();

            this.LoadDetails();
        }

        public CtrlTherapist(RM_Doctor therapist)
        {
            this.InitializeComponent();

            this.workTherapist = therapist;

            this.LoadDetails();
        }

        //  Public functions

        public void LoadDetails()
        {
            // A doctor whose Id is blank counts as unsaved, so it shows the new-record label even
            // when its names are already filled in.
            if (this.workTherapist == null || string.IsNullOrWhiteSpace(this.workTherapist.Id))
            {
                this.nlName.Info = GarvoRio.Manager.Extensions.GetStrRes("strNewRecord");
            }
            else
            {
                // Given name and surname are joined by a tab character, not a space, e.g.
                // "Ana\tGarcia".
                this.nlName.Info = this.workTherapist.Givenname + "\t" + this.workTherapist.Surname;
            }

        }

        //  Default events

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            //  Allert the container that button was pressed
            this.EventTherapistRemoved(this, new EventArgs());
        }

    }
}
