/*
 * Proxy for a running job's progress: file and byte totals and remaining counts, remaining time,
 * current file and task, verification state, source and destination, and a history id. Each value
 * is read and written through a property wrapper bound to _self. Besides the accessors there are
 * two remote calls. Stop sends its request and decodes nothing, while GetExecutionType waits for
 * the reply and decodes an ExecutionType from it.
 */

namespace DAGns_DAG.DAGns_rdagacc_api_client.DAGns_RetrospectDirectEngineDAG
{
	internal class RExecutionUnit : RObject
	{

		private DAGproperty_DAG_boolean _Executing;
		private DAGproperty_DAG_duration _RemainingTime;
		private DAGproperty_DAG_integer _PercentComplete;
		private DAGproperty_DAG_integer _TotalFiles;
		private DAGproperty_DAG_integer _RemainingFiles;
		private DAGproperty_DAG_integer _TotalBytes;
		private DAGproperty_DAG_integer _RemainingBytes;
		private DAGproperty_DAG_string _CurrentFile;
		private DAGproperty_DAG_string _CurrentTask;
		private DAGproperty_DAG_boolean _Verifying;
		private DAGproperty_DAG_string _Source;
		private DAGproperty_DAG_string _Dest;
		private DAGproperty_DAG_integer _HistId;

		public DAG_boolean Executing
		{
			get
			{
				return (DAG_boolean) _Executing;
			}
			set
			{
				_Executing._Set(value);
			}
		}

		public DAG_duration RemainingTime
		{
			get
			{
				return (DAG_duration) _RemainingTime;
			}
			set
			{
				_RemainingTime._Set(value);
			}
		}

		public DAG_integer PercentComplete
		{
			get
			{
				return (DAG_integer) _PercentComplete;
			}
			set
			{
				_PercentComplete._Set(value);
			}
		}

		public DAG_integer TotalFiles
		{
			get
			{
				return (DAG_integer) _TotalFiles;
			}
			set
			{
				_TotalFiles._Set(value);
			}
		}

		public DAG_integer RemainingFiles
		{
			get
			{
				return (DAG_integer) _RemainingFiles;
			}
			set
			{
				_RemainingFiles._Set(value);
			}
		}

		public DAG_integer TotalBytes
		{
			get
			{
				return (DAG_integer) _TotalBytes;
			}
			set
			{
				_TotalBytes._Set(value);
			}
		}

		public DAG_integer RemainingBytes
		{
			get
			{
				return (DAG_integer) _RemainingBytes;
			}
			set
			{
				_RemainingBytes._Set(value);
			}
		}

		public DAG_string CurrentFile
		{
			get
			{
				return (DAG_string) _CurrentFile;
			}
			set
			{
				_CurrentFile._Set(value);
			}
		}

		public DAG_string CurrentTask
		{
			get
			{
				return (DAG_string) _CurrentTask;
			}
			set
			{
				_CurrentTask._Set(value);
			}
		}

		public DAG_boolean Verifying
		{
			get
			{
				return (DAG_boolean) _Verifying;
			}
			set
			{
				_Verifying._Set(value);
			}
		}

		public DAG_string Source
		{
			get
			{
				return (DAG_string) _Source;
			}
			set
			{
				_Source._Set(value);
			}
		}

		public DAG_string Dest
		{
			get
			{
				return (DAG_string) _Dest;
			}
			set
			{
				_Dest._Set(value);
			}
		}

		public DAG_integer HistId
		{
			get
			{
				return (DAG_integer) _HistId;
			}
			set
			{
				_HistId._Set(value);
			}
		}

		/// <summary>
		/// The property numbers jump from -1255 to -1260, so copy each one exactly rather than
		/// continuing from its neighbour. Every wrapper is bound to _self after the RObject base
		/// constructor has run.
		/// </summary>
		public RExecutionUnit(DAGfieldref _parRef, int _link, int _typeID) : base(_parRef, _link, _typeID)
		{
			_Executing = new DAGproperty_DAG_boolean(this._self, -1247);
			_RemainingTime = new DAGproperty_DAG_duration(this._self, -1248);
			_PercentComplete = new DAGproperty_DAG_integer(this._self, -1249);
			_TotalFiles = new DAGproperty_DAG_integer(this._self, -1250);
			_RemainingFiles = new DAGproperty_DAG_integer(this._self, -1251);
			_TotalBytes = new DAGproperty_DAG_integer(this._self, -1252);
			_RemainingBytes = new DAGproperty_DAG_integer(this._self, -1253);
			_CurrentFile = new DAGproperty_DAG_string(this._self, -1254);
			_CurrentTask = new DAGproperty_DAG_string(this._self, -1255);
			_Verifying = new DAGproperty_DAG_boolean(this._self, -1260);
			_Source = new DAGproperty_DAG_string(this._self, -1261);
			_Dest = new DAGproperty_DAG_string(this._self, -1262);
			_HistId = new DAGproperty_DAG_integer(this._self, -1263);
		}

		/// <summary>
		/// Fills in 1246 as the type ID for callers that do not pass one.
		/// </summary>
		public RExecutionUnit(DAGfieldref _parRef, int _link) : this(_parRef, _link, 1246)
		{
		}

		/// <summary>
		/// Sends one request assigning _rhs to this unit with CallVoid; no result is decoded.
		/// </summary>
		public void _Set(RExecutionUnit _rhs)
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			_rq.Formatter().Encode_assign(this, _rhs);
			_rq.CallVoid();
			return;
		}

		/// <summary>
		/// The final 0 in Encode_method_start declares zero arguments, and none are encoded.
		/// Because it is sent with CallVoid, no result is decoded and the method returns as soon as
		/// CallVoid does.
		/// </summary>
		public void Stop()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1256, 0);
			_rq.CallVoid();
			return;
		}

		/// <summary>
		/// Unlike Stop, this uses CallSync, which returns a deformatter holding the reply. The
		/// value result is opened with Decode_valresult_start(1241), and ExecutionType._decode
		/// fills the out variable that is returned.
		/// </summary>
		public ExecutionType GetExecutionType()
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			DAGformatter_client _f = _rq.Formatter();
			_f.Encode_method_start(this, 1258, 0);
			DAGdeformatter_client _r = _rq.CallSync();
			ExecutionType _ret_val;
			ExecutionType._decode(_r.Decode_valresult_start(1241), out _ret_val);
			return _ret_val;
		}
	}
}
