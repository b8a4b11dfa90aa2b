using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace solmeren
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class StringResources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal StringResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("solmeren.StringResources", typeof(StringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AEM_about { get { return ResourceManager.GetString("AEM_about", resourceCulture); } }
        internal static string AEM_Author { get { return ResourceManager.GetString("AEM_Author", resourceCulture); } }
        internal static string AEM_Authors { get { return ResourceManager.GetString("AEM_Authors", resourceCulture); } }
        internal static string AEM_Back_Cover { get { return ResourceManager.GetString("AEM_Back_Cover", resourceCulture); } }
        internal static string AEM_choisedestdir { get { return ResourceManager.GetString("AEM_choisedestdir", resourceCulture); } }
        internal static string AEM_complete { get { return ResourceManager.GetString("AEM_complete", resourceCulture); } }
        internal static string AEM_copyfile { get { return ResourceManager.GetString("AEM_copyfile", resourceCulture); } }
        internal static string AEM_Cover { get { return ResourceManager.GetString("AEM_Cover", resourceCulture); } }
        internal static string AEM_cp { get { return ResourceManager.GetString("AEM_cp", resourceCulture); } }
        internal static string AEM_createdir { get { return ResourceManager.GetString("AEM_createdir", resourceCulture); } }
        internal static string AEM_Date_Add { get { return ResourceManager.GetString("AEM_Date_Add", resourceCulture); } }
        internal static string AEM_description { get { return ResourceManager.GetString("AEM_description", resourceCulture); } }
        internal static string AEM_Dimension { get { return ResourceManager.GetString("AEM_Dimension", resourceCulture); } }
        internal static string AEM_directory_notexsits { get { return ResourceManager.GetString("AEM_directory_notexsits", resourceCulture); } }
        internal static string AEM_Edition { get { return ResourceManager.GetString("AEM_Edition", resourceCulture); } }
        internal static string AEM_errorcopy { get { return ResourceManager.GetString("AEM_errorcopy", resourceCulture); } }
        internal static string AEM_errorsavebook { get { return ResourceManager.GetString("AEM_errorsavebook", resourceCulture); } }
        internal static string AEM_exception_title { get { return ResourceManager.GetString("AEM_exception_title", resourceCulture); } }
        internal static string AEM_Front_Cover { get { return ResourceManager.GetString("AEM_Front_Cover", resourceCulture); } }
        internal static string AEM_Genre { get { return ResourceManager.GetString("AEM_Genre", resourceCulture); } }
        internal static string AEM_Image { get { return ResourceManager.GetString("AEM_Image", resourceCulture); } }
        internal static string AEM_movefile { get { return ResourceManager.GetString("AEM_movefile", resourceCulture); } }
        internal static string AEM_mv { get { return ResourceManager.GetString("AEM_mv", resourceCulture); } }
        internal static string AEM_nofile { get { return ResourceManager.GetString("AEM_nofile", resourceCulture); } }
        internal static string AEM_Pages { get { return ResourceManager.GetString("AEM_Pages", resourceCulture); } }
        internal static string AEM_Paperback { get { return ResourceManager.GetString("AEM_Paperback", resourceCulture); } }
        internal static string AEM_Price { get { return ResourceManager.GetString("AEM_Price", resourceCulture); } }
        internal static string AEM_Publication_Date { get { return ResourceManager.GetString("AEM_Publication_Date", resourceCulture); } }
        internal static string AEM_Publisher { get { return ResourceManager.GetString("AEM_Publisher", resourceCulture); } }
        internal static string AEM_Rating { get { return ResourceManager.GetString("AEM_Rating", resourceCulture); } }
        internal static string AEM_Series { get { return ResourceManager.GetString("AEM_Series", resourceCulture); } }
        internal static string AEM_Size { get { return ResourceManager.GetString("AEM_Size", resourceCulture); } }
        internal static string AEM_Title { get { return ResourceManager.GetString("AEM_Title", resourceCulture); } }
        internal static string AEM_to { get { return ResourceManager.GetString("AEM_to", resourceCulture); } }
        internal static string AEM_Weight { get { return ResourceManager.GetString("AEM_Weight", resourceCulture); } }
        internal static string BaseAccess_allerror { get { return ResourceManager.GetString("BaseAccess_allerror", resourceCulture); } }
        internal static string BaseAccess_formatingtable { get { return ResourceManager.GetString("BaseAccess_formatingtable", resourceCulture); } }
        internal static string BaseAccess_loadingauthor { get { return ResourceManager.GetString("BaseAccess_loadingauthor", resourceCulture); } }
        internal static string BaseAccess_loadingauthorbook { get { return ResourceManager.GetString("BaseAccess_loadingauthorbook", resourceCulture); } }
        internal static string BaseAccess_loadingbook { get { return ResourceManager.GetString("BaseAccess_loadingbook", resourceCulture); } }
        internal static string BaseAccess_loadinggenre { get { return ResourceManager.GetString("BaseAccess_loadinggenre", resourceCulture); } }
        internal static string BaseAccess_loadingpub { get { return ResourceManager.GetString("BaseAccess_loadingpub", resourceCulture); } }
        internal static string BaseAccess_loadingseries { get { return ResourceManager.GetString("BaseAccess_loadingseries", resourceCulture); } }
        internal static string Book_Edit_subtitlemaxerror { get { return ResourceManager.GetString("Book_Edit_subtitlemaxerror", resourceCulture); } }
        internal static string BookEdit_Back { get { return ResourceManager.GetString("BookEdit_Back", resourceCulture); } }
        internal static string BookEdit_fbd_Description { get { return ResourceManager.GetString("BookEdit_fbd_Description", resourceCulture); } }
        internal static string BookEdit_fileexists_no { get { return ResourceManager.GetString("BookEdit_fileexists_no", resourceCulture); } }
        internal static string BookEdit_fileexists_yes { get { return ResourceManager.GetString("BookEdit_fileexists_yes", resourceCulture); } }
        internal static string BookEdit_filemoved { get { return ResourceManager.GetString("BookEdit_filemoved", resourceCulture); } }
        internal static string BookEdit_filenotexist { get { return ResourceManager.GetString("BookEdit_filenotexist", resourceCulture); } }
        internal static string BookEdit_fileoverwrite { get { return ResourceManager.GetString("BookEdit_fileoverwrite", resourceCulture); } }
        internal static string BookEdit_fnf { get { return ResourceManager.GetString("BookEdit_fnf", resourceCulture); } }
        internal static string BookEdit_Front { get { return ResourceManager.GetString("BookEdit_Front", resourceCulture); } }
        internal static string BookEdit_imagemoved { get { return ResourceManager.GetString("BookEdit_imagemoved", resourceCulture); } }
        internal static string BookEdit_imagenotexist { get { return ResourceManager.GetString("BookEdit_imagenotexist", resourceCulture); } }
        internal static string BookEdit_insertdisk { get { return ResourceManager.GetString("BookEdit_insertdisk", resourceCulture); } }
        internal static string BookEdit_isbn10_exists { get { return ResourceManager.GetString("BookEdit_isbn10_exists", resourceCulture); } }
        internal static string BookEdit_isbn13_exists { get { return ResourceManager.GetString("BookEdit_isbn13_exists", resourceCulture); } }
        internal static string BookEdit_isbnnotcorrect { get { return ResourceManager.GetString("BookEdit_isbnnotcorrect", resourceCulture); } }
        internal static string BookEdit_mess1 { get { return ResourceManager.GetString("BookEdit_mess1", resourceCulture); } }
        internal static string BookEdit_Title { get { return ResourceManager.GetString("BookEdit_Title", resourceCulture); } }
        internal static string BookEdit_Title_Edit { get { return ResourceManager.GetString("BookEdit_Title_Edit", resourceCulture); } }
        internal static string BookEdit_titlenotempty { get { return ResourceManager.GetString("BookEdit_titlenotempty", resourceCulture); } }
        internal static string BookEidt_authornotindb { get { return ResourceManager.GetString("BookEidt_authornotindb", resourceCulture); } }
        internal static string ChoiseCorrectISBN_assoc { get { return ResourceManager.GetString("ChoiseCorrectISBN_assoc", resourceCulture); } }
        internal static string ChoiseCorrectISBN_found { get { return ResourceManager.GetString("ChoiseCorrectISBN_found", resourceCulture); } }
        internal static string ChoiseCorrectISBN_foundisbn { get { return ResourceManager.GetString("ChoiseCorrectISBN_foundisbn", resourceCulture); } }
        internal static string ChoiseCorrectISBN_isbnnotchoose { get { return ResourceManager.GetString("ChoiseCorrectISBN_isbnnotchoose", resourceCulture); } }
        internal static string ChoiseCorrectISBN_isbnsdb { get { return ResourceManager.GetString("ChoiseCorrectISBN_isbnsdb", resourceCulture); } }
        internal static string ChoiseCorrectISBN_isnotdb { get { return ResourceManager.GetString("ChoiseCorrectISBN_isnotdb", resourceCulture); } }
        internal static string ColumnProperties_Text { get { return ResourceManager.GetString("ColumnProperties_Text", resourceCulture); } }
        internal static string CreateNewBase_error { get { return ResourceManager.GetString("CreateNewBase_error", resourceCulture); } }
        internal static string CreateNewBase_notfound { get { return ResourceManager.GetString("CreateNewBase_notfound", resourceCulture); } }
        internal static string DownloadImageForm_err { get { return ResourceManager.GetString("DownloadImageForm_err", resourceCulture); } }
        internal static string FolderScan_cancelscan { get { return ResourceManager.GetString("FolderScan_cancelscan", resourceCulture); } }
        internal static string FolderScan_chm { get { return ResourceManager.GetString("FolderScan_chm", resourceCulture); } }
        internal static string FolderScan_folderscanfirst { get { return ResourceManager.GetString("FolderScan_folderscanfirst", resourceCulture); } }
        internal static string FolderScan_folderunzipfirst { get { return ResourceManager.GetString("FolderScan_folderunzipfirst", resourceCulture); } }
        internal static string FolderScan_found { get { return ResourceManager.GetString("FolderScan_found", resourceCulture); } }
        internal static string FolderScan_isbnnotfound { get { return ResourceManager.GetString("FolderScan_isbnnotfound", resourceCulture); } }
        internal static string FolderScan_missingvolume { get { return ResourceManager.GetString("FolderScan_missingvolume", resourceCulture); } }
        internal static string FolderScan_pass { get { return ResourceManager.GetString("FolderScan_pass", resourceCulture); } }
        internal static string FolderScan_pdf { get { return ResourceManager.GetString("FolderScan_pdf", resourceCulture); } }
        internal static string FolderScan_prossdir { get { return ResourceManager.GetString("FolderScan_prossdir", resourceCulture); } }
        internal static string FolderScan_prossf { get { return ResourceManager.GetString("FolderScan_prossf", resourceCulture); } }
        internal static string FolderScan_selectscandir { get { return ResourceManager.GetString("FolderScan_selectscandir", resourceCulture); } }
        internal static string FolderScan_selectunzip { get { return ResourceManager.GetString("FolderScan_selectunzip", resourceCulture); } }
        internal static string FolderScan_Text { get { return ResourceManager.GetString("FolderScan_Text", resourceCulture); } }
        internal static string FolderScan_unrar { get { return ResourceManager.GetString("FolderScan_unrar", resourceCulture); } }
        internal static string FolderScan_unrarcomplete { get { return ResourceManager.GetString("FolderScan_unrarcomplete", resourceCulture); } }
        internal static string FolderScan_unzip { get { return ResourceManager.GetString("FolderScan_unzip", resourceCulture); } }
        internal static string FolderScan_unzipcomplete { get { return ResourceManager.GetString("FolderScan_unzipcomplete", resourceCulture); } }
        internal static string FullReportsForm_choisereport { get { return ResourceManager.GetString("FullReportsForm_choisereport", resourceCulture); } }
        internal static string GetInfofromInet_abortsearch { get { return ResourceManager.GetString("GetInfofromInet_abortsearch", resourceCulture); } }
        internal static string GetInfofromInet_book { get { return ResourceManager.GetString("GetInfofromInet_book", resourceCulture); } }
        internal static string GetInfofromInet_found0 { get { return ResourceManager.GetString("GetInfofromInet_found0", resourceCulture); } }
        internal static string GetInfofromInet_search { get { return ResourceManager.GetString("GetInfofromInet_search", resourceCulture); } }
        internal static string GetInfofromInet_start { get { return ResourceManager.GetString("GetInfofromInet_start", resourceCulture); } }
        internal static string GPB_addnewpublisher { get { return ResourceManager.GetString("GPB_addnewpublisher", resourceCulture); } }
        internal static string GPB_addnewpubmess { get { return ResourceManager.GetString("GPB_addnewpubmess", resourceCulture); } }
        internal static string GPB_addnewseries { get { return ResourceManager.GetString("GPB_addnewseries", resourceCulture); } }
        internal static string GPB_addnewseriesmess { get { return ResourceManager.GetString("GPB_addnewseriesmess", resourceCulture); } }
        internal static string LoadDll_err { get { return ResourceManager.GetString("LoadDll_err", resourceCulture); } }
        internal static string Main_applyprofile { get { return ResourceManager.GetString("Main_applyprofile", resourceCulture); } }
        internal static string Main_backup_mes { get { return ResourceManager.GetString("Main_backup_mes", resourceCulture); } }
        internal static string Main_backupmes { get { return ResourceManager.GetString("Main_backupmes", resourceCulture); } }
        internal static string Main_backuptitle { get { return ResourceManager.GetString("Main_backuptitle", resourceCulture); } }
        internal static string Main_compactmes { get { return ResourceManager.GetString("Main_compactmes", resourceCulture); } }
        internal static string Main_compacttitle { get { return ResourceManager.GetString("Main_compacttitle", resourceCulture); } }
        internal static string Main_currenttotal { get { return ResourceManager.GetString("Main_currenttotal", resourceCulture); } }
        internal static string Main_db { get { return ResourceManager.GetString("Main_db", resourceCulture); } }
        internal static string Main_delbooksmes { get { return ResourceManager.GetString("Main_delbooksmes", resourceCulture); } }
        internal static string Main_delbookstitle { get { return ResourceManager.GetString("Main_delbookstitle", resourceCulture); } }
        internal static string Main_delselbooks { get { return ResourceManager.GetString("Main_delselbooks", resourceCulture); } }
        internal static string Main_delselbooksmess { get { return ResourceManager.GetString("Main_delselbooksmess", resourceCulture); } }
        internal static string Main_done { get { return ResourceManager.GetString("Main_done", resourceCulture); } }
        internal static string Main_editauthor { get { return ResourceManager.GetString("Main_editauthor", resourceCulture); } }
        internal static string Main_editgenre { get { return ResourceManager.GetString("Main_editgenre", resourceCulture); } }
        internal static string Main_editmode { get { return ResourceManager.GetString("Main_editmode", resourceCulture); } }
        internal static string Main_editpub { get { return ResourceManager.GetString("Main_editpub", resourceCulture); } }
        internal static string Main_editser { get { return ResourceManager.GetString("Main_editser", resourceCulture); } }
        internal static string Main_filebeencopy { get { return ResourceManager.GetString("Main_filebeencopy", resourceCulture); } }
        internal static string Main_imagebeencopied { get { return ResourceManager.GetString("Main_imagebeencopied", resourceCulture); } }
        internal static string Main_loadingcomp { get { return ResourceManager.GetString("Main_loadingcomp", resourceCulture); } }
        internal static string Main_loadingdb { get { return ResourceManager.GetString("Main_loadingdb", resourceCulture); } }
        internal static string Main_managedauthors { get { return ResourceManager.GetString("Main_managedauthors", resourceCulture); } }
        internal static string Main_managedlist { get { return ResourceManager.GetString("Main_managedlist", resourceCulture); } }
        internal static string Main_markedstat { get { return ResourceManager.GetString("Main_markedstat", resourceCulture); } }
        internal static string Main_nomarked { get { return ResourceManager.GetString("Main_nomarked", resourceCulture); } }
        internal static string Main_openfilter { get { return ResourceManager.GetString("Main_openfilter", resourceCulture); } }
        internal static string Main_profchanged { get { return ResourceManager.GetString("Main_profchanged", resourceCulture); } }
        internal static string Main_profchangedmes { get { return ResourceManager.GetString("Main_profchangedmes", resourceCulture); } }
        internal static string Main_profiledefault { get { return ResourceManager.GetString("Main_profiledefault", resourceCulture); } }
        internal static string Main_resetcolmes { get { return ResourceManager.GetString("Main_resetcolmes", resourceCulture); } }
        internal static string Main_resetcoltitle { get { return ResourceManager.GetString("Main_resetcoltitle", resourceCulture); } }
        internal static string Main_statauth { get { return ResourceManager.GetString("Main_statauth", resourceCulture); } }
        internal static string Main_statbooks { get { return ResourceManager.GetString("Main_statbooks", resourceCulture); } }
        internal static string Main_statgenre { get { return ResourceManager.GetString("Main_statgenre", resourceCulture); } }
        internal static string Main_statpub { get { return ResourceManager.GetString("Main_statpub", resourceCulture); } }
        internal static string Main_statser { get { return ResourceManager.GetString("Main_statser", resourceCulture); } }
        internal static string Managed_Add_New_Author { get { return ResourceManager.GetString("Managed_Add_New_Author", resourceCulture); } }
        internal static string Managed_Add_New_Genre { get { return ResourceManager.GetString("Managed_Add_New_Genre", resourceCulture); } }
        internal static string Managed_Add_New_Publisher { get { return ResourceManager.GetString("Managed_Add_New_Publisher", resourceCulture); } }
        internal static string Managed_Add_New_Series { get { return ResourceManager.GetString("Managed_Add_New_Series", resourceCulture); } }
        internal static string Managed_Authors_Text { get { return ResourceManager.GetString("Managed_Authors_Text", resourceCulture); } }
        internal static string Managed_authorused { get { return ResourceManager.GetString("Managed_authorused", resourceCulture); } }
        internal static string Managed_errorexist { get { return ResourceManager.GetString("Managed_errorexist", resourceCulture); } }
        internal static string Managed_errorsaveauthor { get { return ResourceManager.GetString("Managed_errorsaveauthor", resourceCulture); } }
        internal static string Managed_errorsavegenre { get { return ResourceManager.GetString("Managed_errorsavegenre", resourceCulture); } }
        internal static string Managed_errorsavepub { get { return ResourceManager.GetString("Managed_errorsavepub", resourceCulture); } }
        internal static string Managed_errorsaveser { get { return ResourceManager.GetString("Managed_errorsaveser", resourceCulture); } }
        internal static string Managed_Genre_Text { get { return ResourceManager.GetString("Managed_Genre_Text", resourceCulture); } }
        internal static string Managed_genreused { get { return ResourceManager.GetString("Managed_genreused", resourceCulture); } }
        internal static string Managed_Publisher_Text { get { return ResourceManager.GetString("Managed_Publisher_Text", resourceCulture); } }
        internal static string Managed_pubused { get { return ResourceManager.GetString("Managed_pubused", resourceCulture); } }
        internal static string Managed_Series_Text { get { return ResourceManager.GetString("Managed_Series_Text", resourceCulture); } }
        internal static string Managed_serused { get { return ResourceManager.GetString("Managed_serused", resourceCulture); } }
        internal static string Scan_complete { get { return ResourceManager.GetString("Scan_complete", resourceCulture); } }
        internal static string Scan_found { get { return ResourceManager.GetString("Scan_found", resourceCulture); } }
        internal static string Scan_ignore { get { return ResourceManager.GetString("Scan_ignore", resourceCulture); } }
        internal static string Scan_wrogpath { get { return ResourceManager.GetString("Scan_wrogpath", resourceCulture); } }
        internal static string SearchResult_notenabled { get { return ResourceManager.GetString("SearchResult_notenabled", resourceCulture); } }
        internal static string ShowCover_Text { get { return ResourceManager.GetString("ShowCover_Text", resourceCulture); } }
        internal static string TreeView_Authors { get { return ResourceManager.GetString("TreeView_Authors", resourceCulture); } }
        internal static string TreeView_Genres { get { return ResourceManager.GetString("TreeView_Genres", resourceCulture); } }
        internal static string TreeView_Location { get { return ResourceManager.GetString("TreeView_Location", resourceCulture); } }
        internal static string TreeView_Publishers { get { return ResourceManager.GetString("TreeView_Publishers", resourceCulture); } }
        internal static string TreeView_Series { get { return ResourceManager.GetString("TreeView_Series", resourceCulture); } }
        internal static string TreeView_Titles { get { return ResourceManager.GetString("TreeView_Titles", resourceCulture); } }
        internal static string TreeView_Years { get { return ResourceManager.GetString("TreeView_Years", resourceCulture); } }
    }
}
