// Stand-in for the product's web back end (the client's Domain setting) and its SOAP service, in memory.
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using EvvoTroServer;
using SoapCore;

// Hosts in-memory ASP.NET Core endpoints that answer form posts and GETs with JSON, plus a SOAP
// endpoint for IEvvotroSystem. Handlers that touch the shared singleton Store lock it. SendCode
// prints a six-digit code to the console and keeps it per mobile, and Register and code login
// compare against that code. LoadCasePK answers only when secretkey is the lowercase hex MD5 of
// userid plus the current UTC date. The JSON tables are reread from the app folder on each
// request.
var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
builder.Services.AddSoapCore();
builder.Services.AddSingleton<Store>();
builder.Services.AddSingleton<IEvvotroSystem, EvvotroSystem>();
builder.Services.ConfigureHttpJsonOptions(o =>
{
    o.SerializerOptions.PropertyNamingPolicy = null;
    o.SerializerOptions.Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
});
var app = builder.Build();
var store = app.Services.GetRequiredService<Store>();
((IApplicationBuilder)app).UseSoapEndpoint<IEvvotroSystem>("/EvvotroSystem.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);

app.MapGet("/Public/LoadServerTime", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

app.MapGet("/Public/IndustryList", (int parentId) => Data("industries.json").AsArray()
    .Where(n => (int)n!["ParentID"]! == parentId).Select(n => new { ID = (int)n!["ID"]!, Name = (string?)n["Name"] }));

app.MapPost("/Public/SendCode", async (HttpRequest req) =>
{
    string mobile = (await req.ReadFormAsync())["Mobile"].ToString();
    if (!Regex.IsMatch(mobile, @"^\d{11}$")) return Answer(false, "请输入11位手机号码");
    string code = Random.Shared.Next(100000, 1000000).ToString();
    lock (store) store.Codes[mobile] = code;
    Console.WriteLine($"验证码 {mobile}: {code}");
    return Answer(true, "验证码已发送");
});

app.MapPost("/Public/Register", async (HttpRequest req) =>
{
    var f = await req.ReadFormAsync();
    string name = f["LoginName"].ToString(), password = f["Password"].ToString(), mobile = f["Mobile"].ToString();
    if (name == "" || password == "") return Answer(false, "用户名和密码不能为空");
    lock (store)
    {
        if (!store.Codes.TryGetValue(mobile, out var code) || code != f["Code"]) return Answer(false, "验证码错误");
        if (store.Users.Any(u => u.LoginName == name)) return Answer(false, "用户名已存在");
        // No product is bought on the stand-in: the client's product check keeps refusing.
        store.Users.Add(new User(store.Users.Count + 1, name, password, f["CompanyName"].ToString(), mobile, Guid.Empty));
    }
    return Answer(true, "注册成功");
});

app.MapPost("/Public/Login", async (HttpRequest req) =>
{
    var f = await req.ReadFormAsync();
    string name = f["LoginName"].ToString(), mobile = f["Mobile"].ToString();
    User? u;
    lock (store)
    {
        u = name != "" ? store.Users.FirstOrDefault(x => x.LoginName == name && x.Password == f["Password"])
            : store.Users.FirstOrDefault(x => x.Mobile == mobile && f["Code"] != "" && store.Codes.GetValueOrDefault(mobile) == f["Code"]);
    }
    if (u == null) return Answer(false, name != "" ? "用户名或密码错误" : "手机号码或验证码错误");
    return Results.Json(new
    {
        success = true, msg = "登录成功", usertype = "Customer", ticket = Guid.NewGuid().ToString("N"),
        data = new { u.UserID, u.LoginName, u.ProductID, UserInfo = new { u.ProductID } },
        pages = Data("pages.json")
    });
});

app.MapGet("/Port/LoadCasePK", (string? userid, string? secretkey) =>
{
    var md5 = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(userid + DateTime.UtcNow.ToString("yyyy-MM-dd"))));
    if (secretkey != md5) return Results.Json(new { success = false });
    var showcase = Data("casepk.json");
    showcase["success"] = true;
    return Results.Json(showcase);
});

app.MapPost("/Widget/ExitsUserDomain", async (HttpRequest req) =>
{
    string url = (await req.ReadFormAsync())["url"].ToString();
    lock (store)
    {
        var entry = store.Domains.FirstOrDefault(x => Store.Norm(x.Domain.Domain) == Store.Norm(url));
        string? company = entry.Domain == null ? null : store.Users.FirstOrDefault(x => x.UserID == entry.Owner)?.CompanyName ?? "";
        return Results.Json(new { success = company != null, custXiongZhangHao = company ?? "" });
    }
});

app.MapGet("/api/Widget/GetHonourable", () => Results.Json(Data("honourable.json")));

app.Run();

// A data table of the stand-in (a JSON file beside it; its first line a comment).
static JsonNode Data(string file) => JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file)),
    null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip })!;

// The {success, msg} answer.
static IResult Answer(bool success, string msg) => Results.Json(new { success, msg });
