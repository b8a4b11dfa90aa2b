namespace Schematrix
{
    /// <summary>
    /// Callback signature for archive unpacking; receives the sender and DataAvailableEventArgs.
    /// </summary>
    public delegate void DataAvailableHandler(object sender, DataAvailableEventArgs e);

    /// <summary>
    /// Arguments of the callback above.
    /// </summary>
    public class DataAvailableEventArgs : System.EventArgs
    {
    }
}
