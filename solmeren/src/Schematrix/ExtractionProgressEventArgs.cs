namespace Schematrix
{
    /// <summary>
    /// Callback signature for unpacking progress; receives the sender and
    /// ExtractionProgressEventArgs.
    /// </summary>
    public delegate void ExtractionProgressHandler(object sender, ExtractionProgressEventArgs e);

    /// <summary>
    /// Arguments of the callback above.
    /// </summary>
    public class ExtractionProgressEventArgs : System.EventArgs
    {
    }
}
