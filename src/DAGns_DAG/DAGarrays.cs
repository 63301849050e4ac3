/*
 * Encodes and decodes arrays for the proxies. An array travels as a 32-bit count followed by each
 * element in its own encoding. An object element is DAG_object's type id and object id; decoding
 * resolves it through the client into the proxy of the type it names, so an array of RTreeNode
 * holds RTreeFolder and RTreeFile proxies as the engine sends them.
 */
namespace DAGns_DAG
{
    internal class DAGvalueArrays
    {
        public static void _decode<T>(DAGclient client, DAGdeformatter ddin, out T[] arr) where T : DAGproxy
        {
            int count = ddin.ReadCount();
            arr = new T[count];
            for (int i = 0; i < count; ++i)
                arr[i] = client.ResolveObjectRef(ddin.Decode_object()) as T;
        }

        public static void _encode<T>(DAGformatter dfout, T[] arr) where T : DAGproxy
        {
            dfout.WriteInt32(arr.Length);
            for (int i = 0; i < arr.Length; ++i)
                DAG_object._encode(dfout, arr[i]);
        }
    }

    internal class DAGbuiltinArrays
    {
        public static void _decode(DAGdeformatter ddin, out DAG_string[] arr)
        {
            int count = ddin.ReadCount();
            arr = new DAG_string[count];
            for (int i = 0; i < count; ++i)
                DAG_string._decode(ddin, out arr[i]);
        }

        public static void _encode(DAGformatter dfout, DAG_string[] arr)
        {
            dfout.WriteInt32(arr.Length);
            for (int i = 0; i < arr.Length; ++i)
                DAG_string._encode(dfout, arr[i]);
        }
    }
}
