// Stand-in for the product's back end: its SOAP service EvvotroSystem.asmx (served by SoapCore), data in memory.
using System.Data;
using System.ServiceModel;
using System.Xml.Serialization;

namespace EvvoTroServer;

/// <summary>
/// The operations of EvvotroSystem.asmx that the client's proxy calls (namespace and actions http://tempuri.org/).
/// </summary>
[ServiceContract(Namespace = Tempuri.Ns)]
public interface IEvvotroSystem
{
    /// <summary>
    /// The record of that address; null, status 0 when none.
    /// </summary>
    [OperationContract(Action = Tempuri.Ns + "SEO_DomainLoadByDomain")]
    SEO_Domain? SEO_DomainLoadByDomain(string domain, string secretkey, out int status);

    /// <summary>
    /// The records of both addresses in that order; status 0 when one is missing.
    /// </summary>
    [OperationContract(Action = Tempuri.Ns + "SEO_DomainPK")]
    SEO_Domain[]? SEO_DomainPK(string domain1, string domain2, string secretkey, out int status);

    /// <summary>
    /// Replaces the stored record of the same ID; false, status 0 when none.
    /// </summary>
    [OperationContract(Action = Tempuri.Ns + "SEO_DomainSave")]
    bool SEO_DomainSave(SEO_Domain model, string secretkey, out int status);

    /// <summary>
    /// The gather queue: the next record not gathered within day days, marked now; null, status 0 when none.
    /// </summary>
    [OperationContract(Action = Tempuri.Ns + "SEO_DomainLoad")]
    SEO_Domain? SEO_DomainLoad(int day, string secretkey, out int status);

    /// <summary>
    /// A new record of url for the user; false, status 0 when he already holds it.
    /// </summary>
    [OperationContract(Action = Tempuri.Ns + "Seo_DomainAdd")]
    bool Seo_DomainAdd(string url, int UserID, string secretkey, out int status, out string msg);

    /// <summary>
    /// One table of the user's records.
    /// </summary>
    [OperationContract(Action = Tempuri.Ns + "Seo_DomainList")]
    [return: XmlElement("Seo_DomainListResult")]
    DataSet? Seo_DomainList(int UserID, string secretkey, out int status);

    /// <summary>
    /// Removes the record when it is the user's; else false, status 0.
    /// </summary>
    [OperationContract(Action = Tempuri.Ns + "Seo_DomainDel")]
    bool Seo_DomainDel(int domainId, int userId, string secretkey, out int status);

    /// <summary>
    /// Stores the user's results, created now.
    /// </summary>
    [OperationContract(Action = Tempuri.Ns + "Seo_BaiduExposureItemSave")]
    bool Seo_BaiduExposureItemSave(string secretkey, int userId, Seo_BaiduExposureItem[] BaiduExposureItemList, out string Mess);

    /// <summary>
    /// When the user's newest result is within hour hours, its time (yyyy-MM-dd HH:mm:ss), else "".
    /// </summary>
    [OperationContract(Action = Tempuri.Ns + "Seo_BaiduExposureItemGetTime")]
    string Seo_BaiduExposureItemGetTime(string secretkey, int userId, int hour, out string Mess);

    /// <summary>
    /// The user's results whose Link contains webSite.
    /// </summary>
    [OperationContract(Action = Tempuri.Ns + "Seo_BaiduExposureItemQuery")]
    [return: XmlElement("Seo_BaiduExposureItemQueryResult")]
    DataTable? Seo_BaiduExposureItemQuery(string secretkey, int userId, string webSite, out string Mess);
}

/// <summary>
/// The XML namespace of the service.
/// </summary>
public static class Tempuri
{
    public const string Ns = "http://tempuri.org/";
}

/// <summary>
/// The service: checks the secret key (setting SecretKey, default evvotro; else status -1, msg/Mess says so, nothing
/// done), then works on the store.
/// </summary>
public class EvvotroSystem(Store store, IConfiguration config) : IEvvotroSystem
{
    private const string BadKey = "secretkey错误";

    private bool KeyOk(string secretkey) => secretkey == (config["SecretKey"] ?? "evvotro");

    public SEO_Domain? SEO_DomainLoadByDomain(string domain, string secretkey, out int status)
    {
        status = -1;
        if (!KeyOk(secretkey)) return null;
        lock (store) { var d = store.Find(domain); status = d == null ? 0 : 1; return d; }
    }

    public SEO_Domain[]? SEO_DomainPK(string domain1, string domain2, string secretkey, out int status)
    {
        status = -1;
        if (!KeyOk(secretkey)) return null;
        lock (store)
        {
            var found = new[] { store.Find(domain1), store.Find(domain2) }.OfType<SEO_Domain>().ToArray();
            status = found.Length == 2 ? 1 : 0;
            return found;
        }
    }

    public bool SEO_DomainSave(SEO_Domain model, string secretkey, out int status)
    {
        status = -1;
        if (!KeyOk(secretkey)) return false;
        lock (store)
        {
            int i = store.Domains.FindIndex(x => x.Domain.ID == model.ID);
            status = i < 0 ? 0 : 1;
            if (i >= 0) store.Domains[i] = (model, store.Domains[i].Owner);
            return i >= 0;
        }
    }

    public SEO_Domain? SEO_DomainLoad(int day, string secretkey, out int status)
    {
        status = -1;
        if (!KeyOk(secretkey)) return null;
        lock (store)
        {
            var d = store.Domains.Select(x => x.Domain).FirstOrDefault(x => x.LastGetTaskTime == null || x.LastGetTaskTime < DateTime.Now.AddDays(-day));
            if (d != null) d.LastGetTaskTime = DateTime.Now;
            status = d == null ? 0 : 1;
            return d;
        }
    }

    public bool Seo_DomainAdd(string url, int UserID, string secretkey, out int status, out string msg)
    {
        status = -1;
        msg = BadKey;
        if (!KeyOk(secretkey)) return false;
        lock (store)
        {
            status = 0;
            msg = "该用户已添加此域名";
            if (store.Domains.Any(x => x.Owner == UserID && Store.Norm(x.Domain.Domain) == Store.Norm(url))) return false;
            store.Domains.Add((new SEO_Domain { ID = ++store.LastId, Domain = url }, UserID));
        }
        status = 1;
        msg = "添加成功";
        return true;
    }

    public DataSet? Seo_DomainList(int UserID, string secretkey, out int status)
    {
        status = -1;
        if (!KeyOk(secretkey)) return null;
        status = 1;
        var ds = new DataSet();
        lock (store) ds.Tables.Add(Table(store.Domains.Where(x => x.Owner == UserID).Select(x => x.Domain)));
        return ds;
    }

    public bool Seo_DomainDel(int domainId, int userId, string secretkey, out int status)
    {
        status = -1;
        if (!KeyOk(secretkey)) return false;
        lock (store) status = store.Domains.RemoveAll(x => x.Domain.ID == domainId && x.Owner == userId) > 0 ? 1 : 0;
        return status == 1;
    }

    public bool Seo_BaiduExposureItemSave(string secretkey, int userId, Seo_BaiduExposureItem[] BaiduExposureItemList, out string Mess)
    {
        Mess = BadKey;
        if (!KeyOk(secretkey)) return false;
        lock (store)
        {
            foreach (var item in BaiduExposureItemList ?? [])
            {
                item.ID = ++store.LastId;
                item.UserID = userId;
                item.CreateTime = DateTime.Now;
                store.Items.Add(item);
            }
        }
        Mess = "保存成功";
        return true;
    }

    public string Seo_BaiduExposureItemGetTime(string secretkey, int userId, int hour, out string Mess)
    {
        Mess = BadKey;
        if (!KeyOk(secretkey)) return "";
        Mess = "";
        DateTime? newest;
        lock (store) newest = store.Items.Where(x => x.UserID == userId).Max(x => x.CreateTime);
        return newest > DateTime.Now.AddHours(-hour) ? newest.Value.ToString("yyyy-MM-dd HH:mm:ss") : "";
    }

    public DataTable? Seo_BaiduExposureItemQuery(string secretkey, int userId, string webSite, out string Mess)
    {
        Mess = BadKey;
        if (!KeyOk(secretkey)) return null;
        Mess = "";
        lock (store) return Table(store.Items.Where(x => x.UserID == userId && (x.Link ?? "").Contains(webSite ?? "")));
    }

    /// <summary>
    /// A table named after the type, one column per property.
    /// </summary>
    private static DataTable Table<T>(IEnumerable<T> rows)
    {
        var props = typeof(T).GetProperties();
        var table = new DataTable(typeof(T).Name);
        foreach (var p in props) table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
        foreach (var row in rows) table.Rows.Add(props.Select(p => p.GetValue(row) ?? DBNull.Value).ToArray());
        return table;
    }
}

/// <summary>
/// A site of the SEO service, as the client's SEO_Domain reads it.
/// </summary>
[XmlType(Namespace = Tempuri.Ns)]
public class SEO_Domain
{
    public int ID { get; set; }
    public string? Domain { get; set; }
    public string? SiteName { get; set; }
    public string? WebMaster { get; set; }
    public string? Email { get; set; }
    public string? ComprehensiveRanking { get; set; }
    public string? NextPeriodRanking { get; set; }
    public string? IncludeDate { get; set; }
    public string? Speed { get; set; }
    public string? AdultContent { get; set; }
    public string? Baidurank { get; set; }
    public string? TodayRanking { get; set; }
    public string? WeekRanking { get; set; }
    public string? MonthRanking { get; set; }
    public string? KeywordsCount { get; set; }
    public string? BaiduIPCount { get; set; }
    public string? ARPType { get; set; }
    public string? IsZIP { get; set; }
    public string? PageType { get; set; }
    public string? PageOriginalSize { get; set; }
    public string? ServerType { get; set; }
    public string? PageZipSize { get; set; }
    public string? Program { get; set; }
    public string? ZIPProportion { get; set; }
    public string? DomainAge { get; set; }
    public string? BaiduReverselink { get; set; }
    public string? BaiduIncludeCount { get; set; }
    public string? HaosouReverselink { get; set; }
    public string? HaosouIncludeCount { get; set; }
    public string? SougouReverselink { get; set; }
    public string? SougouIncludeCount { get; set; }
    public string? Month3Ranking { get; set; }
    public string? Homebacklink { get; set; }
    public string? Inpagebacklink { get; set; }
    public string? AlexaIP { get; set; }
    public string? AlexaPV { get; set; }
    public string? Outboundlinks { get; set; }
    public string? IPNumber { get; set; }
    public string? ICPInfo { get; set; }
    [XmlElement(IsNullable = true)]
    public DateTime? LastGetTaskTime { get; set; }
    [XmlElement(IsNullable = true)]
    public int? Status { get; set; }
    [XmlElement(IsNullable = true)]
    public int? Type { get; set; }
}

/// <summary>
/// One result of a Baidu search for a user's company, as the client's Seo_BaiduExposureItem reads it.
/// </summary>
[XmlType(Namespace = Tempuri.Ns)]
public class Seo_BaiduExposureItem
{
    public int ID { get; set; }
    [XmlElement(IsNullable = true)]
    public int? UserID { get; set; }
    [XmlElement(IsNullable = true)]
    public int? BaiduIndex { get; set; }
    public string? Title { get; set; }
    public string? Link { get; set; }
    [XmlElement(IsNullable = true)]
    public DateTime? CreateTime { get; set; }
}
