/*
 * Shows and edits a single therapist's contact data in a form. LoadDetails fills the text boxes
 * from a doctor and locks the grid, or unlocks it when given null for a new entry. The save button
 * has two states and tells them apart only by its label. In the first state it checks the store
 * for a name clash and unlocks editing. In the second it calls Commit, which copies the form into
 * the held doctor (creating one when there is none), saves it through RM_Manager, clears the form
 * and raises EventDataSaved.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GarvoRioManager.Model;
using RM;
using GarvoRio.Manager;

namespace GARMEREL
{
    public partial class CtrlTherapistDetails : UserControl
    {
        /// <summary>
        /// The doctor being shown or edited; null means a new entry, and Commit replaces null with
        /// a newly created doctor.
        /// </summary>
        private RM_Doctor workTherapist;

        public event EventHandler EventDataSaved;

        public CtrlTherapistDetails()
        {
            this.InitializeComponent();
        }

        public CtrlTherapistDetails(RM_Doctor therapist)
        {
            this.InitializeComponent();

            this.LoadDetails(therapist);
        }

        //  public functions

        public void LoadDetails(RM_Doctor givenTherapist)
        {
            // Stored before the null check, so passing null switches to new-entry mode; in that
            // case the text boxes keep whatever they last held.
            this.workTherapist = givenTherapist;

            if (this.workTherapist != null)
            {
                this.txtGivenName.Text = this.workTherapist.Givenname.Trim();
                this.txtSurname.Text = this.workTherapist.Surname.Trim();
                this.txtAddress.Text = this.workTherapist.Address.Trim();
                this.txtZip.Text = this.workTherapist.Zipcode.Trim();
                this.txtCity.Text = this.workTherapist.Hometown.Trim();
                this.txtPhone.Text = this.workTherapist.Phone.Trim();
                this.txtEmail.Text = this.workTherapist.EmailWork.Trim();
                // A loaded doctor is shown read-only until the save button's first press unlocks
                // the grid.
                this.gridData.IsEnabled = false;
            }
            else
            {
                this.gridData.IsEnabled = true;
            }
        }

        //  Private

        private void Cleaning()
        {
            // Clean fields
            this.txtGivenName.Text = string.Empty;
            this.txtSurname.Text = string.Empty;
            this.txtZip.Text = string.Empty;
            this.txtCity.Text = string.Empty;
            this.txtAddress.Text = string.Empty;
            this.txtPhone.Text = string.Empty;
            this.txtEmail.Text = string.Empty;
            // Focus goes back to the first field so the next entry starts there.
            this.txtGivenName.Focus();
            this.gridData.IsEnabled = true;
        }

        /// <summary>
        /// The label is compared with the lbl_Save resource, so the lbl_Save and lbl_Done texts
        /// must differ or the button would never leave its first state.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            //  This event only toggles between actions
            if (btnSave.Content.ToString() == GarvoRio.Manager.Extensions.GetStrRes("lbl_Save"))
            {
                //  Check if another therapist with the same Name and Surname already exists
                RM_Doctor sameName = RM_Manager.GetInstance().GetDocByNameAndSurename(this.txtGivenName.Text.Trim(), this.txtSurname.Text.Trim());
                // A match passes only when it is the held doctor itself: re-saving doctor Id 7
                // with unchanged names finds Id 7 and passes, while a different doctor with the
                // same names fails; for a new entry (held doctor null) any match fails.
                if (sameName == null || (this.workTherapist != null && sameName.Id == this.workTherapist.Id))
                {
                    //  Data seems fine, so enable edition
                    this.gridData.Background = new SolidColorBrush(Extensions.Hexacode2Color("#eaf3fa"));
                    // Editing is unlocked only when no other therapist with the trimmed given name
                    // and surname exists.
                    this.gridData.IsEnabled = true;

                    //  change button and commit
                    btnSave.Content = GarvoRio.Manager.Extensions.GetStrRes("lbl_Done");
                }
                else
                {
                    //  Data already exist
                    App.LogUser.Log(string.Format("Therapist {0} {1} already exist", this.txtGivenName.Text, this.txtSurname.Text), System.Diagnostics.TraceLevel.Warning);

                    // Alert user
                    DlgMessageBox MsgBox = new DlgMessageBox(GarvoRio.Manager.Extensions.GetStrRes("strTherapistExist"), GarvoRio.Manager.Extensions.GetStrRes("strTitleError"), DlgMessageButtons.Ok, DlgMessageIcon.Error, false);
                    // On a clash nothing is saved and the button keeps its lbl_Save label, so the
                    // next press runs the check again.
                    MsgBox.ShowDialog();
                }
            }
            else
            {
                //  Get data
                this.Commit();

                //  Change Button
                btnSave.Content = GarvoRio.Manager.Extensions.GetStrRes("lbl_Save");

                //  Disable edition
                this.gridData.Background = new SolidColorBrush(Colors.White);
                // This runs after Commit, whose Cleaning call unlocked the grid, so the form ends
                // up cleared and locked.
                this.gridData.IsEnabled = false;
            }
        }

        /// <summary>
        /// Copies the form into the held therapist, or a new one, and saves it.
        /// </summary>
        public void Commit()
        {
            //  A new entry becomes a new therapist
            if (this.workTherapist == null)
            {
                // Only a missing doctor is created; an existing one is updated in place.
                this.workTherapist = RM_Doctor.AddTherapist();
            }

            //  Fill class data
            this.workTherapist.Givenname = this.txtGivenName.Text.Trim();
            this.workTherapist.Surname = this.txtSurname.Text.Trim();
            this.workTherapist.Zipcode = this.txtZip.Text.Trim();
            this.workTherapist.Hometown = this.txtCity.Text.Trim();
            this.workTherapist.EmailWork = this.txtEmail.Text.Trim();
            this.workTherapist.Phone = this.txtPhone.Text;
            this.workTherapist.Address = this.txtAddress.Text.Trim();
            // Country is always overwritten with the lbl_CountrySpain resource text, whatever the
            // doctor held before.
            this.workTherapist.Country = Extensions.GetStrRes("lbl_CountrySpain");

            //  Add and commit
            RM_Manager.GetInstance().AddDoctor(this.workTherapist);
            // AddDoctor is called for loaded doctors as well as new ones, and the manager's Commit
            // follows it.
            RM_Manager.GetInstance().Commit();

            // Cleaning empties the fields but leaves the held doctor set, so a later Commit
            // without a new LoadDetails call updates that same doctor instead of creating another.
            this.Cleaning();

            //  Allert the container that user finished data input
            this.EventDataSaved(this, new EventArgs());
        }

    }
}
