namespace Schematrix
{
    /// <summary>
    /// Callback signature raised for a missing volume; receives MissingVolumeEventArgs.
    /// </summary>
    public delegate void MissingVolumeHandler(object sender, MissingVolumeEventArgs e);

    /// <summary>
    /// Arguments of the callback above.
    /// </summary>
    public class MissingVolumeEventArgs : System.EventArgs
    {
    }
}
