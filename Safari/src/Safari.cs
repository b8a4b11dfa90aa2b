/*
 * Looks up books by ISBN or free text through an XML web API and collects the results into one
 * XmlDocument with a Books root. The constructor normalizes the query, picks the ISBN or text
 * search URL, downloads the search response into SafariPage, creates the output document in the
 * xml field, then calls ParsePage. ParsePage fetches a detail response for each search hit and
 * hands each record to CreateXml, which maps its fields to an Item element, partly through
 * CreateNode. ReturnData exposes the result, and the static ISBN helpers validate check digits and
 * convert between ISBN-10 and ISBN-13.
 */
using System;
using System.Xml;
using System.Net;
using System.IO;
using System.Text;

namespace Safari
{
    public class Safari
    {
        /// <summary>
        /// Label returned by GetDesription.
        /// </summary>
        private static readonly string strDescription = "Safari.oreilly.com";
        /// <summary>
        /// Prefix for fetching one full record by id; ParsePage appends each search hit's id to it.
        /// </summary>
        private const string site = "http://safari.oreilly.com/xmlapi/?token=YOUR_API_TOKEN&id=";
        /// <summary>
        /// Search prefixes: ISBN queries append the digits after the ISBN= term, and text queries
        /// append the escaped text.
        /// </summary>
        private const string siteIsbn = "http://safari.oreilly.com/xmlapi/?token=YOUR_API_TOKEN&search=ISBN=";
        private const string siteTitle = "http://safari.oreilly.com/xmlapi/?token=YOUR_API_TOKEN&search=";

        /// <summary>
        /// Output document, created in the constructor only for a non-empty query, so it stays null
        /// otherwise.
        /// </summary>
        private XmlDocument xml;

        /// <summary>
        /// Maps an edition word to its number by array position: "second" sits at index 1 and
        /// becomes 2. Only an exact lowercase match counts, so any other text leaves the Edition
        /// element empty.
        /// </summary>
        private readonly string[] edition = new string[] { "first", "second", "third", "fourth", "fifth", "sixth", "seventh", "eighth", "ninth", "tenth" };

        /// <summary>
        /// Raw text of the search response, filled by DownloadFromWeb and read by ParsePage; it
        /// stays empty if the download fails.
        /// </summary>
        private string SafariPage = string.Empty;

        /// <summary>
        /// All network requests and parsing run inside the constructor, so the object holds
        /// finished results once built; a null or empty query skips everything.
        /// </summary>
        public Safari(string strQueryItem)
        {
            string strPageQuery = string.Empty;

            if (!string.IsNullOrEmpty(strQueryItem))
            {
                // A valid ISBN-10, hyphens dropped, is turned into its ISBN-13 before the URL is
                // built. For example, 0-306-40615-2 becomes 9780306406157.
                if (!CheckISBN13(strQueryItem) && CheckISBN10(strQueryItem))
                    strQueryItem = ConvertISBN10toISBN13(strQueryItem.Replace("-", string.Empty));

                if (strQueryItem.Length == 10 && CheckISBN10(strQueryItem))
                {
                    strPageQuery = siteIsbn + strQueryItem;
                }
                else if (strQueryItem.Length == 13 && CheckISBN13(strQueryItem))
                {
                    strPageQuery = siteIsbn + strQueryItem;
                }
                else
                {
                    // Anything that is not a valid ISBN is sent as a text search, escaped so
                    // spaces and symbols survive in the query string.
                    strPageQuery = siteTitle + Uri.EscapeDataString(strQueryItem);
                }
                DownloadFromWeb(strPageQuery);

                // The output document must exist before ParsePage runs, because CreateXml appends
                // every Item to its Books root.
                xml = new XmlDocument();
                XmlDeclaration xmldecl = xml.CreateXmlDeclaration("1.0", "UTF-8", null);
                xml.AppendChild(xmldecl);

                XmlElement root = xml.CreateElement("Books");
                xml.AppendChild(root);

                ParsePage();
            }
        }

        public static string GetDesription()
        {
            return strDescription;
        }
        /// <summary>
        /// Reads the whole response at the URL into SafariPage as UTF-8. Any exception is swallowed
        /// and leaves SafariPage empty, which then makes LoadXml in ParsePage throw, so no items
        /// are produced.
        /// </summary>
        private void DownloadFromWeb(string strSafariUrl)
        {
            SafariPage = string.Empty;
            using (WebClient client = new WebClient())
            {
                Stream objStream = null;
                StreamReader objReader = null;
                try
                {
                    objStream = client.OpenRead(strSafariUrl);
                    // The search response is an UTF-8 xml document.
                    objReader = new StreamReader(objStream, Encoding.UTF8);
                    SafariPage = objReader.ReadToEnd();
                }
                catch { }
                finally
                {
                    // The reader is closed before the stream it wraps; either may still be null if
                    // OpenRead threw.
                    if (objReader != null) objReader.Close();
                    if (objStream != null) objStream.Close();
                }
            }
        }
        /// <summary>
        /// Two-step fetch: each child of the search response's safari root carries an id, and a
        /// second request by that id returns the full records that CreateXml converts. Any
        /// exception, from the network, the XML or a missing node, ends the whole loop, while items
        /// already appended stay in the output.
        /// </summary>
        public void ParsePage()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver stops the parser from fetching external DTDs or entities named
                // in the downloaded XML.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(SafariPage);
                xmlDoc.Normalize();

                XmlNode node = xmlDoc.SelectSingleNode("safari");
                
                foreach (XmlNode n in node.ChildNodes)
                {
                    var id = n.Attributes["id"].InnerText;
                    // Hits with an empty id are skipped; a hit with no id attribute throws and
                    // stops parsing.
                    if (id == string.Empty) continue;
                    using (WebClient client = new WebClient())
                    {
                        Stream objStream = client.OpenRead(site + id);
                        StreamReader objReader = new StreamReader(objStream);
                        string strData = objReader.ReadToEnd();
                        objStream.Close();
                        objReader.Close();

                        XmlDocument xmlDoc1 = new XmlDocument();
                        xmlDoc1.XmlResolver = null;
                        xmlDoc1.LoadXml(strData);
                        xmlDoc1.Normalize();
                        XmlNode node1 = xmlDoc1.SelectSingleNode("safari");
                        // Item IDs count from zero within each detail response, so two search hits
                        // can each yield an Item with ID 0.
                        int countId = 0;
                        foreach (XmlNode n2 in node1.ChildNodes)
                        {
                            // The XPath rebuilt from the child's name and id selects the same
                            // record again from the document root, for example
                            // safari/book[@id='...'], and CreateXml appends each field path to it.
                            string xpath = "safari/" + n2.Name + "[@id='" + n2.Attributes["id"].InnerText + "']";
                            CreateXml(xmlDoc1, xpath, countId);
                            countId++;
                        }
                    }
                }
                xmlDoc.RemoveAll();

            }
            catch { }
        }
        /// <summary>
        /// Appends one Item to the Books root and fills it from the record at xpathroot in xDoc, in
        /// a fixed element order. Edition and ISBN may stay empty and TOC may be absent, but a
        /// missing title, pubdate, isbn, msrp or authorgroup node throws.
        /// </summary>
        private void CreateXml(XmlDocument xDoc, string xpathroot, int countId)
        {
            XmlElement item = xml.CreateElement("Item");
            item.SetAttribute("ID", Convert.ToString(countId));
            xml.DocumentElement.AppendChild(item);

            CreateNode(item, xDoc, "Title", xpathroot + "/title");

            XmlElement Edition = xml.CreateElement("Edition");
            string ed = xDoc.SelectSingleNode(xpathroot + "/edition").InnerText.ToLower();
            if (ed != string.Empty)
            {
                int index = Array.IndexOf(edition, ed);
                if (index != -1)
                    Edition.InnerText = (index + 1).ToString();
            }
            Edition.Normalize();
            item.AppendChild(Edition);

            XmlElement PublicationDate = xml.CreateElement("PublicationDate");
            // The date text is parsed with the current culture and rewritten in yyyy-MM-dd form.
            PublicationDate.InnerText = DateTime.Parse(xDoc.SelectSingleNode(xpathroot + "/pubdate").InnerText).ToString("yyyy-MM-dd");
            PublicationDate.Normalize();
            item.AppendChild(PublicationDate);

            // Hyphens are dropped so that length alone picks the branch; any other length adds
            // neither an ISBN nor an ISBN13 element.
            var isbn = xDoc.SelectSingleNode(xpathroot + "/isbn").InnerText.Replace("-", string.Empty);
            // Both forms are written: the ten-digit value as ISBN and its derived 978 form as
            // ISBN13.
            if (isbn.Length == 10)
            {
                XmlElement xmlElemISBN = xml.CreateElement("ISBN");
                xmlElemISBN.InnerText = isbn;
                xmlElemISBN.Normalize();
                item.AppendChild(xmlElemISBN);

                XmlElement xmlElemISBN13 = xml.CreateElement("ISBN13");
                xmlElemISBN13.InnerText = ConvertISBN10toISBN13(isbn);
                xmlElemISBN13.Normalize();
                item.AppendChild(xmlElemISBN13);
            }
            else if (isbn.Length == 13)
            {
                XmlElement xmlElemISBN = xml.CreateElement("ISBN");
                // A 979 number has no ISBN-10, so its ISBN element stays empty.
                if (isbn.StartsWith("978"))
                    xmlElemISBN.InnerText = ConvertISBN13toISBN10(isbn);
                xmlElemISBN.Normalize();
                item.AppendChild(xmlElemISBN);

                XmlElement xmlElemISBN13 = xml.CreateElement("ISBN13");
                xmlElemISBN13.InnerText = isbn;
                xmlElemISBN13.Normalize();
                item.AppendChild(xmlElemISBN13);
            }

            CreateNode(item, xDoc, "NumberOfPages", xpathroot + "/pagenums");
            CreateNode(item, xDoc, "Publisher", xpathroot + "/publisher/publishername");
            CreateNode(item, xDoc, "Description", xpathroot + "/description");
            XmlElement xmlElemPrice = xml.CreateElement("FormattedPrice");
            // The price text only gets a dollar sign prefix with no number formatting, so 39.95
            // becomes $39.95.
            xmlElemPrice.InnerText = "$" + xDoc.SelectSingleNode(xpathroot + "/msrp").InnerText;
            xmlElemPrice.Normalize();
            item.AppendChild(xmlElemPrice);
            CreateNode(item, xDoc, "DetailPageURL", xpathroot + "/url");

            //Author
            var AuthorGroup = xDoc.SelectSingleNode(xpathroot + "/authorgroup");
            // Every child of authorgroup is read as an author with firstname and lastname
            // children, joined by one space.
            foreach (XmlNode node in AuthorGroup.ChildNodes)
            {
                XmlElement xmlElemAuthor = xml.CreateElement("Author");
                xmlElemAuthor.InnerText = node.SelectSingleNode("firstname").InnerText + " " + node.SelectSingleNode("lastname").InnerText;
                xmlElemAuthor.Normalize();
                item.AppendChild(xmlElemAuthor);
            }
            //Table of contents
            var toc = xDoc.SelectSingleNode(xpathroot + "/tableofcontents");
            // A TOC element is added only when the record has a tableofcontents node with
            // children.
            if (toc != null && toc.HasChildNodes)
            {
                string strTOC = null;
                foreach (XmlNode tnode in toc.ChildNodes)
                {
                    // Each chapter becomes one CRLF-terminated line of heading and title with
                    // leading spaces trimmed, and its section children follow indented by four
                    // spaces. strTOC starts null, and concatenating onto null yields just the new
                    // text.
                    string chapter = tnode.SelectSingleNode("heading").InnerText + " " + tnode.SelectSingleNode("title").InnerText + "\r\n";
                    strTOC += chapter.TrimStart();
                    if (tnode.HasChildNodes)
                    {
                        foreach (XmlNode cnode in tnode.ChildNodes)
                        {
                            if (cnode.Name == "section")
                            {
                                string section = "    " + cnode.SelectSingleNode("heading").InnerText + " " + cnode.SelectSingleNode("title").InnerText + "\r\n";
                                strTOC += section;
                            }
                        }
                    }
                }
                XmlElement xmlElemTOC = xml.CreateElement("TOC");
                xmlElemTOC.InnerText = strTOC;
                xmlElemTOC.Normalize();
                item.AppendChild(xmlElemTOC);
            }

            //image
            CreateNode(item, xDoc, "SmallImage", xpathroot + "/imagelarge");
            // SmallImage above is read from the imagelarge node, while LargeImage is built from
            // the record's id attribute between a fixed cover path and suffix.
            XmlElement xmlElemImage = xml.CreateElement("LargeImage");
            var xnode = xDoc.SelectSingleNode(xpathroot);
            xmlElemImage.InnerText = "http://www.oreilly.com/catalog/covers/" + xnode.Attributes["id"].InnerText + "_lrg.jpg";
            xmlElemImage.Normalize();
            item.AppendChild(xmlElemImage);
        }
        /// <summary>
        /// The output document this.xml creates the element, and xmlElem is only the parent it is
        /// appended to.
        /// </summary>
        private void CreateNode(XmlElement xmlElem, XmlDocument xDoc, string ElementName, string xpath)
        {
            XmlElement xmlElemValue = this.xml.CreateElement(ElementName);
            xmlElemValue.InnerText = xDoc.SelectSingleNode(xpath).InnerText;
            xmlElemValue.Normalize();
            xmlElem.AppendChild(xmlElemValue);
        }
        /// <summary>
        /// Returns the output document, which is null when the constructor got a null or empty
        /// query.
        /// </summary>
        public XmlDocument ReturnData()
        {
            return xml;
        }
        /// <summary>
        /// Weights 10 down to 2 apply to the first nine digits, and the tenth must equal 11 minus
        /// the sum mod 11, with X standing for 10 and 0 for 11. For 0306406152 the sum is 130, and
        /// 130 mod 11 is 9, so the check must be 2.
        /// </summary>
        public static bool CheckISBN10(string isbn)
        {
            // Hyphens are removed first, so hyphenated input is accepted.
            isbn = isbn.Replace("-", string.Empty);
            if (string.IsNullOrEmpty(isbn) || isbn.Length != 10)
                return false;
            int ISBN_Number = 0;
            int mlt = 10;
            char[] chIsbn = isbn.ToCharArray();
            for (int c = 0; c < chIsbn.Length - 1; c++)
            {
                int intIsbn;
                if (Char.IsDigit(chIsbn[c]))
                    intIsbn = Convert.ToInt32(chIsbn[c].ToString());
                else return false;
                ISBN_Number += intIsbn * mlt;
                mlt--;
            }
            int intCheck = 11 - (ISBN_Number % 11);
            int lastNumber;
            if (String.Compare(isbn.Substring(9, 1).ToUpper(), "X") == 0) lastNumber = 10;
            else if (Char.IsDigit(chIsbn[9])) lastNumber = Convert.ToInt32(isbn.Substring(9, 1));
            else return false;
            // A sum divisible by 11 gives 11, which is written as 0.
            if (intCheck == 11 && lastNumber == 0) return true;
            if (lastNumber == intCheck) return true;
            return false;
        }

        /// <summary>
        /// Digits in odd positions weigh 1 and even positions 3, and the last digit must be 10
        /// minus the sum mod 10, with 0 for 10. Hyphens are not removed, so only the plain 13-digit
        /// form passes. For 9780306406157 the sum is 93, so the check is 7.
        /// </summary>
        private static bool CheckISBN13(string isbn13)
        {
            if (isbn13.Length != 13) return false;
            char[] chIsbn = isbn13.ToCharArray();
            int ISBN_Number = 0; int x = 1;
            while (x < chIsbn.Length)
            {
                if (!Char.IsDigit(chIsbn[x - 1])) return false;
                int digBeforeCheck = Convert.ToInt32(chIsbn[x - 1].ToString());
                if (x % 2 == 0) ISBN_Number += digBeforeCheck * 3;
                else ISBN_Number += digBeforeCheck;
                x++;
            }
            if (!Char.IsDigit(chIsbn[12])) return false;
            int lastNumber = Convert.ToInt32(isbn13.Substring(12, 1));
            int intCheck = 10 - (ISBN_Number % 10);
            if (intCheck == 10 && lastNumber == 0) return true;
            if (lastNumber == intCheck) return true;
            return false;
        }
        /// <summary>
        /// Prefixes 978 to the first nine digits, dropping the old check digit, and recomputes the
        /// check the ISBN-13 way: 0306406152 gives 978030640615 with sum 93 and check 7. Digits are
        /// not validated here, so a non-digit makes Convert.ToInt32 throw.
        /// </summary>
        private static string ConvertISBN10toISBN13(string isbn10)
        {
            if (isbn10.Length != 10) return "Not Correct ISBN";
            string firstPartISBN = ("978" + isbn10.Substring(0, 9));
            char[] ch10 = firstPartISBN.ToCharArray();
            int ISBN_Number10 = 0; int y = 1;
            while (y < (ch10.Length + 1))
            {
                int intISBN = Convert.ToInt32(ch10[y - 1].ToString());
                if (y % 2 == 0) ISBN_Number10 += intISBN * 3;
                else ISBN_Number10 += intISBN;
                y++;
            }
            int crc = 10 - (ISBN_Number10 % 10);
            if ((ISBN_Number10 % 10) == 0)
            {
                crc = 0;
            }
            return firstPartISBN + crc;
        }
        /// <summary>
        /// Drops the 978 prefix and the old check digit, then recomputes an ISBN-10 check with
        /// weights 10 down to 2: 9780306406157 keeps 030640615, the sum is 130, and the check is 11
        /// minus 9, which is 2, giving 0306406152.
        /// </summary>
        private static string ConvertISBN13toISBN10(string isbn13)
        {
            if (isbn13.Length != 13) return "Not Correct ISBN";
            if (isbn13.Substring(0, 3) != "978") return "This ISBN Cann't Converet to ISBN-10";

            string firstPartISBN13 = isbn13.Substring(3, 9);
            char[] ch13 = firstPartISBN13.ToCharArray();
            int ISBN_Number13 = 0;
            int x = 10;
            int y = 0;
            while (y < ch13.Length)
            {
                int intISBN13 = Convert.ToInt32(ch13[y].ToString());
                ISBN_Number13 += intISBN13 * x;
                x--;
                y++;
            }
            int crc = 11 - (ISBN_Number13 % 11);
            // A result of 10 is written as X and 11 as 0, so the check stays one character.
            switch (crc)
            {
                case 10:
                    firstPartISBN13 = firstPartISBN13 + "X";
                    break;
                case 11:
                    firstPartISBN13 = firstPartISBN13 + 0;
                    break;
                default:
                    firstPartISBN13 = firstPartISBN13 + crc;
                    break;
            }

            return firstPartISBN13;
        }
    }
}
