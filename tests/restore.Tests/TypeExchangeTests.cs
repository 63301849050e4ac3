using System;
using DAGns_DAG;
using DAGns_DAG.DAGns_rdagacc_api_client;
using Xunit;

namespace restore.Tests
{
    public class TypeExchangeTests
    {
        static DAGtypes_RetrospectDirectEngineDAG Import(byte[] catalog)
        {
            DAGtypeDeformatter d = new DAGtypeDeformatter();
            d.Write(catalog, 0, catalog.Length);
            d.Rewind();
            DAGdynabase remote = new DAGdynabase();
            d.ReadTypes(remote);
            DAGtypes_RetrospectDirectEngineDAG types = new DAGtypes_RetrospectDirectEngineDAG(null);
            new DAGtranslator_RetrospectDirectEngineDAG(types).ImportTypes(remote);
            return types;
        }

        static byte[] Export()
        {
            DAGtypeFormatter_RetrospectDirectEngineDAG f = new DAGtypeFormatter_RetrospectDirectEngineDAG();
            f.ExportTypes();
            byte[] b = new byte[f.Used()];
            Array.Copy(f.Buffer().buffer, b, b.Length);
            return b;
        }

        [Fact]
        public void ExportedCatalogImportsValid()
        {
            DAGtypes_RetrospectDirectEngineDAG types = Import(Export());
            Assert.True(types.Valid());
            Assert.True(types.RetrospectDirectEngineDAG.RSession.RestoreClient._Exists());
        }
    }
}
