/*
 * Copy callback signature with both files, caller state and byte totals, the action it returns,
 * and combinable copy option flags.
 */
using System;
using System.IO;

namespace solmeren
{
    public delegate CopyFileCallbackAction CopyFileCallback(FileInfo source, FileInfo destination, object state, long totalFileSize, long totalBytesTransferred);

    public enum CopyFileCallbackAction
    {
        Continue = 0,
        Cancel = 1,
        Stop = 2,
        Quiet = 3
    }

    [Flags]
    public enum CopyFileOptions
    {
        None = 0x00,
        FailIfDestinationExists = 0x01,
        Restartable = 0x02,
        /// <summary>
        /// Value 0x04 is unused; All, 0x0b, ORs the three flags.
        /// </summary>
        AllowDecryptedDestination = 0x08,
        // слияние всех опций
        All = 0x0b
    }
};
