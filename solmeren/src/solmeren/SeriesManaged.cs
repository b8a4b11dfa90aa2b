namespace solmeren
{
    /// <summary>
    /// The list of series: a grid over Program.ds.Series with find, new, edit and delete.
    /// </summary>
    public class SeriesManaged : ListManaged
    {
        public SeriesManaged()
            : base(Program.ds.Series, "Ser_Id", StringResources.Managed_Series_Text, 360, StringResources.Managed_serused, StringResources.Managed_errorsaveser,
                bs => new SeriesEdit(bs), () => new SeriesTableAdapter(Program.strFile).Update(Program.ds.Series))
        {
        }
    }
}
