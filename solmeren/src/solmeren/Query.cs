/*
 * Holds one lookup by ISBN or by title, along with its progress state, a text state and the
 * results gathered for it. ToString yields the ISBN when it is set and the title otherwise, and
 * CompareTo orders queries by that key. GetHashCode uses the same rule, and Equals also compares
 * the type. The + operator makes a new queued query that carries the left side's key and the right
 * side's results.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using RelatedObjects.ExternalObjects.ExternalDB;

namespace solmeren {
    public class Query:IComparable
    {

        /// <summary>
        /// Picks which field the constructor fills with the query text.
        /// </summary>
        public enum Condition { Isbn, Title };
        public enum Type { Queued, Executing, Completed, Aborted };
        private string strISBN, strTitle, strQueryState;
        private Condition condQuery;
        private Type typeT;
        /// <summary>
        /// Both constructors create this list, so it is not null.
        /// </summary>
        private List<Result> results;
        //------------------------------------------------Конструкторы
        public Query() { 
            // condition is not set here, so it keeps its default value Isbn, the first member of
            // the enum.
            this.ISBN="";
            this.Title="";
            this.QueryState="";
            this.results = new List<Result>();
            this.type=Type.Queued;
        }
        /// <summary>
        /// Only the field chosen by cond gets strQuery; the other one stays null.
        /// </summary>
        public Query( string strQuery, Condition cond)
        {
            if(cond==Condition.Isbn)
                this.ISBN=strQuery;
            else
                this.Title=strQuery;

            this.QueryState="";
            this.type=Type.Queued;
            this.condition=cond;
            this.results = new List<Result>(); 
        }
        //-----------------------------------------------Свойства
        public string ISBN
        {
            set{ this.strISBN=value;}
            get{ return this.strISBN;}
        }
        public string Title
        {
            set{ this.strTitle=value;}
            get{ return this.strTitle;}
        }
        public string QueryState
        {
            set{ this.strQueryState=value;}
            get{ return this.strQueryState;}
        }

        /// <summary>
        /// The &amp; evaluates both sides, but neither side dereferences ISBN, so a null ISBN falls
        /// through to Title. For ISBN "" and Title "X" the result is "X".
        /// </summary>
        public override string ToString() {
            //так как ISBN уникальный, будем использовать его как первичный ключ
            if (this.ISBN != "" & this.ISBN != null)
                return this.ISBN;

            return this.Title;
        }

        /// <summary>
        /// A Query built with the Isbn condition leaves Title null; with an empty ISBN too it
        /// hashes as 0.
        /// </summary>
        public override int GetHashCode() {
            //так как ISBN уникальный, будем использовать его как первичный ключ
            if (this.ISBN != "" & this.ISBN != null)
                return this.ISBN.GetHashCode();

            return this.Title == null ? 0 : this.Title.GetHashCode();
        }

        /// <summary>
        /// Condition, state and results are ignored, so the same ISBN in Queued and Completed gives
        /// two unequal queries. Equal queries share ISBN and Title, so their hashes match.
        /// </summary>
        public override bool Equals(object obj) {
            Query obj1 = obj as Query;
            if (obj1 != null &&
                (this.Title == obj1.Title &
                this.ISBN == obj1.ISBN &
                this.type == obj1.type)) {

                return true;
            }
                
            return false;
        }
        #region IComparable Members

        /// <summary>
        /// obj must be a Query, or the cast throws. Ordering uses the culture-sensitive string
        /// comparison of the ToString keys.
        /// </summary>
        public int CompareTo(object obj) {
            return this.ToString().CompareTo(((Query)obj).ToString());
        }

        #endregion

        public Condition condition
        {
            set { this.condQuery = value; }
            get { return this.condQuery; }
        }
        public Type type
        {
            set { this.typeT = value; }
            get { return this.typeT; }
        }

        /// <summary>
        /// Appends without removing duplicates.
        /// </summary>
        public void AddResults(List<Result> res) {
            this.results.AddRange(res);
        }
        /// <summary>
        /// Returns the internal list itself, so a caller's changes alter this query.
        /// </summary>
        public List<Result> GetResults() {
            return this.results;
        }
        public int ResultsCount() {
            return this.results.Count;
        }
        public void ClearResults() {
            this.results.Clear();
        }

        /// <summary>
        /// For example, an lhs with ISBN "123" and an rhs holding 3 results give a new Queued query
        /// with ISBN "123" and just those 3 results; lhs's own results are not copied.
        /// </summary>
        public static Query operator +(Query lhs, Query rhs) {
            Query newQuery = new Query(lhs.ToString(), lhs.condition);
            newQuery.AddResults(rhs.GetResults());

            return newQuery;
        }
    }
}
