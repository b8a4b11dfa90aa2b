/*
 * Captures an exception's message and a related path, with a dialog result that starts as Cancel
 * until a caller sets it.
 */
using System;
using System.Windows.Forms;

namespace solmeren
{
    public class UIError
    {
        public string msg;
        public string path;
        public DialogResult result;

        public UIError(Exception ex, string path_)
        {
            msg = ex.Message;
            path = path_;            
            result = DialogResult.Cancel;
        }

    }
}
