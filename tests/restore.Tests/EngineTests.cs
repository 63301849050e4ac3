/*
 * Tests of the backup engine stand-in (stubs/engine) driven through the wizard's own RetroConnect
 * and RetroTree: each test copies the sample catalog to a temp folder and starts the server
 * in-process on a free port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DAGns_DAG;
using DAGns_DAG.DAGns_rdagacc_api_client;
using engine;
using Xunit;

namespace restore.Tests
{
    /// <summary>
    /// Each test gets its own temp folder and list of servers. xUnit builds one instance per test
    /// and calls Dispose after it, which stops every server started here and removes the folder.
    /// </summary>
    public class EngineTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form gives a dash-free unique name, so separate runs and test classes do
        /// not share a folder.
        /// </summary>
        readonly string tmp = Path.Combine(Path.GetTempPath(), "engine-tests-" + Guid.NewGuid().ToString("N"));
        readonly List<EngineServer> servers = new List<EngineServer>();

        /// <summary>
        /// Walks up from the test binaries' folder one parent at a time until a folder holds
        /// stubs/engine/catalog, so the sample is found however deep the build output lies.
        /// Reaching the root without finding it throws.
        /// </summary>
        internal static string SampleCatalog()
        {
            for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "stubs", "engine", "catalog")))
                    return Path.Combine(d.FullName, "stubs", "engine", "catalog");
            throw new DirectoryNotFoundException("stubs/engine/catalog");
        }

        /// <summary>
        /// Copies the files first and then recurses into each subfolder. File.Copy without
        /// overwrite throws when a target already exists, so dst is expected to be a fresh folder.
        /// </summary>
        internal static void CopyTree(string src, string dst)
        {
            Directory.CreateDirectory(dst);
            foreach (string f in Directory.GetFiles(src))
                File.Copy(f, Path.Combine(dst, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(src))
                CopyTree(d, Path.Combine(dst, Path.GetFileName(d)));
        }

        /// <summary>
        /// Gives each server its own catalog copy (catalog0, catalog1 and so on, by how many
        /// servers were started before), so ini edits and restores never touch the sample or
        /// another server's copy. The boot path in engine.ini is moved under tmp, so default
        /// destinations are created inside the test folder; edit sees the text after that
        /// replacement. Port 0 lets the system choose a free port, which Port reports once Start
        /// has run.
        /// </summary>
        RetroConnect Start(Func<string, string> edit = null)
        {
            string cat = Path.Combine(tmp, "catalog" + servers.Count);
            CopyTree(SampleCatalog(), cat);
            string ini = Path.Combine(cat, "engine.ini");
            string text = File.ReadAllText(ini).Replace("/tmp/restore-wizard", Path.Combine(tmp, "boot"));
            File.WriteAllText(ini, edit == null ? text : edit(text));
            EngineServer s = new EngineServer(cat, 0);
            s.Start();
            servers.Add(s);
            return new RetroConnect("127.0.0.1", s.Port);
        }

        public void Dispose()
        {
            foreach (EngineServer s in servers)
                s.Stop();
            // Deleting can fail while files are still in use; that IOException is ignored so
            // cleanup alone does not fail a test.
            try { Directory.Delete(tmp, true); } catch (IOException) { }
        }

        [Fact]
        public void ClientsAreFoundByAddressAndRefusedByTheirFlags()
        {
            string[] flags = { "off", "reserved", "exclusive", "readonly", "notloggedin" };
            int[] expected = { RetroConnect.kClientOff, RetroConnect.kClientReserved, RetroConnect.kClientExclusive,
                               RetroConnect.kClientReadOnly, RetroConnect.kClientNotLoggedIn };
            RetroConnect rc = Start(t => t + string.Concat(flags.Select((f, i) =>
                "\n[client Flagged" + i + "]\naddress=127.0.1." + i + "\nflags=" + f + "\n")));

            // A ready client is found by its address and named. An unknown address gives an empty
            // name and kClientNotFound. A flagged client also gives an empty name, but with its
            // own refusal status.
            Assert.Equal("Workstation", rc.GetCurrentClient("127.0.0.1"));
            Assert.Equal(RetroConnect.kClientReady, rc.GetStatus("127.0.0.1"));
            Assert.Equal("", rc.GetCurrentClient("127.0.0.99"));
            Assert.Equal(RetroConnect.kClientNotFound, rc.GetStatus("127.0.0.99"));
            for (int i = 0; i < flags.Length; i++)
            {
                Assert.Equal("", rc.GetCurrentClient("127.0.1." + i));
                Assert.Equal(expected[i], rc.GetStatus("127.0.1." + i));
            }
            // Client names come back sorted, so the appended clients come before the sample's
            // Laptop and Workstation.
            Assert.Equal(new[] { "Flagged0", "Flagged1", "Flagged2", "Flagged3", "Flagged4", "Laptop", "Workstation" }, rc.GetClients());
            Assert.Equal(1, rc.GetProgOptVal("Ecir"));
            Assert.Equal("backup-admin@example.com", rc.GetProgOptTxt("CnEm"));
            // The ini does set an admin password, yet reading it as a program option yields an
            // empty string.
            Assert.Equal("", rc.GetProgOptTxt("AdminPassword"));
            // The default destination is the boot folder from the ini joined with the client name,
            // and the call leaves that folder existing.
            string boot = rc.GetDefaultDestination("Workstation", "");
            Assert.Equal(Path.Combine(tmp, "boot", "Workstation"), boot);
            Assert.True(Directory.Exists(boot));
        }

        [Fact]
        public void PasswordsGiveTokensThatEveryConnectionVerifies()
        {
            RetroConnect rc = Start();
            string token = rc.GetSessToken("Workstation", "secret");
            Assert.NotEqual("", token);
            // A token issued on one connection verifies on a second connection to the same server,
            // but only for the client it was issued to.
            Assert.True(new RetroConnect("127.0.0.1", servers[0].Port).VerifySessToken("Workstation", token));
            Assert.False(rc.VerifySessToken("Laptop", token));
            Assert.Equal("", rc.GetSessToken("Workstation", "wrong"));
            Assert.True(rc.NoClientPassword("Laptop"));
            Assert.False(rc.NoClientPassword("Workstation"));

            // SetPassword answers empty when the old password is wrong and non-empty when the
            // change succeeds. Afterwards only the new password yields a token.
            Assert.Equal("", rc.SetPassword("Workstation", "wrong", "n3w"));
            Assert.NotEqual("", rc.SetPassword("Workstation", "secret", "n3w"));
            Assert.NotEqual("", rc.GetSessToken("Workstation", "n3w"));
            Assert.Equal("", rc.GetSessToken("Workstation", "secret"));

            Assert.True(rc.CheckAdminPassword("admin"));
            Assert.False(rc.CheckAdminPassword("nimda"));
            Assert.False(rc.NoAdminPassword());
            // A second server whose ini lacks the AdminPassword line reports that no admin
            // password is set.
            Assert.True(Start(t => t.Replace("AdminPassword=admin", "")).NoAdminPassword());
        }

        [Fact]
        public void SnapshotsTreeSelectionAndFind()
        {
            RetroConnect rc = Start();
            // Snapshots come newest first. Created is the folder name read as local time and
            // converted to UTC, e.g. 2025-03-10_0900 is 09:00 local on 10 March.
            SnapInfo[] snaps = rc.GetSnapshots("Workstation", "");
            Assert.Equal(new[] { "2025-03-10_0900", "2025-03-03_0900" }, snaps.Select(s => s.Name));
            Assert.Equal(new DateTime(2025, 3, 10, 9, 0, 0, DateTimeKind.Local).ToUniversalTime(), snaps[0].Created);
            // An empty client name lists the snapshots of every client: four in the sample, still
            // newest first.
            DateTime[] all = rc.GetSnapshots("", "").Select(s => s.Created).ToArray();
            Assert.Equal(4, all.Length);
            Assert.Equal(all.OrderByDescending(d => d), all);

            // Node ids are child indexes joined from the root "0": "0-0" is Documents and "0-0-1"
            // is its second child. A folder not yet scanned holds a single "..." placeholder until
            // Scan loads its children.
            RetroTree tree = new RetroTree(rc, "Workstation", "", snaps[0].SnapID);
            Assert.Equal("Workstation", tree.root.Name);
            Assert.Equal(new[] { "Documents", "Pictures", "todo.txt" }, tree.root.Children.Select(n => n.Name));
            Assert.Equal("...", tree.root.Children[0].Children[0].Name);
            Assert.Equal(new[] { "Reports", "notes.txt" }, tree.Scan("0-0").Children.Select(n => n.Name));

            tree.SetSelect("0-0", true);
            Assert.Equal(1, tree.CountSelected());            // a folder counts once
            tree.SetSelect("0-2", true);
            Assert.Equal(2, tree.CountSelected());
            tree.SetSelect("0-0-1", false);                   // notes.txt: Documents is no longer whole
            Assert.Equal(2, tree.CountSelected());            // Reports and todo.txt
            // After notes.txt is deselected, Reports keeps its own selection while Documents no
            // longer reports itself selected.
            Assert.True(tree.FindByID("0-0-0").IsSelected());
            Assert.False(tree.FindByID("0-0").IsSelected());

            // Find ignores case, so "Q" matches q1-draft.txt and q4-summary.txt. Hits carry their
            // full path and keep the selection made in the tree.
            TreeNode[] found = tree.Find("Q");
            Assert.Equal(new[] { "q1-draft.txt", "q4-summary.txt" }, found.Select(n => n.Name));
            Assert.Equal("/Documents/Reports/q1-draft.txt", found[0].Path);
            Assert.True(found[0].IsSelected());
            Assert.Empty(tree.Find("nothing-like-this"));
            Assert.Equal(2, tree.CountSelected());
            tree.SetSelect("0-5", true);                      // an id of no found item: nothing changes
            Assert.Null(tree.Scan("0-5"));
            Assert.Equal(2, tree.CountSelected());
            tree.ClearFind();
            Assert.Same(tree.root.Children[2], tree.FindByID("0-2"));
        }

        [Fact]
        public void RestoreCopiesTheSelectionWithProgress()
        {
            RetroConnect rc = Start();
            string snap = rc.GetSnapshots("Workstation", "")[0].SnapID;
            RetroTree tree = new RetroTree(rc, "Workstation", "", snap);
            tree.SetSelect("0-0", true);
            tree.SetSelect("0-2", true);
            string dest = Directory.CreateDirectory(Path.Combine(tmp, "dest")).FullName;

            // Restore returns kRestoreInProgress at once while the copy runs. Meanwhile another
            // connection asking to restore the same client is refused with kRestoreBlocked.
            Assert.Equal(RetroConnect.kRestoreInProgress, rc.Restore("Workstation", "", snap, tree, dest, "/Restored Files"));
            RetroConnect other = new RetroConnect("127.0.0.1", servers[0].Port);   // another wizard session
            Assert.Equal(RetroConnect.kRestoreBlocked, other.Restore("Workstation", "", snap, new RetroTree(other, "Workstation", "", snap), dest, "/x"));
            List<int> percents = new List<int>();
            // Polls every 50 ms, for at most 30 seconds, while ExecutionComplete still reports in
            // progress. Percentages are recorded only while the status says executing, and at
            // least one must lie strictly between 0 and 100.
            DateTime limit = DateTime.Now.AddSeconds(30);
            int done;
            while ((done = rc.ExecutionComplete("Workstation", "")) == RetroConnect.kRestoreInProgress && DateTime.Now < limit)
            {
                ExecutionStatus st = rc.GetExecutionStatus("Workstation", "");
                if (st.executing)
                {
                    Assert.Equal(4, st.totalFiles);
                    Assert.Equal(dest + "/Restored Files", st.Dest);
                    percents.Add(st.percentComplete);
                }
                Thread.Sleep(50);
            }
            Assert.Equal(RetroConnect.kRestoreSuccess, done);
            Assert.Contains(percents, p => p > 0 && p < 100);
            Assert.Equal("Restore completed", rc.GetExecutionStatus("Workstation", "").CurrentTask);

            // Restored files are compared with this server's catalog copy of the snapshot: first
            // by relative path in ordinal order, then by content.
            string src = Path.Combine(tmp, "catalog0", "Workstation", "2025-03-10_0900");
            string[] expected = { "Documents/Reports/q1-draft.txt", "Documents/Reports/q4-summary.txt", "Documents/notes.txt", "todo.txt" };
            string outDir = Path.Combine(dest, "Restored Files");
            Assert.Equal(expected, Directory.GetFiles(outDir, "*", SearchOption.AllDirectories)
                .Select(f => f.Substring(outDir.Length + 1)).OrderBy(f => f, StringComparer.Ordinal));
            foreach (string f in expected)
                Assert.Equal(File.ReadAllText(Path.Combine(src, f)), File.ReadAllText(Path.Combine(outDir, f)));

            // A destination folder that does not exist is refused with kRestoreBadDest.
            Assert.Equal(RetroConnect.kRestoreBadDest, rc.Restore("Workstation", "", snap, tree, Path.Combine(tmp, "missing"), "/x"));
            // the blocked session has no history of its own to tell the outcome by
            Assert.Equal(RetroConnect.kRestoreFailed, other.ExecutionComplete("Workstation", ""));
        }

        [Fact]
        public void AReconnectingClientHandshakesAgain()
        {
            Start();
            // Connecting the same client object a second time must redo the handshake. Only then
            // does a later session call still answer with the ini's Ecir value.
            DAGclient_RetrospectDirectEngineDAG client = new DAGclient_RetrospectDirectEngineDAG();
            client.Connect(new DAGaddress("127.0.0.1", servers[0].Port));
            client.Connect(new DAGaddress("127.0.0.1", servers[0].Port));
            Assert.Equal(1, (long)client.Types.RetrospectDirectEngineDAG.RSession.Create("DAG_rdsharpcon").GetProgOptVal("Ecir"));
        }
    }
}
