/*
 * Stand-in for the backup engine: serves a catalog folder over the engine's remote-object (DAG)
 * protocol on 127.0.0.1, as the wizard's client in src/DAGns_DAG writes and reads it.
 * Each connection: a 64-byte handshake each way, then framed messages [size][request id][body],
 * the first being the type exchange, which is echoed so both sides number types alike; a client
 * reconnecting with its connection id keeps it and its types, and sends no type exchange. Every
 * other request is one operation (construct, method, get, put) answered with a return value,
 * object, void or exception record. State (clients, passwords, tokens, objects, the running
 * restore) is shared by all connections under one lock; a restore copies files on its own thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DAGns_DAG;

namespace engine
{
    /// <summary>
    /// Start opens the listener and an accept thread that hands each socket to its own Serve
    /// thread. Serve reads frame after frame, echoes the type exchange, and passes every other body
    /// to Answer. Answer runs Dispatch under gate and turns any exception into an exception record.
    /// Dispatch routes by operation and member id to Call, Get or SetSelected. Each object handed
    /// out is numbered by Reg and looked up again by that id in later requests. A restore's Copy
    /// thread updates its ExecUnit under the same gate that requests hold.
    /// </summary>
    public class EngineServer
    {
        readonly object gate = new object();
        readonly Catalog cat;
        readonly int requestedPort;
        TcpListener listener;
        readonly List<Socket> sockets = new List<Socket>();
        volatile bool stopping;
        int nextId, nextConn, nextHist;
        readonly Dictionary<int, Obj> objects = new Dictionary<int, Obj>();
        readonly Dictionary<string, RestorePoint> points = new Dictionary<string, RestorePoint>();
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>();   // token -> client
        readonly Dictionary<long, History> histories = new Dictionary<long, History>();
        ExecUnit unit;

        // Method id -> value argument kinds by index: s string, i integer, b boolean, r object reference.
        static readonly Dictionary<int, string> Signatures = new Dictionary<int, string>
        {
            { 1023, "" }, { 1091, "" }, { 1104, "s" }, { 1107, "ii" }, { 1116, "rrsssb" }, { 1141, "s" },
            { 1144, "s" }, { 1147, "" }, { 1149, "s" }, { 1152, "s" }, { 1155, "ss" }, { 1159, "ss" },
            { 1163, "sss" }, { 1168, "s" }, { 1171, "i" },                       // RSession
            { 1355, "" }, { 1357, "" }, { 1374, "" },                              // RRestorePoint
            { 1280, "" }, { 1294, "s" }, { 1297, "ss" }, { 1313, "" },             // RTreeObject
            { 1316, "" }, { 1339, "" },                                            // RTreeNode, RTreeFolder
        };

        public EngineServer(string catalogDir, int port)
        {
            cat = new Catalog(catalogDir);
            requestedPort = port;
            unit = Reg(new ExecUnit());
        }

        /// <summary>The port listened on (the chosen one when constructed with port 0).</summary>
        public int Port { get; private set; }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, requestedPort);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true, Name = "engine accept" }.Start();
        }

        public void Stop()
        {
            stopping = true;
            listener?.Stop();
            lock (sockets)
            {
                foreach (Socket s in sockets)
                    try { s.Close(); } catch (SocketException) { }
                sockets.Clear();
            }
        }

        void AcceptLoop()
        {
            while (!stopping)
            {
                Socket s;
                try { s = listener.AcceptSocket(); }
                catch (Exception) { return; }
                lock (sockets) sockets.Add(s);
                new Thread(() => Serve(s)) { IsBackground = true, Name = "engine connection" }.Start();
            }
        }

        // ---------------------------------------------------------------- wire

        static byte[] ReadExact(Stream st, int n)
        {
            byte[] b = new byte[n];
            for (int got = 0; got < n;)
            {
                int k = st.Read(b, got, n - got);
                if (k <= 0)
                    return null;
                got += k;
            }
            return b;
        }

        static int BigEndian(byte[] b, int at) => (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];

        static void Send(Stream st, DAGstream s) => st.Write(s.Buffer().buffer, 0, s.Used());

        void Serve(Socket s)
        {
            try
            {
                s.NoDelay = true;
                using (NetworkStream st = new NetworkStream(s, true))
                {
                    byte[] hs = ReadExact(st, 64);
                    if (hs == null)
                        return;
                    DAGdeformatter d = new DAGdeformatter();
                    d.Write(hs, 0, hs.Length);
                    d.Rewind();
                    long guid;
                    bool ok = d.ReadHandshake(out guid) == DAGeCoderConstants.DAGkCoderInitOpRequestConnect;
                    DAGformatter h = new DAGformatter();
                    h.WriteHandshake(guid != 0 ? guid : Interlocked.Increment(ref nextConn),
                        ok ? DAGeCoderConstants.DAGkCoderInitOpRespondAccept : DAGeCoderConstants.DAGkCoderInitOpRespondReject);
                    Send(st, h);
                    for (bool first = guid == 0; ok && !stopping; first = false)
                    {
                        byte[] head = ReadExact(st, 8);
                        if (head == null)
                            return;
                        int size = BigEndian(head, 0);
                        if (size < 4 || size > (1 << 24))
                            return;
                        byte[] body = ReadExact(st, size - 4);
                        if (body == null)
                            return;
                        DAGformatter answer;
                        if (first || (body.Length >= 4 && BigEndian(body, 0) == (int)DAGeOperation.DAGkOpInitialize))
                        {
                            answer = new DAGformatter();           // type exchange: take the client's catalog
                            answer.Write(body, 0, body.Length);
                        }
                        else
                            answer = Answer(body);
                        DAGformatter frame = new DAGformatter();
                        frame.WriteInt32(4 + answer.Used());
                        frame.WriteInt32(BigEndian(head, 4));
                        frame.Write(answer.Buffer().buffer, 0, answer.Used());
                        Send(st, frame);
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                lock (sockets) sockets.Remove(s);
                s.Close();
            }
        }

        DAGformatter Answer(byte[] body)
        {
            DAGformatter o = new DAGformatter();
            try
            {
                DAGdeformatter r = new DAGdeformatter();
                r.Write(body, 0, body.Length);
                r.Rewind();
                object result;
                lock (gate)
                    result = Dispatch(r);
                Encode(o, result);
            }
            catch (Exception ex)
            {
                o = new DAGformatter();
                o.Encode_exception(new DAG_exception(ex.Message, 1));
            }
            return o;
        }

        /// <summary>null is void; Obj an object; anything else a typed value.</summary>
        static void Encode(DAGformatter o, object v)
        {
            if (v == null) { o.WriteInt32((int)DAGeOperation.DAGkOpReturnVoid); return; }
            Obj obj = v as Obj;
            if (obj != null)
            {
                o.WriteInt32((int)DAGeOperation.DAGkOpReturnObject);
                o.WriteInt32(obj.Tid);
                o.WriteInt32(obj.Id);
                return;
            }
            o.WriteInt32((int)DAGeOperation.DAGkOpReturnValue);
            switch (v)
            {
                case bool b: o.WriteInt32(1); o.Encode_boolean(b); break;
                case int i: o.WriteInt32(2); o.Encode_integer((long)i); break;
                case long l: o.WriteInt32(2); o.Encode_integer(l); break;
                case string s: o.WriteInt32(5); o.Encode_string(s); break;
                case DateTime t: o.WriteInt32(6); o.Encode_date(t); break;
                case Outcome e: o.WriteInt32(1006); o.Encode_enum((ulong)e.Value); break;
                case string[] a:
                    o.WriteInt32(5);
                    o.WriteInt32(a.Length);
                    foreach (string s in a) o.Encode_string(s);
                    break;
                case ObjArray a:
                    o.WriteInt32(a.ElementTid);
                    o.WriteInt32(a.Items.Length);
                    foreach (Obj e in a.Items) { o.WriteInt32(e.Tid); o.WriteInt32(e.Id); }
                    break;
                default: throw new InvalidOperationException("cannot encode " + v.GetType().Name);
            }
        }

        /// <summary>Reads a field reference; returns its target object and last link (negated member id).</summary>
        Obj FieldRef(DAGdeformatter r, out int member)
        {
            r.ReadInt32();                      // type id: the field's type, the object is found by id
            int oid = r.ReadInt32();
            int links = r.ReadInt32();
            member = 0;
            for (int k = 0; k < links; k++)
                member = -r.ReadInt32();
            if (links > 1)
                throw new NotSupportedException("chained field references are not served");
            Obj target;
            if (!objects.TryGetValue(oid, out target))
                throw new ArgumentException("unknown object " + oid);
            return target;
        }

        object Dispatch(DAGdeformatter r)
        {
            int member;
            DAGeOperation op = (DAGeOperation)r.ReadInt32();
            switch (op)
            {
                case DAGeOperation.DAGkOpCreate:
                    int cons = r.ReadInt32();
                    if (cons != 1014)
                        throw new NotSupportedException("constructor " + cons + " is not served");
                    Args(r, r.ReadInt32(), "s");
                    return Reg(new Session());
                case DAGeOperation.DAGkOpMethod:
                    Obj target = FieldRef(r, out member);
                    string sig;
                    if (!Signatures.TryGetValue(member, out sig))
                        throw new NotSupportedException("method " + member + " is not served");
                    return Call(target, member, Args(r, r.ReadInt32(), sig));
                case DAGeOperation.DAGkOpGetProperty:
                    return Get(FieldRef(r, out member), member);
                case DAGeOperation.DAGkOpPutProperty:
                    Node n = FieldRef(r, out member) as Node;
                    if (n == null || member != 1322 || r.ReadInt32() != (int)DAGeOperation.DAGkOpArgValue || r.ReadInt32() != 0)
                        throw new NotSupportedException("only RTreeNode.Selected can be written");
                    SetSelected(n, r.Decode_boolean());
                    return null;
                default:
                    throw new NotSupportedException("operation " + op + " is not served");
            }
        }

        object[] Args(DAGdeformatter r, int n, string sig)
        {
            object[] a = new object[sig.Length];
            for (int k = 0; k < n; k++)
            {
                DAGeOperation tag = (DAGeOperation)r.ReadInt32();
                int at = r.ReadInt32();
                if (at < 0 || at >= sig.Length)
                    throw new ArgumentException("argument index " + at + " out of range");
                int unused;
                if (tag == DAGeOperation.DAGkOpArgReference)
                    a[at] = FieldRef(r, out unused);
                else if (tag != DAGeOperation.DAGkOpArgValue)
                    throw new ArgumentException("argument tag " + tag);
                else if (sig[at] == 's')
                    a[at] = (string)r.Decode_string();
                else if (sig[at] == 'i')
                    a[at] = (long)r.Decode_integer();
                else if (sig[at] == 'b')
                    a[at] = (bool)r.Decode_boolean();
                else
                    throw new ArgumentException("argument " + at + " must be a reference");
            }
            return a;
        }

        T Reg<T>(T o) where T : Obj
        {
            o.Id = ++nextId;
            objects[o.Id] = o;
            return o;
        }

        // ---------------------------------------------------------------- members

        object Call(Obj t, int m, object[] a)
        {
            if (m < 1200 && !(t is Session))
                throw new ArgumentException("not a session");
            string s0 = a.Length > 0 ? a[0] as string : null;
            Client c = s0 == null ? null : cat.Find(s0);
            switch (m)
            {
                case 1023: return null;                                              // End
                case 1091: return unit;                                              // GetExecutionUnit
                case 1104: return new ObjArray { ElementTid = 1352, Items = RestorePoints(s0) };
                case 1107:
                    RestorePoint p = cat.Clients.Where(x => x.ArcId == (long)a[0]).SelectMany(Points)
                                        .FirstOrDefault(x => x.SnapId == (long)a[1]);
                    if (p == null)
                        throw new ArgumentException("no restore point " + a[0] + ":" + a[1]);
                    return p;
                case 1116: return RestoreClient((RestorePoint)a[0], (Tree)a[1], (string)a[3], (string)a[4], (bool)a[5]);
                case 1141: return CheckStatus(s0);
                case 1144: return c == null ? "" : c.Boot;                           // GetClientBootPath
                case 1147: return cat.Clients.Select(x => x.Name).ToArray();         // GetClients
                case 1149:                                                           // GetProgOptVal
                    string v; long l;
                    return cat.Options.TryGetValue(s0, out v) && long.TryParse(v, out l) ? l : 0L;
                case 1152: return cat.Options.TryGetValue(s0, out v) ? v : "";       // GetProgOptTxt
                case 1155:                                                           // GetSessToken
                    if (c == null || c.Password != (string)a[1])
                        return "empty";                                              // the failure token
                    string tok = Guid.NewGuid().ToString("N");
                    tokens[tok] = c.Name;
                    return tok;
                case 1159: return TokenFor(c, (string)a[1]);                         // VerifySessToken
                case 1163:                                                           // SetPassword
                    if (!TokenFor(c, (string)a[1]))
                        return false;
                    c.Password = (string)a[2] ?? "";
                    return true;
                case 1168: return s0 == cat.AdminPassword;                           // CheckAdminPassword
                case 1171:                                                           // GetExecutionHistory
                    History h;
                    if (!histories.TryGetValue((long)a[0], out h))
                        throw new ArgumentException("no execution history " + a[0]);
                    return h;
                case 1355: return ((RestorePoint)t).Created;
                case 1357: return NewTree((RestorePoint)t);
                case 1374: return ((RestorePoint)t).SnapId;
                case 1280: return ((Tree)t).Root;
                case 1294: return Find((Tree)t, s0 ?? "");
                case 1297: return null;                                              // Compare: nothing to compare against
                case 1313: return CountSelected(((Tree)t).Root);
                case 1316: return ((Node)t).Tree;
                case 1339:
                    Node f = (Node)t;
                    if (!f.IsDir)
                        throw new ArgumentException("not a folder");
                    return new ObjArray { ElementTid = 1315, Items = Kids(f).ToArray() };
            }
            throw new NotSupportedException("method " + m + " is not served");
        }

        object Get(Obj t, int prop)
        {
            ClientInfo ci = t as ClientInfo;
            RestorePoint rp = t as RestorePoint;
            Node n = t as Node;
            ExecUnit u = t as ExecUnit;
            History h = t as History;
            switch (prop)
            {
                case 1209 when ci != null: return ci.Valid;
                case 1213 when ci != null: return ci.Status;
                case 1226 when ci != null: return ci.Name;
                case 1353 when rp != null: return rp.Name;
                case 1354 when rp != null: return rp.Client.ArcId;
                case 1320 when n != null: return n.Name;
                case 1321 when n != null: return n.Depth;
                case 1322 when n != null: return n.Selected;
                case 1324 when n != null: return n.Path;
                case 1183 when u != null: return "Restore";
                case 1247 when u != null: return u.Executing;
                case 1249 when u != null: return u.Percent;
                case 1250 when u != null: return u.Total;
                case 1251 when u != null: return u.Total - u.Done;
                case 1254 when u != null: return u.CurrentFile;
                case 1255 when u != null: return u.Task;
                case 1262 when u != null: return u.Dest;
                case 1263 when u != null: return u.HistId;
                case 1183 when h != null: return h.Name;
                case 1266 when h != null: return h.Errors;
                case 1267 when h != null: return 0;
            }
            throw new NotSupportedException("property " + prop + " of type " + t.Tid + " is not served");
        }

        ClientInfo CheckStatus(string address)
        {
            Client c = cat.Clients.FirstOrDefault(x => x.Addresses.Contains(address));
            ClientInfo ci = Reg(new ClientInfo());
            if (c != null)
            {
                ci.Name = c.Name;
                ci.Status = c.Flags;
                ci.Valid = c.Flags == 0;
            }
            return ci;
        }

        bool TokenFor(Client c, string token)
        {
            string owner;
            return c != null && token != null && tokens.TryGetValue(token, out owner) && owner == c.Name;
        }

        /// <summary>A client's restore points, oldest first; each snapshot folder keeps one object.</summary>
        IEnumerable<RestorePoint> Points(Client c)
        {
            foreach (string dir in cat.SnapshotDirs(c))
            {
                RestorePoint p;
                if (!points.TryGetValue(dir, out p))
                    points[dir] = p = Reg(new RestorePoint
                    {
                        Client = c, Dir = dir, Name = Path.GetFileName(dir),
                        SnapId = ++c.LastSnapId, Created = Catalog.SnapshotTime(dir)
                    });
                yield return p;
            }
        }

        Obj[] RestorePoints(string client)
        {
            if (string.IsNullOrEmpty(client))
                return cat.Clients.SelectMany(Points).OrderBy(p => p.Created).ToArray<Obj>();
            Client c = cat.Find(client);
            return c == null ? new Obj[0] : Points(c).ToArray<Obj>();
        }

        // ---------------------------------------------------------------- trees

        Tree NewTree(RestorePoint p)
        {
            Tree t = Reg(new Tree { Point = p });
            t.Root = Reg(new Node { Tree = t, Name = p.Client.Name, Rel = "", Full = p.Dir, IsDir = true });
            return t;
        }

        /// <summary>A folder's children, folders first, each group by name; read once, then kept.</summary>
        List<Node> Kids(Node f)
        {
            if (f.Kids != null || !f.IsDir)
                return f.Kids ?? new List<Node>();
            f.Kids = new List<Node>();
            Func<string[], IEnumerable<string>> byName = a => a.OrderBy(Path.GetFileName, StringComparer.OrdinalIgnoreCase);
            foreach (string d in byName(Directory.GetDirectories(f.Full)))
                f.Kids.Add(Child(f, d, true));
            foreach (string file in byName(Directory.GetFiles(f.Full)))
                f.Kids.Add(Child(f, file, false));
            return f.Kids;
        }

        Node Child(Node f, string full, bool dir)
        {
            string name = Path.GetFileName(full);
            return Reg(new Node { Tree = f.Tree, Parent = f, Name = name, Rel = f.Rel + "/" + name, Full = full, IsDir = dir, Selected = f.Selected });
        }

        void SetSelected(Node n, bool on)
        {
            n.Selected = on;
            if (n.Kids != null)
                foreach (Node k in n.Kids)
                    SetSelected(k, on);
            if (!on)
                for (Node p = n.Parent; p != null; p = p.Parent)
                    p.Selected = false;     // its other children keep their own marks
        }

        static long CountSelected(Node n) => n.Selected ? 1 : n.Kids == null ? 0 : n.Kids.Sum(k => CountSelected(k));

        ObjArray Find(Tree t, string text)
        {
            List<Node> found = new List<Node>();
            Action<Node> walk = null;
            walk = f =>
            {
                foreach (Node k in Kids(f))
                {
                    if (k.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                        found.Add(k);
                    if (k.IsDir)
                        walk(k);
                }
            };
            walk(t.Root);
            return new ObjArray { ElementTid = 1315, Items = found.ToArray() };
        }

        // ---------------------------------------------------------------- restore

        Outcome RestoreClient(RestorePoint point, Tree tree, string dest, string custom, bool entire)
        {
            if (point == null || tree == null)
                throw new ArgumentException("RestoreClient needs a restore point and a tree");
            if (string.IsNullOrEmpty(dest) || !Directory.Exists(dest))
                return new Outcome(2);                                   // kRestoreDestinationUnavailable
            if (unit.Executing)
                return new Outcome(4);                                   // kRestoreNoExecutionUnit
            string root = dest + (custom ?? "");
            List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
            Collect(tree.Root, entire, root, items);
            ExecUnit u = Reg(new ExecUnit
            {
                Executing = true, Task = "Restoring files", Dest = root, HistId = ++nextHist,
                Total = items.Count(i => i.Key != null)
            });
            History h = Reg(new History { Name = "Restore in progress" });
            histories[u.HistId] = h;
            unit = u;
            int pause = cat.CopyPauseMs;
            new Thread(() => Copy(u, h, root, items, pause)) { IsBackground = true, Name = "engine restore" }.Start();
            return new Outcome(1);                                       // kRestoreSuccess
        }

        /// <summary>Selected items below n as (source file, target) pairs; (null, target) creates a folder.</summary>
        static void Collect(Node n, bool all, string root, List<KeyValuePair<string, string>> items)
        {
            if (all || n.Selected)
                AddFromDisk(n.Full, root + n.Rel, n.IsDir, items);
            else if (n.Kids != null)
                foreach (Node k in n.Kids)
                    Collect(k, false, root, items);
        }

        static void AddFromDisk(string src, string dst, bool dir, List<KeyValuePair<string, string>> items)
        {
            items.Add(new KeyValuePair<string, string>(dir ? null : src, dst));
            if (!dir)
                return;
            foreach (string d in Directory.GetDirectories(src).OrderBy(x => x, StringComparer.Ordinal))
                AddFromDisk(d, dst + "/" + Path.GetFileName(d), true, items);
            foreach (string f in Directory.GetFiles(src).OrderBy(x => x, StringComparer.Ordinal))
                AddFromDisk(f, dst + "/" + Path.GetFileName(f), false, items);
        }

        void Copy(ExecUnit u, History h, string root, List<KeyValuePair<string, string>> items, int pause)
        {
            int errors = 0;
            foreach (KeyValuePair<string, string> it in items)
            {
                if (stopping)
                    break;
                try
                {
                    if (it.Key == null)
                    {
                        Directory.CreateDirectory(it.Value);
                        continue;
                    }
                    lock (gate)
                        u.CurrentFile = it.Value.Substring(root.Length);
                    Thread.Sleep(pause);
                    Directory.CreateDirectory(Path.GetDirectoryName(it.Value));
                    File.Copy(it.Key, it.Value, true);
                }
                catch (Exception)
                {
                    errors++;
                }
                if (it.Key != null)
                    lock (gate)
                        u.Done++;
            }
            lock (gate)
            {
                u.Executing = false;
                u.CurrentFile = "";
                u.Errors = h.Errors = errors;
                u.Task = h.Name = errors == 0 ? "Restore completed" : "Restore completed with " + errors + " errors";
            }
        }
    }
}
