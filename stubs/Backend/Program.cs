// Stand-in for the game's backend server (activation codes), written from the game's calls alone
// (src/ActivateManager.cs). It answers plain HTTP/1.1 GET requests on 127.0.0.1, one at a time, both in
// origin form (GET /api4/... HTTP/1.1) and in the absolute form a proxy receives (GET http://host/api4/...
// HTTP/1.1), so the game reaches it through the standard http_proxy setting. Only the path and query matter.
//   /api4/activatecode.php?code=0&udid=DEVICE  -> the code given to DEVICE, else the first free one, now given to it
//   /api4/activateiddata.txt                   -> all codes, one "id code device-or-none" per line, "\n" endings
//   /api4/activateset.php?id=ID&deviceid=DEVICE -> gives code ID to DEVICE, answers "ok"
// The pool of codes is made at start and kept in memory only.
// Port: first command-line argument, else the environment variable BACKEND_PORT, else 5080.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

class ActivationCode
{
    public int Id;
    public string Code;
    public string Device = "none";
}

static class Program
{
    static readonly List<ActivationCode> codes = new List<ActivationCode>();

    static void Main(string[] args)
    {
        int port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("BACKEND_PORT") ?? "5080");
        const string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        while (codes.Count < 10)
        {
            char[] chars = new char[8];
            for (int i = 0; i < chars.Length; i++) chars[i] = alphabet[Random.Shared.Next(alphabet.Length)];
            codes.Add(new ActivationCode { Id = codes.Count + 1, Code = new string(chars) });
        }
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("backend stand-in listening on http://127.0.0.1:" + port);
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient()) Serve(client.GetStream());
        }
    }

    static void Serve(NetworkStream stream)
    {
        StreamReader reader = new StreamReader(stream, Encoding.ASCII);
        string[] parts = reader.ReadLine().Split(' ');
        while (reader.ReadLine() != "") { }  // headers: not needed
        Uri uri = new Uri(new Uri("http://backend/"), parts[1]);
        int status;
        string body;
        Answer(uri.AbsolutePath, Query(uri.Query), out status, out body);
        byte[] bytes = Encoding.UTF8.GetBytes(body);
        string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\n"
            + "Content-Type: text/plain; charset=utf-8\r\nContent-Length: " + bytes.Length
            + "\r\nConnection: close\r\n\r\n";
        stream.Write(Encoding.ASCII.GetBytes(head));
        stream.Write(bytes);
        Console.WriteLine(parts[0] + " " + uri.PathAndQuery + " -> " + status);
    }

    static void Answer(string path, Dictionary<string, string> query, out int status, out string body)
    {
        status = 200;
        if (path == "/api4/activatecode.php")
        {
            string device = query["udid"];
            ActivationCode found = codes.Find(c => c.Device == device) ?? codes.Find(c => c.Device == "none");
            if (found == null) { status = 404; body = "no free code"; return; }
            found.Device = device;
            body = found.Code;
        }
        else if (path == "/api4/activateiddata.txt")
        {
            StringBuilder text = new StringBuilder();
            foreach (ActivationCode c in codes) text.Append(c.Id + " " + c.Code + " " + c.Device + "\n");
            body = text.ToString();
        }
        else if (path == "/api4/activateset.php")
        {
            codes.Find(c => c.Id.ToString() == query["id"]).Device = query["deviceid"];
            body = "ok";
        }
        else
        {
            status = 404; body = "not found";
        }
    }

    static Dictionary<string, string> Query(string query)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        foreach (string pair in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            string[] keyValue = pair.Split('=', 2);
            result[keyValue[0]] = Uri.UnescapeDataString(keyValue[1]);
        }
        return result;
    }
}
