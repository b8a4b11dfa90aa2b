using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Edits the current series of the binding source it is given; OK saves the table to the
    /// catalogue, Cancel drops the changes (and a row just added).
    /// </summary>
    public class SeriesEdit : NameEdit
    {
        public SeriesEdit(BindingSource bd)
            : base(bd, Program.ds.Series, StringResources.AEM_Series, StringResources.Managed_Add_New_Series, StringResources.Managed_errorsaveser,
                () => new SeriesTableAdapter(Program.strFile).Update(Program.ds.Series))
        {
        }
    }
}
