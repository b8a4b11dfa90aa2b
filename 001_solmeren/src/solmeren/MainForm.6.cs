using System;
using System.Windows.Forms;
using solmeren.Properties;

namespace solmeren
{
    public partial class MainForm : Form
    {
        #region Statistics

        private void tsmiGenreStat_Click(object sender, EventArgs e)
        {
            using (StatisticsForm f = new StatisticsForm(StatisticsForm.Grouping.Genre))
            {
                f.Text = tsmiGenreStat.Text;
                f.Icon = Program.BitmapToIcon(Resources.column_chart_genre);
                f.ShowDialog(this);
            }
        }

        private void tsmipublisher_Click(object sender, EventArgs e)
        {
            using (StatisticsForm f = new StatisticsForm(StatisticsForm.Grouping.Publisher))
            {
                f.Text = tsmipublisher.Text;
                f.Icon = Program.BitmapToIcon(Resources.column_chart_pub);
                f.ShowDialog(this);
            }
        }

        private void tsmiseries_Click(object sender, EventArgs e)
        {
            using (StatisticsForm f = new StatisticsForm(StatisticsForm.Grouping.Series))
            {
                f.Text = tsmiseries.Text;
                f.Icon = Program.BitmapToIcon(Resources.column_chart_series);
                f.ShowDialog(this);
            }
        }

        private void tsmidateAddToDatabase_Click(object sender, EventArgs e)
        {
            using (StatisticsForm f = new StatisticsForm(StatisticsForm.Grouping.DateAdd))
            {
                f.Text = tsmidateAddToDatabase.Text;
                f.Icon = Program.BitmapToIcon(Resources.column_chart_dateadd);
                f.ShowDialog(this);
            }
        }

        private void tsnipublishedDate_Click(object sender, EventArgs e)
        {
            using (StatisticsForm f = new StatisticsForm(StatisticsForm.Grouping.PublishedDate))
            {
                f.Text = tsnipublishedDate.Text;
                f.Icon = Program.BitmapToIcon(Resources.column_chart_pubdate);
                f.ShowDialog(this);
            }
        }

        #endregion
    }
}
