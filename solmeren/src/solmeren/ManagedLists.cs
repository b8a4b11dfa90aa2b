namespace solmeren
{
    /// <summary>
    /// Kinds of the catalogue tree nodes. A member name is also the name of the table the node
    /// lists (Program.ds.Tables[node.Tag.ToString()]).
    /// </summary>
    class ManagedLists
    {
        public enum EType
        {
            Books,
            Genre,
            Publishers,
            Series,
            Authors,
            Location,
            Years,
            MyComputer
        }
    }
}
