using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Lists, for one grouping of the catalogue, each group and its number of books.
    /// </summary>
    public partial class StatisticsForm : Form
    {
        /// <summary>
        /// The groupings offered by the Statistics menu of the main window.
        /// </summary>
        public enum Grouping { Genre, Publisher, Series, DateAdd, PublishedDate }

        private readonly Grouping grouping;

        public StatisticsForm(Grouping grouping)
        {
            InitializeComponent();
            this.grouping = grouping;
            chGroup.Text = GroupTitle(grouping);
            chCount.Text = StringResources.Main_statbooks.TrimEnd(' ', ':');
            FillStatistics();
        }

        private static string GroupTitle(Grouping grouping)
        {
            switch (grouping)
            {
                case Grouping.Genre: return StringResources.AEM_Genre;
                case Grouping.Publisher: return StringResources.AEM_Publisher;
                case Grouping.Series: return StringResources.AEM_Series;
                case Grouping.DateAdd: return StringResources.AEM_Date_Add;
                default: return StringResources.AEM_Publication_Date;
            }
        }

        /// <summary>
        /// Name of the group a book belongs to, or null when the book has none. Dates are grouped
        /// by year, as the Years node of the tree does.
        /// </summary>
        private string GroupOf(DataRow book)
        {
            DataRow dr = null;
            switch (grouping)
            {
                case Grouping.Genre:
                    if (!Convert.IsDBNull(book["Gen_Id"]))
                        dr = Program.ds.Genre.FindByGen_Id(Convert.ToInt32(book["Gen_Id"]));
                    break;
                case Grouping.Publisher:
                    if (!Convert.IsDBNull(book["Pub_Id"]))
                        dr = Program.ds.Publishers.FindByPub_Id(Convert.ToInt32(book["Pub_Id"]));
                    break;
                case Grouping.Series:
                    if (!Convert.IsDBNull(book["Ser_Id"]))
                        dr = Program.ds.Series.FindBySer_Id(Convert.ToInt32(book["Ser_Id"]));
                    break;
                case Grouping.DateAdd:
                    return Convert.IsDBNull(book["Date_Add"]) ? null : Convert.ToDateTime(book["Date_Add"]).Year.ToString();
                default:
                    return Convert.IsDBNull(book["Date"]) ? null : Convert.ToDateTime(book["Date"]).Year.ToString();
            }
            return dr == null ? null : dr["Name"].ToString();
        }

        private void FillStatistics()
        {
            // Names and years both sort as text; a year always has four digits.
            SortedDictionary<string, int> groups = new SortedDictionary<string, int>(StringComparer.CurrentCultureIgnoreCase);
            DataRow[] books = Program.ds.Books.Select();
            foreach (DataRow book in books)
            {
                string name = GroupOf(book);
                if (name == null)
                    continue;
                int count;
                groups.TryGetValue(name, out count);
                groups[name] = count + 1;
            }

            lvStat.BeginUpdate();
            lvStat.Items.Clear();
            foreach (KeyValuePair<string, int> group in groups)
                lvStat.Items.Add(group.Key).SubItems.Add(group.Value.ToString());
            lvStat.EndUpdate();
            lblTotal.Text = StringResources.Main_statbooks + books.Length.ToString();
        }
    }
}
