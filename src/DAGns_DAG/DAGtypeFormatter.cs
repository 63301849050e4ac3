/**************************************************/

namespace DAGns_DAG
{
    /// <summary>
    /// Writes the type-exchange stream. Each record is a kind code, a size word, a 0 position word,
    /// then its fields. Records that enclose other records get their size slot from AllocateSize
    /// and settle it in the matching end call with the returned value, so start and end calls must
    /// pair up and nest. Fixed-length records write the size as a literal, counting the bytes after
    /// the size word.
    /// </summary>
    internal abstract class DAGtypeFormatter : DAGstream
    {
        public abstract void ExportTypes(); // from DAGcontext metatable;
        /// <summary>
        /// The record holds a count, then each name as a length followed by one byte per character.
        /// DAGAssert rejects characters above 255, since only the low byte is sent. The reader
        /// pairs this table with its own in a sorted merge (importNames), so the order written here
        /// matters.
        /// </summary>
        protected void writeNames(string[] table)
        {
            WriteInt32((int)DAGkDynaTypes.DAGkDynaNames);
            int size = AllocateSize();
            WriteInt32(0); //position
            WriteInt32(table.Length);
            for (int i = 0; i < table.Length; ++i)
            {
                int strlen = table[i].Length;
                WriteInt32(strlen);
                for (int j = 0; j < strlen; ++j)
                {
                    char c = table[i][j];
                    DAGlib.DAGAssert((c & 0xFF) == c);
                    WriteInt8((byte)(c & 0xFF));
                }
            }
            UpdateSize(size);
        }
        /// <summary>
        /// Returns the size handle for endTypes. nscount gives the number of namespace records,
        /// each written between startNS and endNS, that come before endTypes.
        /// </summary>
        protected int startTypes(int nscount)
        {
            WriteInt32((int)DAGkDynaTypes.DAGkDynaTypes);
            int size = AllocateSize();
            WriteInt32(0); //position
            WriteInt32(nscount);
            return size;
        }
        protected void endTypes(int size) { UpdateSize(size); }
        protected int startNS(int nte, int typecount)
        {
            WriteInt32((int)DAGkDynaTypes.DAGkDynaNS);
            int size = AllocateSize();
            WriteInt32(0); //position
            WriteInt32(nte);
            WriteInt32(typecount);
            return size;
        }
        protected void endNS(int size) { UpdateSize(size); }

        /// <summary>
        /// Fixed 12-byte record: position, tID and dimensions, three 4-byte words after the size.
        /// The kind written is wkt itself rather than a DAGkDynaTypes code.
        /// </summary>
        protected void builtin(int wkt, int tID, int dimensions)
        {
            WriteInt32(wkt);
            WriteInt32(12); //size
            WriteInt32(0);
            WriteInt32(tID);
            WriteInt32(dimensions);
        }


        protected int startEnumeration(int tID, int nte, int dimensions, int itemcount)
        {
            WriteInt32((int)DAGkDynaTypes.DAGkDynaEnum);
            int size = AllocateSize();
            WriteInt32(0); //position
            WriteInt32(tID);
            WriteInt32(nte);
            WriteInt32(dimensions);
            WriteInt32(itemcount);
            return size;
        }

        protected void endEnumeration(int size) { UpdateSize(size); }

        protected int startSet(int tID, int nte, int dimensions, int itemcount)
        {
            WriteInt32((int)DAGkDynaTypes.DAGkDynaSet);
            int size = AllocateSize();
            WriteInt32(0); //position
            WriteInt32(tID);
            WriteInt32(nte);
            WriteInt32(dimensions);
            WriteInt32(itemcount);
            return size;
        }

        protected void endSet(int size) { UpdateSize(size); }

        protected int startClass(int tID,int nte,int dimensions,int fieldcount)
        {
            WriteInt32((int)DAGkDynaTypes.DAGkDynaClass);
            int size = AllocateSize();
            WriteInt32(0); //position
            WriteInt32(tID);
            WriteInt32(nte);
            WriteInt32(dimensions);
            WriteInt32(fieldcount);
            return size;
        }
        protected void endClass(int size) { UpdateSize(size); }

        protected int startStructure(int tID, int nte, int dimensions, int fieldcount)
        {
            WriteInt32((int)DAGkDynaTypes.DAGkDynaStruct);
            int size = AllocateSize();
            WriteInt32(0); //position
            WriteInt32(tID);
            WriteInt32(nte);
            WriteInt32(dimensions);
            WriteInt32(fieldcount);
            return size;
        }

        protected void endStructure(int size) { UpdateSize(size); }

        /// <summary>
        /// 20 bytes follow the size: position, tID and nte as 4-byte words, plus the 8-byte value.
        /// </summary>
        protected void item(int tID, int nte, long ivalue)
        {
            WriteInt32((int)DAGkDynaTypes.DAGkDynaItem);
            WriteInt32(20); // OFFSET,TID,NTE,LONG
            WriteInt32(0);
            WriteInt32(tID);
            WriteInt32(nte);
            WriteInt64(ivalue);
        }

        /// <summary>
        /// 24 bytes follow the size: position, tID, nte, flg, typeTypeID and dimensions as six
        /// 4-byte words.
        /// </summary>
        protected void valfield(int tID, int nte, int flg, int typeTypeID, int dimensions)
        {
            WriteInt32((int)DAGkDynaTypes.DAGkDynaValue);
            WriteInt32(24); //size
            WriteInt32(0);
            WriteInt32(tID);
            WriteInt32(nte);
            WriteInt32(flg);
            WriteInt32(typeTypeID);
            WriteInt32(dimensions);
        }

        protected void property(int tID, int nte, int flg, int typeTypeID, int dimensions)
        {
            WriteInt32((int)DAGkDynaTypes.DAGkDynaProp);
            WriteInt32(24); //size
            WriteInt32(0);
            WriteInt32(tID);
            WriteInt32(nte);
            WriteInt32(flg);
            WriteInt32(typeTypeID);
            WriteInt32(dimensions);
        }

        /// <summary>
        /// The parameter records written between this call and endMethod belong to this method.
        /// parmcount should equal their number, since FindMethod compares a method's child count
        /// with the parameter count.
        /// </summary>
        protected int startMethod(int tID,int nte,int flg,int parmcount,int retTypeID,int dimensions)
        {
            WriteInt32((int)DAGkDynaTypes.DAGkDynaMethod);
            int size = AllocateSize();
            WriteInt32(0); //position
            WriteInt32(tID);
            WriteInt32(nte);
            WriteInt32(flg);
            WriteInt32(parmcount);
            WriteInt32(retTypeID);
            WriteInt32(dimensions);
            return size;
        }
        protected void endMethod(int size) { UpdateSize(size); }

        /// <summary>
        /// 20 bytes follow the size: position, tID, nte, flg and dimensions as five 4-byte words.
        /// </summary>
        protected void parameter(int tID, int nte, int flg, int dimensions)
        {
            WriteInt32((int)DAGkDynaTypes.DAGkDynaParam);
            WriteInt32(20); // OFFSET,TID,NTE,FLG,Dim
            WriteInt32(0);
            WriteInt32(tID);
            WriteInt32(nte);
            WriteInt32(flg);
            WriteInt32(dimensions);
        }

        public DAGtypeFormatter() { }
        /// <summary>
        /// Handshake record with 8 bytes after the size: a flags word, then 0. typeout sets
        /// InitRecvTypes and typein sets InitSendTypes, and both can be set together.
        /// </summary>
        public void WriteInit(bool typeout, bool typein)
        {
            WriteInt32((int)DAGkDynaTypes.DAGkDynaInit);
            WriteInt32(8);
            DAGeCoderConstants flags = 0;
            if (typeout) flags |= DAGeCoderConstants.DAGkCoderInitRecvTypes;
            if (typein) flags |= DAGeCoderConstants.DAGkCoderInitSendTypes;
            WriteInt32((int)flags);
            WriteInt32(0);
        }
    }
}
