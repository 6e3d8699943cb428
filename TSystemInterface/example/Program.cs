/*
 * Runs the SOAP client through one pass against the service at its configured Url. It adds two
 * domains for user 1, lists them and fetches the pair by SEO_DomainPK. It then saves an edit, asks
 * for the next queued domain, and makes one asynchronous call, blocking until that call reports.
 */
using System;
using System.Data;
using System.Threading;

namespace TSystemInterface.Example
{
    /// <summary>
    /// Walks the SOAP service once: two domains for a user, the list, a PK, a save, the gather queue,
    /// and one call in its Async form. The address comes from App.config.
    /// </summary>
    internal class Program
    {
        private static void Main()
        {
            const string key = "evvotro";
            const int userId = 1;
            // status and msg are out parameters that every call overwrites, so each printed line
            // shows only the call just made.
            int status;
            string msg;
            EvvotroSystem service = new EvvotroSystem();
            Console.WriteLine("Service: " + service.Url);
            foreach (string url in new[] { "www.example.com", "www.example.org" })
            {
                bool added = service.Seo_DomainAdd(url, userId, key, out status, out msg);
                Console.WriteLine("Seo_DomainAdd {0}: {1}, status {2} {3}", url, added, status, msg);
            }
            DataSet domains = service.Seo_DomainList(userId, key, out status);
            foreach (DataRow row in domains.Tables[0].Rows)
            {
                Console.WriteLine("Seo_DomainList: {0} {1}", row["ID"], row["Domain"]);
            }
            SEO_Domain[] pk = service.SEO_DomainPK("www.example.com", "www.example.org", key, out status);
            // pk is indexed at 0 and 1, so the call must return at least two entries or this line
            // throws.
            Console.WriteLine("SEO_DomainPK: status {0}, {1} vs {2}", status, pk[0].Domain, pk[1].Domain);
            pk[0].SiteName = "Example";
            Console.WriteLine("SEO_DomainSave: {0}", service.SEO_DomainSave(pk[0], key, out status));
            SEO_Domain next = service.SEO_DomainLoad(1, key, out status);
            Console.WriteLine("SEO_DomainLoad: status {0}, {1}", status, next == null ? "queue empty" : next.Domain);
            // Main must not return before the completion handler prints; the handler sets this
            // event, and WaitOne below holds the thread until then.
            ManualResetEvent done = new ManualResetEvent(false);
            service.SEO_DomainLoadByDomainCompleted += (sender, e) =>
            {
                Console.WriteLine("SEO_DomainLoadByDomainAsync: status {0}, site name {1}", e.status, e.Result.SiteName);
                done.Set();
            };
            service.SEO_DomainLoadByDomainAsync("www.example.com", key);
            done.WaitOne();
        }
    }
}
