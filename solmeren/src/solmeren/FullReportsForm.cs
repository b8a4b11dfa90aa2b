using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// A report of the marked books' details: the fields checked on the left are listed for every
    /// marked book; the report is shown in the window and can be previewed and printed.
    /// </summary>
    public partial class FullReportsForm : Form
    {
        private delegate object BookField(GetParametersBook gpb, DataRow row);

        public List<SelectedBooks> selectedbooks;

        // Field names and their values, in the order of the list on the left.
        private readonly List<KeyValuePair<string, BookField>> fields = new List<KeyValuePair<string, BookField>>();
        private string[] printLines;
        private int printLine;

        public FullReportsForm()
        {
            InitializeComponent();
            AddField(StringResources.AEM_Title, true, delegate(GetParametersBook gpb, DataRow row) { return gpb.Title; });
            AddField(StringResources.AEM_Authors, true, delegate(GetParametersBook gpb, DataRow row) { return gpb.AuthorsToString(); });
            AddField(StringResources.AEM_Genre, true, delegate(GetParametersBook gpb, DataRow row) { return gpb.Genre; });
            AddField(StringResources.AEM_Publisher, true, delegate(GetParametersBook gpb, DataRow row) { return gpb.Publishers; });
            AddField(StringResources.AEM_Series, true, delegate(GetParametersBook gpb, DataRow row) { return gpb.Series; });
            AddField(StringResources.AEM_Publication_Date, true, delegate(GetParametersBook gpb, DataRow row) { return row["Date"]; });
            AddField(StringResources.AEM_Edition, false, delegate(GetParametersBook gpb, DataRow row) { return gpb.Edition; });
            AddField(StringResources.AEM_Pages, false, delegate(GetParametersBook gpb, DataRow row) { return gpb.Pages; });
            AddField("ISBN-10", false, delegate(GetParametersBook gpb, DataRow row) { return gpb.Isbn_10; });
            AddField("ISBN-13", false, delegate(GetParametersBook gpb, DataRow row) { return gpb.Isbn_13; });
            AddField(StringResources.AEM_Paperback, false, delegate(GetParametersBook gpb, DataRow row) { return gpb.Paperback; });
            AddField(StringResources.AEM_Dimension, false, delegate(GetParametersBook gpb, DataRow row) { return gpb.Dimension == null ? null : string.Join(" x ", gpb.Dimension); });
            AddField(StringResources.AEM_Weight, false, delegate(GetParametersBook gpb, DataRow row) { return gpb.Weight; });
            AddField(StringResources.AEM_Price, false, delegate(GetParametersBook gpb, DataRow row) { return gpb.Price; });
            AddField(StringResources.AEM_Rating, false, delegate(GetParametersBook gpb, DataRow row) { return row["Rating"]; });
            AddField(StringResources.AEM_Date_Add, false, delegate(GetParametersBook gpb, DataRow row) { return gpb.Date_Add; });
            AddField(StringResources.TreeView_Location, false, delegate(GetParametersBook gpb, DataRow row) { return gpb.Location; });
            AddField(StringResources.AEM_Size, false, delegate(GetParametersBook gpb, DataRow row) { return gpb.Size_nature; });
            AddField(StringResources.AEM_description, false, delegate(GetParametersBook gpb, DataRow row) { return gpb.Description; });
            clbFields.ItemCheck += new ItemCheckEventHandler(clbFields_ItemCheck);
        }

        private void AddField(string name, bool check, BookField value)
        {
            fields.Add(new KeyValuePair<string, BookField>(name, value));
            clbFields.Items.Add(name, check);
        }

        private void FullReportsForm_Load(object sender, EventArgs e)
        {
            txtReport.Text = BuildReport();
        }

        private void clbFields_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck comes before the item's state changes; the report is rebuilt once it has.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(delegate { txtReport.Text = BuildReport(); }));
        }

        /// <summary>
        /// The report text: for every marked book its number, then one "field: value" line for
        /// each checked field; empty values are left out.
        /// </summary>
        internal string BuildReport()
        {
            if (clbFields.CheckedIndices.Count == 0)
                return StringResources.FullReportsForm_choisereport;
            if (selectedbooks == null || selectedbooks.Count == 0)
                return StringResources.Main_nomarked;

            StringBuilder sb = new StringBuilder();
            int n = 0;
            foreach (SelectedBooks book in selectedbooks)
            {
                DataRow row = Program.ds.Books.FindByBook_Id(book.Book_Id);
                if (row == null)
                    continue;
                GetParametersBook gpb = new GetParametersBook(book.Book_Id);
                sb.AppendLine((++n).ToString() + ".");
                foreach (int i in clbFields.CheckedIndices)
                {
                    string value = FieldText(fields[i].Value(gpb, row));
                    if (!string.IsNullOrEmpty(value))
                        sb.AppendLine("    " + fields[i].Key + ": " + value);
                }
                sb.AppendLine();
            }
            return sb.ToString();
        }

        private static string FieldText(object value)
        {
            // GetParametersBook names a missing genre, publisher or series by NoValue.
            if (value as string == GetParametersBook.NoValue)
                return null;
            if (value is DateTime)
                return ((DateTime)value).ToShortDateString();
            return Convert.ToString(value);
        }

        private bool ReportChosen()
        {
            if (clbFields.CheckedIndices.Count != 0)
                return true;
            MessageBox.Show(StringResources.FullReportsForm_choisereport, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (!ReportChosen())
                return;
            try
            {
                using (PrintPreviewDialog ppd = new PrintPreviewDialog())
                {
                    ppd.Document = pdReport;
                    ppd.Width = 800;
                    ppd.Height = 600;
                    ppd.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (!ReportChosen())
                return;
            try
            {
                using (PrintDialog pd = new PrintDialog())
                {
                    pd.Document = pdReport;
                    if (pd.ShowDialog(this) == DialogResult.OK)
                    {
                        // A preview leaves its own print controller on the document; printing goes to the printer.
                        pdReport.PrintController = new StandardPrintController();
                        pdReport.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pdReport_BeginPrint(object sender, PrintEventArgs e)
        {
            printLines = txtReport.Text.Replace("\r\n", "\n").Split('\n');
            printLine = 0;
        }

        /// <summary>
        /// Prints the report's lines page by page; a line wider than the page wraps.
        /// </summary>
        private void pdReport_PrintPage(object sender, PrintPageEventArgs e)
        {
            RectangleF area = e.MarginBounds;
            float y = area.Top;
            // Mono's printer surface counts in points (1/72 inch), the page's bounds in hundredths of an
            // inch; its pages share one Graphics, so the scale is set anew for each.
            if (Type.GetType("Mono.Runtime") != null && !pdReport.PrintController.IsPreview)
            {
                e.Graphics.ResetTransform();
                e.Graphics.ScaleTransform(0.72F, 0.72F);
            }
            using (Font font = new Font(txtReport.Font.FontFamily, 10F))
            using (StringFormat noClip = new StringFormat(StringFormatFlags.NoClip))
            {
                while (printLine < printLines.Length)
                {
                    string line = printLines[printLine];
                    float height = Math.Max(e.Graphics.MeasureString(line, font, (int)area.Width).Height, font.GetHeight(e.Graphics));
                    // A line that does not fit goes to the next page, unless the page is still
                    // empty (a line taller than a page is cut off).
                    if (y + height > area.Bottom && y > area.Top)
                        break;
                    // Unclipped: on Mono's printer surface the clip to the line's rectangle drops the line.
                    e.Graphics.DrawString(line, font, Brushes.Black, new RectangleF(area.Left, y, area.Width, height), noClip);
                    y += height;
                    printLine++;
                }
            }
            e.HasMorePages = printLine < printLines.Length;
        }
    }
}
