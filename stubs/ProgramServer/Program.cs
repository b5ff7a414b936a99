// Stand-in for the program's server, whose address the code never names (release info, the app
// catalog and its downloads, the news cards, uploads and publishing). It serves what its data
// folder holds and keeps what is posted to it there:
//   GET    /a/b    the file data/a/b (or data/a/b.json); for a folder, a JSON array of its .json files
//   POST   /a/b    keeps the body as data/a/b/<id>.json and answers {"id": "<id>"}
//   PUT    /a/b    writes the body to data/a/b.json
//   DELETE /a/b    deletes data/a/b.json (or data/a/b)
// Start: dotnet run --project stubs/ProgramServer -- [address] [data folder]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
string root = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "data"));
Directory.CreateDirectory(root);
using HttpListener listener = new HttpListener();
listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
listener.Start();
Console.WriteLine($"Serving {root} at {prefix}");
while (true)
{
    HttpListenerContext context = listener.GetContext();
    try
    {
        Handle(context);
    }
    catch (Exception e)
    {
        try
        {
            Answer(context.Response, 500, Encoding.UTF8.GetBytes(e.Message), "text/plain");
        }
        catch (Exception)
        {
            // The answer was sent already or the client is gone: the request is lost.
            context.Response.Abort();
        }
    }
}

void Handle(HttpListenerContext context)
{
    string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).Trim('/');
    string path = Path.Combine(root, relative);
    string json = path + ".json";
    byte[] body;
    using (MemoryStream buffer = new MemoryStream())
    {
        context.Request.InputStream.CopyTo(buffer);
        body = buffer.ToArray();
    }
    switch (context.Request.HttpMethod)
    {
        case "GET" when File.Exists(path):
            Answer(context.Response, 200, File.ReadAllBytes(path), path.EndsWith(".json") ? "application/json" : "application/octet-stream");
            break;
        case "GET" when File.Exists(json):
            Answer(context.Response, 200, File.ReadAllBytes(json), "application/json");
            break;
        case "GET" when Directory.Exists(path):
            string items = string.Join(",", Directory.GetFiles(path, "*.json").OrderBy(f => f, StringComparer.Ordinal).Select(File.ReadAllText));
            Answer(context.Response, 200, Encoding.UTF8.GetBytes("[" + items + "]"), "application/json");
            break;
        case "POST":
            string id = DateTime.UtcNow.ToString("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Directory.CreateDirectory(path);
            File.WriteAllBytes(Path.Combine(path, id + ".json"), body);
            Answer(context.Response, 201, Encoding.UTF8.GetBytes("{\"id\":\"" + id + "\"}"), "application/json");
            break;
        case "PUT":
            Directory.CreateDirectory(Path.GetDirectoryName(json));
            File.WriteAllBytes(json, body);
            Answer(context.Response, 200, body, "application/json");
            break;
        case "DELETE" when File.Exists(json) || File.Exists(path):
            File.Delete(File.Exists(json) ? json : path);
            Answer(context.Response, 204, Array.Empty<byte>(), "text/plain");
            break;
        default:
            Answer(context.Response, 404, Array.Empty<byte>(), "text/plain");
            break;
    }
}

static void Answer(HttpListenerResponse response, int status, byte[] content, string type)
{
    response.StatusCode = status;
    response.ContentType = type;
    response.ContentLength64 = content.Length;
    response.OutputStream.Write(content, 0, content.Length);
    response.Close();
}
