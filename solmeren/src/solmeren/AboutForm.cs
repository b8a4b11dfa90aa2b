/*
 * Fills the About dialog from the running assembly's product attribute and version number.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Help > About: the program's name and version, read as MainForm.Version reads them.
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            Assembly asm = Assembly.GetExecutingAssembly();
            object[] product = asm.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            // With no product attribute the label keeps its designer text; the window title set
            // below reads this label, so it must stay after this step.
            if (product.Length > 0)
                lblProduct.Text = ((AssemblyProductAttribute)product[0]).Product;
            lblVersion.Text = "Version " + asm.GetName().Version.ToString();
            lblAbout.Text = StringResources.AEM_about;
            Text = "About " + lblProduct.Text;
        }
    }
}
