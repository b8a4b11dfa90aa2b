using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Table-view profiles: the column settings of the book table, kept in *.profile files
    /// beside the program.
    /// </summary>
    class SerializationOperation
    {
        private const string ProfilePattern = "*.profile";

        /// <summary>
        /// Writes obj to file; a name without a folder goes beside the program.
        /// </summary>
        public void SaveSerializationObject(object obj, string file)
        {
            using (FileStream fs = new FileStream(Path.Combine(Application.StartupPath, file), FileMode.Create))
            {
                new BinaryFormatter().Serialize(fs, obj);
            }
        }

        /// <summary>
        /// Reads a profile back; null when the file is missing or cannot be read, so the caller
        /// falls back to its default layout.
        /// </summary>
        public object LoadSerializationObject(string file)
        {
            string path = Path.Combine(Application.StartupPath, file);
            if (!File.Exists(path))
                return null;
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    return new BinaryFormatter().Deserialize(fs);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public FileInfo[] GetProfileFiles()
        {
            return new DirectoryInfo(Application.StartupPath).GetFiles(ProfilePattern);
        }
    }
}
