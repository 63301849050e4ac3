using System;
using DAGns_DAG;
using Xunit;

namespace restore.Tests
{
    public class WireTests
    {
        [Fact]
        public void IntegerCarriesSignAndLength()
        {
            DAGformatter f = new DAGformatter();
            f.Encode_integer(-300);
            f.Rewind();
            Assert.Equal(-2, f.ReadInt32());
            Assert.Equal(0x2C, f.ReadInt8());
            Assert.Equal(0x01, f.ReadInt8());
        }
    }
}
