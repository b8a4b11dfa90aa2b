using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Xml;
using RelatedObjects.ExternalObjects.ExternalDB;

namespace solmeren
{
    /// <summary>
    /// Очередь запросов в интернет. A worker thread runs the queued queries one after another: each
    /// query asks every plug-in switched on in Program.tbl (SearchFirst first, then the table order)
    /// through LoadDll.GetSearchResults and keeps every Books/Item it gets as a Result.
    /// </summary>
    public class QueueList
    {
        private Queue<Query> queue = new Queue<Query>();
        private Thread worker;
        private Query current;

        /// <summary>
        /// Lib of the plug-in asked first (SearchOptionForm.cmbSearchFirst); null keeps the table order.
        /// </summary>
        public string SearchFirst;

        /// <summary>
        /// Raised on the worker thread each time a query is completed.
        /// </summary>
        internal event QueueHandler QueryCompleted;

        /// <summary>
        /// Raised when Stop has ended the run.
        /// </summary>
        internal event QueryStop Stopped;

        public void Add(Query query)
        {
            lock (queue)
            {
                queue.Enqueue(query);
                if (worker == null)
                {
                    worker = new Thread(Run);
                    worker.IsBackground = true;
                    worker.Start();
                }
            }
        }

        /// <summary>
        /// Ends the run: the queued queries are dropped and the running one is aborted.
        /// </summary>
        public void Stop()
        {
            Thread t;
            Query q;
            lock (queue)
            {
                queue.Clear();
                t = worker;
                q = current;
                worker = null;
                current = null;
            }
            if (t != null)
            {
                t.Abort();
                t.Join();
            }
            if (q != null)
            {
                q.type = Query.Type.Aborted;
                q.QueryState = StringResources.GetInfofromInet_abortsearch;
            }
            if (Stopped != null)
                Stopped();
        }

        private void Run()
        {
            while (true)
            {
                Query q;
                lock (queue)
                {
                    if (queue.Count == 0 || worker != Thread.CurrentThread)
                    {
                        if (worker == Thread.CurrentThread)
                            worker = null;
                        return;
                    }
                    q = queue.Dequeue();
                    current = q;
                }
                q.type = Query.Type.Executing;
                foreach (DataRow row in Plugins())
                {
                    q.QueryState = StringResources.GetInfofromInet_search + row["Site"];
                    List<Result> results = new List<Result>();
                    List<XmlDocument> docs = LoadDll.GetSearchResults(q.ToString(), row["Lib"].ToString());
                    if (docs != null)
                        foreach (XmlDocument xml in docs)
                            if (xml != null)
                                foreach (XmlNode item in xml.SelectNodes("Books/Item"))
                                    results.Add(new Result(item, row["Site"].ToString()));
                    q.AddResults(results);
                }
                q.QueryState = string.Empty;
                q.type = Query.Type.Completed;
                lock (queue)
                    current = null;
                if (QueryCompleted != null)
                    QueryCompleted();
            }
        }

        /// <summary>
        /// The plug-ins in use, the one chosen to be asked first at the head.
        /// </summary>
        private List<DataRow> Plugins()
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in Program.tbl.Select("Use = true"))
            {
                if (row["Lib"].ToString() == SearchFirst)
                    rows.Insert(0, row);
                else
                    rows.Add(row);
            }
            return rows;
        }
    }
}
