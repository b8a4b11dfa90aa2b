namespace Schematrix
{
    /// <summary>
    /// Callback signature raised when a password is needed; receives PasswordRequiredEventArgs.
    /// </summary>
    public delegate void PasswordRequiredHandler(object sender, PasswordRequiredEventArgs e);

    /// <summary>
    /// Arguments of the callback above.
    /// </summary>
    public class PasswordRequiredEventArgs : System.EventArgs
    {
    }
}
