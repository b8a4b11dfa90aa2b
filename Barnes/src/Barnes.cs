using System;
using System.Xml;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Net;
using System.IO;
using System.Globalization;

namespace Barnes
{
	/// <summary>
	/// Data source for Barnes&Noble, which is fetched from HTML page of Barnes&Noble.
	/// Caution: You should be considering the Copyrights of buyer data. 
	/// </summary>
	public class Barnes
	{
		//Regular Expression for each item which is fetched from html page. These regular expression fits when Barnes&Noble changing HTML structure or using another languages.
		static string strDescription = "Barnes&Noble.com" ;
		const string strBarnesSearchISBN = "http://search.barnesandnoble.com/booksearch/isbninquiry.asp?ISBN=" ;
		const string strBarnesSearchTitle = "http://search.barnesandnoble.com/booksearch/results.asp?WRD=" ;
		/// <summary>
		/// Group 1 is the EAN of each title in the search results, and group 2 is the item
		/// position.
		/// </summary>
		const string regListISBNs = "isbnInquiry.asp\\?z=y&amp;EAN=(\\d*)&amp;itm=(\\d?\\d?)\"" ;
		const string strBarnesImageViewer = "http://search.barnesandnoble.com/booksearch/imageviewer.asp?ean=" ;
		const string regPublisher = "li class=\"publisher\">Publisher:(.*?)</li>";
		const string regEdition = ">Edition Number:\\s+(.*?)<" ;
		const string regNumberofPages = ">Format:\\s*.*?, (.*?)pp" ;
		const string regISBN = "ISBN:\\s*?<a.*?>(.*?)<\\/a>";
		const string regISBN13 = "ISBN-13:\\s*?<a.*?>(.*?)<\\/a>";
		const string regHTMLTag = @"\<(/?[^\>]+)\>" ;
		const string regBinding = ">Format:\\s*(.*?),.*?<\\/li>" ;
		const string regSerie = "Series:\\W*<a href=\".*?\" class=\"\">(.*?)</a>";
		const string regSmallImage="<img border=\"0\" src=\"(.*?)\" alt=\"Cover Image\"";
		const string regLargeImage = "id=\"LARGE_IMAGE\" style=\"display: block;\"><img src=\"(.*?)\" alt=\"Cover Image\"";
		const string regBackImage = "id=\"BACK_IMAGE\" style=\"display: block;\"><img src=\"(.*?)\" alt=\"Back Cover\"";
		const string regTitle = "<title>Barnes&nbsp;&amp;&nbsp;Noble.com - Books:(.*?)</title>";
		const string regPrice = "price-list3\"><li><strong>(.*?)</strong>";
		const string regPriceType2="price-list3\">\\D*(\\$\\d*?\\.\\d*)";
		const string regDate = "pubDate\">Pub. Date:(.*?)</li>";
		const string regDescription = "<h3>Synopsis</h3>(.*?)</div>";
		const string regSpecialHTMLTag = "(&.*?;)" ;
		const string regTOC = "<div id=\"toc\".*?><TABLE>(.*?)</TABLE>";
		const string regTOCType2 = "<div id=\"toc\".*?>(.*?)</div>" ;
		const string regTOCHeaders = "<TD WIDTH=\"20%\">(.*?)</TD><TD WIDTH=\"70%\">(.*?)</TD><TD WIDTH=\"10%\" ALIGN=\"RIGHT\">(.*?)</TD>";
		const string regAuthors = "ATH=.*?>(.*?)</a";
		const string regAuthorsPage = "<em class=\"nl\">(.*?)</em>";
		
		List<string> listIsbns = new List<string>();	//ISBN for me. List of ISBN from Barnes&Noble.
		List<Result> listResults = new List<Result>() ;	//Save each item with Result class.

		//We are using this StringBuilder to get HTML from Barnes&Noble and use it for searching regular expression.
		public StringBuilder sbBarnes;
		XmlDocument xml;												

		/// <summary>
		/// Fetch ISBN from Barnes&Noble and find items as you like.
		/// The result XML are returned to you via ReturnData() after create Result class.
		/// </summary>
		/// <param name="strQueryItem">ISBN from you.</param>
		public Barnes(string strQueryItem)
		{
			if (!string.IsNullOrEmpty(strQueryItem))
			{
				// A query that passes either checksum is looked up directly as an ISBN. Anything
				// else is treated as a title or author search.
				if (CheckISBN10(strQueryItem) || CheckISBN13(strQueryItem))
				{
					//This for as finding with ISBN, and We guess that there is always just one item.
					GetPage(strBarnesSearchISBN + strQueryItem);
					// Each ParsePage call appends one Result, and only when the fetched page is
					// non-empty.
					ParsePage();
				}
				else
				{
					/*
					 * This part for title or author. Barnes&Noble given UPC(which is not same as ISBN-13), we have to get ISBN-10 and 13 from Barnes&Noble.
					 * There are many possibility to  show correct ISBN. ISBN on title,inside and Back cover image, list price, is not same.
					 */
					GetPage(strBarnesSearchTitle + System.Web.HttpUtility.UrlEncode(strQueryItem));
					//Find ISBNs from page. Because we have to get all ISBN from page.
					FindListISBNs();


					//If we have more than 1 ISBN we need to get all pages and find information each page by ISBN.
					foreach (string item in listIsbns)
					{
						GetPage(strBarnesSearchISBN + item);
						ParsePage();
					}
				}

				//Initialize to make XML when all singe items got their data. We need to create node for each element, when there is a new result.
				xml = new XmlDocument();
				XmlDeclaration xmldecl;
				xmldecl = xml.CreateXmlDeclaration("1.0", "UTF-8", null);
				xml.AppendChild(xmldecl);
				XmlElement root = xml.CreateElement("Books");
				xml.AppendChild(root);
			}
		}

		#region FetchPage
		/// <summary>
		/// Any download error is only written to debug output. sbBarnes is then left empty, and
		/// ParsePage skips that page.
		/// </summary>
		private void GetPage(string url)
		{
			sbBarnes=new StringBuilder() ;

			using( WebClient client = new WebClient() )
			{
				Stream stream = null ;
				StreamReader reader = null ;
				//Exceptions can be occurred when fetching page.
				try
				{
					stream = client.OpenRead( url ) ;
					// The page bytes are decoded with the Western code page 1252.
					reader = new StreamReader(stream,System.Text.Encoding.GetEncoding(1252));
					sbBarnes.Append(reader.ReadToEnd());
				}
				catch(Exception e)
				{
					Debug.WriteLine(e.Message);
				}
				finally
				{
					//If exception occured, We have to close stream.
					if(reader!=null)
						reader.Close();
					if(stream!=null)
						stream.Close() ;
				}
			}
		}
		#endregion FetchPage

		#region FindItemsWebPage
		//List of ISBN number from Barnes&Noble getting from page when title search.
		private void FindListISBNs()
		{
			listIsbns.Clear() ;
			Regex regex=new Regex(regListISBNs);

			if(regex.IsMatch(sbBarnes.ToString())){
				MatchCollection mc=regex.Matches(sbBarnes.ToString()) ;
				foreach(Match TheMatch in mc)
				{
					string matched=TheMatch.Groups[1].Value ;
					// The same EAN can appear several times in the results. It is fetched only
					// once, in first seen order.
					if(!listIsbns.Contains(matched))
						listIsbns.Add(matched);
				}
			}
		}
		#endregion FindItemsWebPage

		#region Create XML
		private void CreateNode(XmlElement xmlElem, string ElementName, string InnerText) {
			if (xmlElem == null)
				throw new ArgumentNullException("xmlElem");
			XmlElement node = xml.CreateElement(ElementName);
			node.InnerText = InnerText;
			node.Normalize();
			xmlElem.AppendChild(node);
		}

		private void FillXmlfromResult()
		{
			// Items written by an earlier call are removed first, so each result is written once.
			if (xml != null)
				xml.DocumentElement.RemoveAll();
			// IDs are 1-based and follow the order in which results were added.
			for (int i=0; i<listResults.Count; i++)
			{
				XmlElement xmlElemItem = xml.CreateElement("Item");
				xmlElemItem.SetAttribute("ID", (i+1).ToString());

				CreateNode(xmlElemItem, "Title", listResults[i].Title);
				foreach (string author in listResults[i].Authors)
				{
					XmlElement xmlElemAuthor = xml.CreateElement("Author");
					xmlElemAuthor.InnerText = author;
					xmlElemAuthor.Normalize();
					xmlElemItem.AppendChild(xmlElemAuthor);
				}

				CreateNode(xmlElemItem, "ISBN", listResults[i].ISBN);
				CreateNode(xmlElemItem, "ISBN13", listResults[i].ISBN13);
				CreateNode(xmlElemItem, "Publisher", listResults[i].Publisher);
				CreateNode(xmlElemItem, "Serie", listResults[i].Serie);
				CreateNode(xmlElemItem, "PublicationDate", listResults[i].PublicationDate);
				CreateNode(xmlElemItem, "NumberOfPages", listResults[i].NumberOfPages);
				CreateNode(xmlElemItem, "DetailPageURL", listResults[i].DetailUrl);
				CreateNode(xmlElemItem, "SmallImage", listResults[i].SmallImage);
				CreateNode(xmlElemItem, "LargeImage", listResults[i].LargeImage);
				CreateNode(xmlElemItem, "LargeBackImage", listResults[i].BackImage);
				CreateNode(xmlElemItem, "FormattedPrice", listResults[i].FormatedPrice);
				CreateNode(xmlElemItem, "TOC", listResults[i].TOC);
				CreateNode(xmlElemItem, "Binding", listResults[i].Binding);
				CreateNode(xmlElemItem, "Edition", listResults[i].Edition);

				XmlElement xmlElemDescription = xml.CreateElement("Description");
				// InnerXml is used because the description was HtmlEncoded in ParsePage, so its
				// characters arrive as entity text that parses without error.
				xmlElemDescription.InnerXml = listResults[i].Descriptions;
				xmlElemDescription.Normalize();
				xmlElemItem.AppendChild(xmlElemDescription);

				xml.DocumentElement.AppendChild(xmlElemItem);
			}
		}
		#endregion Create XML

		#region Get Description
		/// <summary>
		/// Return description for from Barnes&Noble.
		/// </summary>
		/// <returns>Description</returns>
		public static string GetDesription()
		{
			return strDescription; 
		}
		#endregion Get Description

		#region Parse A Page
		//All items are fetched here from HTML page.
		//There are two type of TOC, and price. Please be careful,if they change.
		private string FindItemsWebPage(string regex)
		{
			// Only the first match's group 1 is returned. It is an empty string when nothing
			// matches, so callers can Trim it safely.
			string matched = string.Empty ;
			Regex regexBarnes = new Regex(regex);
			if(regexBarnes.IsMatch(sbBarnes.ToString()))
			{
				Match TheMatch = regexBarnes.Match(sbBarnes.ToString());
				matched = TheMatch.Groups[1].Value;
			}
			return matched;
		}

		//Parsing detail from page, and starting create Result class.
		public void ParsePage()
		{
			if (!string.IsNullOrEmpty(sbBarnes.ToString()))
			{
				Result result = new Result() ;

				#region Get detail from Barnes&Noble Page
				result.Title = FindItemsWebPage(regTitle).Trim() ;
				result.ISBN13 = FindItemsWebPage(regISBN13).Trim() ;
				result.ISBN = FindItemsWebPage(regISBN).Trim() ;
				// Whichever ISBN form is missing is derived from the other. When both are missing,
				// both stay empty and the image URLs and DetailUrl carry an empty ISBN. A 979 ISBN-13
				// has no ISBN-10 form, so ISBN then stays empty.
				if (string.IsNullOrEmpty(result.ISBN13) && !string.IsNullOrEmpty(result.ISBN))
				{
					result.ISBN13 = ConvertISBN10toISBN13(result.ISBN) ;
				}
				if (!string.IsNullOrEmpty(result.ISBN13) && string.IsNullOrEmpty(result.ISBN) && result.ISBN13.StartsWith("978"))
				{
					result.ISBN = ConvertISBN13toISBN10(result.ISBN13) ;
				}
				//TIPS:We have to check it has a big possibility to change HTML structure
				result.Publisher = FindItemsWebPage(regPublisher).Trim() ;
				result.Edition = FindItemsWebPage(regEdition).Trim() ;
				result.FormatedPrice = FindItemsWebPage(regPrice).Trim() ;
				if (string.IsNullOrEmpty(result.FormatedPrice))
				{
					// This is the second price layout. It captures the first "$digits.digits"
					// after the price list marker.
					result.FormatedPrice = FindItemsWebPage(regPriceType2.Trim()) ;
				}
				result.Binding = FindItemsWebPage(regBinding).Trim() ;
				result.Serie = FindItemsWebPage(regSerie).Trim() ;
				result.NumberOfPages = FindItemsWebPage(regNumberofPages).Trim() ;
				result.DetailUrl = strBarnesSearchISBN + result.ISBN13 ;
				// The EAN is the site's product id, which Result.Equals compares.
				result.ProductId = result.ISBN13 ;
				result.SmallImage = FindItemsWebPage(regSmallImage);
				//We are putting date with format
				string date = FindItemsWebPage(regDate);
				// Dates are stored as "yyyy-MM-dd" whatever form the page shows, so a page date
				// read as 15 March 2007 becomes "2007-03-15". The site's dates are read in the
				// invariant (English) culture; a page without a date leaves it empty.
				DateTime pubDate;
				if (DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out pubDate))
					result.PublicationDate = pubDate.ToString("yyyy-MM-dd") ;

				// Removing CRLF pairs here lets the TOC and synopsis patterns match across what
				// were line breaks. The fields above are read before this point, from the
				// unmodified page.
				sbBarnes.Replace("\r\n",string.Empty);
				string strTOC = FindItemsWebPage(regTOC);
				// When there is no TOC table, the second layout is taken as plain text with its
				// tags stripped.
				if (string.IsNullOrEmpty(strTOC))
				{
					//Caution: TOC Type 2 : there is no headers in this type, so can't use.
					StringBuilder sbTOCType2 = new StringBuilder(FindItemsWebPage(regTOCType2));
					result.TOC = ReplaceHTMLTags(sbTOCType2);
				}
				else
				{
					string strTOCLines = string.Empty;
					Regex reTOC=new Regex(regTOCHeaders) ;
					if(reTOC.IsMatch(strTOC)){
						MatchCollection mc=reTOC.Matches(strTOC);
						foreach(Match TheMatch in mc){
							// Each table row becomes "column1  column2  column3" followed by CRLF.
							strTOCLines= strTOCLines + TheMatch.Groups[1].Value.TrimStart(new char[]{})+ "  " + TheMatch.Groups[2].Value.TrimStart(new char[]{})+ "  " + TheMatch.Groups[3].Value.TrimStart(new char[]{})+ "\r\n";
						}
						result.TOC=strTOCLines ;
					}
				}

				string strDescriptionResult = FindItemsWebPage(regDescription) ;
				strDescriptionResult = ReplaceHTMLTags(new StringBuilder(strDescriptionResult));
				// Encoding here is what keeps the later InnerXml assignment from reading stray '<'
				// or '&' in the synopsis as markup.
				result.Descriptions = System.Web.HttpUtility.HtmlEncode(strDescriptionResult);

				// Authors are taken only from inside the author block, so links elsewhere on the
				// page are not counted. Duplicate names are kept once, in page order.
				string strAuthorsPage = FindItemsWebPage(regAuthorsPage);
				Regex reAuthors=new Regex(regAuthors);
				if(reAuthors.IsMatch(strAuthorsPage)){
					MatchCollection mc=reAuthors.Matches(strAuthorsPage);
					foreach(Match TheMatch in mc){
						string strAuthor = TheMatch.Groups[1].Value;
						if(!result.Authors.Contains(strAuthor))
							result.Authors.Add(strAuthor);
					}
				}
				#endregion Get detail from Barnes&Noble Page

				#region Get Large Image
				// GetPage replaces sbBarnes with the image viewer page, so both image fetches must
				// stay after every other field has been read from the book page.
				GetPage(strBarnesImageViewer + result.ISBN13 + "&MICTID=27");
				result.LargeImage = FindItemsWebPage(regLargeImage);
				GetPage(strBarnesImageViewer + result.ISBN13 + "&MICTID=28");
				result.BackImage = FindItemsWebPage(regBackImage);
				#endregion Get Large Image

				listResults.Add(result);
			}
		}

		//Replacing HTMLTag as Plain text.
		private string ReplaceHTMLTags(StringBuilder sb)
		{
			//It should be executed this order
			Regex regHTMLTags=new Regex(regHTMLTag);
			MatchCollection mcHTMLTags=regHTMLTags.Matches(sb.ToString());
			foreach(Match TheMatch in mcHTMLTags){
				string strTheMatch = TheMatch.Groups[0].Value ;
				// BR and P tags become line breaks before the general tag strip below removes
				// every remaining tag. Reversing that order would lose the paragraph breaks.
				if ((string.Compare (strTheMatch, "<BR>",true) == 0) || (string.Compare (strTheMatch, "<P>",true) == 0))
					sb.Replace (strTheMatch,"\r\n") ;
			}
			// Entities such as &nbsp; are dropped entirely, not decoded.
			Regex reSpecialHTMLTags = new Regex(regSpecialHTMLTag) ;
			sb = new StringBuilder(reSpecialHTMLTags.Replace(sb.ToString(),string.Empty));
			sb = new StringBuilder(regHTMLTags.Replace(sb.ToString(),string.Empty));
			return sb.ToString() ;
		}
		#endregion Parse A Page

		/// <summary>
		/// Return Result class as XML for output.
		/// </summary>
		public XmlDocument ReturnData()
		{
			FillXmlfromResult();
			return xml ;
		}

		#region ISBN conversion
		//Algorithm for ISBN-10 number - this is using only for Barnes&Noble.
		public static bool CheckISBN10(string isbn)
		{
			// Hyphens are ignored only here. The other ISBN routines expect bare digits.
			isbn = isbn.Replace("-", string.Empty);
			if (string.IsNullOrEmpty(isbn) || isbn.Length != 10)
				return false;
			else
			{
				int sum = 0;
				int r = 10;
				char[] cha = isbn.ToCharArray();
				// Weights go from 10 down to 2 over the first nine characters. For 0306406152 the
				// sum is 130, 130 % 11 = 9, and 11 - 9 = 2, which matches the last digit.
				for (int i = 0; i < (cha.Length - 1); i ++)
				{
					if (Char.IsDigit(cha[i]))
					{
						int n = Convert.ToInt32(cha[i].ToString());
						sum += n * r;
						r--;
					}
					else
						return false;
				}
				// A check of 11 means remainder 0 and is accepted only for a final digit of 0. A
				// check of 10 corresponds to a final 'X' or 'x'.
				int check = (11 - sum % 11);
				int correct;
				if (string.Compare(isbn.Substring(9, 1).ToUpper(), "X") == 0)
					correct = 10;
				else if (Char.IsDigit(cha[9]))
					correct = Convert.ToInt32(isbn.Substring(9, 1));
				else
					return false;
				if ((check == 11) && (correct == 0))
					return true;
				else if (correct == check)
					return true;
				else
					return false;
			}
		}

		//Algorithm for ISBN-13 number - this is using only for Barnes&Noble.
		private static bool CheckISBN13(string isbn13)
		{
			if (isbn13.Length != 13)
				return false;
			char[] cha = isbn13.ToCharArray();
			int sum = 0;
			// The loop covers the first 12 digits with weights 1,3,1,3... For 9780306406157 the
			// sum is 93 and 10 - 3 = 7, which equals the last digit.
			for (int i = 1; i < cha.Length; i ++)
			{
				if (!Char.IsDigit(cha[i-1]))
					return false;
				int number = Convert.ToInt32(cha[i-1].ToString());
				if (i % 2 == 0)
				{
					sum += number * 3;
				}
				else
				{
					sum += number;
				}
			}
			if (!Char.IsDigit(cha[12]))
				return false;
			int correct = Convert.ToInt32(isbn13.Substring(12, 1));
			int check = 10 - (sum % 10);
			// A check of 10 comes from a sum divisible by 10 and corresponds to a check digit of
			// 0.
			if ((check == 10) && (correct == 0))
				return true;
			else if (correct ==check)
				return true;
			else
				return false;
		}

		//Conversion from ISBN10 to ISBN13 - this is using only for Barnes&Noble.
		private static string ConvertISBN10toISBN13(string isbn10)
		{
			// The return value is either an ISBN or this message text, and callers store it as-is.
			if (isbn10.Length != 10)
				return "Not Correct ISBN" ;
			else
			{
				// The first nine digits get the 978 prefix, and the old check digit is discarded.
				string ISBN13 = "978" + isbn10.Substring(0, 9);
				char[] cha = ISBN13.ToCharArray();
				int sum = 0;
				for (int i = 1; i < cha.Length + 1; i ++)
				{
					int number = Convert.ToInt32(cha[i-1].ToString());
					if (i % 2 == 0)
					{
						sum += number * 3;
					}
					else
					{
						sum += number;
					}
				}
				// For 0306406152 this gives 978030640615, a sum of 93 and a check of 7, so the
				// result is 9780306406157.
				int check = 10 - (sum % 10);
				if (sum % 10 == 0)
				{
					check = 0;
				}
				return ISBN13 + check.ToString();
			}
		}

		//Conversion from ISBN13 to ISBN10 - this is using only for Barnes&Noble.
		private static string ConvertISBN13toISBN10(string isbn13)
		{
			if (isbn13.Length != 13)
				return "Not Correct ISBN";
			// Only 978 numbers have an ISBN-10 form. For any other prefix, this message string is
			// returned in place of an ISBN.
			if (isbn13.Substring(0, 3) != "978")
				return "This ISBN Cann't Converet to ISBN-10";
			string ISBN10 = isbn13.Substring(3, 9);
			char[] cha = ISBN10.ToCharArray();
			int weight = 10;
			int sum = 0;
			for (int i = 0; i < cha.Length; i++)
			{
				int number = Convert.ToInt32(cha[i].ToString());
				sum += number * weight;
				weight--;
			}
			// For 9780306406157 the body is 030640615, the weighted sum is 130 and 11 - 9 = 2,
			// giving 0306406152.
			int check = 11 - sum % 11;
			switch (check)
			{
				// A value of 10 is written as X, and 11 (remainder 0) is written as 0.
				case 10:
					ISBN10 = ISBN10 + "X";
					break;
				case 11:
					ISBN10 = ISBN10 + 0;
					break;
				default:
					ISBN10 = ISBN10 + check;
					break;
			}
			return ISBN10;
		}
		#endregion ISBN conversion
	}

	/// <summary>
	/// Result from Barnes&Noble
	/// </summary>
	public class Result
	{
		private string backImage;
		private List<String> authors = new List<string>() ;
		private string binding;
		private string categoryId;
		private string descriptions;
		private string detailUrl;
		private string edition;
		private string formatedPrice;
		private string height;
		private string isbn;
		private string isbn13;
		private string largeImage;
		private string length;
		private string numberOfPages;
		private string productId;
		private string publicationDate;
		private string publisher;
		private string serie;
		private string smallImage;
		private string title;
		private string toc;
		private string width;

		public List<string> Authors
		{
			get { return authors; }
			set { authors = value; }
		}

		public string Descriptions
		{
			get { return descriptions; }
			set { descriptions = value; }
		}

		public string CategoryId
		{
			get { return categoryId; }
			set { categoryId = value; }
		}

		public string ProductId
		{
			get { return productId; }
			set { productId = value; }
		}
		
		public string Title
		{
			get { return title; }
			set { title = value; }
		}

		public string Publisher
		{
			get { return publisher; }
			set { publisher = value; }
		}
		
		public string Binding
		{
			get { return binding; }
			set { binding = value; }
		}

		public string PublicationDate
		{
			get { return publicationDate; }
			set { publicationDate = value; }
		}

		public string TOC
		{
			get { return toc; }
			set { toc = value; }
		}

		public string NumberOfPages
		{
			get { return numberOfPages; }
			set { numberOfPages = value; }
		}

		public string ISBN
		{
			get { return isbn; }
			set { isbn = value; }
		}
		
		public string ISBN13
		{
			get { return isbn13; }
			set { isbn13 = value; }
		}

		public string Edition
		{
			get { return edition; }
			set { edition = value; }
		}

		public string Length
		{
			get { return length; }
			set { length = value; }
		}

		public string Width
		{
			get { return width; }
			set { width = value; }
		}

		public string Height
		{
			get { return height; }
			set { height = value; }
		}

		public string SmallImage
		{
			get { return smallImage; }
			set { smallImage = value; }
		}

		public string LargeImage
		{
			get { return largeImage; }
			set { largeImage = value; }
		}

		public string BackImage
		{
			get { return backImage; }
			set { backImage = value; }
		}

		public string DetailUrl
		{
			get { return detailUrl; }
			set { detailUrl = value; }
		}

		public string FormatedPrice
		{
			get { return formatedPrice; }
			set { formatedPrice = value; }
		}

		public string Serie
		{
			get { return serie; }
			set { serie = value; }
		}

		//Result should be distingushed, because there is possibility to add same product with Barnes&Noble
		public override bool Equals(object obj)
		{
			// Two results are equal when their ProductId values match, null included; null or
			// another type is never equal.
			Result result = obj as Result;
			if(result != null && result.ProductId == this.ProductId)
				return true;
			return false;
		}

		//Result should be distingushed, because there is possibility to add same product with Barnes&Noble
		public override int GetHashCode()
		{
			return ProductId == null ? 0 : ProductId.GetHashCode();
		}
	}
}
