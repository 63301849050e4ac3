/*
 * Client-side proxy for a client's settings and status, exposed as typed properties that each sit
 * on a property wrapper bound to this proxy's _self reference. Reading a property casts its
 * wrapper to the value type, and writing passes the value to the wrapper's _Set, so the proxy
 * keeps no values of its own. The constructor must build every wrapper before any property is
 * used. _Set(RClientInfo) encodes an assignment of another proxy to this one and sends it as a
 * single request.
 */

namespace DAGns_DAG.DAGns_rdagacc_api_client.DAGns_RetrospectDirectEngineDAG
{
	internal class RClientInfo : DAGproxy
	{

		/// <summary>
		/// Each field is a wrapper, not a value, and stays null until the constructor assigns it,
		/// so every property accessor depends on the constructor having run to completion.
		/// </summary>
		private DAGproperty_DAG_boolean _valid;
		private DAGproperty_eClientPlatform _platform;
		private DAGproperty_DAG_integer _featuref;
		private DAGproperty_DAG_integer _optionf;
		private DAGproperty_DAG_integer _statusf;
		private DAGproperty_DAG_integer _priority;
		private DAGproperty_DAG_integer _speed;
		private DAGproperty_DAG_integer _tzinfo;
		private DAGproperty_DAG_integer _ckoffset;
		private DAGproperty_DAG_integer _echoTime;
		private DAGproperty_DAG_integer _connTime;
		private DAGproperty_DAG_integer _idleTime;
		private DAGproperty_DAG_integer _rsrv2;
		private DAGproperty_DAG_date _lastConn;
		private DAGproperty_DAG_string _serNo;
		private DAGproperty_DAG_string _resAddr;
		private DAGproperty_DAG_string _activity;
		private DAGproperty_DAG_string _name;
		private DAGproperty_DAG_string _reserver;
		private DAGproperty_DAG_string _opname;
		private DAGproperty_DAG_string _versname;
		private DAGproperty_DAG_string _hardware;
		private DAGproperty_DAG_string _software;

		/// <summary>
		/// The getter casts the wrapper to DAG_boolean and the setter hands the value to the
		/// wrapper's _Set; every other property in the class follows this same two-step pattern
		/// with its own value type.
		/// </summary>
		public DAG_boolean valid
		{
			get
			{
				return (DAG_boolean) _valid;
			}
			set
			{
				_valid._Set(value);
			}
		}

		/// <summary>
		/// Uses the dedicated DAGproperty_eClientPlatform wrapper, so its getter and setter work in
		/// eClientPlatform values rather than DAG_integer like the flag and timing fields below.
		/// </summary>
		public eClientPlatform platform
		{
			get
			{
				return (eClientPlatform) _platform;
			}
			set
			{
				_platform._Set(value);
			}
		}

		public DAG_integer featuref
		{
			get
			{
				return (DAG_integer) _featuref;
			}
			set
			{
				_featuref._Set(value);
			}
		}

		public DAG_integer optionf
		{
			get
			{
				return (DAG_integer) _optionf;
			}
			set
			{
				_optionf._Set(value);
			}
		}

		public DAG_integer statusf
		{
			get
			{
				return (DAG_integer) _statusf;
			}
			set
			{
				_statusf._Set(value);
			}
		}

		public DAG_integer priority
		{
			get
			{
				return (DAG_integer) _priority;
			}
			set
			{
				_priority._Set(value);
			}
		}

		public DAG_integer speed
		{
			get
			{
				return (DAG_integer) _speed;
			}
			set
			{
				_speed._Set(value);
			}
		}

		public DAG_integer tzinfo
		{
			get
			{
				return (DAG_integer) _tzinfo;
			}
			set
			{
				_tzinfo._Set(value);
			}
		}

		public DAG_integer ckoffset
		{
			get
			{
				return (DAG_integer) _ckoffset;
			}
			set
			{
				_ckoffset._Set(value);
			}
		}

		public DAG_integer echoTime
		{
			get
			{
				return (DAG_integer) _echoTime;
			}
			set
			{
				_echoTime._Set(value);
			}
		}

		public DAG_integer connTime
		{
			get
			{
				return (DAG_integer) _connTime;
			}
			set
			{
				_connTime._Set(value);
			}
		}

		public DAG_integer idleTime
		{
			get
			{
				return (DAG_integer) _idleTime;
			}
			set
			{
				_idleTime._Set(value);
			}
		}

		public DAG_integer rsrv2
		{
			get
			{
				return (DAG_integer) _rsrv2;
			}
			set
			{
				_rsrv2._Set(value);
			}
		}

		public DAG_date lastConn
		{
			get
			{
				return (DAG_date) _lastConn;
			}
			set
			{
				_lastConn._Set(value);
			}
		}

		public DAG_string serNo
		{
			get
			{
				return (DAG_string) _serNo;
			}
			set
			{
				_serNo._Set(value);
			}
		}

		public DAG_string resAddr
		{
			get
			{
				return (DAG_string) _resAddr;
			}
			set
			{
				_resAddr._Set(value);
			}
		}

		public DAG_string activity
		{
			get
			{
				return (DAG_string) _activity;
			}
			set
			{
				_activity._Set(value);
			}
		}

		public DAG_string name
		{
			get
			{
				return (DAG_string) _name;
			}
			set
			{
				_name._Set(value);
			}
		}

		public DAG_string reserver
		{
			get
			{
				return (DAG_string) _reserver;
			}
			set
			{
				_reserver._Set(value);
			}
		}

		public DAG_string opname
		{
			get
			{
				return (DAG_string) _opname;
			}
			set
			{
				_opname._Set(value);
			}
		}

		public DAG_string versname
		{
			get
			{
				return (DAG_string) _versname;
			}
			set
			{
				_versname._Set(value);
			}
		}

		public DAG_string hardware
		{
			get
			{
				return (DAG_string) _hardware;
			}
			set
			{
				_hardware._Set(value);
			}
		}

		public DAG_string software
		{
			get
			{
				return (DAG_string) _software;
			}
			set
			{
				_software._Set(value);
			}
		}

		/// <summary>
		/// Runs after the DAGproxy base constructor, so this._self exists when each wrapper is
		/// bound to it with its own negative number. Leaving out a line here leaves that field
		/// null, and its property then throws NullReferenceException on first use.
		/// </summary>
		public RClientInfo(DAGfieldref _parRef, int _link, int _typeID) : base(_parRef, _link, _typeID)
		{
			_valid = new DAGproperty_DAG_boolean(this._self, -1209);
			_platform = new DAGproperty_eClientPlatform(this._self, -1210);
			_featuref = new DAGproperty_DAG_integer(this._self, -1211);
			_optionf = new DAGproperty_DAG_integer(this._self, -1212);
			_statusf = new DAGproperty_DAG_integer(this._self, -1213);
			_priority = new DAGproperty_DAG_integer(this._self, -1214);
			_speed = new DAGproperty_DAG_integer(this._self, -1215);
			_tzinfo = new DAGproperty_DAG_integer(this._self, -1216);
			_ckoffset = new DAGproperty_DAG_integer(this._self, -1217);
			_echoTime = new DAGproperty_DAG_integer(this._self, -1218);
			_connTime = new DAGproperty_DAG_integer(this._self, -1219);
			_idleTime = new DAGproperty_DAG_integer(this._self, -1220);
			_rsrv2 = new DAGproperty_DAG_integer(this._self, -1221);
			_lastConn = new DAGproperty_DAG_date(this._self, -1222);
			_serNo = new DAGproperty_DAG_string(this._self, -1223);
			_resAddr = new DAGproperty_DAG_string(this._self, -1224);
			_activity = new DAGproperty_DAG_string(this._self, -1225);
			_name = new DAGproperty_DAG_string(this._self, -1226);
			_reserver = new DAGproperty_DAG_string(this._self, -1227);
			_opname = new DAGproperty_DAG_string(this._self, -1228);
			_versname = new DAGproperty_DAG_string(this._self, -1229);
			_hardware = new DAGproperty_DAG_string(this._self, -1230);
			_software = new DAGproperty_DAG_string(this._self, -1231);
		}

		/// <summary>
		/// Fills in 1208 as the type ID; callers that need a different one use the three-argument
		/// form.
		/// </summary>
		public RClientInfo(DAGfieldref _parRef, int _link) : this(_parRef, _link, 1208)
		{
		}

		/// <summary>
		/// Builds a new DAGrequest on the same client as _self, encodes an assignment of _rhs to
		/// this proxy and sends it with CallVoid. No result is decoded here.
		/// </summary>
		public void _Set(RClientInfo _rhs)
		{
			DAGrequest _rq = new DAGrequest(_self.Client());
			_rq.Formatter().Encode_assign(this, _rhs);
			_rq.CallVoid();
			return;
		}
	}
}
