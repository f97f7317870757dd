/*
 * Fills the window's five text boxes from the settings' user and its department, and writes the
 * boxes back to the same fields before committing the settings. Both partial methods read
 * Singleton<Settings>.Instance.User afresh on each call.
 */
namespace RM
{
    // The hospital data are the manager's user's (Singleton<Settings>.Instance.User), kept with its data; the report's header reads them.
    public partial class WindowHospitalData
    {
        partial void LoadHospitalData()
        {
            var user = Singleton<Settings>.Instance.User;
            txtCommercialBrand.Text = user.CommercialBrand;
            // User.Department must not be null, here or in the save, or a NullReferenceException
            // is thrown.
            txtDepartmentName.Text = user.Department.Name;
            txtDepartmentAddress.Text = user.Department.Address;
            txtDepartmentZIP.Text = user.Department.ZIP;
            txtDepartmentCity.Text = user.Department.City;
        }

        partial void SaveHospitalData()
        {
            var user = Singleton<Settings>.Instance.User;
            user.CommercialBrand = txtCommercialBrand.Text;
            user.Department.Name = txtDepartmentName.Text;
            user.Department.Address = txtDepartmentAddress.Text;
            user.Department.ZIP = txtDepartmentZIP.Text;
            user.Department.City = txtDepartmentCity.Text;
            Singleton<Settings>.Instance.Commit();
        }
    }
}
