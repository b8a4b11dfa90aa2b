namespace solmeren.Properties
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("solmeren.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap AEM { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AEM", resourceCulture); } }
        internal static System.Drawing.Bitmap _0data { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_0data", resourceCulture); } }
        internal static System.Drawing.Bitmap _1 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_1", resourceCulture); } }
        internal static System.Drawing.Bitmap _10workstation2 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_10workstation2", resourceCulture); } }
        internal static System.Drawing.Bitmap _11book_open { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_11book_open", resourceCulture); } }
        internal static System.Drawing.Bitmap _12folder { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_12folder", resourceCulture); } }
        internal static System.Drawing.Bitmap _13folder_closed { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_13folder_closed", resourceCulture); } }
        internal static System.Drawing.Bitmap _2font { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_2font", resourceCulture); } }
        internal static System.Drawing.Bitmap _3book_blue { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_3book_blue", resourceCulture); } }
        internal static System.Drawing.Bitmap _4box_closed { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_4box_closed", resourceCulture); } }
        internal static System.Drawing.Bitmap _5box { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_5box", resourceCulture); } }
        internal static System.Drawing.Bitmap _6houses { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_6houses", resourceCulture); } }
        internal static System.Drawing.Bitmap _7house { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_7house", resourceCulture); } }
        internal static System.Drawing.Bitmap _8books { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_8books", resourceCulture); } }
        internal static System.Drawing.Bitmap _9calendar { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_9calendar", resourceCulture); } }
        internal static System.Drawing.Bitmap about { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("about", resourceCulture); } }
        internal static System.Drawing.Bitmap add2 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("add2", resourceCulture); } }
        internal static System.Drawing.Bitmap book_add_cd { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_add_cd", resourceCulture); } }
        internal static System.Drawing.Bitmap book_add_marked { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_add_marked", resourceCulture); } }
        internal static System.Drawing.Bitmap book_blue { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_blue", resourceCulture); } }
        internal static System.Drawing.Bitmap book_blue_add { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_blue_add", resourceCulture); } }
        internal static System.Drawing.Bitmap book_blue_copy_marked { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_blue_copy_marked", resourceCulture); } }
        internal static System.Drawing.Bitmap book_blue_delete { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_blue_delete", resourceCulture); } }
        internal static System.Drawing.Bitmap book_blue_next { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_blue_next", resourceCulture); } }
        internal static System.Drawing.Bitmap book_blue_preferences { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_blue_preferences", resourceCulture); } }
        internal static System.Drawing.Bitmap book_blue_preferences1 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_blue_preferences1", resourceCulture); } }
        internal static System.Drawing.Bitmap book_blue_prop { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_blue_prop", resourceCulture); } }
        internal static System.Drawing.Bitmap book_del_marked { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_del_marked", resourceCulture); } }
        internal static System.Drawing.Bitmap book_del_markedbooks { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_del_markedbooks", resourceCulture); } }
        internal static System.Drawing.Bitmap book_display_marked { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_display_marked", resourceCulture); } }
        internal static System.Drawing.Bitmap book_green { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_green", resourceCulture); } }
        internal static System.Drawing.Bitmap book_marked_displayed { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_marked_displayed", resourceCulture); } }
        internal static System.Drawing.Bitmap book_open2 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_open2", resourceCulture); } }
        internal static System.Drawing.Bitmap book_red { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_red", resourceCulture); } }
        internal static System.Drawing.Bitmap books { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("books", resourceCulture); } }
        internal static System.Drawing.Bitmap box_closed { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("box_closed", resourceCulture); } }
        internal static System.Drawing.Bitmap chart { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("chart", resourceCulture); } }
        internal static System.Drawing.Bitmap column { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("column", resourceCulture); } }
        internal static System.Drawing.Bitmap column_chart { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("column_chart", resourceCulture); } }
        internal static System.Drawing.Bitmap column_chart_dateadd { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("column_chart_dateadd", resourceCulture); } }
        internal static System.Drawing.Bitmap column_chart_genre { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("column_chart_genre", resourceCulture); } }
        internal static System.Drawing.Bitmap column_chart_pub { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("column_chart_pub", resourceCulture); } }
        internal static System.Drawing.Bitmap column_chart_pubdate { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("column_chart_pubdate", resourceCulture); } }
        internal static System.Drawing.Bitmap column_chart_series { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("column_chart_series", resourceCulture); } }
        internal static System.Drawing.Bitmap column_preferences { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("column_preferences", resourceCulture); } }
        internal static System.Drawing.Bitmap data_copy { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("data_copy", resourceCulture); } }
        internal static System.Drawing.Bitmap data_new { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("data_new", resourceCulture); } }
        internal static System.Drawing.Bitmap data_open { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("data_open", resourceCulture); } }
        internal static System.Drawing.Bitmap data_out { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("data_out", resourceCulture); } }
        internal static System.Drawing.Bitmap data_time { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("data_time", resourceCulture); } }
        internal static System.Drawing.Bitmap delete { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delete", resourceCulture); } }
        internal static System.Drawing.Bitmap earth_prop { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("earth_prop", resourceCulture); } }
        internal static System.Drawing.Bitmap exit { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("exit", resourceCulture); } }
        internal static System.Drawing.Bitmap gear { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gear", resourceCulture); } }
        internal static System.Drawing.Bitmap house { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("house", resourceCulture); } }
        internal static System.Drawing.Bitmap houses { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("houses", resourceCulture); } }
        internal static System.Drawing.Bitmap image_folderbook { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("image_folderbook", resourceCulture); } }
        internal static System.Drawing.Bitmap image_move1 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("image_move1", resourceCulture); } }
        internal static System.Drawing.Bitmap image_savecolum { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("image_savecolum", resourceCulture); } }
        internal static System.Drawing.Bitmap image_taddremovecolumns { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("image_taddremovecolumns", resourceCulture); } }
        internal static System.Drawing.Bitmap image_thumbsview { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("image_thumbsview", resourceCulture); } }
        internal static System.Drawing.Bitmap navigate_check { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("navigate_check", resourceCulture); } }
        internal static System.Drawing.Bitmap photo_scenery { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("photo_scenery", resourceCulture); } }
        internal static System.Drawing.Bitmap photo_scenery_del { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("photo_scenery_del", resourceCulture); } }
        internal static System.Drawing.Bitmap redo { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("redo", resourceCulture); } }
        internal static System.Drawing.Bitmap refresh { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh", resourceCulture); } }
        internal static System.Drawing.Bitmap text_ISBN10 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("text_ISBN10", resourceCulture); } }
        internal static System.Drawing.Bitmap text_ISBN13 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("text_ISBN13", resourceCulture); } }
        internal static System.Drawing.Bitmap text_code_colored { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("text_code_colored", resourceCulture); } }
        internal static System.Drawing.Bitmap undo { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("undo", resourceCulture); } }
        internal static System.Drawing.Bitmap user1 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("user1", resourceCulture); } }
        internal static System.Drawing.Bitmap users2 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("users2", resourceCulture); } }
    }
}
