/*
 * Proxy for one past job run: when it ran, its error and warning counts, its log text and a
 * disk-full flag. Each value is exposed through a property wrapper bound to _self, read by cast
 * and written through the wrapper's _Set.
 */

namespace DAGns_DAG.DAGns_rdagacc_api_client.DAGns_RetrospectDirectEngineDAG
{
	internal class RExecutionHistory : RObject
	{

		private DAGproperty_DAG_date _ExecutionTime;
		private DAGproperty_DAG_integer _NumErrors;
		private DAGproperty_DAG_integer _NumWarnings;
		private DAGproperty_DAG_string _OperationLog;
		private DAGproperty_DAG_boolean _DiskFull;

		public DAG_date ExecutionTime
		{
			get
			{
				return (DAG_date) _ExecutionTime;
			}
			set
			{
				_ExecutionTime._Set(value);
			}
		}

		public DAG_integer NumErrors
		{
			get
			{
				return (DAG_integer) _NumErrors;
			}
			set
			{
				_NumErrors._Set(value);
			}
		}

		public DAG_integer NumWarnings
		{
			get
			{
				return (DAG_integer) _NumWarnings;
			}
			set
			{
				_NumWarnings._Set(value);
			}
		}

		public DAG_string OperationLog
		{
			get
			{
				return (DAG_string) _OperationLog;
			}
			set
			{
				_OperationLog._Set(value);
			}
		}

		public DAG_boolean DiskFull
		{
			get
			{
				return (DAG_boolean) _DiskFull;
			}
			set
			{
				_DiskFull._Set(value);
			}
		}

		/// <summary>
		/// Binds the five wrappers to _self after the RObject base constructor; any left unassigned
		/// would make its property throw NullReferenceException.
		/// </summary>
		public RExecutionHistory(DAGfieldref _parRef, int _link, int _typeID) : base(_parRef, _link, _typeID)
		{
			_ExecutionTime = new DAGproperty_DAG_date(this._self, -1265);
			_NumErrors = new DAGproperty_DAG_integer(this._self, -1266);
			_NumWarnings = new DAGproperty_DAG_integer(this._self, -1267);
			_OperationLog = new DAGproperty_DAG_string(this._self, -1268);
			_DiskFull = new DAGproperty_DAG_boolean(this._self, -1269);
		}

		/// <summary>
		/// Uses 1264 as the default type ID.
		/// </summary>
		public RExecutionHistory(DAGfieldref _parRef, int _link) : this(_parRef, _link, 1264)
		{
		}

		/// <summary>
		/// One request assigning _rhs to this record, sent with CallVoid with no decoded reply.
		/// </summary>
		public void _Set(RExecutionHistory _rhs)
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			_rq.Formatter().Encode_assign(this, _rhs);
			_rq.CallVoid();
			return;
		}
	}
}
