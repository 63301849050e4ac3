/*
 * Stand-in for the backup engine: the catalog it serves and the objects it hands out.
 * The catalog folder holds engine.ini and one sub-folder per client, each holding one sub-folder
 * per restore point (snapshot) with the backed-up files. engine.ini has plain key=value lines:
 * program options (Ecir, RqPw, CnIn, CnEm, ...), AdminPassword, CopyPauseMs, then one
 * [client NAME] section per client with address, password, boot and flags.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace engine
{
    /// <summary>An object the engine names on the wire: its class's type id and its object id.</summary>
    abstract class Obj
    {
        public int Id;
        public abstract int Tid { get; }
    }

    class Session : Obj { public override int Tid => 1013; }

    class ClientInfo : Obj
    {
        public bool Valid;
        public string Name = "";
        public long Status;
        public override int Tid => 1208;
    }

    class Client
    {
        public string Name;
        public string[] Addresses = new string[0];
        public string Password = "";
        public string Boot = "";
        public long Flags;
        public long ArcId;
        public int LastSnapId;
    }

    class RestorePoint : Obj
    {
        public Client Client;
        public string Name, Dir;
        public long SnapId;
        public DateTime Created;
        public override int Tid => 1352;
    }

    class Tree : Obj
    {
        public RestorePoint Point;
        public Node Root;
        public override int Tid => 1279;
    }

    /// <summary>A file or folder of a snapshot tree; children are read from disk on first use.</summary>
    class Node : Obj
    {
        public Tree Tree;
        public Node Parent;
        public string Name, Rel, Full;   // Rel: path below the snapshot, "" for the root
        public bool IsDir, Selected;
        public List<Node> Kids;
        public string Path => Rel == "" ? "/" : Rel;
        public int Depth => Parent == null ? 0 : Parent.Depth + 1;
        public override int Tid => IsDir ? 1337 : 1343;
    }

    class ExecUnit : Obj
    {
        public bool Executing;
        public int Total, Done, Errors;
        public string CurrentFile = "", Task = "Idle", Dest = "";
        public long HistId;
        public int Percent => Total == 0 ? (Executing ? 0 : 100) : Done * 100 / Total;
        public override int Tid => 1246;
    }

    class History : Obj
    {
        public string Name = "";
        public int Errors;
        public override int Tid => 1264;
    }

    /// <summary>An RRestoreResults value (1 success, 2 destination unavailable, 4 no execution unit).</summary>
    struct Outcome { public long Value; public Outcome(long v) { Value = v; } }

    /// <summary>An object array reply, tagged with the element class id.</summary>
    class ObjArray { public int ElementTid; public Obj[] Items; }

    /// <summary>engine.ini and the client folders.</summary>
    class Catalog
    {
        public readonly string Dir;
        public readonly Dictionary<string, string> Options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string AdminPassword = "";
        public int CopyPauseMs = 200;
        public readonly List<Client> Clients = new List<Client>();

        static readonly Dictionary<string, long> FlagBits = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase)
        {
            { "reserved", 512 }, { "exclusive", 1024 }, { "off", 2048 }, { "readonly", 4096 }, { "notloggedin", 32768 }
        };

        public Catalog(string dir)
        {
            Dir = System.IO.Path.GetFullPath(dir);
            if (!Directory.Exists(Dir))
                throw new DirectoryNotFoundException("catalog folder not found: " + Dir);
            string ini = System.IO.Path.Combine(Dir, "engine.ini");
            Client section = null;
            if (File.Exists(ini))
                foreach (string raw in File.ReadAllLines(ini))
                {
                    string line = raw.Trim();
                    if (line == "" || line.StartsWith("#") || line.StartsWith(";"))
                        continue;
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        string head = line.Substring(1, line.Length - 2).Trim();
                        if (!head.StartsWith("client ", StringComparison.OrdinalIgnoreCase))
                            throw new FormatException("engine.ini: unknown section [" + head + "]");
                        section = GetClient(head.Substring(7).Trim());
                        continue;
                    }
                    int eq = line.IndexOf('=');
                    if (eq < 0)
                        throw new FormatException("engine.ini: expected key=value: " + line);
                    string key = line.Substring(0, eq).Trim(), val = line.Substring(eq + 1).Trim();
                    if (section != null)
                        SetClientKey(section, key, val);
                    else if (key.Equals("AdminPassword", StringComparison.OrdinalIgnoreCase))
                        AdminPassword = val;
                    else if (key.Equals("CopyPauseMs", StringComparison.OrdinalIgnoreCase))
                        CopyPauseMs = int.Parse(val, CultureInfo.InvariantCulture);
                    else
                        Options[key] = val;
                }
            foreach (string sub in Directory.GetDirectories(Dir))
                GetClient(System.IO.Path.GetFileName(sub));
            Clients.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));
            for (int i = 0; i < Clients.Count; i++)
            {
                Clients[i].ArcId = i + 1;
                if (Clients[i].Boot != "")
                    Directory.CreateDirectory(Clients[i].Boot);
            }
        }

        Client GetClient(string name)
        {
            Client c = Find(name);
            if (c == null)
                Clients.Add(c = new Client { Name = name });
            return c;
        }

        public Client Find(string name) => Clients.FirstOrDefault(c => c.Name == name);

        static void SetClientKey(Client c, string key, string val)
        {
            char[] seps = { ',', ' ' };
            switch (key.ToLowerInvariant())
            {
                case "address": c.Addresses = val.Split(seps, StringSplitOptions.RemoveEmptyEntries); break;
                case "password": c.Password = val; break;
                case "boot": c.Boot = val; break;
                case "flags":
                    foreach (string f in val.Split(seps, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (!FlagBits.ContainsKey(f))
                            throw new FormatException("engine.ini: unknown client flag " + f);
                        c.Flags |= FlagBits[f];
                    }
                    break;
                default: throw new FormatException("engine.ini: unknown client key " + key);
            }
        }

        /// <summary>
        /// The snapshot folders of a client, ordinal name order (oldest first). A folder named
        /// yyyy-MM-dd_HHmm gets that time as its modification time; the modification time is
        /// the snapshot's creation date.
        /// </summary>
        public IEnumerable<string> SnapshotDirs(Client c)
        {
            string dir = System.IO.Path.Combine(Dir, c.Name);
            if (!Directory.Exists(dir))
                return new string[0];
            return Directory.GetDirectories(dir).OrderBy(d => System.IO.Path.GetFileName(d), StringComparer.Ordinal);
        }

        public static DateTime SnapshotTime(string dir)
        {
            DateTime t;
            if (DateTime.TryParseExact(System.IO.Path.GetFileName(dir), "yyyy-MM-dd_HHmm", CultureInfo.InvariantCulture,
                                       DateTimeStyles.AssumeLocal, out t))
            {
                try { Directory.SetLastWriteTime(dir, t); } catch (IOException) { } catch (UnauthorizedAccessException) { }
                return t;
            }
            return Directory.GetLastWriteTime(dir);
        }
    }
}
