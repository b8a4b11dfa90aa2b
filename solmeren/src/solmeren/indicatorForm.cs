using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Modal window shown while bwLoad reads a catalogue; bwLoad_RunWorkerCompleted closes it by
    /// setting its DialogResult.
    /// </summary>
    public partial class indicatorForm : Form
    {
        public indicatorForm()
        {
            InitializeComponent();
            this.lblLoading.Text = StringResources.Main_loadingdb;
        }
    }
}
