/*
 * Covers pieces the main window builds on. Grid column layouts are saved and restored as profiles
 * through Program.serializationOperation. The SearchUse setting keeps a plugin on/off map through
 * HashAccess, and SelectedBooks values compare as equal. A layout goes from a DataGridView into
 * PropertyColumn objects through MainForm's private CreatePropertyColumn, then into a file, and
 * back onto a second grid by column name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using solmeren;
using solmeren.Properties;
using Xunit;

namespace solmeren.Tests
{
    public class FoundationTests
    {
        // MainForm.CreatePropertyColumn reads only its argument, so a MainForm without its
        // window is enough to call it as the program does when it saves a profile.
        internal static PropertyColumn CreatePropertyColumn(MainForm mf, DataGridViewColumn c)
        {
            // The private instance method is reached by reflection; its one argument is the column
            // to describe.
            return (PropertyColumn)typeof(MainForm).GetMethod("CreatePropertyColumn", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(mf, new object[] { c });
        }

        internal static DataGridView NewGrid()
        {
            DataGridView g = new DataGridView();
            g.Columns.Add("Title", "Title");
            g.Columns.Add("Pages", "Pages");
            // Two text columns and an image column, matched later by Name. The grid is put on a
            // form whose control is created, as on a shown window.
            g.Columns.Add(new DataGridViewImageColumn() { Name = "Thumbs" });
            Form f = new Form();
            f.Controls.Add(g);
            f.CreateControl();
            return g;
        }

        internal static string TempFile(string name)
        {
            // A new folder for each call keeps profile files from different tests apart.
            string dir = Path.Combine(Path.GetTempPath(), "solmeren-found-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void SavedProfileGivesTheSameColumnsBack()
        {
            // GetUninitializedObject makes a MainForm without running its constructor, so no
            // window or catalogue is needed.
            MainForm mf = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            DataGridView g = NewGrid();
            DataGridViewColumn title = g.Columns["Title"];
            title.Width = 217;
            title.HeaderText = "Book title";
            title.DefaultCellStyle.ForeColor = Color.DarkRed;
            title.DefaultCellStyle.Format = "N2";
            title.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Pages is hidden and Thumbs left alone, so the restored grid must hide the one and
            // keep the other visible.
            g.Columns["Pages"].Visible = false;

            List<PropertyColumn> list = new List<PropertyColumn>();
            foreach (DataGridViewColumn c in g.Columns)
                list.Add(CreatePropertyColumn(mf, c));
            string file = TempFile("Mine.profile");
            Program.serializationOperation.SaveSerializationObject(list, file);

            List<PropertyColumn> back = (List<PropertyColumn>)Program.serializationOperation.LoadSerializationObject(file);
            DataGridView g2 = NewGrid();
            foreach (PropertyColumn pc in back)
                pc.SetDataGridViewColumnProperties(g2.Columns[pc.ColumnName]);

            DataGridViewColumn t2 = g2.Columns["Title"];
            Assert.Equal(217, t2.Width);
            Assert.Equal("Book title", t2.HeaderText);
            Assert.Equal(Color.DarkRed, t2.DefaultCellStyle.ForeColor);
            Assert.Equal("N2", t2.DefaultCellStyle.Format);
            Assert.Equal(DataGridViewContentAlignment.MiddleRight, t2.HeaderCell.Style.Alignment);
            Assert.False(g2.Columns["Pages"].Visible);
            Assert.True(g2.Columns["Thumbs"].Visible);
        }

        [Fact]
        public void MissingOrDamagedProfileLoadsAsNull()
        {
            // null makes MainForm fall back to its default table layout
            string file = TempFile("Broken.profile");
            // At first only the folder exists, not the file; afterwards the file holds plain text.
            // Both loads are expected to give null.
            Assert.Null(Program.serializationOperation.LoadSerializationObject(file));
            File.WriteAllText(file, "not a profile");
            Assert.Null(Program.serializationOperation.LoadSerializationObject(file));
        }

        [Fact]
        public void PluginMapRoundTripsThroughTheSetting()
        {
            StringCollection saved = new StringCollection();
            // SearchUse is copied first and restored in finally with Save, because Save writes it
            // to the user's stored settings.
            foreach (string s in Settings.Default.SearchUse)
                saved.Add(s);
            try
            {
                Hashtable h = HashAccess.CreateHash(Settings.Default.SearchUse);
                h["Barnes.dll"] = false;
                h["Ozon.dll"] = true;
                HashAccess.SaveHash(ref h, Settings.Default.SearchUse);
                Settings.Default.Save();
                // Save followed by Reload makes the second CreateHash read what was stored rather
                // than the map in memory.
                Settings.Default.Reload();

                Hashtable back = HashAccess.CreateHash(Settings.Default.SearchUse);
                // The map keys plugin file names to booleans; both values and the entry count are
                // expected back.
                Assert.Equal(false, back["Barnes.dll"]);
                Assert.Equal(true, back["Ozon.dll"]);
                Assert.Equal(h.Count, back.Count);
            }
            finally
            {
                Settings.Default.SearchUse.Clear();
                foreach (string s in saved)
                    Settings.Default.SearchUse.Add(s);
                Settings.Default.Save();
            }
        }

        // Marked books are equal by id and flag, so hashed collections find an equal one too.
        [Fact]
        public void EqualMarkedBooksAreOneEntryInAHashSet()
        {
            HashSet<SelectedBooks> marked = new HashSet<SelectedBooks> { new SelectedBooks { Book_Id = 7, Checked = true } };

            // Add returns false because an equal entry, with the same Book_Id and Checked, is
            // already in the set.
            Assert.False(marked.Add(new SelectedBooks { Book_Id = 7, Checked = true }));
            Assert.Contains(new SelectedBooks { Book_Id = 7, Checked = true }, marked);
        }
    }
}
