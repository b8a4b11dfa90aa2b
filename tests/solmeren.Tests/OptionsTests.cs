/*
 * Checks the options dialog and the column dialogs by driving their private controls through
 * reflection. The ProgProperties tests change shared user settings, so each records the values it
 * may alter and saves them back in finally. A cancelled change is verified with
 * Settings.Default.Reload, which drops unsaved values. The column tests build a grid with
 * FoundationTests helpers and hide a column through the same ItemCheck handler MainForm uses. They
 * round-trip the column profile through the program's serializer and list which properties the
 * column property grid would show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using solmeren;
using solmeren.Properties;
using Xunit;

namespace solmeren.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Public fields are found as well as private ones.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Passes the given arguments straight to Invoke, so callers supply sender and event args
        /// themselves.
        /// </summary>
        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        [Fact]
        public void ConfirmedOptionIsSavedAndCancelledOneIsNot()
        {
            // Original values, kept so the shared user settings can be put back after the test.
            bool regex = Settings.Default.bUseRegex;
            bool thumbs = Settings.Default.bDisplayThumbs;
            try
            {
                using (ProgProperties pp = new ProgProperties())
                {
                    Field<CheckBox>(pp, "chbUseRegex").Checked = !regex;
                    Call(pp, "btnOK_Click", pp, EventArgs.Empty);
                }
                using (ProgProperties pp = new ProgProperties())
                {
                    // shown again as saved; this change is cancelled
                    Assert.Equal(!regex, Field<CheckBox>(pp, "chbUseRegex").Checked);
                    // Changed on a second dialog that is disposed without OK, which counts as
                    // cancelling it.
                    Field<CheckBox>(pp, "chbDisplayThumbs").Checked = !thumbs;
                }
                // Reload discards in-memory values and reads the saved ones, so only what OK saved
                // survives: the regex flag stays flipped, the thumbnail flag does not.
                Settings.Default.Reload();
                Assert.Equal(!regex, Settings.Default.bUseRegex);
                Assert.Equal(thumbs, Settings.Default.bDisplayThumbs);
            }
            finally
            {
                // Only bUseRegex was saved, so only it needs restoring.
                Settings.Default.bUseRegex = regex;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void OnlyOneArchiverIsSwitchedOn()
        {
            bool rar = Settings.Default.bRar, zip = Settings.Default.bZip;
            string zipPath = Settings.Default.strZipPath;
            try
            {
                using (ProgProperties pp = new ProgProperties())
                {
                    // Windows Forms radio buttons in one container uncheck each other, so checking
                    // rbZip after rbRar leaves rbRar off, and the saved flags must follow.
                    Field<RadioButton>(pp, "rbRar").Checked = true;
                    Field<RadioButton>(pp, "rbZip").Checked = true;
                    Field<TextBox>(pp, "txtZipPath").Text = "/usr/bin/zip";
                    Call(pp, "btnOK_Click", pp, EventArgs.Empty);
                }
                Assert.True(Settings.Default.bZip);
                Assert.False(Settings.Default.bRar);
                Assert.Equal("/usr/bin/zip", Settings.Default.strZipPath);
            }
            finally
            {
                Settings.Default.bRar = rar;
                Settings.Default.bZip = zip;
                Settings.Default.strZipPath = zipPath;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void ColumnHiddenInColumnsDialogStaysHiddenInSavedProfile()
        {
            // GetUninitializedObject skips MainForm's constructor, so no window or catalogue is
            // set up; only dgvBook is supplied for the handler to work on.
            MainForm mf = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            mf.dgvBook = FoundationTests.NewGrid();
            Columns clmn = new Columns();
            // filled and wired as MainForm.tsmiaddColumns_Click does
            foreach (DataGridViewColumn item in mf.dgvBook.Columns)
                clmn.chlbColumns.Items.Add(item.Name + ": (" + item.HeaderText + ")", item.Visible);
            // The private handler is bound to mf as an ItemCheckEventHandler, so unchecking a list
            // item calls it just as MainForm's own wiring would.
            clmn.chlbColumns.ItemCheck += (ItemCheckEventHandler)Delegate.CreateDelegate(typeof(ItemCheckEventHandler), mf,
                typeof(MainForm).GetMethod("chlbColumns_ItemCheck", BindingFlags.Instance | BindingFlags.NonPublic));

            // Index 1 is the Pages column of the grid NewGrid builds; selecting it puts that
            // item's text in btnEdit.Tag.
            clmn.chlbColumns.SelectedIndex = 1;
            Assert.Equal("Pages: (Pages)", clmn.btnEdit.Tag);
            // SetItemChecked raises ItemCheck, and the handler hides the matching grid column.
            clmn.chlbColumns.SetItemChecked(1, false);
            Assert.False(mf.dgvBook.Columns["Pages"].Visible);

            // The profile is a list of PropertyColumn, one per grid column, saved and loaded back
            // through the program's serializer.
            List<PropertyColumn> list = new List<PropertyColumn>();
            foreach (DataGridViewColumn c in mf.dgvBook.Columns)
                list.Add(FoundationTests.CreatePropertyColumn(mf, c));
            string file = FoundationTests.TempFile("Hidden.profile");
            Program.serializationOperation.SaveSerializationObject(list, file);
            List<PropertyColumn> back = (List<PropertyColumn>)Program.serializationOperation.LoadSerializationObject(file);
            // The hidden state survives the round trip, while other columns stay visible.
            Assert.False(back.Find(p => p.ColumnName == "Pages").ColumnVisible);
            Assert.True(back.Find(p => p.ColumnName == "Title").ColumnVisible);
        }

        [Fact]
        public void ColumnPropertiesShowsImagePropertiesOnlyForImageColumns()
        {
            // Title is a text column and Thumbs an image column in the grid NewGrid builds.
            DataGridView g = FoundationTests.NewGrid();
            List<string> text = Shown(new ColumnProperties(g.Columns["Title"]));
            List<string> image = Shown(new ColumnProperties(g.Columns["Thumbs"]));
            Assert.DoesNotContain("ImageLayout", text);
            Assert.DoesNotContain("DefaultImage", text);
            Assert.Contains("WidthColumn", text);
            Assert.Contains("ImageLayout", image);
            Assert.Contains("DefaultImage", image);
        }

        /// <summary>
        /// Lists the properties a PropertyGrid would display for its selected object; the
        /// BrowsableAttribute.Yes filter drops those marked Browsable(false).
        /// </summary>
        static List<string> Shown(ColumnProperties cp)
        {
            object selected = Field<PropertyGrid>(cp, "pgColumn").SelectedObject;
            List<string> names = new List<string>();
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(selected, new Attribute[] { BrowsableAttribute.Yes }))
                names.Add(pd.Name);
            return names;
        }
    }
}
