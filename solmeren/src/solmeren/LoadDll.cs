/*
 * Lists and runs search plug-ins, which are .NET assemblies in a folder beside the executable.
 * GetDllsInfo loads each dll, keeps those holding a class named after the file, and asks each one
 * for its description. It builds a table of description, file name and use flag, with the flags
 * merged from Program.hUseLib, and then saves the settings. GetSearchResults loads the named
 * plug-in, creates its class with the search text and collects the XmlDocument it returns. Both
 * methods show an error box and return null when the folder is missing.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Threading;
using RelatedObjects.ExternalObjects.ExternalDB;
using RelatedObjects;

namespace solmeren
{
    public class LoadDll
    {
        #region работа с dll
        /// <summary>
        /// Folder name that both methods combine with Application.StartupPath.
        /// </summary>
        private const string strDllDir = "Search_Dll";

        /// <summary>
        /// Загружает сборки из папки Search_dll
        /// </summary>
        public static DataTable GetDllsInfo()
        {
            DirectoryInfo dirInfo = new DirectoryInfo(Path.Combine(Application.StartupPath, strDllDir));

            //если папки нет - отображаем ошибку
            if (!dirInfo.Exists)
            {
                MessageBox.Show(StringResources.LoadDll_err,
                    StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Null, not an empty table, marks a missing folder, so callers must check for it.
                return null;
            }

            // Only the top folder is searched; dlls in subfolders are not found.
            FileInfo[] allLibraryFiles = dirInfo.GetFiles("*.dll");
            //загружаем библиотеки, получаем список библиотек, которые возвращают данные

            DataTable dt = new DataTable();

            // Use is the enabled flag, Site the plug-in's description, and Lib the file name that
            // later goes to GetSearchResults.
            dt.Columns.Add("Use", typeof(bool));
            dt.Columns.Add("Site", typeof(string));
            dt.Columns.Add("Lib", typeof(string));

            foreach (FileInfo libFile in allLibraryFiles) {

                Assembly asmSearch;
                // A dll that is no .NET assembly, such as a native library, is not a plug-in.
                try { asmSearch = Assembly.LoadFrom(libFile.FullName); }
                catch (BadImageFormatException) { continue; }
                // The class must sit in a namespace named after the file: for Foo.dll the type
                // looked up is Foo.Foo, and the lookup below ignores case.
                string strLibClass = Path.GetFileNameWithoutExtension(libFile.Name) + "." + Path.GetFileNameWithoutExtension(libFile.Name);
                // A dll without that class, such as a library a plug-in uses, gives null and is
                // left out of the list.
                Type type = asmSearch.GetType(strLibClass, false, true);

                if (type!=null)
                {
                    // The description is fetched from a method declared on the plug-in class
                    // itself and invoked with no target and no arguments.
                    MethodInfo method_check = type.GetMethod("GetDesription", BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
                    string strdesc= (string)method_check.Invoke(null, null);
                    DataRow row = dt.NewRow();
                    
                    row["Site"] = strdesc;
                    row["Lib"] = libFile.Name;

                    // A remembered flag wins; a library seen for the first time starts enabled and
                    // is added to hUseLib so that it gets stored.
                    if (Program.hUseLib.ContainsKey(libFile.Name)) {
                        row["Use"] = (bool)Program.hUseLib[libFile.Name];
                    }else{
                        Program.hUseLib.Add(libFile.Name, true);
                        row["Use"] = true;
                    }
 
                    dt.Rows.Add(row);
                }
            }
            //сохраняем кофигурацию
            HashAccess.SaveHash(ref Program.hUseLib, Properties.Settings.Default.SearchUse);
                
            // Runs after SaveHash so that what SaveHash writes into the settings is persisted.
            Properties.Settings.Default.Save();

            // The table has no rows when no dll holds a matching class.
            return dt;
        }
        /// <summary>
        /// Поиск информации. Возвращаются xml со всеми найдеными данными.
        /// </summary>
         public static List<XmlDocument> GetSearchResults(string strSearchText,string dllSearch){

            List<XmlDocument> lstXml = new List<XmlDocument>();

            //директория с библиотеками
            DirectoryInfo dirInfo = new DirectoryInfo(Path.Combine(Application.StartupPath, strDllDir));

            if (!dirInfo.Exists)
            {
                MessageBox.Show(StringResources.LoadDll_err,
                    StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            try
            {
                // dllSearch serves both as a file pattern here and, below, as the source of the
                // class name, so a plain file name such as Foo.dll matches just that file and its
                // Foo.Foo class.
                FileInfo[] allLibraryFiles = dirInfo.GetFiles(dllSearch);
                //ищем данные во всех доступных библиотеках
                foreach (FileInfo libFile in allLibraryFiles)
                {
                    Assembly asmSearch = Assembly.LoadFrom(libFile.FullName);
                    string strLibClass = Path.GetFileNameWithoutExtension(dllSearch) + "." + Path.GetFileNameWithoutExtension(dllSearch);
                    // With throwOnError set, a missing class throws, and the catch below ends the
                    // search.
                    Type type = asmSearch.GetType(strLibClass, true, true);

                    if (type!=null)
                    {
                        //получаем конструктор класса
                        ConstructorInfo constr = type.GetConstructor(new Type[] { typeof(string) });

                        Object objSearch = constr.Invoke(new object[] { strSearchText });

                        //ищем методы и возвращаем значения
                        MethodInfo mi = type.GetMethod("ReturnData", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);

                        // A null return from ReturnData is added as a null entry.
                        lstXml.Add((XmlDocument)mi.Invoke(objSearch, null));
                    }
                }
            }
            catch (ThreadAbortException) { 
            }
            catch (Exception)
            {
                
            }
            // When an exception occurs, including a thread abort, the loop stops and the documents
            // gathered up to that point are returned.
            return lstXml;
        }

        #endregion
    }
}
