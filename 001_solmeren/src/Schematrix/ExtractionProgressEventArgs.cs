namespace Schematrix
{
    /// <summary>
    /// Callback signature for unpacking progress; receives the sender and
    /// ExtractionProgressEventArgs.
    /// </summary>
    public delegate void ExtractionProgressHandler(object sender, ExtractionProgressEventArgs e);
}
