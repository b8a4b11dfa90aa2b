using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Edits the current author of the binding source it is given; OK saves the table to the
    /// catalogue, Cancel drops the changes (and a row just added).
    /// </summary>
    public class AuthorsEdit : NameEdit
    {
        public AuthorsEdit(BindingSource bd)
            : base(bd, Program.ds.Authors, StringResources.AEM_Author, StringResources.Managed_Add_New_Author, StringResources.Managed_errorsaveauthor,
                () => new AuthorsTableAdapter(Program.strFile).Update(Program.ds.Authors))
        {
        }
    }
}
