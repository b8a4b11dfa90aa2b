/*
 * Edits one book record through a parameter object held in gpb, with Book_Id 0 marking a book not
 * yet saved. FormBinding loads or takes that object and RealBind binds the controls to it, so it
 * must run before the other handlers, which all read gpb. The toolbar handlers archive the linked
 * book file with an external archiver run through a progress dialog, rename or clear cover images,
 * unlink the file, and open the book or its web link. Author list edits change gpb.al and then
 * rebind the list box by setting DataSource to null and back. The ISBN boxes are checked as they
 * change, against both the checksum and the Books table for duplicates.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Win32;

namespace solmeren
{
    public partial class BookEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Archives the linked book file with the first archiver switched on in the settings; on
        /// success the book is repointed to the new archive and the source file is left where it
        /// was.
        /// </summary>
        private void tsbArchive_Click(object sender, EventArgs e)
        {
            // The linked path must be filled in and must name an existing file before any archiver
            // setting is looked at.
            if (txtFileFullPath.Text == "" || txtFileFullPath.Text == null)
            {
                MessageBox.Show("File path is empty, first choose file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FileInfo fi = new FileInfo(txtFileFullPath.Text);
            if (!fi.Exists)
            {
                MessageBox.Show("File is not exists!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The branches below test the flags in the order rar, zip, ace, 7z, arj, lha, so when
            // several are set only the first one counts; its own program path must also be set.
            string location = "";

            //инициализируем картрежку для работы с процессом, запускающим архиватор
            ProcessStartInfo procInfo = new ProcessStartInfo();


            //формируем параметры архиватора взависимости от типа

            if (Properties.Settings.Default.bRar)
            {
                if (Properties.Settings.Default.strRarPath == "" || Properties.Settings.Default.strRarPath == null)
                {
                    MessageBox.Show("Please choose an archivator first!", "Archivator not choosen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // GetNewFileName returns null when the folder dialog is cancelled, and each branch
                // then returns without starting anything.
                location = GetNewFileName(".rar");
                if (location != null)
                {
                    procInfo.FileName = Properties.Settings.Default.strRarPath;
                    // Both paths are wrapped in double quotes so that paths with spaces reach the
                    // archiver as single arguments; the switch text differs for each tool and is
                    // passed as written.
                    procInfo.Arguments = "a -ep \"" + location + "\" \"" + txtFileFullPath.Text + "\"";
                }
                else
                {
                    return; //пользователь сделал аборт
                }
            }
            else
                //zip 
                if (Properties.Settings.Default.bZip)
                {
                    if (Properties.Settings.Default.strZipPath == "" || Properties.Settings.Default.strZipPath == null)
                    {
                        MessageBox.Show("Please choose an archivator first!", "Archivator not choosen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    location = GetNewFileName(".zip");
                    if (location != null)
                    {
                        procInfo.FileName = Properties.Settings.Default.strZipPath;
                        procInfo.Arguments = "-9 \"" + location + "\" \"" + txtFileFullPath.Text + "\"";
                    }
                    else
                    {
                        return; //пользователь сделал аборт
                    }
                }
                else
                    //ace 
                    if (Properties.Settings.Default.bAce)
                    {
                        if (Properties.Settings.Default.strAcePath == "" || Properties.Settings.Default.strAcePath == null)
                        {
                            MessageBox.Show("Please choose an archivator first!", "Archivator not choosen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        location = GetNewFileName(".ace");
                        if (location != null)
                        {
                            procInfo.FileName = Properties.Settings.Default.strAcePath;
                            procInfo.Arguments = "a -ep \"" + location + "\" \"" + txtFileFullPath.Text + "\"";
                        }
                        else
                        {
                            return; //пользователь сделал аборт
                        }
                    }
                    else
                        //7z 
                        if (Properties.Settings.Default.b7z)
                        {
                            if (Properties.Settings.Default.str7zPath == "" || Properties.Settings.Default.str7zPath == null)
                            {
                                MessageBox.Show("Please choose an archivator first!", "Archivator not choosen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            location = GetNewFileName(".7z");
                            if (location != null)
                            {
                                procInfo.FileName = Properties.Settings.Default.str7zPath;
                                procInfo.Arguments = "a \"" + location + "\" \"" + txtFileFullPath.Text + "\"";
                            }
                            else
                            {
                                return; //пользователь сделал аборт
                            }
                        }
                        else
                            //arj 
                            if (Properties.Settings.Default.bArj)
                            {
                                if (Properties.Settings.Default.strArjPath == "" || Properties.Settings.Default.strArjPath == null)
                                {
                                    MessageBox.Show("Please choose an archivator first!", "Archivator not choosen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                                location = GetNewFileName(".arj");
                                if (location != null)
                                {
                                    procInfo.FileName = Properties.Settings.Default.strArjPath;
                                    procInfo.Arguments = "a -e \"" + location + "\" \"" + txtFileFullPath.Text + "\"";
                                }
                                else
                                {
                                    return; //пользователь сделал аборт
                                }
                            }
                            else
                                //lha 
                                if (Properties.Settings.Default.bLha)
                                {
                                    if (Properties.Settings.Default.strLhaPath == "" || Properties.Settings.Default.strLhaPath == null)
                                    {
                                        MessageBox.Show("Please choose an archivator first!", "Archivator not choosen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                    location = GetNewFileName(".lzh");
                                    if (location != null)
                                    {
                                        procInfo.FileName = Properties.Settings.Default.strLhaPath;
                                        procInfo.Arguments = "a \"" + location + "\" \"" + txtFileFullPath.Text + "\"";
                                    }
                                    else
                                    {
                                        return; //пользователь сделал аборт
                                    }
                                }
                                else
                                {
                                    // No archiver is switched on in the options.
                                    MessageBox.Show("Please choose an archivator first!", "Archivator not choosen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }



            // The working directory is the system's temporary folder, which exists on every
            // machine; both paths passed in the arguments are full paths.
            procInfo.WorkingDirectory = Path.GetTempPath();
            //чтобы окошко запуска не отображалось
            procInfo.WindowStyle = ProcessWindowStyle.Hidden;
            //настраиваем переназначение стандартных потоков ввода-вывода
            procInfo.ErrorDialog = true;
            // Redirecting standard output and error requires UseShellExecute to be false, which
            // the line after them sets.
            procInfo.RedirectStandardOutput = true;
            procInfo.RedirectStandardError = true;
            procInfo.UseShellExecute = false;
            // With UseShellExecute false, CreateNoWindow keeps a console archiver from opening its
            // own window.
            procInfo.CreateNoWindow = true;

            // The progress form gets the prepared start info through its procInfo field and
            // reports the outcome through its dialog result and returnValue.
            ProgressArchForm fr = new ProgressArchForm();
            fr.procInfo = procInfo;

            DialogResult dr = fr.ShowDialog();

            // All three must hold: the dialog closed with OK, returnValue is true, and a file now
            // exists at location. Otherwise the book keeps its old path.
            if (dr == DialogResult.OK && fr.returnValue)
                if (new FileInfo(location).Exists)
                {
                    gpb.Location = location;
                    txtFileFullPath.Text = location;
                    // The file attribute display is refreshed for the new archive path, the same
                    // call RealBind makes for the bound location.
                    ChangeFileAttributes(location);
                }



        }
        /// <summary>
        /// Показывает диалог для введения нового имени и пути куда должен быть положен архив
        /// </summary>
        /// <param name="ext">расширение для архива</param>
        /// <returns>возвращает полное имя нового архива</returns>
        private string GetNewFileName(string ext)
        {
            // The archive name comes from the book file's name. An existing extension is replaced
            // and a missing one is appended: "C:\b\a.pdf" with ".rar" gives "a.rar", and "C:\b\a"
            // gives "a.rar". Only the last extension is replaced, so "x.tar.gz" gives "x.tar.rar".
            string extension = new FileInfo(txtFileFullPath.Text).Extension;
            string newname = extension.Length > 0 ? Path.ChangeExtension(txtFileFullPath.Text, ext) : txtFileFullPath.Text + ext;
            string dir = new FileInfo(txtFileFullPath.Text).DirectoryName;

            // With bArchSame set, the archive goes next to the source file and no dialog is shown.
            if (Properties.Settings.Default.bArchSame)
                return System.IO.Path.Combine(dir, new FileInfo(newname).Name);

            FolderBrowserDialog fld = new FolderBrowserDialog();
            fld.ShowNewFolderButton = true;
            // The folder picked by the user replaces the source directory and the archive file
            // name is kept; Cancel yields null, which callers treat as an abort.
            if (DialogResult.OK == fld.ShowDialog())
                return System.IO.Path.Combine(fld.SelectedPath, new FileInfo(newname).Name);
            else
                return null;

        }

        /// <summary>
        /// Keeps the short name box in step with the full cover path: "C:\covers\x.jpg" shows
        /// "x.jpg". Both tooltips carry the full text for values too long to show.
        /// </summary>
        private void txtFullPathCover_TextChanged(object sender, EventArgs e)
        {
            txtNameCover.Text = Path.GetFileName(txtFullPathCover.Text);
            tooltip.SetToolTip(txtNameCover, txtNameCover.Text);
            tooltip.SetToolTip(txtFullPathCover, txtFullPathCover.Text);
        }

         
        /// <summary>
        /// Loads the parameters for book num and binds them. Book_Id is set before RealBind because
        /// RealBind checks it to decide on the caption binding.
        /// </summary>
        public void FormBinding(int num)
        {
            Book_Id = num;
            gpb = new GetParametersBook(num);
            RealBind();

        }

        /// <summary>
        /// Binds the form to an already loaded parameter object and takes Book_Id from it, so
        /// RealBind binds the caption of a saved book.
        /// </summary>
        public void FormBinding(GetParametersBook gp)
        {
            Book_Id = gp.Book_Id;
            gpb = gp;
            RealBind();
        }

        /// <summary>
        /// Binds every edit control to the current gpb. It can be called again for another object
        /// because every binding it adds is removed first.
        /// </summary>
        public void RealBind()
        {
            // WinForms throws when a second binding is added for the same control property, so
            // each Clear here pairs with an Add below.
            pbCover.DataBindings.Clear();

            txtTitle.DataBindings.Clear();
            txtSubtitle.DataBindings.Clear();

            dtp.DataBindings.Clear();

            txtPages.DataBindings.Clear();

            linkGenre.DataBindings.Clear();
            linkPub.DataBindings.Clear();
            linkSeries.DataBindings.Clear();

            //listbox авторы перезаполняется по новому

            txtLanguage.DataBindings.Clear();
            txtEdition.DataBindings.Clear();
            txtISBN_10.DataBindings.Clear();
            txtISBN_13.DataBindings.Clear();
            txtPaperBack.DataBindings.Clear();
            txtWeight.DataBindings.Clear();
            txtPrice.DataBindings.Clear();

            txtSynopsis.DataBindings.Clear();

            txtToc.DataBindings.Clear();

            txtFileFullPath.DataBindings.Clear();
            lblFileLenght.DataBindings.Clear();

            lnkWebLinks.DataBindings.Clear();

            lblDriveName.DataBindings.Clear();

            //BindingSource для того чтоб в заголовке формы показывать название книги
            this.DataBindings.Clear();
            // A new book (Book_Id 0) gets no caption binding and keeps the form's own title.
            if (Book_Id != 0)
            {
                // DataSourceUpdateMode.Never keeps the caption from writing back into Title;
                // binding_Format builds the caption text from the title.
                Binding titleBinding = new Binding("Text", gpb, "Title", false, DataSourceUpdateMode.Never);
                titleBinding.Format += new ConvertEventHandler(binding_Format);
                this.DataBindings.Add(titleBinding);
            }

            // Formatting is switched on for the cover image so the binding can convert the Thumbs
            // value to the Image property type.
            pbCover.DataBindings.Add("Image", gpb, "Thumbs", true, DataSourceUpdateMode.OnPropertyChanged);

            txtTitle.DataBindings.Add("Text", gpb, "Title", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSubtitle.DataBindings.Add("Text", gpb, "Subtitle", false, DataSourceUpdateMode.OnPropertyChanged);

            dtp.DataBindings.Add("Value", gpb, "Date", false, DataSourceUpdateMode.OnPropertyChanged);

            txtPages.DataBindings.Add("Text", gpb, "Pages", false, DataSourceUpdateMode.OnPropertyChanged);

            linkGenre.DataBindings.Add("Text", gpb, "Genre", false, DataSourceUpdateMode.OnPropertyChanged);
            linkPub.DataBindings.Add("Text", gpb, "Publishers", false, DataSourceUpdateMode.OnPropertyChanged);
            linkSeries.DataBindings.Add("Text", gpb, "Series", false, DataSourceUpdateMode.OnPropertyChanged);

            txtLanguage.DataBindings.Add("Text", gpb, "Language", false, DataSourceUpdateMode.OnPropertyChanged);
            txtEdition.DataBindings.Add("Text", gpb, "Edition", false, DataSourceUpdateMode.OnPropertyChanged);
            txtISBN_10.DataBindings.Add("Text", gpb, "Isbn_10", false, DataSourceUpdateMode.OnPropertyChanged);
            txtISBN_13.DataBindings.Add("Text", gpb, "Isbn_13", false, DataSourceUpdateMode.OnPropertyChanged);

            txtPaperBack.DataBindings.Add("Text", gpb, "Paperback", false, DataSourceUpdateMode.OnPropertyChanged);

            txtWeight.DataBindings.Add("Text", gpb, "Weight", false, DataSourceUpdateMode.OnPropertyChanged);
            txtPrice.DataBindings.Add("Text", gpb, "Price", false, DataSourceUpdateMode.OnPropertyChanged);

            // One to three dimension parts fill height, width and depth in that order; any other
            // count, or null, leaves the fields empty.
            txtHeight.Text = txtWidth.Text = txtDepth.Text = "";
            string[] dims = gpb.Dimension;
            if (dims != null)
                switch (dims.Length)
                {
                    case 1:
                        txtHeight.Text = dims[0];
                        break;
                    case 2:
                        txtHeight.Text = dims[0];
                        txtWidth.Text = dims[1];
                        break;
                    case 3:
                        txtHeight.Text = dims[0];
                        txtWidth.Text = dims[1];
                        txtDepth.Text = dims[2];
                        break;
                    default:
                        break;
                }

            txtSynopsis.DataBindings.Add("Text", gpb, "Description", false, DataSourceUpdateMode.OnPropertyChanged);

            txtToc.DataBindings.Add("Text", gpb, "Toc", false, DataSourceUpdateMode.OnPropertyChanged);

            // Runs the front cover button handler as if tsbtnChangeCover had been clicked, so the
            // cover view is filled for the newly bound book.
            tsbtnFrontCover_Click(tsbtnChangeCover, EventArgs.Empty);

            txtFileFullPath.DataBindings.Add("Text", gpb, "Location", false, DataSourceUpdateMode.OnPropertyChanged);
            lblFileLenght.DataBindings.Add("Text", gpb, "Size_nature", false, DataSourceUpdateMode.OnPropertyChanged);

            lblDriveName.DataBindings.Add("Text", gpb, "LocationDriveName", false, DataSourceUpdateMode.OnPropertyChanged);

            lnkWebLinks.DataBindings.Add("Text", gpb, "Web_links", false, DataSourceUpdateMode.OnPropertyChanged);

            // These values are copied once as text and are not bound, so edits to these boxes
            // never reach gpb.
            txtLastAccess.Text = gpb.Date_Last_Access.ToString();
            txtDateAdd.Text = gpb.Date_Add.ToString();
            lblViewCount.Text = gpb.View_count;

            // The rating is stored in the form's rating field before Rating draws it, so later
            // rating changes start from the loaded value.
            rating = gpb.Rating;
            Rating(rating);

            // Book_Id is taken from gpb again, which keeps it equal to the bound object's id
            // whichever FormBinding overload ran.
            Book_Id = gpb.Book_Id;

            //авторы 
            lbAuthors.DataSource = gpb.Alauthors;
            lbAuthors.DisplayMember = "gpb.Alauthors";
            lbAuthors.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            //иконка соответствующая устройству хранения книги

            if (gpb.LocationType != null)
            {
                // LocationType must be the name of an IconSet member, matched without regard to
                // case; Enum.Parse throws for any other text.
                ExplorerTree.IconSet ic = (ExplorerTree.IconSet)Enum.Parse(typeof(ExplorerTree.IconSet), gpb.LocationType, true);
                pbIconDrive.Image = ExplorerTree.GetDesktopLargeIcon(ic).ToBitmap();
            }
            else
                pbIconDrive.Image = null;


            //префиксы и набор языков
            cmbPrefix.DataSource = Program.ds.ISBNPrefix;
            // The combo lists the ISBN prefix table by language and its value is the Prefix_Id, so
            // the stored ISBNPrefix id selects the matching row.
            cmbPrefix.DisplayMember = "Language";
            cmbPrefix.ValueMember = "Prefix_Id";
            cmbPrefix.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            cmbPrefix.SelectedValue = gpb.ISBNPrefix;

            ChangeFileAttributes(gpb.Location);

        }

        void binding_Format(object sender, ConvertEventArgs e)
        {
            // A missing or DBNull title shows the plain caption resource; any other title is
            // appended to the edit caption resource.
            if (e.Value == null || Convert.IsDBNull(e.Value))
            {
                e.Value = StringResources.BookEdit_Title;
            }
            else
            {
                e.Value = StringResources.BookEdit_Title_Edit + e.Value;
            }
        }



        /// <summary>
        /// FrontCover decides which cover is renamed. The stored path is replaced by the result,
        /// which is the old path whenever nothing was moved.
        /// </summary>
        private void tsbtnRenameCover_Click(object sender, EventArgs e)
        {
            if (FrontCover)
            {
                gpb.Front_cover = RenameCovers(gpb.Front_cover);
            }
            else
            {
                gpb.Back_cover = RenameCovers(gpb.Back_cover);
            }
        }

        /// <summary>
        /// Renames a cover image through the RenameFile dialog and returns its new full path. The
        /// input is returned unchanged when the path is empty, the file is missing, the dialog is
        /// cancelled, overwrite is refused or the move throws.
        /// </summary>
        private string RenameCovers(string pathCover)
        {
            string newname = pathCover;
            if (!string.IsNullOrEmpty(pathCover) && System.IO.File.Exists(pathCover))
            {
                RenameFile rn = new RenameFile();
                rn.gpb = gpb;
                rn.FrontCover = FrontCover;
                rn.filename = pathCover;

                // The dialog gets the book, the cover side and the current file name; only its
                // txtAfter text is used afterwards.
                if (rn.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // The new name is put in the cover's current folder, so a rename never
                        // moves the image to another directory.
                        string fname = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(pathCover), rn.txtAfter.Text);
                        if (System.IO.File.Exists(fname))
                        {
                            string msg = string.Format(StringResources.BookEdit_fileoverwrite, fname);
                            // An existing target is deleted only after the user confirms; Cancel
                            // returns the original path and nothing is changed.
                            if (MessageBox.Show(msg, StringResources.AEM_exception_title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                System.IO.File.Delete(fname);
                            else
                                return newname;
                        }
                        // newname is set only after the move succeeds, so a failed move still
                        // returns the original path.
                        System.IO.File.Move(pathCover, fname);
                        newname = fname;
                    }
                    catch (Exception ex)
                    {

                        // Any exception from the delete or the move is only shown, and the caller
                        // keeps the unchanged path.
                        MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

            }
            return newname;
        }
        /// <summary>
        /// Renames both cover images after the linked book file, each in its own folder. It needs
        /// the book file to exist; otherwise nothing is renamed and an error is shown.
        /// </summary>
        private void tsbtnRenameAsFile_Click(object sender, EventArgs e)
        {
            string frontcover = gpb.Front_cover;
            string backcover = gpb.Back_cover;
            string filename = gpb.Location;
            if (!string.IsNullOrEmpty(filename) && System.IO.File.Exists(filename))
            {
                if (!string.IsNullOrEmpty(frontcover) && System.IO.File.Exists(frontcover))
                {
                    // Book "D:\lib\Algo.pdf" with front cover "C:\cov\img1.jpg" gives
                    // "C:\cov\Algo.jpg": the base name comes from the book and the extension from
                    // the cover.
                    string fname = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(frontcover), System.IO.Path.GetFileNameWithoutExtension(filename) + System.IO.Path.GetExtension(frontcover));
                    // Each cover has its own try, so a failed front move still lets the back cover
                    // be renamed. File.Move throws if the target already exists.
                    try
                    {
                        System.IO.File.Move(frontcover, fname);
                        gpb.Front_cover = fname;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (!String.IsNullOrEmpty(backcover) && System.IO.File.Exists(backcover))
                {
                    // The back cover gets a "_back" suffix so it never takes the front cover's
                    // name: "C:\cov\b.png" becomes "C:\cov\Algo_back.png".
                    string fname = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(backcover), Path.GetFileNameWithoutExtension(filename) + "_back" + Path.GetExtension(backcover));
                    try
                    {
                        System.IO.File.Move(backcover, fname);
                        gpb.Back_cover = fname;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(StringResources.BookEdit_filenotexist, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes every selected author from gpb.al, matching each one by its text.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (object item in lbAuthors.SelectedItems)
            {
                // Removal goes by string value, so where a name appears twice only its first
                // occurrence is removed for each selected item.
                gpb.al.Remove(item.ToString());
            }
            // Setting DataSource to null and back makes the list box read gpb.al again; the null
            // step also fires lbAuthors_DataSourceChanged.
            lbAuthors.DataSource = null;
            lbAuthors.DataSource = gpb.al;
        }

        private void lbAuthors_DataSourceChanged(object sender, EventArgs e)
        {
            // Mono keeps the old position of a list bound again and selects it even past the end
            // of the shorter list, so DataSource = null fits that position to the list as it is now.
            if (lbAuthors.DataSource == null)
                ((CurrencyManager)BindingContext[gpb.al]).Refresh();
        }

        /// <summary>
        /// Moves the first selected author one place up in gpb.al and keeps it selected.
        /// </summary>
        private void btnUpAuthors_Click(object sender, EventArgs e)
        {
            if (lbAuthors.SelectedItems.Count == 0)
                return;

            string author = lbAuthors.SelectedItems[0].ToString();
            int index = gpb.al.IndexOf(author);
            // The first row or an author not found (index -1) is left alone. With [A,B,C] and B at
            // 1, removal gives [A,C] and inserting at 0 gives [B,A,C].
            if (index - 1 >= 0)
            {
                gpb.al.Remove(author);
                gpb.al.Insert(index - 1, author);
                lbAuthors.DataSource = null;
                lbAuthors.DataSource = gpb.al;
                // The rebind selects the old row again; selecting the moved author and then
                // deselecting the old row keeps only the moved author selected.
                lbAuthors.SelectedItem = author;
                lbAuthors.SetSelected(index, false);
            }
        }

        /// <summary>
        /// Moves the first selected author one place down in gpb.al and keeps it selected.
        /// </summary>
        private void btnDownAuthors_Click(object sender, EventArgs e)
        {
            if (lbAuthors.SelectedItems.Count == 0)
                return;

            string author = lbAuthors.SelectedItems[0].ToString();
            int index = gpb.al.IndexOf(author);
            // The last row cannot move down. With [A,B,C] and A at 0, removal gives [B,C] and
            // inserting at 1 gives [B,A,C].
            if (index + 1 < gpb.al.Count)
            {
                gpb.al.Remove(author);
                gpb.al.Insert(index + 1, author);
                lbAuthors.DataSource = null;
                lbAuthors.DataSource = gpb.al;
                lbAuthors.SelectedItem = author;
                // The old index now holds the author that was swapped in, and deselecting it
                // leaves only the moved author selected.
                lbAuthors.SetSelected(index, false);
            }
        }

        /// <summary>
        /// Lets the user pick an author from the AuthorsManaged dialog and adds that author's name
        /// to the book; the using block disposes the dialog.
        /// </summary>
        private void tsbtnAddAuthor_Click_1(object sender, EventArgs e)
        {
            using (AuthorsManaged am = new AuthorsManaged())
            {
                am.btnOK.Visible = true;
                am.btnCancel.Text = "Cancel";
                am.Icon = Program.BitmapToIcon(Properties.Resources.users2);
                if (am.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen author is the current row of the dialog's bd source, read as a
                    // DataRowView, and only its Name column is used.
                    DataRowView selected = (DataRowView)am.bd.Current;
                    string aut = selected.Row["Name"].ToString();
                    // An empty name or one already in the list is not added, so each author
                    // appears at most once; the comparison is on the exact text.
                    if (!string.IsNullOrEmpty(aut) && !lbAuthors.Items.Contains(aut))
                    {
                        gpb.Alauthors.Add(aut);
                    }
                    // The list is rebound even when nothing was added, which refreshes the display
                    // after the dialog closes.
                    lbAuthors.DataSource = null;
                    lbAuthors.DataSource = gpb.al;
                }
            }
        }

        /// <summary>
        /// Opens the author editor on the double-clicked author's row of the Authors table and
        /// reloads the book's authors after the editor is accepted.
        /// </summary>
        private void lbAuthors_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lbAuthors.SelectedItem == null)
                return;
            BindingSource bs = new BindingSource();
            bs.DataSource = Program.ds.Authors;
            using (AuthorsEdit ae = new AuthorsEdit(bs))
            {
                ae.Icon = Program.BitmapToIcon(Properties.Resources.users2);
                // Find searches the Name column for the list text and returns -1 when no row
                // matches; in that case only a warning is shown.
                int index = ae.bs.Find("Name", lbAuthors.SelectedItem.ToString());
                if (index == -1)
                {
                    MessageBox.Show(StringResources.BookEidt_authornotindb,
                        StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ae.bs.Position = index;

                // After OK the list is built again from stored data with FillAuthors rather than
                // edited in place, so a renamed author shows its new name.
                if (ae.ShowDialog(this) == DialogResult.OK)
                {
                    gpb.al.Clear();
                    gpb.FillAuthors();
                    lbAuthors.DataSource = null;
                    lbAuthors.DataSource = gpb.al;
                }
            }
   
        }

    

        /// <summary>
        /// Opens the search options dialog modally with the cmbSearchFirst combo switched on.
        /// </summary>
        private void tsbtnQueryOption_Click(object sender, EventArgs e)
        {
            SearchOptionForm m = new SearchOptionForm();
            m.cmbSearchFirst.Enabled = true;

            m.ShowDialog(this);

        }

        /// <summary>
        /// Opens the linked book file with the program the shell associates with it.
        /// </summary>
        private void tsbtnOpenBook_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.IO.File.Exists(txtFileFullPath.Text))
                    System.Diagnostics.Process.Start(txtFileFullPath.Text);
                else
                    if (gpb.LocationDrive != null)
                    {
                        // A missing file whose record names a storage drive leads to a prompt to
                        // insert that disk; with no drive recorded, nothing happens.
                        DialogResult res = MessageBox.Show(StringResources.BookEdit_insertdisk + gpb.LocationDrive, StringResources.BookEdit_fnf, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        // OK calls the handler again, so the prompt repeats until the file is
                        // found or the user cancels.
                        if (res == DialogResult.OK)
                            tsbtnOpenBook_Click(this, null);
                        else
                            return; //пользователь отказался
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// The link text itself is handed to the shell, which opens it with the default handler for
        /// that kind of link.
        /// </summary>
        private void lnkWebLinks_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(lnkWebLinks.Text);
        }

        /// <summary>
        /// Resets the publisher to GetParametersBook.NoValue and tells tvMainEvent that the
        /// publisher value changed.
        /// </summary>
        private void tsmiresetPublisher_Click(object sender, EventArgs e)
        {
            linkPub.DataBindings.Clear();
            gpb.Publishers = GetParametersBook.NoValue;
            // The binding is removed around the assignment and added again, so the label reads the
            // new value straight from gpb.
            linkPub.DataBindings.Add("Text", gpb, "Publishers", false, DataSourceUpdateMode.OnPropertyChanged);
            // The key strings sent here and in the series handler ("Publisher", "Serie") are
            // passed exactly as written and must match what the receiver expects.
            tvMainEvent.tvMainValue_Changed("Publisher");
        }

        private void tsmiresetSeries_Click(object sender, EventArgs e)
        {
            linkSeries.DataBindings.Clear();
            gpb.Series = GetParametersBook.NoValue;
            linkSeries.DataBindings.Add("Text", gpb, "Series", false, DataSourceUpdateMode.OnPropertyChanged);
            tvMainEvent.tvMainValue_Changed("Serie");
        }

        private void txtSubtitle_TextChanged(object sender, EventArgs e)
        {
            // The limit is the MaxLength of the Books Subtitle column. With a limit of 100, typing
            // 101 characters turns the text red and the error message reports 101.
            if (txtSubtitle.Text.Length > Program.ds.Books.SubtitleColumn.MaxLength)
            {
                txtSubtitle.ForeColor = Color.Red;
                errorProvider.SetError(txtSubtitle, string.Format(StringResources.Book_Edit_subtitlemaxerror, txtSubtitle.Text.Length));
            }
            else
            {
                txtSubtitle.ForeColor = SystemColors.WindowText;
                errorProvider.SetError(txtSubtitle, null);
            }

        }

        /// <summary>
        /// Stores ISBN-10 text in gpb on every change, even when it is invalid, then sets the
        /// language from the prefix and flags invalid or duplicate numbers.
        /// </summary>
        private void txtISBN_10_TextChanged(object sender, EventArgs e)
        {
            gpb.Isbn_10 = txtISBN_10.Text;
            //находим префикс языка 
            foreach (DataRow rw in Program.ds.ISBNPrefix)
            {
                // Every prefix row is tested and a later match overwrites an earlier one. Setting
                // txtLanguage.Text also updates gpb.Language through its binding.
                if (txtISBN_10.Text.StartsWith(rw["Prefix"].ToString()))
                {
                    cmbPrefix.SelectedValue = Convert.ToInt32(rw["Prefix_Id"]);
                    txtLanguage.Text = rw["Language"].ToString();
                }
            }

            // Empty text clears the error and skips the checksum and duplicate checks.
            if (txtISBN_10.Text.Length == 0)
            {
                errorProvider.SetError(txtISBN_10, null);
                txtISBN_10.ForeColor = SystemColors.WindowText;
                return;
            }

            if (ISBN.CheckISBN10(txtISBN_10.Text))
            {
                errorProvider.SetError(txtISBN_10, null);
                txtISBN_10.ForeColor = SystemColors.WindowText;
            }
            else
            {
                errorProvider.SetError(txtISBN_10, StringResources.BookEdit_isbnnotcorrect);
                txtISBN_10.ForeColor = Color.Red;
            }

            if (ISBN.CheckISBN10(txtISBN_10.Text))
            {
                // A saved book may find its own row once, so one match is allowed; a new book
                // (Book_Id 0) is allowed none.
                int allowed = 0;
                if (Book_Id != 0)
                    allowed = 1;

                // Hyphens and outer spaces are removed before the lookup, and apostrophes are
                // doubled so they stay inside the quoted literal of the DataTable filter.
                DataRow[] res = Program.ds.Books.Select("ISBN_10 = '" + txtISBN_10.Text.TrimEnd().TrimStart().Replace("-", "").Replace("'", "''") + "'");
                // A duplicate is flagged when another book has the number: more matches than the
                // allowance, or one match that is not this book; pink marks a duplicate as
                // distinct from red for an invalid number.
                if (res != null && res.Length > 0 && (res.Length > allowed || Book_Id != Convert.ToInt32(res[0]["Book_Id"])))
                {
                    errorProvider.SetError(txtISBN_10, StringResources.BookEdit_isbn10_exists);
                    txtISBN_10.ForeColor = Color.Pink;
                }
            }
        }

        /// <summary>
        /// Checks ISBN-13 text the same way as ISBN-10, with no prefix lookup.
        /// </summary>
        private void txtISBN_13_TextChanged(object sender, EventArgs e)
        {
            // Empty text returns before the value is stored in gpb and before either check runs.
            if (txtISBN_13.Text.Length == 0)
            {
                errorProvider.SetError(txtISBN_13, null);
                txtISBN_13.ForeColor = SystemColors.WindowText;
                return;

            }
            gpb.Isbn_13 = txtISBN_13.Text;
            if (ISBN.CheckISBN13(txtISBN_13.Text))
            {
                errorProvider.SetError(txtISBN_13, null);
                txtISBN_13.ForeColor = SystemColors.WindowText;
            }
            else
            {
                errorProvider.SetError(txtISBN_13, StringResources.BookEdit_isbnnotcorrect);
                txtISBN_13.ForeColor = Color.Red;

            }

            if (ISBN.CheckISBN13(txtISBN_13.Text))
            {
                int allowed = 0;
                if (Book_Id != 0)
                    allowed = 1;

                // Same duplicate rule as ISBN-10: for saved book 5, a single match on row 5
                // passes, while a match on row 7, or any match for a new book, is flagged.
                DataRow[] res = Program.ds.Books.Select("ISBN_13 = '" + txtISBN_13.Text.TrimEnd().TrimStart().Replace("-", "").Replace("'", "''") + "'");
                if (res != null && res.Length > 0 && (res.Length > allowed || Book_Id != Convert.ToInt32(res[0]["Book_Id"])))
                {
                    errorProvider.SetError(txtISBN_13, StringResources.BookEdit_isbn13_exists);
                    txtISBN_13.ForeColor = Color.Pink;
                }
            }
        }

        /// <summary>
        /// Saves the book currently being edited.
        /// </summary>
        private void tsbNext_Click(object sender, EventArgs e)
        {
            SaveCurrentBook();
        }

        /// <summary>
        /// Clears the cover path for the side FrontCover selects; both sides share pbFrontCover for
        /// display, so its image is cleared in either case.
        /// </summary>
        private void tsbtnClearImage_Click(object sender, EventArgs e)
        {
            if (FrontCover)
            {
                gpb.Front_cover = null;
                pbFrontCover.Image = null;
                pbFrontCover.Tag = null;
            }
            else
            {
                gpb.Back_cover = null;
                pbFrontCover.Image = null;
            }
        }

        /// <summary>
        /// Unlinks the book file: the location is set to null, the size text to "0", and the file
        /// attribute display is refreshed with no path.
        /// </summary>
        private void tsbtnclearLinkFile_Click(object sender, EventArgs e)
        {
            gpb.Location = null;
            gpb.Size_nature = "0";
            ChangeFileAttributes(null);

        }
        /// <summary>
        /// заполнение listbox авторы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbAuthors_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 comes with a draw request when there is no item to paint, so nothing is
            // drawn.
            if (e.Index == -1) 
                return;

            // Draw the background of the ListBox control for each item.
            ListBox lb = sender as ListBox;
            // Selected rows use the system highlight brush and all other rows a white background.
            if ((e.State & DrawItemState.Selected) != 0)
            {
                e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Highlight, e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(System.Drawing.Brushes.White, e.Bounds);
            }


            string item = lb.Items[e.Index].ToString();
            SolidBrush textBrush = new SolidBrush(SystemColors.WindowText);

            // The text is drawn with the form's font rather than the list box's.
            e.Graphics.DrawString(item, this.Font, textBrush, e.Bounds);

            System.Drawing.Pen separatorPen = new Pen(System.Drawing.Color.Teal);
            separatorPen.DashStyle = DashStyle.Solid;
            // Bottom is one past the last pixel row, so Bottom - 1 draws the teal separator inside
            // the item's own bounds.
            e.Graphics.DrawLine(separatorPen, e.Bounds.X, e.Bounds.Bottom - 1,
                e.Bounds.Right, e.Bounds.Bottom - 1);
            textBrush.Dispose();
            separatorPen.Dispose();

        }

        /// <summary>
        /// Runs the cancel handler when the form closes by the title bar or with a Cancel result,
        /// so edits to a saved book are not kept.
        /// </summary>
        private void BookEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // New books (Book_Id 0) and an unbound form skip the cancel step.
            if (Book_Id == 0)
                return; //No ADD new book
            if (gpb == null)
                return;

            //еслии закрытие не через нажатие одной из кнопок отменяем запись
            if (e.CloseReason == CloseReason.UserClosing || DialogResult == DialogResult.Cancel)
            {
                btnCancel_Click(this, null);
            }
        }
    }

}
