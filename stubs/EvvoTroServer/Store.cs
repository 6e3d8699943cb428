// Stand-in for the product's back end: the data it keeps, in memory only; lock the store while using it.
namespace EvvoTroServer;

/// <summary>
/// Users, the codes sent to mobiles, the SEO domains (each beside the user who added it) and the Baidu results.
/// </summary>
public class Store
{
    public int LastId;
    public readonly List<User> Users = [];
    public readonly Dictionary<string, string> Codes = [];
    public readonly List<(SEO_Domain Domain, int Owner)> Domains = [];
    public readonly List<Seo_BaiduExposureItem> Items = [];

    /// <summary>
    /// The first domain record of that address.
    /// </summary>
    public SEO_Domain? Find(string domain) => Domains.Select(x => x.Domain).FirstOrDefault(d => Norm(d.Domain) == Norm(domain));

    /// <summary>
    /// An address without scheme, trailing "/" and case, for comparing.
    /// </summary>
    public static string Norm(string? url) => (url ?? "").Trim().ToLowerInvariant().Replace("https://", "").Replace("http://", "").TrimEnd('/');
}

/// <summary>
/// A user registered on the stand-in.
/// </summary>
public record User(int UserID, string LoginName, string Password, string CompanyName, string Mobile, Guid ProductID);
