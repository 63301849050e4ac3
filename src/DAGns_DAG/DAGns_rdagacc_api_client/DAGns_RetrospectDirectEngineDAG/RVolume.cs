/*
 * Proxy for a disk volume's size, free space, usage percentage and status flags, built on RObject,
 * with each value held in a property wrapper bound to _self. Reads cast a wrapper to its value
 * type and writes forward to the wrapper's _Set, so the proxy caches nothing.
 */

namespace DAGns_DAG.DAGns_rdagacc_api_client.DAGns_RetrospectDirectEngineDAG
{
	internal class RVolume : RObject
	{

		private DAGproperty_DAG_integer _TotalSize;
		private DAGproperty_DAG_integer _FreeSpace;
		private DAGproperty_DAG_boolean _Removable;
		private DAGproperty_DAG_integer _UsePercent;
		private DAGproperty_DAG_string _DupePath;
		private DAGproperty_DAG_boolean _SystemVolume;
		private DAGproperty_DAG_boolean _Offline;
		private DAGproperty_DAG_string _UniqueID;

		public DAG_integer TotalSize
		{
			get
			{
				return (DAG_integer) _TotalSize;
			}
			set
			{
				_TotalSize._Set(value);
			}
		}

		public DAG_integer FreeSpace
		{
			get
			{
				return (DAG_integer) _FreeSpace;
			}
			set
			{
				_FreeSpace._Set(value);
			}
		}

		public DAG_boolean Removable
		{
			get
			{
				return (DAG_boolean) _Removable;
			}
			set
			{
				_Removable._Set(value);
			}
		}

		public DAG_integer UsePercent
		{
			get
			{
				return (DAG_integer) _UsePercent;
			}
			set
			{
				_UsePercent._Set(value);
			}
		}

		public DAG_string DupePath
		{
			get
			{
				return (DAG_string) _DupePath;
			}
			set
			{
				_DupePath._Set(value);
			}
		}

		public DAG_boolean SystemVolume
		{
			get
			{
				return (DAG_boolean) _SystemVolume;
			}
			set
			{
				_SystemVolume._Set(value);
			}
		}

		public DAG_boolean Offline
		{
			get
			{
				return (DAG_boolean) _Offline;
			}
			set
			{
				_Offline._Set(value);
			}
		}

		public DAG_string UniqueID
		{
			get
			{
				return (DAG_string) _UniqueID;
			}
			set
			{
				_UniqueID._Set(value);
			}
		}

		/// <summary>
		/// All eight wrappers must be assigned here, after the RObject base constructor has set up
		/// _self. A missing one leaves its property throwing NullReferenceException.
		/// </summary>
		public RVolume(DAGfieldref _parRef, int _link, int _typeID) : base(_parRef, _link, _typeID)
		{
			_TotalSize = new DAGproperty_DAG_integer(this._self, -1233);
			_FreeSpace = new DAGproperty_DAG_integer(this._self, -1234);
			_Removable = new DAGproperty_DAG_boolean(this._self, -1235);
			_UsePercent = new DAGproperty_DAG_integer(this._self, -1236);
			_DupePath = new DAGproperty_DAG_string(this._self, -1237);
			_SystemVolume = new DAGproperty_DAG_boolean(this._self, -1238);
			_Offline = new DAGproperty_DAG_boolean(this._self, -1239);
			_UniqueID = new DAGproperty_DAG_string(this._self, -1240);
		}

		/// <summary>
		/// Supplies 1232 as the default type ID; RTreeObject.GetSelectedVolumes decodes its volume
		/// array with the same number.
		/// </summary>
		public RVolume(DAGfieldref _parRef, int _link) : this(_parRef, _link, 1232)
		{
		}

		/// <summary>
		/// Encodes an assignment of _rhs to this volume in one request and sends it with CallVoid,
		/// decoding no reply.
		/// </summary>
		public void _Set(RVolume _rhs)
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			_rq.Formatter().Encode_assign(this, _rhs);
			_rq.CallVoid();
			return;
		}
	}
}
