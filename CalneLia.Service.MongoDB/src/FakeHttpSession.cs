/*
 * Implements IHttpSession with no storage: the indexer returns null for every name and ignores
 * writes. The Clear overloads and Dispose do nothing.
 */
using HttpServer.Sessions;
using System;

namespace CalneLia.Service.MongoDB
{
    public class FakeHttpSession : IHttpSession
    {
        #region IHttpSession Members

        public string Id { get; set; }
        public object this[string name]
        {
            get { return null; }
            set {  }
        }

        public DateTime Accessed { get; set; }
        public int Count { get; set; }

        public void Clear()
        {
        }

        public void Clear(bool expires)
        {

        }
        /// <summary>
        /// Neither Clear overload raises this event, so attached handlers are never called by this
        /// class.
        /// </summary>
        public event HttpSessionClearedHandler BeforeClear;
        #endregion

        #region IDisposable Members

        public void Dispose()
        {

        }

        #endregion
    }
}
