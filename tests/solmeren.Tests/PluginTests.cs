/*
 * Tests the ISBN rules and the three book-site search plug-ins. IsbnRuleTests calls the static
 * check and conversion methods of solmeren's ISBN class directly and those of each plug-in type
 * through reflection. PluginTests shares one BookSites fixture, which starts a local Python stub,
 * routes every WebRequest through it as the default proxy and sets up the program's global query
 * queue, plug-in table and use map. The tests switch plug-ins on with Use and send lookups
 * directly, through the queue or through the forms. They wait on queue events or pump the message
 * loop until the results arrive.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using RelatedObjects.ExternalObjects.ExternalDB;
using Xunit;

namespace solmeren.Tests
{
    /// <summary>
    /// The ISBN rules: solmeren's (the book editor validates with them) and each plug-in's own,
    /// which decide whether a query is looked up as an ISBN or as a title.
    /// </summary>
    public class IsbnRuleTests
    {
        /// <summary>
        /// The three plug-in types, each expected to carry its own static ISBN methods.
        /// </summary>
        static readonly Type[] Plugins = { typeof(Barnes.Barnes), typeof(Ozon.Ozon), typeof(Safari.Safari) };

        /// <summary>
        /// Invokes a static one-string method by name; the TargetInvocationException from Invoke is
        /// unwrapped so that a failing method shows its own exception.
        /// </summary>
        static object Call(Type t, string method, string arg)
        {
            try { return t.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { arg }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// A valid ISBN-10 has a weighted sum, with weights 10 down to 1 and X counting as 10, that
        /// is divisible by 11. For 0306406152: 0·10+3·9+0·8+6·7+4·6+0·5+6·4+1·3+5·2 = 130, and 130
        /// + 2 = 132 = 12·11. Hyphens are accepted, while a letter O among the digits, a wrong
        /// length and null are not.
        /// </summary>
        [Theory]
        [InlineData("0306406152", true)]
        [InlineData("0-306-40615-2", true)]
        [InlineData("123456789X", true)]
        [InlineData("123456789x", true)]
        [InlineData("3064061550", true)]    // remainder 0: check digit 0
        [InlineData("0306406153", false)]
        [InlineData("030640615", false)]
        [InlineData("03064O6152", false)]
        [InlineData("030640615A", false)]
        [InlineData(null, false)]
        public void Solmeren_CheckISBN10(string isbn, bool valid)
        {
            Assert.Equal(valid, ISBN.CheckISBN10(isbn));
        }

        /// <summary>
        /// ISBN-13 weights alternate 1 and 3. For 978030640615 the sum is
        /// 9+21+8+0+3+0+6+12+0+18+1+15 = 93, so the check digit is 7, giving 9780306406157; X is
        /// never valid here.
        /// </summary>
        [Theory]
        [InlineData("9780306406157", true)]
        [InlineData("978-0-306-40615-7", true)]
        [InlineData("9780306406140", true)]  // sum divisible by 10: check digit 0
        [InlineData("9780306406158", false)]
        [InlineData("978030640615X", false)]
        [InlineData("978030640615", false)]
        [InlineData(null, false)]
        public void Solmeren_CheckISBN13(string isbn, bool valid)
        {
            Assert.Equal(valid, ISBN.CheckISBN13(isbn));
        }

        /// <summary>
        /// ISBN-10 to ISBN-13 puts 978 before the first nine digits and recomputes the check digit;
        /// the other way drops the 978 and computes an ISBN-10 check digit.
        /// </summary>
        [Fact]
        public void Solmeren_Conversions()
        {
            Assert.Equal("9780306406157", ISBN.ConvertISBN10toISBN13("0-306-40615-2"));
            Assert.Equal("9783064061590", ISBN.ConvertISBN10toISBN13("3064061593"));
            Assert.Equal("0306406152", ISBN.ConvertISBN13toISBN10("978-0-306-40615-7"));
            Assert.Equal("123456789X", ISBN.ConvertISBN13toISBN10("9781234567897"));
            Assert.Equal("3064061550", ISBN.ConvertISBN13toISBN10("9783064061552"));
            // Only ISBN-13s starting with 978 have an ISBN-10, so one starting with 979 gets a
            // message instead of a number.
            Assert.Equal("This ISBN Cann't Convert to ISBN-10", ISBN.ConvertISBN13toISBN10("9791000000008"));
            // Invalid input gets a message string, not an exception.
            Assert.Equal("Not Correct ISBN", ISBN.ConvertISBN10toISBN13("030640615"));
            Assert.Equal("Not Correct ISBN", ISBN.ConvertISBN13toISBN10(""));
        }

        [Fact]
        public void Plugins_CheckISBN10()
        {
            foreach (Type t in Plugins)
            {
                Assert.True((bool)Call(t, "CheckISBN10", "0-306-40615-2"), t.Name);
                Assert.True((bool)Call(t, "CheckISBN10", "123456789X"), t.Name);
                Assert.True((bool)Call(t, "CheckISBN10", "3064061550"), t.Name);
                Assert.False((bool)Call(t, "CheckISBN10", "0306406153"), t.Name);
                // Eleven characters, which is the wrong length for an ISBN-10.
                Assert.False((bool)Call(t, "CheckISBN10", "97803064061"), t.Name);
                Assert.False((bool)Call(t, "CheckISBN10", "A306406152"), t.Name);
            }
            // Ozon counts any last character that is not a digit as 10; for the others it is no ISBN.
            Assert.True((bool)Call(typeof(Ozon.Ozon), "CheckISBN10", "123456789Z"));
            Assert.False((bool)Call(typeof(Barnes.Barnes), "CheckISBN10", "123456789Z"));
            Assert.False((bool)Call(typeof(Safari.Safari), "CheckISBN10", "123456789Z"));
        }

        [Fact]
        public void Plugins_CheckISBN13AndConversions()
        {
            // Ozon is left out: these checks run only on Barnes and Safari.
            foreach (Type t in new[] { typeof(Barnes.Barnes), typeof(Safari.Safari) })
            {
                Assert.True((bool)Call(t, "CheckISBN13", "9780306406157"), t.Name);
                Assert.True((bool)Call(t, "CheckISBN13", "9780306406140"), t.Name);
                Assert.False((bool)Call(t, "CheckISBN13", "9780306406158"), t.Name);
                // No hyphen stripping here: a hyphenated ISBN-13 is searched as a title.
                Assert.False((bool)Call(t, "CheckISBN13", "978-0-306-40615-7"), t.Name);
                Assert.Equal("9780306406157", Call(t, "ConvertISBN10toISBN13", "0306406152"));
                Assert.Equal("9783064061590", Call(t, "ConvertISBN10toISBN13", "3064061593"));
                Assert.Equal("123456789X", Call(t, "ConvertISBN13toISBN10", "9781234567897"));
                Assert.Equal("3064061550", Call(t, "ConvertISBN13toISBN10", "9783064061552"));
                // The plug-ins' message text differs from solmeren's, so each is compared with its
                // own exact string.
                Assert.Equal("This ISBN Cann't Converet to ISBN-10", Call(t, "ConvertISBN13toISBN10", "9791000000008"));
                // Unlike solmeren's conversion, the plug-ins' version rejects a hyphenated
                // ISBN-10.
                Assert.Equal("Not Correct ISBN", Call(t, "ConvertISBN10toISBN13", "0-306-40615-2"));
            }
        }
    }

    /// <summary>
    /// stubs/booksites started for the tests; the plug-ins reach it through the default proxy.
    /// Program.tbl and Program.qQueue are made as the program makes them at start.
    /// </summary>
    public class BookSites : IDisposable
    {
        /// <summary>
        /// The stub process, stopped in Dispose.
        /// </summary>
        readonly Process server;

        public BookSites()
        {
            // Climbs from the test output folder until one holds the stub script. If none does,
            // GetDirectoryName reaches null at the root and Path.Combine throws, failing the
            // fixture.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/booksites/booksites.py")))
                dir = Path.GetDirectoryName(dir);
            // Standard output is redirected because the stub's first line is read below.
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs/booksites/booksites.py") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // The stub prints its listening port as its first line, and int.Parse throws if it
            // prints anything else. With that port as the default proxy, requests addressed to the
            // real sites reach the stub.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", int.Parse(server.StandardOutput.ReadLine()));
            // The program reads its provider table when it opens the catalogue, before any lookup;
            // read later, Mono may find it lost once the queue has aborted a lookup thread.
            System.Data.Common.DbProviderFactories.GetFactory("solmeren.Catalogue");
            // The queue, the use map built from the SearchUse setting and the plug-in table are
            // globals that the queue and the forms read, so all must exist before any test
            // searches.
            Program.qQueue = new QueueList();
            Program.hUseLib = HashAccess.CreateHash(Properties.Settings.Default.SearchUse);
            Program.tbl = LoadDll.GetDllsInfo();
            // AcceptChanges marks the freshly read rows as unchanged.
            Program.tbl.AcceptChanges();
        }

        public void Dispose()
        {
            // Stops the stub once every test in the class has run.
            server.Kill();
        }
    }

    /// <summary>
    /// IClassFixture gives all tests here one shared BookSites, with one stub and one set of
    /// globals, so each test switches plug-ins on with Use itself.
    /// </summary>
    public class PluginTests : IClassFixture<BookSites>
    {
        /// <summary>
        /// Runs one plug-in's search directly and expects exactly one result document from it, even
        /// when nothing was found; the items are its Books/Item nodes.
        /// </summary>
        static XmlNodeList Items(string text, string lib)
        {
            List<XmlDocument> docs = LoadDll.GetSearchResults(text, lib);
            Assert.Single(docs);
            return docs[0].SelectNodes("Books/Item");
        }

        /// <summary>Switches on just the given plug-ins, as SearchOptionForm does.</summary>
        static void Use(params string[] libs)
        {
            // Every row is switched: listed libraries on, all others off.
            foreach (DataRow row in Program.tbl.Rows)
                row["Use"] = Array.IndexOf(libs, row["Lib"]) >= 0;
            Program.tbl.AcceptChanges();
            // No plug-in is asked first unless a test picks one.
            Program.qQueue.SearchFirst = null;
        }

        /// <summary>
        /// Queues every query and blocks until all of them report Completed, for at most 60
        /// seconds.
        /// </summary>
        static void Run(params Query[] queries)
        {
            ManualResetEvent done = new ManualResetEvent(false);
            // QueryCompleted may fire once per query, so the handler checks them all and sets the
            // event only when the last is done. It is subscribed before Add, so no completion is
            // missed.
            QueueHandler h = delegate { if (Array.TrueForAll(queries, q => q.type == Query.Type.Completed)) done.Set(); };
            Program.qQueue.QueryCompleted += h;
            foreach (Query q in queries)
                Program.qQueue.Add(q);
            Assert.True(done.WaitOne(60000));
            Program.qQueue.QueryCompleted -= h;
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Calls a private event handler with a null sender.
        /// </summary>
        static void Click(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Pumps the message loop every 20 ms so that work reported back to a form can run, for up
        /// to 60 seconds, then fails the test if the condition still does not hold.
        /// </summary>
        static void PumpUntil(Func<bool> ready)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!ready() && sw.ElapsedMilliseconds < 60000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(ready());
        }

        [Theory]
        [InlineData("Barnes.dll")]
        [InlineData("Ozon.dll")]
        [InlineData("Safari.dll")]
        public void Plugin_FindsCatalogueBook_ByIsbnAndByTitleWord(string lib)
        {
            // 9781234567897 is the ISBN-13 of 123456789X, so each plug-in finds the same stub book
            // whichever form it searches by.
            XmlNodeList items = Items("9781234567897", lib);
            Assert.Equal(1, items.Count);
            Assert.Equal("Practical Windows Forms", items[0]["Title"].InnerText);
            // Two Author nodes; the indexer returns the first.
            Assert.Equal(2, items[0].SelectNodes("Author").Count);
            Assert.Equal("Anna Petrova", items[0]["Author"].InnerText);
            // Compared without hyphens, so the check holds whether or not a plug-in hyphenates the
            // ISBN.
            Assert.Equal("123456789X", items[0]["ISBN"].InnerText.Replace("-", ""));

            // One word of a title is enough for a title search.
            items = Items("Regular", lib);
            Assert.Equal(1, items.Count);
            Assert.Equal("Regular Expressions Step by Step", items[0]["Title"].InnerText);
            Assert.Equal("Maria Lopez", items[0]["Author"].InnerText);
            Assert.Equal("0987654322", items[0]["ISBN"].InnerText.Replace("-", ""));
        }

        [Theory]
        [InlineData("Barnes.dll")]
        [InlineData("Ozon.dll")]
        [InlineData("Safari.dll")]
        public void Plugin_UnknownIsbn_GivesEmptyBooks(string lib)
        {
            // A valid ISBN the stub has no book for: Items still gets one document, but it holds
            // no items.
            Assert.Equal(0, Items("9780306406157", lib).Count);
        }

        [Fact]
        public void GetDllsInfo_LeavesOutDllsThatAreNoPlugins()
        {
            // Two DLLs that are not plug-ins are copied into the plug-in folder: a managed
            // assembly, and a native library under the name user32.dll.
            string dir = Path.Combine(Application.StartupPath, "Search_Dll");
            string[] others = { Path.Combine(dir, "System.Resources.Extensions.dll"), Path.Combine(dir, "user32.dll") };
            File.Copy(Path.Combine(Application.StartupPath, "System.Resources.Extensions.dll"), others[0], true);
            File.Copy(Path.Combine(Application.StartupPath, "libUser32.so"), others[1], true);
            try
            {
                DataTable dt = LoadDll.GetDllsInfo();
                // Sorted, so the check does not depend on file order.
                Assert.Equal(new[] { "Barnes.dll", "Ozon.dll", "Safari.dll" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["Lib"]).OrderBy(l => l));
            }
            finally
            {
                // The copies are removed even when the assertion fails, so later tests scan the
                // usual folder.
                Array.ForEach(others, File.Delete);
            }
        }

        [Fact]
        public void Barnes_ReadsWesternPages_EnglishDates_AndPagesWithoutDate()
        {
            // ru-RU writes dates day first, so under this culture a month-first date parses
            // correctly only if the code does not read it by the current culture.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            string file = Path.GetTempFileName();
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
                Barnes.Barnes barnes = new Barnes.Barnes("nothing");
                // Written in code page 1252, so é arrives as that page encodes it; the title sits
                // after "Books:" behind HTML entities, and the date is month first.
                File.WriteAllText(file, "<title>Barnes&nbsp;&amp;&nbsp;Noble.com - Books:Café Menus</title>\r\n"
                    + "<li class=\"pubDate\">Pub. Date: 03/15/2007</li>", Encoding.GetEncoding(1252));
                // GetPage is private; a file URI makes it read this page instead of the web.
                typeof(Barnes.Barnes).GetMethod("GetPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(barnes, new object[] { new Uri(file).AbsoluteUri });
                barnes.ParsePage();
                // A second page with no date is put straight into the page buffer and parsed after
                // the first, adding a second item.
                barnes.sbBarnes = new StringBuilder("<title>Barnes&nbsp;&amp;&nbsp;Noble.com - Books:No Date</title>");
                barnes.ParsePage();
                XmlNodeList items = barnes.ReturnData().SelectNodes("Books/Item");
                Assert.Equal(new[] { "Café Menus", "No Date" }, items.Cast<XmlNode>().Select(i => i["Title"].InnerText));
                // 03/15/2007 comes out as 2007-03-15 despite the ru-RU culture, and the page
                // without a date gives an empty element.
                Assert.Equal(new[] { "2007-03-15", "" }, items.Cast<XmlNode>().Select(i => i["PublicationDate"].InnerText));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(file);
            }
        }

        [Fact]
        public void Ozon_PagesEndingInAnEmptyLineAreRead_EqualResultsHashAlike()
        {
            Ozon.Ozon ozon = new Ozon.Ozon("nothing");
            // The private fetch method, pointed at a local file by URI, returns whether the page
            // was read as a book.
            MethodInfo get = typeof(Ozon.Ozon).GetMethod("GetPagefromWeb", BindingFlags.NonPublic | BindingFlags.Instance);
            string file = Path.GetTempFileName();
            try
            {
                // No product and no list.
                File.WriteAllText(file, " <html><body>\n <h2>Nothing</h2>\n </body></html>\n\n");
                // A page with no product and no list yields false.
                Assert.False((bool)get.Invoke(ozon, new object[] { new Uri(file).AbsoluteUri }));
                // A product without a series, read twice.
                byte[] page = new WebClient().DownloadData("http://www.ozon.ru/context/detail/id/1002/");
                // An extra newline makes the page end in an empty line.
                File.WriteAllBytes(file, page.Concat(new[] { (byte)'\n' }).ToArray());
                Assert.True((bool)get.Invoke(ozon, new object[] { new Uri(file).AbsoluteUri }));
                // Read a second time, giving two equal results.
                Assert.True((bool)get.Invoke(ozon, new object[] { new Uri(file).AbsoluteUri }));
            }
            finally
            {
                File.Delete(file);
            }
            Assert.Equal("Windows Forms Recipes", ozon.ReturnData().SelectSingleNode("Books/Item/Title").InnerText);
            // Both reads land in listResults, and the HashSet keeps a single entry only if the two
            // results are equal and hash alike.
            Assert.Single(new HashSet<object>(Field<System.Collections.IEnumerable>(ozon, "listResults").Cast<object>()));
        }

        [Fact]
        public void Safari_HyphenatedIsbn10_AndTitleWithAmpersand()
        {
            // A hyphenated ISBN-10 is still searched as an ISBN, and an ampersand in a title
            // search still finds the book.
            Assert.Equal("Practical Windows Forms", Assert.Single(Items("1-23456-789-X", "Safari.dll").Cast<XmlNode>())["Title"].InnerText);
            Assert.Equal("Windows Forms Recipes", Assert.Single(Items("Windows Forms & Recipes", "Safari.dll").Cast<XmlNode>())["Title"].InnerText);
        }

        [Fact]
        public void SearchOptions_PluginSwitchedOffIsNotAsked_ChosenOneIsAskedFirst()
        {
            Use("Barnes.dll", "Ozon.dll", "Safari.dll");
            using (SearchOptionForm f = new SearchOptionForm())
            {
                f.Show();
                // The search-first box is enabled by hand so its value can be set.
                f.cmbSearchFirst.Enabled = true;
                f.cmbSearchFirst.SelectedValue = "Safari.dll";
                // Barnes is switched off in the shared table while the form is open, and OK then
                // saves the switches.
                Program.tbl.Select("Lib = 'Barnes.dll'")[0]["Use"] = false;
                Click(f, "btnOK_Click");
                // Setting DialogResult to OK before Close marks this closing as accepted, unlike
                // the cancel test.
                f.DialogResult = DialogResult.OK;
                f.Close();
            }
            Assert.False((bool)Program.hUseLib["Barnes.dll"]);
            // The setting stores each plug-in as "name|flag".
            Assert.Contains("Barnes.dll|False", Properties.Settings.Default.SearchUse.Cast<string>());

            Query q = new Query("9781234567897", Query.Condition.Isbn);
            Run(q);
            List<Result> results = q.GetResults();
            // Safari, chosen to go first, answers first and Ozon follows; Barnes is switched off
            // and gives no result.
            Assert.Equal(new[] { "Safari.oreilly.com", "Ozon.ru" }, results.ConvertAll(r => r.Site));
            Assert.All(results, r => Assert.Equal("Practical Windows Forms", r.Title));
        }

        [Fact]
        public void SearchOptions_CancelKeepsTheSwitches()
        {
            Use("Barnes.dll", "Ozon.dll", "Safari.dll");
            using (SearchOptionForm f = new SearchOptionForm())
            {
                f.Show();
                // Changed while the form is open but never confirmed with OK; closing must undo
                // the change.
                Program.tbl.Rows[0]["Use"] = false;
                f.Close();
            }
            // All three plug-ins are still on.
            Assert.Equal(3, Program.tbl.Select("Use = true").Length);
        }

        [Fact]
        public void Queue_StopAbortsTheRunningQueryAndDropsTheQueued()
        {
            Use("Barnes.dll", "Ozon.dll", "Safari.dll");
            bool stopped = false;
            QueryStop h = delegate { stopped = true; };
            Program.qQueue.Stopped += h;
            Query first = new Query("windows", Query.Condition.Title);
            Query second = new Query("regular", Query.Condition.Title);
            Program.qQueue.Add(first);
            Program.qQueue.Add(second);
            // Waits up to 10 seconds for the first query to leave Queued, so that Stop hits it
            // while it runs.
            SpinWait.SpinUntil(() => first.type != Query.Type.Queued, 10000);
            Program.qQueue.Stop();
            Program.qQueue.Stopped -= h;
            Assert.True(stopped);
            // The running query is aborted, while the queued one is never started and is still
            // Queued half a second later.
            Assert.Equal(Query.Type.Aborted, first.type);
            Thread.Sleep(500);
            Assert.Equal(Query.Type.Queued, second.type);

            // The queue runs again after a stop.
            Run(second);
            // Three results, one from each plug-in for the title word.
            Assert.Equal(3, second.ResultsCount());
        }

        [Fact]
        public void Query_KeyEqualityAndSum()
        {
            Query byIsbn = new Query("9781234567897", Query.Condition.Isbn);
            Query byTitle = new Query("Practical", Query.Condition.Title);
            Assert.Equal("9781234567897", byIsbn.ToString());
            Assert.Equal("Practical", byTitle.ToString());
            byTitle.ISBN = "9781234567897";   // an ISBN is the key whenever there is one
            Assert.Equal("9781234567897", byTitle.ToString());
            // With the ISBN set both queries share one key, so hash and comparison treat them as
            // the same.
            Assert.Equal(byIsbn.GetHashCode(), byTitle.GetHashCode());
            Assert.Equal(0, byIsbn.CompareTo(byTitle));
            // Two ISBN queries with empty text share a key, so the set keeps only one.
            Assert.Single(new HashSet<Query> { new Query("", Query.Condition.Isbn), new Query("", Query.Condition.Isbn) });
            Assert.True(new Query("a", Query.Condition.Title).CompareTo(new Query("b", Query.Condition.Title)) < 0);

            // Equals also compares the state: the same key with a different type is not equal.
            Query same = new Query("9781234567897", Query.Condition.Isbn);
            Assert.True(byIsbn.Equals(same));
            same.type = Query.Type.Completed;
            Assert.False(byIsbn.Equals(same));   // xunit's Equal would go by IComparable

            XmlDocument x = new XmlDocument();
            x.LoadXml("<Books><Item><Title>T</Title><Author>A</Author></Item></Books>");
            byIsbn.AddResults(new List<Result> { new Result(x.SelectSingleNode("Books/Item"), "left") });
            byTitle.AddResults(new List<Result> { new Result(x.SelectSingleNode("Books/Item"), "right") });
            byTitle.type = Query.Type.Completed;
            // In this sum the key and condition come from the ISBN query, the state resets to
            // Queued, and only the completed operand's result, "right", is kept.
            Query sum = byIsbn + byTitle;
            Assert.Equal("9781234567897", sum.ToString());
            Assert.Equal(Query.Condition.Isbn, sum.condition);
            Assert.Equal(Query.Type.Queued, sum.type);
            Assert.Equal("right", Assert.Single(sum.GetResults()).Site);
        }

        [Fact]
        public void BookEdit_SearchInet_FillsTheEditorFromTheResult()
        {
            Use("Ozon.dll");
            using (BookEdit be = new BookEdit())
            {
                // An id of 0 opens the editor on a new, empty book.
                be.Book_Id = 0;
                be.Show();
                Field<TextBox>(be, "txtISBN_10").Text = "123456789X";
                Click(be, "tsbtnSearchInet_Click");
                // The search reports back through the form, so the message loop is pumped until
                // the title is filled.
                PumpUntil(() => Field<TextBox>(be, "txtTitle").Text != "");
                Assert.Equal("Practical Windows Forms", Field<TextBox>(be, "txtTitle").Text);
                Assert.Equal(new[] { "Anna Petrova", "John Miller" }, be.gpb.Alauthors.ToArray());
                Assert.Equal("Northwind Press", Field<LinkLabel>(be, "linkPub").Text);
                Assert.Equal("Northwind Press", be.gpb.Publishers);
                Assert.Equal("Developer Library", be.gpb.Series);
                Assert.Equal(2007, Field<DateTimePicker>(be, "dtp").Value.Year);
                Assert.Equal("352", Field<TextBox>(be, "txtPages").Text);
                // Ozon gives only the ISBN-10: the ISBN-13 is converted from it.
                Assert.Equal("9781234567897", Field<TextBox>(be, "txtISBN_13").Text);
                Assert.Equal("240", Field<TextBox>(be, "txtHeight").Text);
                Assert.Equal("170", Field<TextBox>(be, "txtWidth").Text);
                Assert.StartsWith("Forms, controls", Field<TextBox>(be, "txtSynopsis").Text);
            }
        }

        [Fact]
        public void BookEdit_SearchInet_SeveralResults_UserPicksOne()
        {
            // Only Safari, which finds two books for "windows".
            Use("Safari.dll");
            using (BookEdit be = new BookEdit())
            {
                be.Book_Id = 0;
                be.Show();
                Field<TextBox>(be, "txtTitle").Text = "windows";
                Click(be, "tsbtnSearchInet_Click");
                ContextMenuStrip menu = Field<ContextMenuStrip>(be, "cmsInetResults");
                // The results are offered in this menu; clicking the second entry fills the editor
                // from that result.
                PumpUntil(() => menu.Items.Count == 2);
                menu.Items[1].PerformClick();
                Assert.Equal("Windows Forms Recipes", Field<TextBox>(be, "txtTitle").Text);
                Assert.Equal("1234000059", Field<TextBox>(be, "txtISBN_10").Text);
                Assert.Contains("Chapter 2. Grids", Field<TextBox>(be, "txtToc").Text);
                Assert.Equal("$39.99", Field<TextBox>(be, "txtPrice").Text);
            }
        }
    }
}
