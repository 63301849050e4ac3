/*
 * Proxy for a browsable file tree that has no properties; everything is a remote method call
 * following one pattern. Each call builds a DAGrequest on _self's client, encodes a method number
 * and an argument count, and encodes any arguments by index. It then uses CallSync when a result
 * is expected and CallVoid when not. Folder results arrive as object references resolved into
 * RTreeFolder proxies. Array results are decoded with the number that matches the element class's
 * default type ID.
 */

namespace DAGns_DAG.DAGns_rdagacc_api_client.DAGns_RetrospectDirectEngineDAG
{
	internal class RTreeObject : DAGproxy
	{

		/// <summary>
		/// Empty body: with no property wrappers, this proxy only needs the DAGproxy base set up.
		/// </summary>
		public RTreeObject(DAGfieldref _parRef, int _link, int _typeID) : base(_parRef, _link, _typeID)
		{
		}

		public RTreeObject(DAGfieldref _parRef, int _link) : this(_parRef, _link, 1279)
		{
		}

		public void _Set(RTreeObject _rhs)
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			_rq.Formatter().Encode_assign(this, _rhs);
			_rq.CallVoid();
			return;
		}

		/// <summary>
		/// The reply is an object reference resolved by the request. The as cast yields null when
		/// that reference does not resolve to an RTreeFolder, so callers must check for null.
		/// </summary>
		public RTreeFolder GetRoot()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1280, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			RTreeFolder _ret_val = _rq.ResolveObjectRef(_r.Decode_refresult()) as RTreeFolder;
			return _ret_val;
		}

		/// <summary>
		/// Same steps as GetRoot, with the same null result on a non-folder reference. The number
		/// passed to Encode_method_start is all that distinguishes these folder getters from one
		/// another.
		/// </summary>
		public RTreeFolder GetDesktop()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1282, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			RTreeFolder _ret_val = _rq.ResolveObjectRef(_r.Decode_refresult()) as RTreeFolder;
			return _ret_val;
		}

		public RTreeFolder GetMyDocuments()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1284, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			RTreeFolder _ret_val = _rq.ResolveObjectRef(_r.Decode_refresult()) as RTreeFolder;
			return _ret_val;
		}

		public RTreeFolder GetRealDesktop()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1286, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			RTreeFolder _ret_val = _rq.ResolveObjectRef(_r.Decode_refresult()) as RTreeFolder;
			return _ret_val;
		}

		public RTreeFolder GetRealMyDocuments()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1288, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			RTreeFolder _ret_val = _rq.ResolveObjectRef(_r.Decode_refresult()) as RTreeFolder;
			return _ret_val;
		}

		public RTreeFolder GetMyComputer()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1290, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			RTreeFolder _ret_val = _rq.ResolveObjectRef(_r.Decode_refresult()) as RTreeFolder;
			return _ret_val;
		}

		/// <summary>
		/// Decodes a value array of RVolume proxies. The 1232 passed to Decode_valresult_start
		/// equals RVolume's default type ID, and the client is handed to DAGvalueArrays._decode
		/// along with it.
		/// </summary>
		public RVolume[] GetSelectedVolumes()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1292, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			RVolume[] _ret_val;
			DAGvalueArrays._decode(_self.Client(), _r.Decode_valresult_start(1232), out _ret_val);
			return _ret_val;
		}

		/// <summary>
		/// Declares one argument, encodes search as argument 0, and decodes the reply as an
		/// RTreeNode array using 1315, that class's default type ID. The count given to
		/// Encode_method_start has to match the number of arguments encoded.
		/// </summary>
		public RTreeNode[] Find(DAG_string search)
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1294, 1);
			DAG_string._encode(_f.Encode_valarg_start(0), search);
			DAGdeformatter_client _r = _rq.CallSync();
			RTreeNode[] _ret_val;
			DAGvalueArrays._decode(_self.Client(), _r.Decode_valresult_start(1315), out _ret_val);
			return _ret_val;
		}

		/// <summary>
		/// Two arguments, so the count is 2, with client at index 0 and destination at index 1.
		/// Sent with CallVoid, so no comparison result is returned here.
		/// </summary>
		public void Compare(DAG_string client, DAG_string destination)
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1297, 2);
			DAG_string._encode(_f.Encode_valarg_start(0), client);
			DAG_string._encode(_f.Encode_valarg_start(1), destination);
			_rq.CallVoid();
			return;
		}

		public void ResetSelections(DAG_boolean backup)
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1301, 1);
			DAG_boolean._encode(_f.Encode_valarg_start(0), backup);
			_rq.CallVoid();
			return;
		}

		/// <summary>
		/// The volume goes out as an object reference through Encode_refarg rather than being
		/// encoded as a value. The boolean reply is read from value result 1.
		/// </summary>
		public DAG_boolean GetSystemStateSelected(RVolume vol)
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1304, 1);
			_f.Encode_refarg(vol, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			DAG_boolean _ret_val;
			DAG_boolean._decode(_r.Decode_valresult_start(1), out _ret_val);
			return _ret_val;
		}

		public void Release()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1307, 0);
			_rq.CallVoid();
			return;
		}

		/// <summary>
		/// Array result decoded with 1337, RTreeFolder's default type ID; CreateTreeObjectArray
		/// below does the same with 1279 for RTreeObject.
		/// </summary>
		public RTreeFolder[] CreateRTreeFolderArray()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1309, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			RTreeFolder[] _ret_val;
			DAGvalueArrays._decode(_self.Client(), _r.Decode_valresult_start(1337), out _ret_val);
			return _ret_val;
		}

		public RTreeObject[] CreateTreeObjectArray()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1311, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			RTreeObject[] _ret_val;
			DAGvalueArrays._decode(_self.Client(), _r.Decode_valresult_start(1279), out _ret_val);
			return _ret_val;
		}

		public DAG_integer SelectedCount()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1313, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			DAG_integer _ret_val;
			DAG_integer._decode(_r.Decode_valresult_start(2), out _ret_val);
			return _ret_val;
		}
	}
}
