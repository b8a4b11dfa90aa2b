/*
 * Looks up one book row and fills the window from it. It resets the flip panel to the front, loads
 * both cover images from disk, and writes the row as HTML into the properties browser. A cover
 * whose file is missing or unreadable keeps a null Tag, and that hides the flip arrow and label.
 * Every value in the HTML is encoded, and empty fields get no table row.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using solmeren.Main;
using solmeren.Properties;

namespace solmeren
{
    /// <summary>
    /// Fills the main window's properties side for one book: the front and back covers on the
    /// flip panel (each PictureBox's Tag is its file, for ShowCover) and the book's properties as
    /// html in the properties panel. tsLeft.Tag gets the Book_Id for the open and copy buttons.
    /// </summary>
    class DrawBookPanel
    {
        public void DrawBookPropertiesPanel(int BookId, BookPropertiesPanel pbp, PictureBox pbCover, PictureBox pbBackCover,
            Panel pArrow, FlipPanel flipPanel, Label lblArrow, ToolStrip tsLeft)
        {
            // An unknown id gives null, and the method then leaves every control as it was,
            // including tsLeft.Tag.
            DataSet1.BooksRow row = Program.ds.Books.FindByBook_Id(BookId);
            if (row == null)
                return;
            tsLeft.Tag = BookId;

            // a new book is always shown from the front
            flipPanel.timer1.Stop();
            // Front and Back are assigned again because an earlier Flip may have swapped them.
            // Stopping the timer first keeps a running turn from changing visibility after these
            // lines set it.
            flipPanel.Front = pbCover;
            flipPanel.Back = pbBackCover;
            pbBackCover.Visible = false;
            pbCover.Visible = true;
            pArrow.BackgroundImage = Resources.undo;
            lblArrow.Text = StringResources.AEM_Back_Cover;

            LoadCover(pbCover, row, "Front", "Drive_Front");
            LoadCover(pbBackCover, row, "Back", "Drive_Back");
            // LoadCover sets Tag only when the back image really loaded, so the arrow can flip
            // only to an existing back cover.
            pArrow.Visible = lblArrow.Visible = pbBackCover.Tag != null;

            pbp.Visible = true;
            pbp.wb.DocumentText = BookHtml(row);
        }

        /// <summary>
        /// The path is the drive letter for the number in driveColumn followed by the stored path
        /// in column. Tag and Image are cleared first so a book without a cover never keeps the
        /// previous book's picture.
        /// </summary>
        private static void LoadCover(PictureBox pb, DataRow row, string column, string driveColumn)
        {
            pb.Tag = null;
            pb.Image = null;
            if (row.IsNull(column) || row.IsNull(driveColumn))
                return;
            string file = GetParametersBook.GetDriveLetter(Convert.ToInt32(row[driveColumn])) + row[column].ToString();
            if (!File.Exists(file))
                return;
            try
            {
                // a copy, so that the file is not kept open
                using (Image image = Image.FromFile(file))
                    pb.Image = new Bitmap(image);
                // Tag is set only after the image decoded, so a file that throws leaves Tag null.
                pb.Tag = file;
            }
            catch (Exception)
            {
                pb.Image = null;
            }
        }

        /// <summary>
        /// Line skips labels whose value is null or empty, so a missing field gives no row. Dates
        /// use the current culture's short date format.
        /// </summary>
        private static string BookHtml(DataSet1.BooksRow row)
        {
            GetParametersBook gpb = new GetParametersBook(row.Book_Id);
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><body style=\"font-family: Tahoma, sans-serif; font-size: 9pt\">");
            sb.Append("<h3>" + Html(row["Title"]) + "</h3>");
            if (!row.IsNull("Subtitle"))
                sb.Append("<p><i>" + Html(row["Subtitle"]) + "</i></p>");
            sb.Append("<table>");
            Line(sb, StringResources.AEM_Authors, gpb.AuthorsToString());
            Line(sb, StringResources.AEM_Publisher, Column(row, "Publisher"));
            Line(sb, StringResources.AEM_Series, Column(row, "Series"));
            Line(sb, StringResources.AEM_Genre, Column(row, "Genre"));
            Line(sb, StringResources.AEM_Publication_Date, row.IsNull("Date") ? null : ((DateTime)row["Date"]).ToShortDateString());
            Line(sb, "ISBN-10", Column(row, "ISBN_10"));
            Line(sb, "ISBN-13", Column(row, "ISBN_13"));
            Line(sb, StringResources.AEM_Edition, Column(row, "Edition"));
            Line(sb, StringResources.AEM_Pages, Column(row, "Pages"));
            Line(sb, StringResources.AEM_Paperback, Column(row, "Paperback"));
            Line(sb, StringResources.AEM_Dimension, Column(row, "Dimension"));
            Line(sb, StringResources.AEM_Weight, Column(row, "Weight"));
            Line(sb, StringResources.AEM_Price, Column(row, "Price"));
            Line(sb, StringResources.AEM_Size, Column(row, "Size_Nature"));
            Line(sb, StringResources.AEM_Rating, Column(row, "Rating"));
            Line(sb, StringResources.AEM_Date_Add, row.IsNull("Date_Add") ? null : ((DateTime)row["Date_Add"]).ToShortDateString());
            sb.Append("</table>");
            if (!row.IsNull("Description"))
                sb.Append("<h4>" + Html(StringResources.AEM_description) + "</h4><p>" + Html(row["Description"]).Replace("\n", "<br>") + "</p>");
            sb.Append("</body></html>");
            return sb.ToString();
        }

        /// <summary>
        /// Returns null both for a column this table lacks and for a DBNull value, so Line drops it
        /// either way.
        /// </summary>
        private static string Column(DataRow row, string column)
        {
            if (!row.Table.Columns.Contains(column) || row.IsNull(column))
                return null;
            return row[column].ToString();
        }

        private static void Line(StringBuilder sb, string label, string value)
        {
            if (!string.IsNullOrEmpty(value))
                sb.Append("<tr><td><b>" + Html(label) + "</b></td><td>" + Html(value) + "</td></tr>");
        }

        /// <summary>
        /// Convert.ToString turns null and DBNull into an empty string, so Title always yields an
        /// h3, even an empty one.
        /// </summary>
        private static string Html(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
    }
}
