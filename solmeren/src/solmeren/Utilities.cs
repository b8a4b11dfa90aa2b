using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Provides extended methods of copying a file.
    /// </summary>
    public sealed class CopyFileExtended
    {
        #region Delegates

        /// <summary>
        /// Managed shape of the CopyFileEx progress routine; its int result goes back to CopyFileEx
        /// and decides how the copy goes on.
        /// </summary>
        private delegate int CopyProgressRoutine(long totalFileSize, long TotalBytesTransferred, long streamSize, long streamBytesTransferred, int streamNumber, int callbackReason, IntPtr sourceFile, IntPtr destinationFile, IntPtr data);

        #endregion

        #region Private Helper Classes

        /// <summary>
        /// Keeps the file pair, user callback and state together so the progress routine can report
        /// with FileInfo objects instead of raw pointers.
        /// </summary>
        private class CopyProgressData
        {
            private FileInfo _source;
            private FileInfo _destination;
            private CopyFileCallback _callback;
            private object _state;

            public CopyProgressData(FileInfo source, FileInfo destination, CopyFileCallback callback, object state)
            {
                _source         = source;
                _destination    = destination;
                _callback       = callback;
                _state = state;
            }

            public int CallbackHandler(long totalFileSize, long totalBytesTransferred, long streamSize, long streamBytesTransferred, int streamNumber, int callbackReason, IntPtr sourceFile, IntPtr destinationFile, IntPtr data)
            {
                // Only the total size and the bytes copied so far are forwarded; for example
                // 262,144 of 1,048,576 bytes means a quarter is done. Per-stream values and
                // pointers are dropped.
                return (int)_callback(_source, _destination, _state, totalFileSize, totalBytesTransferred);
            }
        }

        #endregion

        #region PInvoke decleration

        /// <summary>
        /// SetLastError lets new Win32Exception() below read the failure code; CharSet.Auto selects
        /// the Unicode entry point on current Windows.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        private static extern bool CopyFileEx( string lpExistingFileName, string lpNewFileName,CopyProgressRoutine lpProgressRoutine, IntPtr lpData, ref bool pbCancel,int dwCopyFlags );
        // https://docs.microsoft.com/en-us/windows/desktop/api/winbase/nf-winbase-copyfileexa

        #endregion

        #region Public Methods

        /// <summary>
        /// Copies an existing file to a new file.
        /// </summary>
        /// <param name="source"><see cref="System.IO.FileInfo"/> object that represent the file to copy.</param>
        /// <param name="destination"><see cref="System.IO.FileInfo"/> object that represent the destination file.</param>
        public static void CopyFile(FileInfo source, FileInfo destination, ref bool complete)
        {
            // Defaults to no options.
            CopyFile(source, destination, CopyFileOptions.None, ref complete);
        }

        /// <summary>
        /// Copies an existing file to a new file.
        /// </summary>
        /// <param name="source"><see cref="System.IO.FileInfo"/> object that represent the file to copy.</param>
        /// <param name="destination"><see cref="System.IO.FileInfo"/> object that represent the destination file.</param>
        /// <param name="options">Flags that specify how the file is be copied. This parameter can be a combination of the <see cref="CopyFileOptions"/> values.</param>
        public static void CopyFile(FileInfo source, FileInfo destination,  CopyFileOptions options, ref bool complete)
        {
            // No callback, so CopyFileEx gets a null progress routine.
            CopyFile( source, destination, options, null, ref complete);
        }

        /// <summary>
        /// Copies an existing file to a new file, notifying the application of its progress through a callback function.
        /// </summary>
        /// <param name="source"><see cref="System.IO.FileInfo"/> object that represent the file to copy.</param>
        /// <param name="destination"><see cref="System.IO.FileInfo"/> object that represent the destination file.</param>
        /// <param name="options">Flags that specify how the file is be copied. This parameter can be a combination of the <see cref="CopyFileOptions"/> values.</param>
        /// <param name="callback">User-defined instance of the <see cref="CopyFileCallback"/> delegate, or null.</param>
        public static void CopyFile(FileInfo source, FileInfo destination, CopyFileOptions options, CopyFileCallback callback, ref bool complete)
        {
            // The callback receives null as its state.
            CopyFile(source, destination, options, callback, null, ref complete);
        }

        /// <summary>
        /// Copies an existing file to a new file, notifying the application of its progress through a callback function.
        /// </summary>
        /// <param name="source"><see cref="System.IO.FileInfo"/> object that represent the file to copy.</param>
        /// <param name="destination"><see cref="System.IO.FileInfo"/> object that represent the destination file.</param>
        /// <param name="options">Flags that specify how the file is be copied. This parameter can be a combination of the <see cref="CopyFileOptions"/> values.</param>
        /// <param name="callback">User-defined instance of the <see cref="CopyFileCallback"/> delegate, or null.</param>
        /// <param name="state">Data to be passed back to the callback routine.</param>
        public static void CopyFile(FileInfo source, FileInfo destination, CopyFileOptions options, CopyFileCallback callback, object state, ref bool complete)
        {
            // Success is reported through complete, which is true only when CopyFileEx succeeds; a
            // native failure is shown in a message box, not thrown.
            if( source == null )
            {
                throw new ArgumentNullException( "source" );
            }

            if( destination == null )
            {
                throw new ArgumentNullException( "destination" );
            }

            // Only these three flags pass; any other bit throws. None is zero and always passes.
            if( (options & ~(CopyFileOptions.FailIfDestinationExists | CopyFileOptions.Restartable | CopyFileOptions.AllowDecryptedDestination) ) != 0 )
            {
                throw new ArgumentOutOfRangeException("options");
            }

            // Declare a new file IO permission
            new FileIOPermission( FileIOPermissionAccess.Read, source.FullName ).Demand();

            // Each Demand throws a SecurityException when the caller lacks that access, before any
            // copy starts.
            new FileIOPermission( FileIOPermissionAccess.Write, destination.FullName ).Demand();

            // We need to make sure we are a sticking with our required delegate, so I created a 
            // wrapper around the user defined delegate so we can use delegate we defined
            CopyProgressRoutine progressRoutine = callback == null ? null : new CopyProgressRoutine( new CopyProgressData( source, destination, callback, state).CallbackHandler );

            // Nothing sets cancel to true, so only the callback's return value can stop a running
            // copy. The delegate, passed as a call argument, stays alive for the whole synchronous
            // call.
            bool cancel = false;

            // perform the external method
            if(  !CopyFileEx( source.FullName, destination.FullName, progressRoutine, IntPtr.Zero, ref cancel, (int)options ) )
            {
                // The exception must be built right after CopyFileEx so no later call replaces the
                // last error code.
                MessageBox.Show(new Win32Exception().Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error );
                complete = false;
                return;
            }
            complete = true;
        }
        #endregion

    }
    /// <summary>
    /// Represents all information about books that user selected
    /// </summary>
    public class SelectedBooks
    {
        private int book_id;
        private bool _checked;

        /// <summary>
        /// Identifies the books
        /// </summary>
        public int Book_Id
        {
            get { return this.book_id; }
            set { this.book_id = value; }
        }
        /// <summary>
        /// Indicates if book is selected or not
        /// </summary>
        public bool Checked
        {
            get { return this._checked; }
            set { this._checked = value; }
        }
        /// <summary>
        /// Compares this object with other object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>true if the are equal</returns>
        public override bool Equals(object obj)
        {
            // obj must be a SelectedBooks; null or any other type makes the cast or the member
            // access throw. Two items are equal only when both the id and the checked flag match.
            SelectedBooks other = (SelectedBooks)obj;
            if (other.Book_Id == Book_Id && other.Checked == Checked)
                return true;
            return false;
        }
        /// <summary>
        /// Hash code
        /// </summary>
        /// <returns>hash</returns>
        public override int GetHashCode()
        {
            // Built from the same id and flag that Equals compares, so equal items hash alike.
            return Book_Id.GetHashCode() ^ Checked.GetHashCode();
        }

    }

    /// <summary>
    /// Serializable styles for a DataGridView Header
    /// </summary>
    [Serializable()]
	class DataGridViewHeaderCellSerializable : System.Windows.Forms.DataGridViewCellStyle, ISerializable
    {
        /// <summary>
        /// Foreground color of an unadorned DataGridViewCell
        /// </summary>
        [Browsable(false)]
        public Color ForeColor { get { return Color.AliceBlue; } }

        /// <summary>
        /// Background color of an unadorned DataGridViewCell
        /// </summary>
        [Browsable(false)]
        public Color BackColor { get { return Color.AliceBlue; } }

        /// <summary>
        /// Background color of a DataGridViewCell that is currently
        /// visually marked as selected
        /// </summary>
        [Browsable(false)]
        public Color SelectionBackColor { get { return Color.AliceBlue; } }

        /// <summary>
        /// Foreground color of a DataGridViewCell that is currently visually
        /// marked as Selected
        /// </summary>
        [Browsable(false)]
        public Color SelectionForeColor { get { return Color.AliceBlue; } }

        /// <summary>
        /// Gets the data source null value replacement.
        /// </summary>
        [Browsable(false)]
        public object NullValue
        {
            // Hides the inherited NullValue; through this type it is always null and cannot be
            // set.
            get { return null; }
        }

        /// <summary>
        /// Gets the string used to format the System.Windows.Forms.DataGridViewCell.Value
        /// property for display.
        /// </summary>
        [Browsable(false)]
        public string Format
        {
            // Read-only view of the inherited Format.
            get { return base.Format; }
        }

        /// <summary>
        /// Default contructor
        /// </summary>
        public DataGridViewHeaderCellSerializable()
        {

        }

        /// <summary>
        /// Create other instance from serialized instance
        /// </summary>
        public DataGridViewHeaderCellSerializable(SerializationInfo info, StreamingContext context)
        {
            // Only Alignment, Font, Padding and WrapMode are restored, under the same keys
            // GetObjectData writes. The current value's type tells GetValue what to convert to.
            this.Alignment          = (DataGridViewContentAlignment)info.GetValue("Alignment", this.Alignment.GetType());
            FontConverter fontC     = new FontConverter();
            // The font travels as the text FontConverter.ConvertToString produces when saving.
            this.Font               = (Font)fontC.ConvertFromString(info.GetString("Font"));
            this.Padding            = (Padding)info.GetValue("Padding", this.Padding.GetType());
            this.WrapMode           = (DataGridViewTriState)info.GetValue("WrapMode", this.WrapMode.GetType());
        }

        /// <summary>
        /// Serialize this instance
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Colors, NullValue and Format are not written, so a restored instance keeps their
            // defaults.
            info.AddValue("Alignment", this.Alignment);
            FontConverter fontC = new FontConverter();
            string sf = fontC.ConvertToString(this.Font);
            info.AddValue("Font", sf);
            info.AddValue("Padding", this.Padding);
            info.AddValue("WrapMode", this.WrapMode);
        }
    }
}
