/*
 * Proxy for a node in the file tree, holding its name, depth, selection and match flags, and its
 * path and virtual path in property wrappers bound to _self. RTreeFolder and RTreeFile extend it.
 * GetTree returns an RTreeObject and GetParent another RTreeNode, both as resolved object
 * references.
 */

namespace DAGns_DAG.DAGns_rdagacc_api_client.DAGns_RetrospectDirectEngineDAG
{
	internal class RTreeNode : DAGproxy
	{

		private DAGproperty_DAG_string _Name;
		private DAGproperty_DAG_integer _Depth;
		private DAGproperty_DAG_boolean _Selected;
		private DAGproperty_DAG_boolean _Match;
		private DAGproperty_DAG_string _Path;
		private DAGproperty_DAG_string _VirtualPath;

		public DAG_string Name
		{
			get
			{
				return (DAG_string) _Name;
			}
			set
			{
				_Name._Set(value);
			}
		}

		public DAG_integer Depth
		{
			get
			{
				return (DAG_integer) _Depth;
			}
			set
			{
				_Depth._Set(value);
			}
		}

		public DAG_boolean Selected
		{
			get
			{
				return (DAG_boolean) _Selected;
			}
			set
			{
				_Selected._Set(value);
			}
		}

		public DAG_boolean Match
		{
			get
			{
				return (DAG_boolean) _Match;
			}
			set
			{
				_Match._Set(value);
			}
		}

		public DAG_string Path
		{
			get
			{
				return (DAG_string) _Path;
			}
			set
			{
				_Path._Set(value);
			}
		}

		public DAG_string VirtualPath
		{
			get
			{
				return (DAG_string) _VirtualPath;
			}
			set
			{
				_VirtualPath._Set(value);
			}
		}

		/// <summary>
		/// Takes the type ID as a parameter so subclasses such as RTreeFolder can pass their own
		/// number through to DAGproxy while these six wrappers are still created.
		/// </summary>
		public RTreeNode(DAGfieldref _parRef, int _link, int _typeID) : base(_parRef, _link, _typeID)
		{
			_Name = new DAGproperty_DAG_string(this._self, -1320);
			_Depth = new DAGproperty_DAG_integer(this._self, -1321);
			_Selected = new DAGproperty_DAG_boolean(this._self, -1322);
			_Match = new DAGproperty_DAG_boolean(this._self, -1323);
			_Path = new DAGproperty_DAG_string(this._self, -1324);
			_VirtualPath = new DAGproperty_DAG_string(this._self, -1325);
		}

		/// <summary>
		/// Default type ID 1315, the same number Find and GetChildNodes use to decode RTreeNode
		/// arrays.
		/// </summary>
		public RTreeNode(DAGfieldref _parRef, int _link) : this(_parRef, _link, 1315)
		{
		}

		public void _Set(RTreeNode _rhs)
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			_rq.Formatter().Encode_assign(this, _rhs);
			_rq.CallVoid();
			return;
		}

		/// <summary>
		/// The resolved reference is cast with as, so the result is null whenever it does not
		/// resolve to an RTreeObject.
		/// </summary>
		public RTreeObject GetTree()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1316, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			RTreeObject _ret_val = _rq.ResolveObjectRef(_r.Decode_refresult()) as RTreeObject;
			return _ret_val;
		}

		/// <summary>
		/// Same pattern; a null result is what the caller sees when the reference does not resolve
		/// to an RTreeNode.
		/// </summary>
		public RTreeNode GetParent()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1318, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			RTreeNode _ret_val = _rq.ResolveObjectRef(_r.Decode_refresult()) as RTreeNode;
			return _ret_val;
		}
	}
}
