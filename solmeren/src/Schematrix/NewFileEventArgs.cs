namespace Schematrix
{
    /// <summary>
    /// Callback signature raised for each new file; receives NewFileEventArgs.
    /// </summary>
    public delegate void NewFileHandler(object sender, NewFileEventArgs e);

    /// <summary>
    /// Arguments of the callback above.
    /// </summary>
    public class NewFileEventArgs : System.EventArgs
    {
    }
}
