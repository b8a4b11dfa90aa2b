using System;
using System.Collections;
using System.Collections.Specialized;

namespace solmeren
{
    /// <summary>
    /// The plug-in on/off map (library file name -> bool) kept in a string collection setting,
    /// one "name|True" line per library.
    /// </summary>
    class HashAccess
    {
        private const char Separator = '|';

        public static Hashtable CreateHash(StringCollection sc)
        {
            Hashtable h = new Hashtable();
            if (sc == null)
                return h;
            foreach (string line in sc)
            {
                int i = line.LastIndexOf(Separator);
                if (i > 0)
                    h[line.Substring(0, i)] = Convert.ToBoolean(line.Substring(i + 1));
            }
            return h;
        }

        /// <summary>
        /// Writes the map into the collection in place, so the setting that holds the collection
        /// is saved with it.
        /// </summary>
        public static void SaveHash(ref Hashtable h, StringCollection sc)
        {
            sc.Clear();
            foreach (DictionaryEntry de in h)
                sc.Add(de.Key.ToString() + Separator + de.Value.ToString());
        }
    }
}
