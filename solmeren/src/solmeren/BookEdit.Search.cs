using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RelatedObjects.ExternalObjects.ExternalDB;

namespace solmeren
{
    /// <summary>
    /// Поиск книги в интернет: the book is looked up by its ISBN-13, ISBN-10 or else its title
    /// through Program.qQueue, and the fields are filled from the result (chosen from a menu when
    /// there are several).
    /// </summary>
    public partial class BookEdit
    {
        private Query inetQuery;
        private string inetToolTip;
        private ContextMenuStrip cmsInetResults = new ContextMenuStrip();

        /// <summary>
        /// Starts the lookup; a second click while it runs stops it.
        /// </summary>
        private void tsbtnSearchInet_Click(object sender, EventArgs e)
        {
            if (inetQuery != null)
            {
                Program.qQueue.Stop();
                return;
            }
            if (Program.tbl == null || Program.tbl.Select("Use = true").Length == 0)
            {
                MessageBox.Show(StringResources.SearchResult_notenabled, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (ISBN.CheckISBN13(txtISBN_13.Text))
                inetQuery = new Query(txtISBN_13.Text.Replace("-", string.Empty), Query.Condition.Isbn);
            else if (ISBN.CheckISBN10(txtISBN_10.Text))
                inetQuery = new Query(txtISBN_10.Text.Replace("-", string.Empty), Query.Condition.Isbn);
            else if (txtTitle.Text.Trim().Length > 0)
                inetQuery = new Query(txtTitle.Text.Trim(), Query.Condition.Title);
            else
                return;

            inetToolTip = tsbtnSearchInet.ToolTipText;
            tsbtnSearchInet.ToolTipText = StringResources.GetInfofromInet_search + inetQuery;
            Cursor = Cursors.AppStarting;
            Program.qQueue.QueryCompleted += qQueue_QueryCompleted;
            Program.qQueue.Stopped += qQueue_Stopped;
            Program.qQueue.Add(inetQuery);
        }

        // Both handlers run on the queue's worker thread and pass the work to the form's thread.
        private void qQueue_QueryCompleted()
        {
            if (inetQuery != null && inetQuery.type == Query.Type.Completed && IsHandleCreated && !IsDisposed)
                BeginInvoke(new MethodInvoker(ShowInetResults));
        }

        private void qQueue_Stopped()
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new MethodInvoker(EndInetSearch));
        }

        private void EndInetSearch()
        {
            Program.qQueue.QueryCompleted -= qQueue_QueryCompleted;
            Program.qQueue.Stopped -= qQueue_Stopped;
            if (inetQuery != null && inetQuery.type == Query.Type.Aborted)
                tsbtnSearchInet.ToolTipText = StringResources.GetInfofromInet_abortsearch;
            else
                tsbtnSearchInet.ToolTipText = inetToolTip;
            inetQuery = null;
            Cursor = Cursors.Default;
        }

        private void ShowInetResults()
        {
            if (inetQuery == null)
                return;
            List<Result> results = inetQuery.GetResults();
            EndInetSearch();

            if (results.Count == 0)
            {
                MessageBox.Show(StringResources.GetInfofromInet_found0, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (results.Count == 1)
            {
                FillFromResult(results[0]);
                return;
            }
            cmsInetResults.Items.Clear();
            foreach (Result r in results)
            {
                ToolStripItem item = cmsInetResults.Items.Add(r.ToString().Replace("&", "&&") + "  " + (r.ISBN13 != string.Empty ? r.ISBN13 : r.ISBN));
                item.Tag = r;
                item.Click += delegate(object s, EventArgs ev) { FillFromResult((Result)((ToolStripItem)s).Tag); };
            }
            if (tsbtnSearchInet.Owner != null)
                cmsInetResults.Show(tsbtnSearchInet.Owner, tsbtnSearchInet.Bounds.Left, tsbtnSearchInet.Bounds.Bottom);
            else
                cmsInetResults.Show(this, PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Writes the result into the editor; a field the site left empty keeps its value.
        /// </summary>
        private void FillFromResult(Result r)
        {
            SetInetText(txtTitle, r.Title);
            foreach (string author in r.Authors)
            {
                if (!string.IsNullOrEmpty(author) && !lbAuthors.Items.Contains(author))
                    gpb.Alauthors.Add(author);
            }
            lbAuthors.DataSource = null;
            lbAuthors.DataSource = gpb.al;
            SetInetText(linkPub, r.Publisher);
            if (!string.IsNullOrEmpty(r.Serie))
                SetSeries(r.Serie);
            SetInetText(txtPaperBack, r.Binding);
            DateTime date;
            if (DateTime.TryParse(r.PublicationDate, out date))
                dtp.Value = date;
            SetInetText(txtPages, r.NumberOfPages);
            SetInetText(txtEdition, r.Edition);

            // Ozon gives a single ISBN, of either length; the missing form is converted.
            string isbn10 = r.ISBN.Replace("-", string.Empty);
            string isbn13 = r.ISBN13.Replace("-", string.Empty);
            if (ISBN.CheckISBN13(isbn10))
            {
                isbn13 = isbn10;
                isbn10 = ISBN.ConvertISBN13toISBN10(isbn13);
            }
            if (ISBN.CheckISBN10(isbn10))
            {
                txtISBN_10.Text = isbn10;
                if (!ISBN.CheckISBN13(isbn13))
                    isbn13 = ISBN.ConvertISBN10toISBN13(isbn10);
            }
            if (ISBN.CheckISBN13(isbn13))
                txtISBN_13.Text = isbn13;

            SetInetText(txtSynopsis, r.Description);
            SetInetText(txtToc, r.TOC);
            SetInetText(txtPrice, r.FormattedPrice);
            SetInetText(txtHeight, r.Height);
            SetInetText(txtWidth, r.Width);
            SetInetText(txtDepth, r.Length);
        }

        // A bound control is written through gpb too: one on a tab not yet shown would otherwise
        // get gpb's old value back when the tab is first opened.
        private void SetInetText(Control c, string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            c.Text = text.Trim();
            foreach (Binding b in c.DataBindings)
                TypeDescriptor.GetProperties(gpb)[b.BindingMemberInfo.BindingField].SetValue(gpb, c.Text);
        }
    }
}
