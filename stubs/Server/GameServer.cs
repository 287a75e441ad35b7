// Stand-in for the game server: HTTP on loopback, dispatching UserCtrl.svc / FoxCtrl.svc SOAP operations and the JSON-RPC path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SylaDorServer
{
    public class GameServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly State state;
        readonly object gate = new object();
        readonly Dictionary<string, Func<SoapRequest, Outs>> userOps = new Dictionary<string, Func<SoapRequest, Outs>>();
        readonly Dictionary<string, Func<SoapRequest, Outs>> foxOps = new Dictionary<string, Func<SoapRequest, Outs>>();
        readonly Rpc rpc;
        volatile bool running = true;

        /// <summary>"http://127.0.0.1:PORT/": what SYLADOR_SERVER should be set to.</summary>
        public string BaseAddress { get; }
        public int Port { get; }
        /// <summary>Where the served operations and the "SMS" lines go; null = silent.</summary>
        public TextWriter Log { get; set; }
        /// <summary>While set, every request is answered 503, as by a server that is down (tests: failed requests).</summary>
        public bool Down { get; set; }

        /// <param name="port">0 = a free loopback port.</param>
        /// <param name="seedFile">null = seed.json beside the assembly (or the copy built into it).</param>
        /// <param name="timeScale">how many times faster cooldowns, travels and block times run than the game's own durations.</param>
        public GameServer(int port = 0, string seedFile = null, double timeScale = 60)
        {
            state = new State(State.LoadSeed(seedFile), timeScale) { Log = Write };
            new UserOps(state).Register(userOps);
            new WalletOps(state).Register(userOps, foxOps);
            new FoxOps(state).Register(userOps, foxOps);
            new ChainOps(state).Register(userOps);
            rpc = new Rpc(state);

            Port = port != 0 ? port : FreePort();
            listener.Prefixes.Add("http://localhost:" + Port + "/");
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            BaseAddress = "http://127.0.0.1:" + Port + "/";
            Task.Run(Loop);
        }

        /// <summary>The last code the app sent to this phone with SenMsg (null if none).</summary>
        public string LastCode(string phone)
        {
            lock (gate) return phone != null && state.Codes.TryGetValue(phone, out var c) ? c : null;
        }

        /// <summary>Lets game time pass (tests: cooldowns, travels and blocks end without waiting); the clock itself stays
        /// the device's, so what the app compares with its own clock agrees.</summary>
        public void Advance(TimeSpan time)
        {
            lock (gate) { state.Shift(time); state.Tick(); }
        }

        /// <summary>The operations this server answers, as "UserCtrl.Op" / "FoxCtrl.Op".</summary>
        public IEnumerable<string> Operations
        {
            get
            {
                foreach (var k in userOps.Keys) yield return "UserCtrl." + k;
                foreach (var k in foxOps.Keys) yield return "FoxCtrl." + k;
            }
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        void Write(string line)
        {
            var log = Log;
            if (log == null) return;
            lock (log) log.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + line);
        }

        async Task Loop()
        {
            while (running)
            {
                HttpListenerContext ctx;
                try { ctx = await listener.GetContextAsync().ConfigureAwait(false); }
                catch (Exception) { if (!running) return; continue; }
                _ = Task.Run(() => Handle(ctx));
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            var path = ctx.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
            try
            {
                if (Down) Send(ctx, 503, "text/plain", Encoding.UTF8.GetBytes("down"));
                else if (ctx.Request.HttpMethod != "POST")
                    Send(ctx, 200, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("SylaDor game server stand-in: POST SOAP to UserCtrl.svc / FoxCtrl.svc, JSON-RPC to rpc\n"));
                else if (path == "/userctrl.svc") Soap(ctx, "UserCtrl", userOps);
                else if (path == "/foxctrl.svc") Soap(ctx, "FoxCtrl", foxOps);
                else if (path == "/rpc") Json(ctx);
                else Send(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("not found: " + path));
            }
            catch (Exception e)
            {
                Write("error: " + e);
                try { Send(ctx, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message)); } catch { }
            }
        }

        void Soap(HttpListenerContext ctx, string service, Dictionary<string, Func<SoapRequest, Outs>> ops)
        {
            byte[] answer;
            int status = 200;
            try
            {
                var req = new SoapRequest(ctx.Request.InputStream);
                var action = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
                if (action != "" && action != "http://tempuri.org/I" + service + "/" + req.Operation)
                    throw new ClientFault("SOAPAction " + action + " does not name " + req.Operation);
                if (!ops.TryGetValue(req.Operation, out var op)) throw new ClientFault(service + " has no operation " + req.Operation);
                Write(service + "." + req.Summary());
                Outs outs;
                lock (gate)
                {
                    state.Tick();
                    outs = op(req);
                }
                answer = SoapWriter.Response(req.Operation, outs);
            }
            catch (ClientFault f)
            {
                Write("  fault: " + f.Message);
                status = 500;
                answer = SoapWriter.Fault(true, f.Message);
            }
            catch (Exception e)
            {
                Write("  server error: " + e);
                status = 500;
                answer = SoapWriter.Fault(false, e.Message);
            }
            Send(ctx, status, "text/xml; charset=utf-8", answer);
        }

        void Json(HttpListenerContext ctx)
        {
            string body;
            using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
            JToken reply;
            try
            {
                var token = JToken.Parse(body);
                if (token is JArray batch)
                {
                    var all = new JArray();
                    foreach (var one in batch) all.Add(Call((JObject)one));
                    reply = all;
                }
                else reply = Call((JObject)token);
            }
            catch (JsonException e)
            {
                reply = new JObject { ["jsonrpc"] = "2.0", ["id"] = null, ["error"] = new JObject { ["code"] = -32700, ["message"] = "parse error: " + e.Message } };
            }
            Send(ctx, 200, "application/json", Encoding.UTF8.GetBytes(reply.ToString(Formatting.None)));
        }

        JObject Call(JObject req)
        {
            var method = (string)req["method"];
            var ps = req["params"] as JArray ?? new JArray();
            Write("rpc." + method + ps.ToString(Formatting.None));
            var answer = new JObject { ["jsonrpc"] = "2.0", ["id"] = req["id"]?.DeepClone() };
            try
            {
                JToken result;
                lock (gate)
                {
                    state.Tick();
                    result = rpc.Call(method, ps);
                }
                answer["result"] = result ?? JValue.CreateNull();
            }
            catch (Exception e)
            {
                var code = e is MissingMethodException ? -32601 : -32602;
                answer["error"] = new JObject { ["code"] = code, ["message"] = e.Message };
            }
            return answer;
        }

        static void Send(HttpListenerContext ctx, int status, string type, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.OutputStream.Close();
        }

        public void Dispose()
        {
            running = false;
            try { listener.Stop(); listener.Close(); } catch { }
        }
    }
}
