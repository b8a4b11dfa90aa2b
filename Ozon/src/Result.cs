/*
 * Holds one book record, filled either from a scraped page or from a web-service row, as string
 * properties plus an author list. The Ozon class fills it and later reads it back when writing
 * XML. Every string starts as null, and only the fields a source sets get a value. Equality and
 * hashing rest on ProductId alone.
 */
using System.Collections.Generic;

namespace Ozon
{
    class Result
    {
        /// <summary>
        /// A field that no source sets reaches the XML writer as null.
        /// </summary>
        string descriptions = null;
        string categoryId = null;
        string productId = null;
        string title = null;
        string publisher = null;
        string publicationDate = null;
        string numberOfPages = null;
        string isbn = null;
        string length = null;
        string width = null;
        string height = null;
        string smallImage = null;
        string largeImage = null;
        string detailUrl = null;
        string formatedPrice = null;
        /// <summary>
        /// Starts as an empty list so callers can Add without creating one; the setter replaces the
        /// list outright, null included.
        /// </summary>
        private List<string> authors = new List<string>();
        public List<string> Authors
        {
            get
            {
                return authors;
            }
            set
            {
                authors = value;
            }
        }
        /// <summary>
        /// Holds HTML-encoded text, because the XML writer inserts it with InnerXml.
        /// </summary>
        public string Descriptions
        {
            get
            {
                return descriptions;
            }
            set
            {
                descriptions = value;
            }
        }
        public string CategoryId
        {
            get
            {
                return categoryId;
            }
            set
            {
                categoryId = value;
            }
        }
        /// <summary>
        /// Equals and GetHashCode use only this value, so two records with the same id count as
        /// one.
        /// </summary>
        public string ProductId
        {
            get
            {
                return productId;
            }
            set
            {
                productId = value;
            }
        }
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }
        public string Publisher
        {
            get
            {
                return publisher;
            }
            set
            {
                publisher = value;
            }
        }
        /// <summary>
        /// Filled as the year followed by "-01-01", since only the year is known.
        /// </summary>
        public string PublicationDate
        {
            get
            {
                return publicationDate;
            }
            set
            {
                publicationDate = value;
            }
        }
        public string NumberOfPages
        {
            get
            {
                return numberOfPages;
            }
            set
            {
                numberOfPages = value;
            }
        }
        public string ISBN
        {
            get
            {
                return isbn;
            }
            set
            {
                isbn = value;
            }
        }
        public string Length
        {
            get
            {
                return length;
            }
            set
            {
                length = value;
            }
        }
        public string Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }
        /// <summary>
        /// Height and Width come from the format table lookup in the scraper and stay null when the
        /// page size has no entry there.
        /// </summary>
        public string Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }
        /// <summary>
        /// Scraped image paths are stored absolute, prefixed with the site root.
        /// </summary>
        public string SmallImage
        {
            get
            {
                return smallImage;
            }
            set
            {
                smallImage = value;
            }
        }
        public string LargeImage
        {
            get
            {
                return largeImage;
            }
            set
            {
                largeImage = value;
            }
        }
        public string DetailUrl
        {
            get
            {
                return detailUrl;
            }
            set
            {
                detailUrl = value;
            }
        }
        /// <summary>
        /// Stored without a currency; the XML writer appends " RUB".
        /// </summary>
        public string FormatedPrice
        {
            get
            {
                return formatedPrice;
            }
            set
            {
                formatedPrice = value;
            }
        }
        string serie = null;
        public string Serie
        {
            get
            {
                return serie;
            }
            set
            {
                serie = value;
            }
        }

        /// <summary>
        /// Two results are equal when their ProductId strings match, including when both are null.
        /// Null or an object of another type is never equal. Equal results hash alike, by ProductId.
        /// </summary>
        public override bool Equals(object obj)
        {
            Result o = obj as Result;
            if (o != null && o.ProductId == this.ProductId)
                return true;
            return false;
        }
        /// <summary>
        /// Because the hash follows ProductId, changing ProductId while a Result sits in a
        /// hash-based collection makes it unfindable there.
        /// </summary>
        public override int GetHashCode()
        {
            return ProductId == null ? 0 : ProductId.GetHashCode();
        }
    }
}
