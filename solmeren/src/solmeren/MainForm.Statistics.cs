/*
 * Each statistics menu handler opens a modal statistics window for one grouping, passing its own
 * menu item and icon to ShowStatistics. ShowStatistics builds the form, titles it with the item's
 * text, turns the bitmap into the window icon, and shows it owned by the main form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using solmeren.Properties;

namespace solmeren
{
    public partial class MainForm : Form
    {
        #region Statistics

        private void tsmiGenreStat_Click(object sender, EventArgs e)
        {
            ShowStatistics(StatisticsForm.Grouping.Genre, tsmiGenreStat, Resources.column_chart_genre);
        }

        private void tsmipublisher_Click(object sender, EventArgs e)
        {
            ShowStatistics(StatisticsForm.Grouping.Publisher, tsmipublisher, Resources.column_chart_pub);
        }

        private void tsmiseries_Click(object sender, EventArgs e)
        {
            ShowStatistics(StatisticsForm.Grouping.Series, tsmiseries, Resources.column_chart_series);
        }

        private void tsmidateAddToDatabase_Click(object sender, EventArgs e)
        {
            ShowStatistics(StatisticsForm.Grouping.DateAdd, tsmidateAddToDatabase, Resources.column_chart_dateadd);
        }

        private void tsnipublishedDate_Click(object sender, EventArgs e)
        {
            ShowStatistics(StatisticsForm.Grouping.PublishedDate, tsnipublishedDate, Resources.column_chart_pubdate);
        }

        /// <summary>
        /// One statistics window for the grouping, titled as its menu item.
        /// </summary>
        private void ShowStatistics(StatisticsForm.Grouping grouping, ToolStripMenuItem item, Bitmap icon)
        {
            // The using block disposes the form after ShowDialog returns, because a form shown
            // modally is not disposed when it closes.
            using (StatisticsForm f = new StatisticsForm(grouping))
            {
                f.Text = item.Text;
                f.Icon = Program.BitmapToIcon(icon);
                // Blocks until the window closes.
                f.ShowDialog(this);
            }
        }

        #endregion
    }
}
