/*
 * Folder node in the file tree that adds partial, system and conflict flags to RTreeNode's
 * properties and lists its children through GetChildNodes.
 */

namespace DAGns_DAG.DAGns_rdagacc_api_client.DAGns_RetrospectDirectEngineDAG
{
	internal class RTreeFolder : RTreeNode
	{

		private DAGproperty_DAG_boolean _Partial;
		private DAGproperty_DAG_boolean _System;
		private DAGproperty_DAG_boolean _HasConflict;

		public DAG_boolean Partial
		{
			get
			{
				return (DAG_boolean) _Partial;
			}
			set
			{
				_Partial._Set(value);
			}
		}

		public DAG_boolean System
		{
			get
			{
				return (DAG_boolean) _System;
			}
			set
			{
				_System._Set(value);
			}
		}

		public DAG_boolean HasConflict
		{
			get
			{
				return (DAG_boolean) _HasConflict;
			}
			set
			{
				_HasConflict._Set(value);
			}
		}

		/// <summary>
		/// RTreeNode's constructor runs first, so the inherited wrappers exist before these three
		/// are bound. Note that the numbers skip from -1338 to -1341.
		/// </summary>
		public RTreeFolder(DAGfieldref _parRef, int _link, int _typeID) : base(_parRef, _link, _typeID)
		{
			_Partial = new DAGproperty_DAG_boolean(this._self, -1338);
			_System = new DAGproperty_DAG_boolean(this._self, -1341);
			_HasConflict = new DAGproperty_DAG_boolean(this._self, -1342);
		}

		public RTreeFolder(DAGfieldref _parRef, int _link) : this(_parRef, _link, 1337)
		{
		}

		public void _Set(RTreeFolder _rhs)
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			_rq.Formatter().Encode_assign(this, _rhs);
			_rq.CallVoid();
			return;
		}

		/// <summary>
		/// Decodes an RTreeNode array using 1315. Because the array is typed as RTreeNode, reaching
		/// RTreeFolder or RTreeFile members on an element needs a cast.
		/// </summary>
		public RTreeNode[] GetChildNodes()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1339, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			RTreeNode[] _ret_val;
			DAGvalueArrays._decode(_self.Client(), _r.Decode_valresult_start(1315), out _ret_val);
			return _ret_val;
		}
	}
}
