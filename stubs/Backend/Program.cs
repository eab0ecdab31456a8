// Stand-in for the game's backend server (activation codes), written from the game's calls alone
// (src/ActivateManager.cs). It answers plain HTTP/1.1 GET requests on 127.0.0.1, both in origin form
// (GET /api4/... HTTP/1.1) and in the absolute form a proxy receives (GET http://host/api4/... HTTP/1.1),
// so the game reaches it through the standard http_proxy setting. Only the path and query matter.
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
using System.Threading.Tasks;

class ActivationCode
{
    public int Id;
    public string Code;
    public string Device = "none";
}

static class Program
{
    static readonly List<ActivationCode> codes = new List<ActivationCode>();
    static readonly object stateLock = new object();

    static void Main(string[] args)
    {
        int port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("BACKEND_PORT") ?? "5080");
        const string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        HashSet<string> used = new HashSet<string>();
        while (codes.Count < 10)
        {
            char[] chars = new char[8];
            for (int i = 0; i < chars.Length; i++) chars[i] = alphabet[Random.Shared.Next(alphabet.Length)];
            string code = new string(chars);
            if (used.Add(code)) codes.Add(new ActivationCode { Id = codes.Count + 1, Code = code });
        }
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Log("backend stand-in listening on http://127.0.0.1:" + port);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            Task.Run(() => Serve(client));
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = 5000;
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string requestLine = reader.ReadLine();
                if (string.IsNullOrEmpty(requestLine)) return;
                string line;
                while (!string.IsNullOrEmpty(line = reader.ReadLine())) { }  // headers: not needed
                string[] parts = requestLine.Split(' ');
                int status;
                string body;
                string target = parts[1];
                Uri uri = new Uri(new Uri("http://backend/"), target);
                target = uri.PathAndQuery;
                Answer(uri.AbsolutePath, Query(uri.Query), out status, out body);
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                string head = "HTTP/1.1 " + status + " " + Reason(status) + "\r\n"
                    + "Content-Type: text/plain; charset=utf-8\r\nContent-Length: " + bytes.Length
                    + "\r\nConnection: close\r\n\r\n";
                stream.Write(Encoding.ASCII.GetBytes(head));
                stream.Write(bytes);
                Log(parts[0] + " " + target + " -> " + status);
            }
            catch (IOException) { }  // client went away or sent nothing in time
        }
    }

    static void Answer(string path, Dictionary<string, string> query, out int status, out string body)
    {
        status = 200;
        lock (stateLock)
        {
            if (path == "/api4/activatecode.php")
            {
                string device = query.GetValueOrDefault("udid");
                ActivationCode found = codes.Find(c => c.Device == device) ?? codes.Find(c => c.Device == "none");
                if (found == null) { status = 503; body = "no free code"; return; }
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
                string device = query.GetValueOrDefault("deviceid");
                ActivationCode found = codes.Find(c => c.Id.ToString() == query.GetValueOrDefault("id"));
                if (found == null) { status = 404; body = "unknown id"; return; }
                found.Device = device;
                body = "ok";
            }
            else
            {
                status = 404; body = "not found";
            }
        }
    }

    static Dictionary<string, string> Query(string query)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        foreach (string pair in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = pair.IndexOf('=');
            string key = eq < 0 ? pair : pair.Substring(0, eq);
            string value = eq < 0 ? "" : pair.Substring(eq + 1);
            result[Uri.UnescapeDataString(key.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
        }
        return result;
    }

    static string Reason(int status)
    {
        return status == 200 ? "OK" : status == 404 ? "Not Found" : "Service Unavailable";
    }

    static void Log(string line)
    {
        Console.WriteLine(line);  // Console.Out is synchronized
        Console.Out.Flush();
    }
}
