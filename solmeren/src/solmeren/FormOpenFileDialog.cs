using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Where the dialog window appears on the screen.
    /// </summary>
    public enum AddonWindowLocation
    {
        DefaultScreenCenter
    }

    /// <summary>
    /// How the dialog first lists the files of a folder.
    /// </summary>
    public enum FolderViewMode
    {
        Default,
        Thumbnails
    }

    /// <summary>
    /// A plain form around an OpenFileDialog: the caller sets up OpenDialog (filter, folder ...),
    /// shows it with ShowDialog(owner) and then reads OpenDialog.FileName. StartLocation and
    /// DefaultViewMode are kept as the caller's wish only: the file dialog has no setting for them.
    /// </summary>
    public partial class FormOpenFileDialog : Form
    {
        private AddonWindowLocation startLocation = AddonWindowLocation.DefaultScreenCenter;
        private FolderViewMode defaultViewMode = FolderViewMode.Default;

        public FormOpenFileDialog()
        {
            InitializeComponent();
        }

        public OpenFileDialog OpenDialog
        {
            get { return this.openFileDialog; }
        }

        public AddonWindowLocation StartLocation
        {
            get { return this.startLocation; }
            set { this.startLocation = value; }
        }

        public FolderViewMode DefaultViewMode
        {
            get { return this.defaultViewMode; }
            set { this.defaultViewMode = value; }
        }

        /// <summary>
        /// Shows the file dialog itself rather than this empty form; OK means a file was chosen.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            return this.openFileDialog.ShowDialog(owner);
        }
    }
}
