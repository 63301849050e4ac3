/**************************************************/
namespace DAGns_DAG
{
    /// <summary>
    /// Holds the object id and type id of one object reference as carried on the wire.
    /// </summary>
    internal class DAG_object : DAGvalue
    {
        int m_oid;
        int m_tid;
        public DAG_object() { } // base class support
        public DAG_object(int oID, int tID)
        {
            m_oid = oID;
            m_tid = tID;
        }
        public int oID { get { return m_oid; } }
        public int tID { get { return m_tid; } }

        /// <summary>
        /// A null proxy goes out as the pair (0, 0). DAGtranslator's TypeXlateIn and TypeXlateOut
        /// pass type id 0 through unchanged, so this null reference survives translation.
        /// </summary>
        public static void _encode(DAGformatter dfout, DAGproxy obj)
        {
            if (obj != null)
                dfout.Encode_object(obj._self.ObjectID(), obj._self.TypeID());
            else
                dfout.Encode_object(0, 0);
        }
        public static void _decode(DAGdeformatter ddin, out DAG_object obj)
        {
            obj = ddin.Decode_object();
        }
    }
}
