namespace Schematrix
{
    /// <summary>
    /// Callback signature raised for a new volume; receives NewVolumeEventArgs.
    /// </summary>
    public delegate void NewVolumeHandler(object sender, NewVolumeEventArgs e);

    /// <summary>
    /// Arguments of the callback above.
    /// </summary>
    public class NewVolumeEventArgs : System.EventArgs
    {
    }
}
