/*
 * Checks the type catalog exchange and value coding of the generated RetrospectDirectEngineDAG
 * client, with no server involved. Export writes the local type catalog to bytes. Import reads
 * those bytes into a dynabase and imports them into a translator bound to a types object. Without
 * blanks one record of an exported catalog, to show that a single missing required type
 * invalidates the set. Other tests use reflection to put a translator on a client, or to change
 * its remote numbering, so encoding and decoding can be checked directly.
 */
using System;
using System.Reflection;
using DAGns_DAG;
using DAGns_DAG.DAGns_rdagacc_api_client;
using DAGns_DAG.DAGns_rdagacc_api_client.DAGns_RetrospectDirectEngineDAG;
using Xunit;

namespace restore.Tests
{
    public class TypeExchangeTests
    {
        /// <summary>
        /// Copies only the used part of the formatter's buffer, which can be longer than what was
        /// written.
        /// </summary>
        static byte[] Export()
        {
            DAGtypeFormatter_RetrospectDirectEngineDAG f = new DAGtypeFormatter_RetrospectDirectEngineDAG();
            f.ExportTypes();
            byte[] b = new byte[f.Used()];
            Array.Copy(f.Buffer().buffer, b, b.Length);
            return b;
        }

        /// <summary>
        /// The deformatter is filled and then rewound so ReadTypes starts at the first byte.
        /// ImportTypes then matches the remote types against the local ones held by types.
        /// </summary>
        static DAGtranslator Import(byte[] catalog, DAGtypes_RetrospectDirectEngineDAG types)
        {
            DAGtypeDeformatter d = new DAGtypeDeformatter();
            d.Write(catalog, 0, catalog.Length);
            d.Rewind();
            DAGdynabase remote = new DAGdynabase();
            d.ReadTypes(remote);
            DAGtranslator t = new DAGtranslator_RetrospectDirectEngineDAG(types);
            t.ImportTypes(remote);
            return t;
        }

        // Renames the record that starts with kind, a size, 0, tid and nte: the catalog then lacks it.
        static byte[] Without(int kind, int tid, int nte)
        {
            // Tries every byte offset, aligned or not, as long as 20 bytes remain for the five
            // 32-bit values.
            byte[] b = Export();
            DAGstream s = new DAGstream();
            s.Write(b, 0, b.Length);
            for (int at = 0; at + 20 <= b.Length; ++at)
            {
                s.Position(at);
                if (s.ReadInt32() == kind && s.ReadInt32() > 0 && s.ReadInt32() == 0 && s.ReadInt32() == tid && s.PeekInt32() == nte)
                {
                    // The fifth value was only peeked, so the position still points at it and the
                    // 0 overwrites nte. The whole buffer is then cloned; if no offset matches, the
                    // method throws.
                    s.WriteInt32(0);
                    return (byte[])s.Buffer().buffer.Clone();
                }
            }
            throw new Exception("record not found");
        }

        [Fact]
        public void ExportedCatalogImportsValid()
        {
            DAGtypes_RetrospectDirectEngineDAG types = new DAGtypes_RetrospectDirectEngineDAG(null);
            Import(Export(), types);
            // The full catalog validates, and both a session method and a builtin type's dimension
            // count are visible through the types object.
            Assert.True(types.Valid());
            Assert.True(types.RetrospectDirectEngineDAG.RSession.RestoreClient._Exists());
            Assert.Equal(1, types.DAGbuiltin.DAG_string._Dimensions());
        }

        [Theory]
        [InlineData(54, 1208, 115)]   // class RClientInfo
        [InlineData(58, 1141, 10)]    // method RSession.CheckStatus
        public void CatalogLackingARequiredTypeIsNotValid(int kind, int tid, int nte)
        {
            DAGtypes_RetrospectDirectEngineDAG types = new DAGtypes_RetrospectDirectEngineDAG(null);
            Import(Without(kind, tid, nte), types);
            // In both cases the whole set turns invalid, and RSession reports itself absent as
            // well.
            Assert.False(types.Valid());
            Assert.False(types.RetrospectDirectEngineDAG.RSession._Exists());
        }

        [Fact]
        public void TypeIdsAreTranslatedOnceAndUnknownOnesFault()
        {
            DAGclient_RetrospectDirectEngineDAG client = new DAGclient_RetrospectDirectEngineDAG();
            DAGtranslator t = Import(Export(), client.Types);
            // Puts the imported translator on the client through its private field, so values can
            // be coded without a connection.
            typeof(DAGclient).GetField("m_translator", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(client, t);
            // a peer that numbers RClientInfo 5000
            ((System.Collections.Hashtable)typeof(DAGtranslator).GetField("typeDictOut", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(t))[1208] = 5000;
            // A field reference is written as the translated type id followed by the object id:
            // local 1208 goes out as 5000, then 7.
            DAGformatter_client f = new DAGformatter_client(t);
            f.Encode_DAGfieldref(new DAGfieldref(client.m_proxyTable, 7, 1208), 0);
            f.Rewind();
            Assert.Equal(5000, f.ReadInt32());
            Assert.Equal(7, f.ReadInt32());

            // Ids missing from the translator's tables throw in either direction, and the message
            // tells which side lacks them.
            Exception e = Assert.Throws<Exception>(() => t.TypeXlateIn(99999));
            Assert.Contains("unknown locally", e.Message);
            e = Assert.Throws<Exception>(() => t.TypeXlateOut(99999));
            Assert.Contains("unknown remotely", e.Message);
        }

        [Fact]
        public void LocalArrayProxiesCopyTheArrayOfAnother()
        {
            RTreeNode[] nodes = new RTreeNode[2];
            DAG_1d_RTreeNode held = new DAG_1d_RTreeNode(new RTreeNode[0]);
            // _Set takes over the other proxy's array instance itself, as Assert.Same shows, even
            // when the lengths differ (0 before, then 2 or 3).
            held._Set(new DAG_1d_RTreeNode(nodes));
            Assert.Same(nodes, (RTreeNode[])held);
            DAG_1d_RTreeObject trees = new DAG_1d_RTreeObject(new RTreeObject[0]);
            RTreeObject[] three = new RTreeObject[3];
            trees._Set(new DAG_1d_RTreeObject(three));
            Assert.Same(three, (RTreeObject[])trees);
        }

        [Fact]
        public void ObjectArraysResolveToTheProxiesTheyName()
        {
            DAGclient_RetrospectDirectEngineDAG client = new DAGclient_RetrospectDirectEngineDAG();
            DAGtranslator t = Import(Export(), client.Types);
            typeof(DAGclient).GetField("m_translator", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(client, t);
            DAGdeformatter d = new DAGdeformatter(t);
            // Writes the array as a count of 3 followed by a type id and an object id per element;
            // the third element repeats the first pair.
            d.WriteInt32(3);
            d.WriteInt32(1337); d.WriteInt32(5);
            d.WriteInt32(1343); d.WriteInt32(6);
            d.WriteInt32(1337); d.WriteInt32(5);
            d.Rewind();
            RTreeNode[] nodes;
            // Each element becomes a proxy whose class follows its type id. The repeated pair
            // resolves to the very same proxy object, and each proxy keeps its object id.
            DAGvalueArrays._decode(client, d, out nodes);
            Assert.IsType<RTreeFolder>(nodes[0]);
            Assert.IsType<RTreeFile>(nodes[1]);
            Assert.Same(nodes[0], nodes[2]);
            Assert.Equal(6, nodes[1]._self.ObjectID());
        }
    }
}
