/*
 * Searches the Ozon.ru site for a book query and turns what it finds into an XML list of items.
 * The constructor tries the raw query and, for a valid ten-digit ISBN, three hyphenated spellings
 * of it, stopping at the first attempt that reports success. Each attempt downloads a page into
 * OzonPage. A product page is scraped by regular expressions into a Result, while a list page
 * causes each linked product page to be fetched and scraped in turn. Results collect in
 * listResults, and ReturnData writes them as Item elements under the Books root the constructor
 * created.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Data;
using System.Text.RegularExpressions;
using Ozon.ru.ozon.www;
using System.Web;

namespace Ozon
{
    public class Ozon
    {
        /// <summary>
        /// Format table loaded from a resource in the constructor; FillProperties looks up page
        /// dimensions in it to get height and width.
        /// </summary>
        private XmlDocument xd = new XmlDocument();
        /// <summary>
        /// Accumulates DataSets merged by FillDataSet; FillXmlfromOzonWebService reads its first
        /// table, so that table must exist before the lookup.
        /// </summary>
        private DataSet dsglobal = new DataSet();
        /// <summary>
        /// Product ids already taken; FillfromOzonWebList skips ids found here, so a product linked
        /// twice is fetched once.
        /// </summary>
        private List<string> ListIdProducts = new List<string>();
        /// <summary>
        /// Results in the order found; FillXmlfromResult numbers them from 1.
        /// </summary>
        private List<Result> listResults = new List<Result>();
        private OzonWebSvc ozon = new OzonWebSvc();
        /// <summary>
        /// Text of the most recently downloaded page, shared by all the scraping methods; each
        /// GetPagefromWeb call replaces it, so a page must be scraped before the next download.
        /// </summary>
        private string OzonPage = string.Empty;

        /// <summary>
        /// The query is appended raw, so FindCorrectUrl passes it either percent-encoded or as a
        /// plain ISBN.
        /// </summary>
        private const string strUrl = "http://www.ozon.ru/?partner=PARTNER_ID&context=search&text=";
        private const string urlOzon = "http://www.ozon.ru";
        private const string strDetailPageUrlOzon = "http://www.ozon.ru/context/detail/id/";
        /// <summary>
        /// In each pattern group 1 holds the value taken; regComplexParam is read through groups 1
        /// to 4 and regCovers through groups 1 and 2.
        /// </summary>
        private const string regProductId = ".products = \";(\\d+)\";";
        private const string regTitle = "h1>(.*?)<\\/h1>";
        private const string regPrice = @"<div align=""right""><big class=""saleblock_price"">(.*?)</big> руб</div>";
        private const string regComplexParam = @".*class=""small"".*?<a.*?>(.*?)<\/A>,* *(\d+).*?<br.*?(\d+).*?ISBN.*?;([\d-]+[\w]).*?a>: ([\dx\/]+)";
        private const string regAuthors = "<a href.*?class=\"bigger\">(.*?)<\\/a><\\/big>";
        private const string regCovers = @"\(document.picture,'(.*?)','(.*?)'.*\);";
        private const string regCategoryId = @"title=""В данном разделе"" value=""(\d+)""";
        private const string regDimension = "Формат</a>:\\D+(\\d+)\\D*(\\d+)\\D*(\\d+)<";
        private const string regDescription = @"meta name=""description"" content=""(.*?)"">";
        private const string regSerie = @"Серия: <a href=""/context/detail/id/.*/"" title=""(.*?)"">";
        private const string regList = @"<a href=""/context/detail/id/(\d+)/"" title";
        private static string strDescription = "Ozon.ru";

        /// <summary>
        /// Output document; created only when the constructor gets a non-empty query, so it stays
        /// null otherwise.
        /// </summary>
        XmlDocument xml;

        public static string GetDesription()
        {
            return strDescription;
        }

        /// <summary>
        /// Appends the collected results on every call, so a second call adds each item again; for
        /// an empty query it returns null, since the result list is empty and the document was
        /// never built.
        /// </summary>
        public XmlDocument ReturnData()
        {
            FillXmlfromResult();
            return xml;
        }

        /// <summary>
        /// All network work happens here, synchronously: by the time the constructor returns, every
        /// page has been fetched and scraped.
        /// </summary>
        public Ozon(string strQueryItem)
        {
            #region Ozon website
            try
            {
                // If the resource fails to load, xd stays empty and the format lookup in
                // FillProperties gets nothing, leaving Height and Width null.
                xd.LoadXml(Properties.Resources.format);
            }
            catch
            { }
            if (!string.IsNullOrEmpty(strQueryItem))
            {
                List<string> ListQuery = new List<string>();
                // The raw query is always tried first.
                ListQuery.Add(strQueryItem);
                
                // For example "0123456789" (weighted sum 156, 156 mod 11 = 2, 11 - 2 = 9 matches
                // the last digit) adds "0-123-45678-9", "0-1234-5678-9" and "0-12345-678-9".
                if (strQueryItem.Length > 9 && CheckISBN10(strQueryItem))
                {
                    strQueryItem = strQueryItem.Replace(@"-", string.Empty);
                    ListQuery.Add(strQueryItem.Substring(0, 1) + "-" + strQueryItem.Substring(1, 3) + "-" + strQueryItem.Substring(4, 5) + "-" + strQueryItem.Substring(9, 1));
                    ListQuery.Add(strQueryItem.Substring(0, 1) + "-" + strQueryItem.Substring(1, 4) + "-" + strQueryItem.Substring(5, 4) + "-" + strQueryItem.Substring(9, 1));
                    ListQuery.Add(strQueryItem.Substring(0, 1) + "-" + strQueryItem.Substring(1, 5) + "-" + strQueryItem.Substring(6, 3) + "-" + strQueryItem.Substring(9, 1));
                }

                // A failed attempt has added nothing to listResults, so only the successful
                // spelling contributes results.
                foreach (string querystr in ListQuery)
                {
                    if (FindCorrectUrl(querystr))
                        break;
                }

                // Built after the searches; results wait in listResults until ReturnData writes
                // them.
                xml = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = xml.CreateXmlDeclaration("1.0", "UTF-8", null);
                xml.AppendChild(xmldecl);
                XmlElement xmlelemList = xml.CreateElement("Books");
                xml.AppendChild(xmlelemList);
                ParsePage();
            }
            #endregion
        }

        /// <summary>
        /// Builds the search URL for one spelling of the query, downloads it, and returns what
        /// GetPagefromWeb reports.
        /// </summary>
        private bool FindCorrectUrl(string query)
        {
            #region Format query url
            string strQuery;
            // если ISBN10 то не конвертим
            string isbnDigits = query.Replace(@"-", string.Empty);
            string lastSymbol = isbnDigits.Length > 9 ? isbnDigits.Substring(9, 1) : string.Empty;
            // CheckISBN10 runs first and passes only for ten characters, so when ToChar is reached
            // lastSymbol always holds exactly one character.
            if (CheckISBN10(query) && Char.IsDigit(System.Convert.ToChar(lastSymbol)))
            {
                // A valid ISBN ending in a digit goes in as typed, hyphens included.
                strQuery = strUrl + query;
            }
            else
            {
                // Other queries, including an ISBN ending in a non-digit, are percent-encoded as
                // windows-1251 bytes: BitConverter gives dash-separated hex pairs, e.g. "ab"
                // becomes "61-62" and then "%61%62".
                byte[] buffer = Encoding.GetEncoding(1251).GetBytes(query);
                string str = BitConverter.ToString(buffer);
                string[] arrstr = str.Split(System.Convert.ToChar("-"));
                StringBuilder arr = new StringBuilder();
                foreach (string s in arrstr)
                    arr.Append("%" + s);
                strQuery = strUrl + arr.ToString();
            }
            #endregion

            return GetPagefromWeb(strQuery);
        }

        /// <summary>
        /// A page with a product id yields one Result and true; otherwise the page is treated as a
        /// list and each new linked product is fetched through FillfromOzonWebList, giving true if
        /// any new id appeared. Download errors are swallowed, leaving an empty page and false.
        /// </summary>
        private bool GetPagefromWeb(string strOzonQuery)
        {
            bool bret = false;
            // Cleared first so a failed download leaves no text from the previous page.
            OzonPage = string.Empty;
            using (System.Net.WebClient w = new System.Net.WebClient())
            {
                System.IO.Stream strm = null;
                System.IO.StreamReader readStrm = null;
                try
                {
                    strm = w.OpenRead(strOzonQuery);
                    readStrm = new System.IO.StreamReader(strm, Encoding.GetEncoding(1251));
                    OzonPage = readStrm.ReadToEnd();
                }
                catch { }
                finally
                {
                    if (readStrm != null)
                        readStrm.Close();
                    if (strm != null)
                        strm.Close();
                }                

                string ProductId = string.Empty;
                System.IO.StringReader strRead = new System.IO.StringReader(OzonPage);
                // Read consumes one character ahead of each ReadLine, so the regex never sees the
                // first character of a line; patterns matched here must not depend on it. When
                // Read took the page's last character, ReadLine gives null, read as an empty line.
                while (strRead.Read() != -1)
                {
                    string str = strRead.ReadLine() ?? string.Empty;
                    str = str.Normalize();

                    Regex r = new Regex(regProductId);

                    // Only the first matching line counts, so this loop adds at most one Result
                    // per page.
                    if (!string.IsNullOrEmpty(str) && r.IsMatch(str))
                    {
                        Match Productmatch = r.Match(str);
                        ProductId = Productmatch.Groups[1].Value;
                        ListIdProducts.Add(ProductId);
                        FillProperties(ProductId);
                        bret = true;
                        break;
                    }
                }
                strRead.Close();

                // The list fallback runs only when no product id was found, and its outcome
                // decides the return value.
                if ((string.IsNullOrEmpty(ProductId)) && FillfromOzonWebList())
                    return true;
            }
            return bret;
        }


        /// <summary>
        /// The matches hold the list page's own string, so the recursive GetPagefromWeb calls that
        /// replace OzonPage leave this loop intact. Each id is recorded before its page is fetched,
        /// so no product is fetched twice and the recursion ends. Returns true when at least one id
        /// was new.
        /// </summary>
        private bool FillfromOzonWebList()
        {
            // Если идет перечень книг, то выбираем все Productid и отправляем запрос к каждой 
            bool bret = false;
            Regex regList = new Regex(Ozon.regList);
            if (regList.IsMatch(OzonPage))
            {
                MatchCollection matches = regList.Matches(this.OzonPage);
                foreach (Match match in matches)
                {
                    string strProductid = match.Groups[1].Value;
                    if (!ListIdProducts.Contains(strProductid))
                    {
                        ListIdProducts.Add(strProductid);
                        bret = true;
                        GetPagefromWeb(strDetailPageUrlOzon + strProductid);
                    }
                }
            }
            return bret;
        }

        /// <summary>
        /// Fields with no matching text end up as empty strings from the line-based lookups, or
        /// null from the whole-page patterns.
        /// </summary>
        private void FillProperties(string productId)
        {
            Result res = new Result();

            #region FillProperties
            // HTML-encoded because FillXmlfromResult inserts it through InnerXml, where a bare <
            // or & would be read as markup.
            res.Descriptions = HttpUtility.HtmlEncode(FindItemsWebPage(regDescription));

            res.CategoryId = FindItemsWebPage(regCategoryId);


            res.ProductId = FindItemsWebPage(regProductId);


            res.Title = FindItemsWebPage(regTitle);

            res.FormatedPrice = FindItemsWebPage(regPrice);
            #endregion

            // This and the patterns after it run over the whole page; one match fills publisher,
            // year, page count and ISBN together, or none of them.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(regComplexParam, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (r.IsMatch(OzonPage))
            {
                System.Text.RegularExpressions.Match match = r.Match(OzonPage);
                res.Publisher = match.Groups[1].Value;
                // Only the year is captured, so the date is pinned to 1 January: "2005" becomes
                // "2005-01-01".
                res.PublicationDate = match.Groups[2].Value + "-01-01";
                res.NumberOfPages = match.Groups[3].Value;
                res.ISBN = match.Groups[4].Value;

            }

            Regex regDimesion = new Regex(regDimension);
            if (regDimesion.IsMatch(OzonPage))
            {
                Match Dims = regDimesion.Match(OzonPage);
                if (Dims.Groups.Count > 0 && (!string.IsNullOrEmpty(Dims.Groups[0].Value)))
                {
                    // Three numbers become a key such as "84-108-32", matched against the format
                    // attribute of the Format elements in xd.
                    string formatbook = Dims.Groups[1].Value + "-" + Dims.Groups[2].Value + "-" + Dims.Groups[3].Value;
                    if (!string.IsNullOrEmpty(formatbook))
                    {
                        try
                        {
                            XmlNode xn = xd.SelectSingleNode(@"OZONFormat/Format[@format = '" + formatbook + "']");
                            if (xn != null)
                            {
                                // The matching node's last child gives the height and its first
                                // child the width; any lookup error is ignored and leaves both
                                // null.
                                res.Height = xn.LastChild.InnerText;
                                res.Width = xn.FirstChild.InnerText;
                            }
                        }
                        catch
                        { }
                    }
                }
            }

            Regex regCover = new Regex(regCovers);
            if (regCover.IsMatch(OzonPage))
            {
                Match picture = regCover.Match(OzonPage);
                // Both captured paths are made absolute with the site root.
                res.SmallImage = urlOzon + picture.Groups[1].Value;
                res.LargeImage = urlOzon + picture.Groups[2].Value;
            }

            Regex regAuthor = new Regex(regAuthors);
            if (regAuthor.IsMatch(OzonPage))
            {
                MatchCollection matches = regAuthor.Matches(OzonPage);
                // Every author link is kept, in page order, duplicates included.
                foreach (Match match in matches)
                    res.Authors.Add(match.Groups[1].Value);
            }


            // Built from the id passed in, not from the ProductId scraped above.
            res.DetailUrl = strDetailPageUrlOzon + productId;

            res.Serie = FindItemsWebPage(regSerie);

            listResults.Add(res);
        }

        /// <summary>
        /// Returns group 1 of the first line matching the pattern, or an empty string if none does;
        /// it skips each line's first character just as the loop in GetPagefromWeb does.
        /// </summary>
        private string FindItemsWebPage(string regex)
        {
            string result = string.Empty;
            System.IO.StringReader strRead = new System.IO.StringReader(OzonPage);
            while (strRead.Read() != -1)
            {
                string str = strRead.ReadLine() ?? string.Empty;
                str = str.Normalize();
                Regex r = new System.Text.RegularExpressions.Regex(regex);
                if (!string.IsNullOrEmpty(str) && r.IsMatch(str))
                {
                    Match m = r.Match(str);
                    result = m.Groups[1].Value;
                    break;
                }
            }
            strRead.Close();
            return result;
        }

        /// <summary>
        /// Needs xml to exist, so it can only run after the constructor built the document.
        /// </summary>
        private void CreateNode(XmlElement xmlElem, string ElementName, string InnerText)
        {
            XmlElement xmlNode;
            xmlNode = xml.CreateElement(ElementName);
            xmlNode.InnerText = InnerText;
            xmlNode.Normalize();
            xmlElem.AppendChild(xmlNode);
        }

        private void FillXmlfromResult()
        {
            for (int i = 0; i < listResults.Count; i++)
            {
                XmlElement xmlElemItem;
                XmlElement xmlNode;

                xmlElemItem = xml.CreateElement("Item");
                // IDs count from 1: the third result gets ID "3".
                xmlElemItem.SetAttribute("ID", (i + 1).ToString());

                xmlNode = xml.CreateElement("Description");
                // InnerXml rather than InnerText, so the encoded description is parsed back into
                // text.
                xmlNode.InnerXml = listResults[i].Descriptions;
                xmlNode.Normalize();
                xmlElemItem.AppendChild(xmlNode);
                foreach (string str in listResults[i].Authors)
                {
                    xmlNode = xml.CreateElement("Author");
                    xmlNode.InnerText = str;
                    xmlNode.Normalize();
                    xmlElemItem.AppendChild(xmlNode);
                }


                CreateNode(xmlElemItem, "DetailPageURL", listResults[i].DetailUrl);
                CreateNode(xmlElemItem, "Title", listResults[i].Title);
                CreateNode(xmlElemItem, "Publisher", listResults[i].Publisher);
                CreateNode(xmlElemItem, "PublicationDate", listResults[i].PublicationDate);
                CreateNode(xmlElemItem, "NumberOfPages", listResults[i].NumberOfPages);
                CreateNode(xmlElemItem, "ISBN", listResults[i].ISBN);
                CreateNode(xmlElemItem, "Length", listResults[i].Length);
                CreateNode(xmlElemItem, "Height", listResults[i].Height);
                CreateNode(xmlElemItem, "Width", listResults[i].Width);
                CreateNode(xmlElemItem, "SmallImage", listResults[i].SmallImage);
                CreateNode(xmlElemItem, "LargeImage", listResults[i].LargeImage);
                // The suffix is added even when no price was found, giving " RUB" alone; "350"
                // becomes "350 RUB".
                CreateNode(xmlElemItem, "FormattedPrice", listResults[i].FormatedPrice + " RUB");
                CreateNode(xmlElemItem, "Serie", listResults[i].Serie);

                xml.DocumentElement.AppendChild(xmlElemItem);
            }
        }

        /// <summary>
        /// After hyphens are removed, the string must be ten characters with nine leading digits,
        /// weighted 10 down to 2, and 11 minus the sum mod 11 must equal the value of the last
        /// character.
        /// </summary>
        public static bool CheckISBN10(string isbn)
        {
            isbn = isbn.Replace(@"-", string.Empty);
            if (string.IsNullOrEmpty(isbn) || isbn.Length != 10)
            {
                return false;
            }
            int sum = 0;
            short mul = 10;
            char[] chars = isbn.ToCharArray();
            int i;

            for (i = 0; i < chars.Length - 1; i++)
            {
                short isbnElement;

                if (Char.IsDigit(chars[i]))
                {
                    isbnElement = Convert.ToInt16(chars[i].ToString());
                }
                else
                {
                    return false;
                }
                sum += (isbnElement * mul);
                mul -= 1;
            }

            // Ranges from 1 to 11. Example: "0123456789" sums to 156, 156 mod 11 = 2, so the
            // control value is 9, matching the last digit.
            int controlDigit = 11 - (sum % 11);
            int checkDigit;
            try
            {
                // A last character equal to this literal after ToUpper counts as 10; so does any
                // other character ToInt16 cannot parse, through the catch.
                if (string.Compare(isbn.Substring(9, 1).ToUpper(), "Х") == 0)
                {
                    checkDigit = 10;
                }
                else
                {
                    checkDigit = Convert.ToInt16(isbn.Substring(9, 1));
                }
            }
            catch (Exception)
            {
                checkDigit = 10;
            }

            // A sum divisible by 11 gives 11, which stands for a check digit of 0.
            if (controlDigit == 11 && checkDigit == 0)
            {
                return true;
            }
            if (checkDigit == controlDigit)
            {
                return true;
            }
            return false;
        }

        public void ParsePage()
        {
        }

        /// <summary>
        /// Requests the first page of up to 200 items of a category, sorted by "Year", and merges
        /// it into dsglobal. An empty CategoryId or an empty first table leaves dsglobal unchanged;
        /// CategoryId must parse as an Int32, or ToInt32 throws.
        /// </summary>
        private void FillDataSet(int numpages, string CategoryId, string ProductId)
        {
            if(string.IsNullOrEmpty(CategoryId))
                return;
            DataSet page = ozon.ItemLst(Convert.ToInt32(CategoryId), 1, 200, "Year");
            if (page.Tables[0].Rows.Count == 0)
                return;
            dsglobal.Merge(page);
        }

        /// <summary>
        /// Builds a Result from the first dsglobal row whose ID equals ProductId. FillDataSet must
        /// have merged at least one table first, since Tables[0] is read without a check.
        /// </summary>
        private void FillXmlfromOzonWebService(string ProductId)
        {
            if (dsglobal.Tables[0].Rows.Count == 0)
                return;
            DataRow[] rows = dsglobal.Tables[0].Select("ID = " + ProductId);
            if (rows != null && rows.Length > 0)
            {
                Result res = new Result();
                // Of the comma-separated ISBNs, the last one starting with "5" wins; "0-12,5-34"
                // yields "5-34", but in "0-12, 5-34" the second entry starts with a space and is
                // not taken.
                string[] arrIsbn = rows[0]["ISBNCode"].ToString().Split(Convert.ToChar(","));

                foreach (string str in arrIsbn)
                {
                    if (string.Compare(str.Substring(0, 1), "5") == 0)
                        res.ISBN = str;
                }

                // Same date form as the scraped path: the year plus "-01-01".
                res.PublicationDate = string.Format("{0}-01-01", rows[0]["Year"]);

                string[] arrStr = rows[0]["Author"].ToString().Split(Convert.ToChar(","));
                foreach (string str in arrStr)
                {
                    // Empty trim arrays trim white space, so each author name loses its
                    // surrounding spaces.
                    res.Authors.Add(str.TrimStart(new char[0]).TrimEnd(new char[0]));
                }

                res.Descriptions = HttpUtility.HtmlEncode(rows[0]["Annotation"].ToString());
                res.NumberOfPages = rows[0]["Pages"].ToString();
                res.Publisher = rows[0]["Manufacturer"].ToString();
                res.FormatedPrice = rows[0]["Price"].ToString();
                res.DetailUrl = rows[0]["HtmlDetailPath"].ToString();
                res.SmallImage = rows[0]["ImagePath"].ToString();
                res.Title = rows[0]["Name"].ToString();
                res.ProductId = rows[0]["ID"].ToString();

                listResults.Add(res);
            }
        }
    }
}
