using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// A picture with a caption bar above it: an icon and a name over the picture box.
    /// </summary>
    public partial class CustomPicBox : UserControl
    {
        public CustomPicBox()
        {
            InitializeComponent();
        }
    }
}
