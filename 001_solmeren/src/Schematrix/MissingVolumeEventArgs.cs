namespace Schematrix
{
    /// <summary>
    /// Callback signature raised for a missing volume; receives MissingVolumeEventArgs.
    /// </summary>
    public delegate void MissingVolumeHandler(object sender, MissingVolumeEventArgs e);
}
