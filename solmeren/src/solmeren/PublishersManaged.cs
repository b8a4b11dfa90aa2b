namespace solmeren
{
    /// <summary>
    /// The list of publishers: a grid over Program.ds.Publishers with find, new, edit and delete.
    /// </summary>
    public class PublishersManaged : ListManaged
    {
        public PublishersManaged()
            : base(Program.ds.Publishers, "Pub_Id", StringResources.Managed_Publisher_Text, 300, StringResources.Managed_pubused, StringResources.Managed_errorsavepub,
                bs => new PublishersEdit(bs), () => new PublishersTableAdapter(Program.strFile).Update(Program.ds.Publishers))
        {
        }
    }
}
