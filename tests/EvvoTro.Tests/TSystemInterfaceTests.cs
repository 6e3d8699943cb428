/*
 * Exercises the EvvotroSystem SOAP proxy against the server that StubServerFixture starts once for
 * the whole class. Each test uses its own user id and domain names, so rows added by other tests
 * don't disturb its checks. The calls cover the synchronous, Begin/End and event-based Async
 * forms. They check the status out values: 1 for success, 0 for refused or empty results, and -1
 * for a wrong key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using TSystemInterface;
using Xunit;

namespace EvvoTro.Tests
{
    /// <summary>
    /// The SOAP proxy against the stand-in server: each call form and each operation family once, and the
    /// server's refusals. Each test works on its own user and domains.
    /// </summary>
    public class TSystemInterfaceTests : IClassFixture<StubServerFixture>
    {
        private const string Key = StubServerFixture.SecretKey;
        private readonly EvvotroSystem service;

        public TSystemInterfaceTests(StubServerFixture server)
        {
            // xUnit builds a new instance per test, so each test gets a fresh proxy, and setting
            // Url is all it needs.
            service = new EvvotroSystem { Url = server.BaseUrl + "EvvotroSystem.asmx" };
        }

        [Fact]
        public void DomainAddListDelete()
        {
            Assert.True(service.Seo_DomainAdd("www.a1.com", 1, Key, out int status, out string msg));
            Assert.Equal(1, status);
            service.Seo_DomainAdd("www.b1.com", 1, Key, out status, out msg);
            DataTable list = service.Seo_DomainList(1, Key, out status).Tables[0];
            // Rows are expected in the order the domains were added.
            Assert.Equal(new[] { "www.a1.com", "www.b1.com" }, list.Rows.Cast<DataRow>().Select(r => (string)r["Domain"]));
            int id = Convert.ToInt32(list.Rows[0]["ID"]);
            // User 2 does not own this domain, so the delete is refused with status 0 before the
            // owner's delete succeeds.
            Assert.False(service.Seo_DomainDel(id, 2, Key, out status));
            Assert.Equal(0, status);
            Assert.True(service.Seo_DomainDel(id, 1, Key, out status));
            // Single asserts that exactly the one undeleted domain is left.
            Assert.Equal("www.b1.com", Assert.Single(service.Seo_DomainList(1, Key, out status).Tables[0].Rows.Cast<DataRow>())["Domain"]);
        }

        [Fact]
        public void DuplicateDomainIsRefused()
        {
            service.Seo_DomainAdd("www.dup.com", 3, Key, out int status, out string msg);
            // Adding the same domain for the same user again returns false with status 0 and an
            // explanatory message.
            Assert.False(service.Seo_DomainAdd("www.dup.com", 3, Key, out status, out msg));
            Assert.Equal(0, status);
            Assert.NotEmpty(msg);
        }

        [Fact]
        public void WrongSecretKeyDoesNothing()
        {
            // A wrong key gives status -1, and the follow-up load proves nothing was stored.
            Assert.False(service.Seo_DomainAdd("www.key.com", 4, "wrong", out int status, out string msg));
            Assert.Equal(-1, status);
            Assert.NotEmpty(msg);
            Assert.Null(service.SEO_DomainLoadByDomain("www.key.com", Key, out status));
            Assert.Equal(0, status);
        }

        [Fact]
        public void PKSaveLoadByDomainAndGatherQueue()
        {
            service.Seo_DomainAdd("www.pk1.com", 5, Key, out int status, out string msg);
            service.Seo_DomainAdd("www.pk2.com", 5, Key, out status, out msg);
            // Both domains come back in argument order with status 1; if either is unknown, the
            // status becomes 0.
            SEO_Domain[] pk = service.SEO_DomainPK("www.pk1.com", "www.pk2.com", Key, out status);
            Assert.Equal(new[] { "www.pk1.com", "www.pk2.com" }, pk.Select(d => d.Domain));
            Assert.Equal(1, status);
            service.SEO_DomainPK("www.pk1.com", "www.none.com", Key, out status);
            Assert.Equal(0, status);
            pk[0].SiteName = "站点一";
            Assert.True(service.SEO_DomainSave(pk[0], Key, out status));
            // Begin/End form with no callback or state; End blocks until the reply arrives.
            IAsyncResult call = service.BeginSEO_DomainLoadByDomain("www.pk1.com", Key, null, null);
            Assert.Equal("站点一", service.EndSEO_DomainLoadByDomain(call, out status).SiteName);
            List<string> queue = new List<string>();
            // SEO_DomainLoad is called until it returns null, draining the queue with status 0.
            // Other tests' domains may be queued as well, so only membership is checked.
            for (SEO_Domain d; (d = service.SEO_DomainLoad(1, Key, out status)) != null;)
            {
                queue.Add(d.Domain);
            }
            Assert.Equal(0, status);
            Assert.Contains("www.pk1.com", queue);
            Assert.Contains("www.pk2.com", queue);
        }

        [Fact]
        public async Task ExposureSaveGetTimeAndQuery()
        {
            Seo_BaiduExposureItem[] items =
            {
                new Seo_BaiduExposureItem { BaiduIndex = 1, Title = "甲", Link = "http://www.exp.com/a" },
                new Seo_BaiduExposureItem { BaiduIndex = 2, Title = "乙", Link = "http://other.com/" }
            };
            Assert.True(service.Seo_BaiduExposureItemSave(Key, 6, items, out string mess));
            // GetTime returns local time as "yyyy-MM-dd HH:mm:ss", and the saved stamp must lie
            // within the last minute.
            DateTime saved = DateTime.ParseExact(service.Seo_BaiduExposureItemGetTime(Key, 6, 1, out mess), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            Assert.InRange(DateTime.Now - saved, TimeSpan.Zero, TimeSpan.FromMinutes(1));
            // User 7 saved nothing, so the result is an empty string.
            Assert.Equal("", service.Seo_BaiduExposureItemGetTime(Key, 7, 1, out mess));
            TaskCompletionSource<Seo_BaiduExposureItemQueryCompletedEventArgs> done = new TaskCompletionSource<Seo_BaiduExposureItemQueryCompletedEventArgs>();
            // The handler is attached before the Async call, and the TaskCompletionSource turns
            // the completion event into something the test can await.
            service.Seo_BaiduExposureItemQueryCompleted += (s, e) => done.SetResult(e);
            service.Seo_BaiduExposureItemQueryAsync(Key, 6, "www.exp.com");
            DataTable found = (await done.Task).Result;
            Assert.Equal("http://www.exp.com/a", Assert.Single(found.Rows.Cast<DataRow>())["Link"]);
        }
    
        [Fact]
        public async Task CompletedEventCarriesTheFailureAndResultRethrowsIt()
        {
            // Nothing listens on loopback port 1, so the call fails.
            service.Url = "http://127.0.0.1:1/EvvotroSystem.asmx";
            TaskCompletionSource<Seo_DomainAddCompletedEventArgs> done = new TaskCompletionSource<Seo_DomainAddCompletedEventArgs>();
            service.Seo_DomainAddCompleted += (s, e) => done.SetResult(e);
            service.Seo_DomainAddAsync("www.down.com", 8, Key);
            Seo_DomainAddCompletedEventArgs args = await done.Task;
            Assert.NotNull(args.Error);
            // Reading a result property of failed completion args throws TargetInvocationException
            // wrapping Error, as AsyncCompletedEventArgs does.
            Assert.Throws<System.Reflection.TargetInvocationException>(() => args.status);
        }
    }
}
