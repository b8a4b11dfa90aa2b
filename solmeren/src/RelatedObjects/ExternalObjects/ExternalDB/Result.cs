/*
 * Builds one search result from an XML Item node. The constructor copies each named child
 * element's text into a property and every Author child into Authors, while Text turns a missing
 * element into an empty string. ToString joins title and site.
 */
using System.Collections.Generic;
using System.Xml;

namespace RelatedObjects.ExternalObjects.ExternalDB
{
    /// <summary>
    /// One book found on the internet: an Item of a search plug-in's Books xml and the site that
    /// gave it. An element the Item lacks reads as an empty string.
    /// </summary>
    public class Result
    {
        /// <summary>
        /// Authors has no setter, so this list, filled by the constructor, is the one callers read
        /// and change.
        /// </summary>
        private List<string> authors = new List<string>();

        public Result(XmlNode item, string site)
        {
            Site = site;
            Title = Text(item, "Title");
            ISBN = Text(item, "ISBN");
            ISBN13 = Text(item, "ISBN13");
            Publisher = Text(item, "Publisher");
            Serie = Text(item, "Serie");
            Binding = Text(item, "Binding");
            PublicationDate = Text(item, "PublicationDate");
            NumberOfPages = Text(item, "NumberOfPages");
            Edition = Text(item, "Edition");
            Description = Text(item, "Description");
            TOC = Text(item, "TOC");
            FormattedPrice = Text(item, "FormattedPrice");
            Height = Text(item, "Height");
            Width = Text(item, "Width");
            Length = Text(item, "Length");
            // SelectNodes("Author") matches only direct Author children, in document order; with
            // none the list stays empty.
            foreach (XmlNode author in item.SelectNodes("Author"))
                authors.Add(author.InnerText);
        }

        private static string Text(XmlNode item, string name)
        {
            // The indexer gives the first child element of that name; an Item without TOC yields
            // "" rather than null, so callers can call Replace without null checks.
            XmlNode node = item[name];
            return node == null ? string.Empty : node.InnerText;
        }

        public string Site { get; set; }
        public string Title { get; set; }
        public List<string> Authors { get { return authors; } }
        public string ISBN { get; set; }
        public string ISBN13 { get; set; }
        public string Publisher { get; set; }
        public string Serie { get; set; }
        public string Binding { get; set; }
        public string PublicationDate { get; set; }
        public string NumberOfPages { get; set; }
        public string Edition { get; set; }
        public string Description { get; set; }
        public string TOC { get; set; }
        public string FormattedPrice { get; set; }
        public string Height { get; set; }
        public string Width { get; set; }
        public string Length { get; set; }

        public override string ToString()
        {
            // E.g. title "X" from site "Y" gives "X - Y"; an empty title gives " - Y".
            return Title + " - " + Site;
        }
    }
}
