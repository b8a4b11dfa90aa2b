using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Start-up window: shown by Program.Main before MainForm is created, faded out when the main
    /// window is shown (or before an automatic catalogue load). It stays up at least the time
    /// given to ShowSplash.
    /// </summary>
    public partial class Splash : Form
    {
        private static Splash splash;
        private static DateTime hideAfter;

        public Splash()
        {
            InitializeComponent();
            this.lblVersion.Text = "solmeren " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public static void ShowSplash(int ms)
        {
            hideAfter = DateTime.Now.AddMilliseconds(ms);
            splash = new Splash();
            splash.Show();
            splash.Refresh();
        }

        public static void Fadeout()
        {
            if (splash == null)
                return;
            while (DateTime.Now < hideAfter)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            for (double o = 1.0; o > 0; o -= 0.1)
            {
                splash.Opacity = o;
                splash.Refresh();
                Thread.Sleep(20);
            }
            splash.Close();
            splash.Dispose();
            splash = null;
        }
    }
}
