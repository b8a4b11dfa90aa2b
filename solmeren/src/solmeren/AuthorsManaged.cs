namespace solmeren
{
    /// <summary>
    /// The list of authors: a grid over Program.ds.Authors with find, new, edit and delete.
    /// </summary>
    public class AuthorsManaged : ListManaged
    {
        public AuthorsManaged()
            : base(Program.ds.Authors, "Author_Id", StringResources.Managed_Authors_Text, 360, StringResources.Managed_authorused, StringResources.Managed_errorsaveauthor,
                bs => new AuthorsEdit(bs), () => new AuthorsTableAdapter(Program.strFile).Update(Program.ds.Authors))
        {
        }
    }
}
