/*
 * File node in the tree that adds size, modification date, a conflict flag, and the conflict size
 * and date to RTreeNode's properties, plus a Rename call with a boolean result.
 */

namespace DAGns_DAG.DAGns_rdagacc_api_client.DAGns_RetrospectDirectEngineDAG
{
	internal class RTreeFile : RTreeNode
	{

		private DAGproperty_DAG_integer _Size;
		private DAGproperty_DAG_date _Modified;
		private DAGproperty_DAG_boolean _Conflict;
		private DAGproperty_DAG_integer _ConflictSize;
		private DAGproperty_DAG_date _ConflictModified;

		public DAG_integer Size
		{
			get
			{
				return (DAG_integer) _Size;
			}
			set
			{
				_Size._Set(value);
			}
		}

		public DAG_date Modified
		{
			get
			{
				return (DAG_date) _Modified;
			}
			set
			{
				_Modified._Set(value);
			}
		}

		public DAG_boolean Conflict
		{
			get
			{
				return (DAG_boolean) _Conflict;
			}
			set
			{
				_Conflict._Set(value);
			}
		}

		public DAG_integer ConflictSize
		{
			get
			{
				return (DAG_integer) _ConflictSize;
			}
			set
			{
				_ConflictSize._Set(value);
			}
		}

		public DAG_date ConflictModified
		{
			get
			{
				return (DAG_date) _ConflictModified;
			}
			set
			{
				_ConflictModified._Set(value);
			}
		}

		/// <summary>
		/// Through the three-argument chain, an RTreeFile built by the two-argument constructor
		/// reaches DAGproxy with 1343, not RTreeNode's 1315.
		/// </summary>
		public RTreeFile(DAGfieldref _parRef, int _link, int _typeID) : base(_parRef, _link, _typeID)
		{
			_Size = new DAGproperty_DAG_integer(this._self, -1344);
			_Modified = new DAGproperty_DAG_date(this._self, -1345);
			_Conflict = new DAGproperty_DAG_boolean(this._self, -1346);
			_ConflictSize = new DAGproperty_DAG_integer(this._self, -1347);
			_ConflictModified = new DAGproperty_DAG_date(this._self, -1348);
		}

		public RTreeFile(DAGfieldref _parRef, int _link) : this(_parRef, _link, 1343)
		{
		}

		public void _Set(RTreeFile _rhs)
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			_rq.Formatter().Encode_assign(this, _rhs);
			_rq.CallVoid();
			return;
		}

		/// <summary>
		/// Encodes newname as the single argument 0 and waits with CallSync. The returned
		/// DAG_boolean is decoded from value result 1, the same way GetSystemStateSelected reads
		/// its boolean.
		/// </summary>
		public DAG_boolean Rename(DAG_string newname)
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1349, 1);
			DAG_string._encode(_f.Encode_valarg_start(0), newname);
			DAGdeformatter_client _r = _rq.CallSync();
			DAG_boolean _ret_val;
			DAG_boolean._decode(_r.Decode_valresult_start(1), out _ret_val);
			return _ret_val;
		}
	}
}
