// Object proxies

using System;
using DAGns_DAG;
using DAGns_DAG.DAGns_rdagacc_api_client;

namespace DAGns_DAG.DAGns_rdagacc_api_client.DAGns_RetrospectDirectEngineDAG {
  /// <summary>
  /// Client proxy for one engine session. Every public method builds a fresh DAGrequest on _self's
  /// client, encodes a call on this object, sends it, and decodes the reply. Each call uses its own
  /// request. The properties do not build requests here; they go through property handles bound to
  /// _self.
  /// </summary>
  class RSession : DAGproxy {
    /// <summary>
    /// Each field is a property handle created once in the constructor from _self and a fixed
    /// negative id. The accessors below only read through these handles or call _Set on them, and
    /// never replace the field objects.
    /// </summary>
    DAGproperty_DAG_string _DOWSunday;
    DAGproperty_DAG_string _DOWMonday;
    DAGproperty_DAG_string _DOWTuesday;
    DAGproperty_DAG_string _DOWWednesday;
    DAGproperty_DAG_string _DOWThursday;
    DAGproperty_DAG_string _DOWFriday;
    DAGproperty_DAG_string _DOWSaturday;
    DAGproperty_DAG_string _SelSystemAndApplications;
    DAGproperty_DAG_string _SelPictures;
    DAGproperty_DAG_string _SelMusic;
    DAGproperty_DAG_string _SelMovies;
    DAGproperty_DAG_string _SelOfficeDocuments;
    DAGproperty_DAG_string _SelAllOtherFiles;
    DAGproperty_DAG_string _SelAllFiles;
    DAGproperty_DAG_string _Desktop;
    DAGproperty_DAG_boolean _Backup;
    /// <summary>
    /// _BackupSelectors, _BackupScheduleDays, _DupeSelectors and _DupeScheduleDays are
    /// one-dimensional string array properties. Every other field holds a single string, boolean,
    /// integer or date.
    /// </summary>
    DAGproperty_1d_DAG_string _BackupSelectors;
    DAGproperty_1d_DAG_string _BackupScheduleDays;
    DAGproperty_DAG_date _BackupScheduleTime;
    DAGproperty_1d_DAG_string _DupeSelectors;
    DAGproperty_1d_DAG_string _DupeScheduleDays;
    DAGproperty_DAG_date _DupeScheduleTime;
    DAGproperty_DAG_boolean _AutomaticScheduled;
    DAGproperty_DAG_date _LastBackup;
    DAGproperty_DAG_boolean _Deferred;
    DAGproperty_DAG_integer _NumRestorePoints;
    DAGproperty_DAG_date _NextBackup;
    DAGproperty_DAG_date _LastBackupCheck;
    DAGproperty_DAG_boolean _IsRegistered;
    DAGproperty_DAG_date _LastRegisterCheck;
    DAGproperty_DAG_string _LicenseCode;
    DAGproperty_DAG_date _LicenseExpiresOn;

    /// <summary>
    /// On get, a scalar accessor converts the property handle to its value type. On set, it passes
    /// the new value to the handle's _Set, so the field reference stays the same object for the
    /// life of the proxy.
    /// </summary>
    public DAG_string DOWSunday { get { return (DAG_string)_DOWSunday; } set { _DOWSunday._Set(value); } }
    public DAG_string DOWMonday { get { return (DAG_string)_DOWMonday; } set { _DOWMonday._Set(value); } }
    public DAG_string DOWTuesday { get { return (DAG_string)_DOWTuesday; } set { _DOWTuesday._Set(value); } }
    public DAG_string DOWWednesday { get { return (DAG_string)_DOWWednesday; } set { _DOWWednesday._Set(value); } }
    public DAG_string DOWThursday { get { return (DAG_string)_DOWThursday; } set { _DOWThursday._Set(value); } }
    public DAG_string DOWFriday { get { return (DAG_string)_DOWFriday; } set { _DOWFriday._Set(value); } }
    public DAG_string DOWSaturday { get { return (DAG_string)_DOWSaturday; } set { _DOWSaturday._Set(value); } }
    public DAG_string SelSystemAndApplications { get { return (DAG_string)_SelSystemAndApplications; } set { _SelSystemAndApplications._Set(value); } }
    public DAG_string SelPictures { get { return (DAG_string)_SelPictures; } set { _SelPictures._Set(value); } }
    public DAG_string SelMusic { get { return (DAG_string)_SelMusic; } set { _SelMusic._Set(value); } }
    public DAG_string SelMovies { get { return (DAG_string)_SelMovies; } set { _SelMovies._Set(value); } }
    public DAG_string SelOfficeDocuments { get { return (DAG_string)_SelOfficeDocuments; } set { _SelOfficeDocuments._Set(value); } }
    public DAG_string SelAllOtherFiles { get { return (DAG_string)_SelAllOtherFiles; } set { _SelAllOtherFiles._Set(value); } }
    public DAG_string SelAllFiles { get { return (DAG_string)_SelAllFiles; } set { _SelAllFiles._Set(value); } }
    public DAG_string Desktop { get { return (DAG_string)_Desktop; } set { _Desktop._Set(value); } }
    public DAG_boolean Backup { get { return (DAG_boolean)_Backup; } set { _Backup._Set(value); } }
    /// <summary>
    /// Array accessors differ from the scalar ones. The getter returns the property handle itself
    /// rather than a plain array, and the setter converts the incoming handle to DAG_string[]
    /// before calling _Set. Both directions therefore use DAGproperty_1d_DAG_string, and the value
    /// being assigned must be convertible to an array.
    /// </summary>
    public DAGproperty_1d_DAG_string BackupSelectors { get { return _BackupSelectors; } set { _BackupSelectors._Set((DAG_string[])value); } }
    public DAGproperty_1d_DAG_string BackupScheduleDays { get { return _BackupScheduleDays; } set { _BackupScheduleDays._Set((DAG_string[])value); } }
    public DAG_date BackupScheduleTime { get { return (DAG_date)_BackupScheduleTime; } set { _BackupScheduleTime._Set(value); } }
    public DAGproperty_1d_DAG_string DupeSelectors { get { return _DupeSelectors; } set { _DupeSelectors._Set((DAG_string[])value); } }
    public DAGproperty_1d_DAG_string DupeScheduleDays { get { return _DupeScheduleDays; } set { _DupeScheduleDays._Set((DAG_string[])value); } }
    public DAG_date DupeScheduleTime { get { return (DAG_date)_DupeScheduleTime; } set { _DupeScheduleTime._Set(value); } }
    public DAG_boolean AutomaticScheduled { get { return (DAG_boolean)_AutomaticScheduled; } set { _AutomaticScheduled._Set(value); } }
    public DAG_date LastBackup { get { return (DAG_date)_LastBackup; } set { _LastBackup._Set(value); } }
    public DAG_boolean Deferred { get { return (DAG_boolean)_Deferred; } set { _Deferred._Set(value); } }
    public DAG_integer NumRestorePoints { get { return (DAG_integer)_NumRestorePoints; } set { _NumRestorePoints._Set(value); } }
    public DAG_date NextBackup { get { return (DAG_date)_NextBackup; } set { _NextBackup._Set(value); } }
    public DAG_date LastBackupCheck { get { return (DAG_date)_LastBackupCheck; } set { _LastBackupCheck._Set(value); } }
    public DAG_boolean IsRegistered { get { return (DAG_boolean)_IsRegistered; } set { _IsRegistered._Set(value); } }
    public DAG_date LastRegisterCheck { get { return (DAG_date)_LastRegisterCheck; } set { _LastRegisterCheck._Set(value); } }
    public DAG_string LicenseCode { get { return (DAG_string)_LicenseCode; } set { _LicenseCode._Set(value); } }
    public DAG_date LicenseExpiresOn { get { return (DAG_date)_LicenseExpiresOn; } set { _LicenseExpiresOn._Set(value); } }

    /// <summary>
    /// The base constructor runs first and sets up _self, which every handle below is bound to.
    /// Each handle gets its own negative id, and no id repeats within this class or in RObject, so
    /// every accessor reaches a separate property.
    /// </summary>
    public RSession(DAGfieldref _parRef, int _link, int _typeID) : base(_parRef,_link,_typeID) {
      _DOWSunday = new DAGproperty_DAG_string(_self,-1035);
      _DOWMonday = new DAGproperty_DAG_string(_self,-1036);
      _DOWTuesday = new DAGproperty_DAG_string(_self,-1037);
      _DOWWednesday = new DAGproperty_DAG_string(_self,-1038);
      _DOWThursday = new DAGproperty_DAG_string(_self,-1039);
      _DOWFriday = new DAGproperty_DAG_string(_self,-1040);
      _DOWSaturday = new DAGproperty_DAG_string(_self,-1041);
      _SelSystemAndApplications = new DAGproperty_DAG_string(_self,-1042);
      _SelPictures = new DAGproperty_DAG_string(_self,-1043);
      _SelMusic = new DAGproperty_DAG_string(_self,-1044);
      _SelMovies = new DAGproperty_DAG_string(_self,-1045);
      _SelOfficeDocuments = new DAGproperty_DAG_string(_self,-1046);
      _SelAllOtherFiles = new DAGproperty_DAG_string(_self,-1047);
      _SelAllFiles = new DAGproperty_DAG_string(_self,-1048);
      _Desktop = new DAGproperty_DAG_string(_self,-1058);
      _Backup = new DAGproperty_DAG_boolean(_self,-1059);
      _BackupSelectors = new DAGproperty_1d_DAG_string(_self,-1064);
      _BackupScheduleDays = new DAGproperty_1d_DAG_string(_self,-1065);
      _BackupScheduleTime = new DAGproperty_DAG_date(_self,-1066);
      _DupeSelectors = new DAGproperty_1d_DAG_string(_self,-1071);
      _DupeScheduleDays = new DAGproperty_1d_DAG_string(_self,-1072);
      _DupeScheduleTime = new DAGproperty_DAG_date(_self,-1073);
      _AutomaticScheduled = new DAGproperty_DAG_boolean(_self,-1089);
      _LastBackup = new DAGproperty_DAG_date(_self,-1090);
      _Deferred = new DAGproperty_DAG_boolean(_self,-1095);
      _NumRestorePoints = new DAGproperty_DAG_integer(_self,-1103);
      _NextBackup = new DAGproperty_DAG_date(_self,-1124);
      _LastBackupCheck = new DAGproperty_DAG_date(_self,-1128);
      _IsRegistered = new DAGproperty_DAG_boolean(_self,-1134);
      _LastRegisterCheck = new DAGproperty_DAG_date(_self,-1135);
      _LicenseCode = new DAGproperty_DAG_string(_self,-1139);
      _LicenseExpiresOn = new DAGproperty_DAG_date(_self,-1140);
    }

    /// <summary>
    /// The two-argument form fixes the type id at 1013. The three-argument form above lets a caller
    /// supply a different type id.
    /// </summary>
    public RSession(DAGfieldref _parRef, int _link) : this(_parRef,_link,1013) { }

    /// <summary>
    /// Assigns _rhs to this object on the engine side. Only an assign record is encoded, with no
    /// method start or arguments, and CallVoid sends it without reading a result.
    /// </summary>
    public void _Set (RSession _rhs) {
      DAGrequest _request = new DAGrequest(_self.Client());
      _request.Formatter().Encode_assign(this,_rhs);
      _request.CallVoid();
    }

    /// <summary>
    /// This is the basic query pattern. Encode_method_start gets this object, a method number and
    /// the argument count, here 0. CallSync returns the reply reader, and Decode_valresult_start
    /// gets 2, the number used for every DAG_integer result in this class. DAG_string results use 5
    /// and DAG_boolean results use 1.
    /// </summary>
    public DAG_integer SessionID () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1017,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_integer _retVal;
      DAG_integer._decode(_deformatter.Decode_valresult_start(2),out _retVal);
      return _retVal;
    }

    public DAG_string Owner () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1019,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_string _retVal;
      DAG_string._decode(_deformatter.Decode_valresult_start(5),out _retVal);
      return _retVal;
    }

    public DAG_string GetCmdLine () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1021,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_string _retVal;
      DAG_string._decode(_deformatter.Decode_valresult_start(5),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// Void calls like this one skip CallSync and decode nothing. They still build their own
    /// request, so no request object is shared with any other method.
    /// </summary>
    public void End () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1023,0);
      _request.CallVoid();
    }

    public void StopAllExecUnits () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1025,0);
      _request.CallVoid();
    }

    public void ToggleStopAll () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1027,0);
      _request.CallVoid();
    }

    public void StopEngine () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1029,0);
      _request.CallVoid();
    }

    public void ReLaunchEngine () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1031,0);
      _request.CallVoid();
    }

    public void KeepAlive () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1033,0);
      _request.CallVoid();
    }

    /// <summary>
    /// An object result arrives as a reference that ResolveObjectRef turns into a proxy. The as
    /// cast yields null rather than throwing when that proxy is not an RVolume, so callers must
    /// handle a null return.
    /// </summary>
    public RVolume GetMyComputer () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1049,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RVolume _retVal = _request.ResolveObjectRef(_deformatter.Decode_refresult()) as RVolume;
      return _retVal;
    }

    /// <summary>
    /// DAGvalueArrays decodes the array of proxies and is given the client so each element is bound
    /// to it. The number 1174 is the same type id that RObject's two-argument constructor passes to
    /// its base.
    /// </summary>
    public RObject[] Changes () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1051,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RObject[] _retVal;
      DAGvalueArrays._decode(_self.Client(),_deformatter.Decode_valresult_start(1174),out _retVal);
      return _retVal;
    }

    public DAG_string GetMyDocuments () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1053,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_string _retVal;
      DAG_string._decode(_deformatter.Decode_valresult_start(5),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// The argument count of 1 in Encode_method_start matches the single value argument that
    /// follows at index 0. Throughout this class, argument indexes start at 0 and are encoded in
    /// ascending order before the request is sent.
    /// </summary>
    public void SetMyDocuments (DAG_string folderPath) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1055,1);
      DAG_string._encode(_formatter.Encode_valarg_start(0),folderPath);
      _request.CallVoid();
    }

    /// <summary>
    /// The four source and destination getters share one decode path with element number 1232 and
    /// differ only in the method number they send. Their RVolume[] results can be wrapped in
    /// DAG_1d_RVolume, which is the argument type DefineBackup and DefineDupe take.
    /// </summary>
    public RVolume[] GetBackupSources () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1060,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RVolume[] _retVal;
      DAGvalueArrays._decode(_self.Client(),_deformatter.Decode_valresult_start(1232),out _retVal);
      return _retVal;
    }

    public RVolume[] GetBackupDestinations () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1062,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RVolume[] _retVal;
      DAGvalueArrays._decode(_self.Client(),_deformatter.Decode_valresult_start(1232),out _retVal);
      return _retVal;
    }

    public RVolume[] GetDupeSources () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1067,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RVolume[] _retVal;
      DAGvalueArrays._decode(_self.Client(),_deformatter.Decode_valresult_start(1232),out _retVal);
      return _retVal;
    }

    public RVolume[] GetDupeDestinations () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1069,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RVolume[] _retVal;
      DAGvalueArrays._decode(_self.Client(),_deformatter.Decode_valresult_start(1232),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// Sends five arguments at indexes 0 to 4 and returns the engine's DAG_boolean answer.
    /// selectors and scheduleDays go through DAGbuiltinArrays as plain string arrays. scheduleTime
    /// goes last as a DAG_date. The count 5 passed to Encode_method_start must stay equal to the
    /// number of arguments encoded.
    /// </summary>
    public DAG_boolean DefineBackup (DAG_1d_RVolume sources,DAG_1d_RVolume destinations,DAG_string[] selectors,DAG_string[] scheduleDays,DAG_date scheduleTime) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1074,5);
      // If a volume wrapper's _value holds an array, that array is sent by value. If _value is null, the wrapper is sent as a reference
      // argument at the same index instead. For example, a wrapper built from GetBackupSources'
      // result takes the by-value branch.
      if (sources._value != null) DAGvalueArrays._encode(_formatter.Encode_valarg_start(0),(RVolume[])sources._value); else _formatter.Encode_refarg(sources,0);
      if (destinations._value != null) DAGvalueArrays._encode(_formatter.Encode_valarg_start(1),(RVolume[])destinations._value); else _formatter.Encode_refarg(destinations,1);
      DAGbuiltinArrays._encode(_formatter.Encode_valarg_start(2),selectors);
      DAGbuiltinArrays._encode(_formatter.Encode_valarg_start(3),scheduleDays);
      DAG_date._encode(_formatter.Encode_valarg_start(4),scheduleTime);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_boolean _retVal;
      DAG_boolean._decode(_deformatter.Decode_valresult_start(1),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// Uses the same encoding as DefineBackup, with copyToNewFolder inserted at index 2. That
    /// insertion moves selectors, scheduleDays and scheduleTime to indexes 3, 4 and 5, and the
    /// count becomes 6. Unlike DefineBackup, this call reads no result.
    /// </summary>
    public void DefineDupe (DAG_1d_RVolume sources,DAG_1d_RVolume destinations,DAG_boolean copyToNewFolder,DAG_string[] selectors,DAG_string[] scheduleDays,DAG_date scheduleTime) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1081,6);
      if (sources._value != null) DAGvalueArrays._encode(_formatter.Encode_valarg_start(0),(RVolume[])sources._value); else _formatter.Encode_refarg(sources,0);
      if (destinations._value != null) DAGvalueArrays._encode(_formatter.Encode_valarg_start(1),(RVolume[])destinations._value); else _formatter.Encode_refarg(destinations,1);
      DAG_boolean._encode(_formatter.Encode_valarg_start(2),copyToNewFolder);
      DAGbuiltinArrays._encode(_formatter.Encode_valarg_start(3),selectors);
      DAGbuiltinArrays._encode(_formatter.Encode_valarg_start(4),scheduleDays);
      DAG_date._encode(_formatter.Encode_valarg_start(5),scheduleTime);
      _request.CallVoid();
    }

    /// <summary>
    /// Returns a single execution unit resolved from a reference. The result is null if that
    /// reference does not resolve to an RExecutionUnit.
    /// </summary>
    public RExecutionUnit GetExecutionUnit () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1091,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RExecutionUnit _retVal = _request.ResolveObjectRef(_deformatter.Decode_refresult()) as RExecutionUnit;
      return _retVal;
    }

    /// <summary>
    /// Returns the array form, decoded by value with element number 1246 and bound to the same
    /// client as this session.
    /// </summary>
    public RExecutionUnit[] GetExecutionUnitArray () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1093,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RExecutionUnit[] _retVal;
      DAGvalueArrays._decode(_self.Client(),_deformatter.Decode_valresult_start(1246),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// The destination string is the only argument, at index 0, and nothing is read back.
    /// </summary>
    public void Run (DAG_string destination) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1096,1);
      DAG_string._encode(_formatter.Encode_valarg_start(0),destination);
      _request.CallVoid();
    }

    public DAG_string GetStartupStatus () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1099,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_string _retVal;
      DAG_string._decode(_deformatter.Decode_valresult_start(5),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// The RTreeObject returned here has the type RestoreClient expects for its tree argument, and
    /// the tree argument is sent as a reference.
    /// </summary>
    public RTreeObject GetLiveTree () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1101,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RTreeObject _retVal = _request.ResolveObjectRef(_deformatter.Decode_refresult()) as RTreeObject;
      return _retVal;
    }

    /// <summary>
    /// Returns restore point proxies for the named client, decoded with element number 1352. The
    /// elements can go back to DeleteRestorePoints wrapped in DAG_1d_RRestorePoint, or one at a
    /// time as the source argument of RestoreClient.
    /// </summary>
    public RRestorePoint[] GetRestorePoints (DAG_string client) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1104,1);
      DAG_string._encode(_formatter.Encode_valarg_start(0),client);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RRestorePoint[] _retVal;
      DAGvalueArrays._decode(_self.Client(),_deformatter.Decode_valresult_start(1352),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// hash is encoded at index 0 and snapID at index 1. Both are DAG_integer, so a call site that
    /// swaps them still compiles and sends the values in the wrong slots.
    /// </summary>
    public RRestorePoint GetSingleRestorePoint (DAG_integer hash,DAG_integer snapID) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1107,2);
      DAG_integer._encode(_formatter.Encode_valarg_start(0),hash);
      DAG_integer._encode(_formatter.Encode_valarg_start(1),snapID);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RRestorePoint _retVal = _request.ResolveObjectRef(_deformatter.Decode_refresult()) as RRestorePoint;
      return _retVal;
    }

    /// <summary>
    /// Uses the same null test on _value as DefineBackup. A wrapper with a local array goes by
    /// value, and one without an array goes as a reference argument at index 0.
    /// </summary>
    public void DeleteRestorePoints (DAG_1d_RRestorePoint rpts) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1111,1);
      if (rpts._value != null) DAGvalueArrays._encode(_formatter.Encode_valarg_start(0),(RRestorePoint[])rpts._value); else _formatter.Encode_refarg(rpts,0);
      _request.CallVoid();
    }

    public void ReleaseRestorePoints () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1114,0);
      _request.CallVoid();
    }

    /// <summary>
    /// source and tree are proxies and are sent as reference arguments 0 and 1. The three strings
    /// and the boolean follow at indexes 2 to 5. The result is decoded as a value through
    /// RRestoreResults._decode with number 1006, not resolved as an object reference.
    /// </summary>
    public RRestoreResults RestoreClient (RRestorePoint source,RTreeObject tree,DAG_string client,DAG_string destination,DAG_string customFolder,DAG_boolean restoreEntire) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1116,6);
      _formatter.Encode_refarg(source,0);
      _formatter.Encode_refarg(tree,1);
      DAG_string._encode(_formatter.Encode_valarg_start(2),client);
      DAG_string._encode(_formatter.Encode_valarg_start(3),destination);
      DAG_string._encode(_formatter.Encode_valarg_start(4),customFolder);
      DAG_boolean._encode(_formatter.Encode_valarg_start(5),restoreEntire);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RRestoreResults _retVal;
      RRestoreResults._decode(_deformatter.Decode_valresult_start(1006),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// numDays is sent unchanged; no range check happens on this side. The history entries come
    /// back by value as an array with element number 1264.
    /// </summary>
    public RExecutionHistory[] GetBackupHistory (DAG_integer numDays) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1125,1);
      DAG_integer._encode(_formatter.Encode_valarg_start(0),numDays);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RExecutionHistory[] _retVal;
      DAGvalueArrays._decode(_self.Client(),_deformatter.Decode_valresult_start(1264),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// Returns one history entry resolved from a reference. The result is null when the reply does
    /// not resolve to an RExecutionHistory.
    /// </summary>
    public RExecutionHistory GetLastRestore () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1129,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RExecutionHistory _retVal = _request.ResolveObjectRef(_deformatter.Decode_refresult()) as RExecutionHistory;
      return _retVal;
    }

    /// <summary>
    /// The reset flag is the only argument, and the reply is read as a DAG_boolean.
    /// </summary>
    public DAG_boolean GroomLowWater (DAG_boolean reset) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1131,1);
      DAG_boolean._encode(_formatter.Encode_valarg_start(0),reset);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_boolean _retVal;
      DAG_boolean._decode(_deformatter.Decode_valresult_start(1),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// regText is sent as one string, and the engine's DAG_boolean answer is returned unchanged.
    /// </summary>
    public DAG_boolean Register (DAG_string regText) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1136,1);
      DAG_string._encode(_formatter.Encode_valarg_start(0),regText);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_boolean _retVal;
      DAG_boolean._decode(_deformatter.Decode_valresult_start(1),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// ipAddress is sent as an unvalidated string. The reply is resolved as an object reference and
    /// cast with as, so a reply that is not an RClientInfo becomes null.
    /// </summary>
    public RClientInfo CheckStatus (DAG_string ipAddress) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1141,1);
      DAG_string._encode(_formatter.Encode_valarg_start(0),ipAddress);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RClientInfo _retVal = _request.ResolveObjectRef(_deformatter.Decode_refresult()) as RClientInfo;
      return _retVal;
    }

    public DAG_string GetClientBootPath (DAG_string client) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1144,1);
      DAG_string._encode(_formatter.Encode_valarg_start(0),client);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_string _retVal;
      DAG_string._decode(_deformatter.Decode_valresult_start(5),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// The result is a plain string array, so DAGbuiltinArrays decodes it without the client. It
    /// uses the string number 5 rather than an element type id like the proxy arrays above.
    /// </summary>
    public DAG_string[] GetClients () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1147,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_string[] _retVal;
      DAGbuiltinArrays._decode(_deformatter.Decode_valresult_start(5),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// Sends the same single sig argument as GetProgOptTxt. This method reads the reply as a
    /// DAG_integer, and GetProgOptTxt reads it as a DAG_string.
    /// </summary>
    public DAG_integer GetProgOptVal (DAG_string sig) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1149,1);
      DAG_string._encode(_formatter.Encode_valarg_start(0),sig);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_integer _retVal;
      DAG_integer._decode(_deformatter.Decode_valresult_start(2),out _retVal);
      return _retVal;
    }

    public DAG_string GetProgOptTxt (DAG_string sig) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1152,1);
      DAG_string._encode(_formatter.Encode_valarg_start(0),sig);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_string _retVal;
      DAG_string._decode(_deformatter.Decode_valresult_start(5),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// clientName and password are encoded unchanged as string value arguments 0 and 1, and the
    /// reply is read as a DAG_string. Nothing from this reply is stored on the proxy, so the caller
    /// must keep it for later calls.
    /// </summary>
    public DAG_string GetSessToken (DAG_string clientName,DAG_string password) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1155,2);
      DAG_string._encode(_formatter.Encode_valarg_start(0),clientName);
      DAG_string._encode(_formatter.Encode_valarg_start(1),password);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_string _retVal;
      DAG_string._decode(_deformatter.Decode_valresult_start(5),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// The client name goes at index 0 and the token at index 1. The result is the engine's
    /// DAG_boolean answer, decoded with number 1.
    /// </summary>
    public DAG_boolean VerifySessToken (DAG_string clientName,DAG_string token) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1159,2);
      DAG_string._encode(_formatter.Encode_valarg_start(0),clientName);
      DAG_string._encode(_formatter.Encode_valarg_start(1),token);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_boolean _retVal;
      DAG_boolean._decode(_deformatter.Decode_valresult_start(1),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// Sends three string arguments at indexes 0, 1 and 2: clientName, token and newPassword. All
    /// three share one type, so the order at the call site must match this signature; a swap would
    /// not fail to compile.
    /// </summary>
    public DAG_boolean SetPassword (DAG_string clientName,DAG_string token,DAG_string newPassword) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1163,3);
      DAG_string._encode(_formatter.Encode_valarg_start(0),clientName);
      DAG_string._encode(_formatter.Encode_valarg_start(1),token);
      DAG_string._encode(_formatter.Encode_valarg_start(2),newPassword);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_boolean _retVal;
      DAG_boolean._decode(_deformatter.Decode_valresult_start(1),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// The password is the only argument, and the reply is read as a DAG_boolean.
    /// </summary>
    public DAG_boolean CheckAdminPassword (DAG_string password) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1168,1);
      DAG_string._encode(_formatter.Encode_valarg_start(0),password);
      DAGdeformatter_client _deformatter = _request.CallSync();
      DAG_boolean _retVal;
      DAG_boolean._decode(_deformatter.Decode_valresult_start(1),out _retVal);
      return _retVal;
    }

    /// <summary>
    /// Looks up one history entry by id and resolves it as a reference, null when the cast fails.
    /// GetBackupHistory, by contrast, returns an array by value.
    /// </summary>
    public RExecutionHistory GetExecutionHistory (DAG_integer execHistId) {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1171,1);
      DAG_integer._encode(_formatter.Encode_valarg_start(0),execHistId);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RExecutionHistory _retVal = _request.ResolveObjectRef(_deformatter.Decode_refresult()) as RExecutionHistory;
      return _retVal;
    }
  }

  /// <summary>
  /// Proxy for a node of the engine's object tree, with two properties and two navigation calls.
  /// GetParent and GetChildren each send one request, so walking a tree costs one call per node
  /// visited.
  /// </summary>
  class RObject : DAGproxy {
    /// <summary>
    /// Both handles are bound to _self in the constructor, with ids -1182 and -1183.
    /// </summary>
    DAGproperty_DAG_integer _ChangeCounter;
    DAGproperty_DAG_string _Name;

    public DAG_integer ChangeCounter { get { return (DAG_integer)_ChangeCounter; } set { _ChangeCounter._Set(value); } }
    public DAG_string Name { get { return (DAG_string)_Name; } set { _Name._Set(value); } }

    public RObject(DAGfieldref _parRef, int _link, int _typeID) : base(_parRef,_link,_typeID) {
      _ChangeCounter = new DAGproperty_DAG_integer(_self,-1182);
      _Name = new DAGproperty_DAG_string(_self,-1183);
    }

    /// <summary>
    /// The default type id is 1174, the same number RSession.Changes and GetChildren use to decode
    /// RObject arrays.
    /// </summary>
    public RObject(DAGfieldref _parRef, int _link) : this(_parRef,_link,1174) { }

    /// <summary>
    /// Works the same way as RSession._Set: one assign record, sent with CallVoid, and no result
    /// read.
    /// </summary>
    public void _Set (RObject _rhs) {
      DAGrequest _request = new DAGrequest(_self.Client());
      _request.Formatter().Encode_assign(this,_rhs);
      _request.CallVoid();
    }

    /// <summary>
    /// The resolved reference is cast with as, so the result is null when the reply does not
    /// resolve to an RObject. A walk upward must stop on null.
    /// </summary>
    public RObject GetParent () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1178,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RObject _retVal = _request.ResolveObjectRef(_deformatter.Decode_refresult()) as RObject;
      return _retVal;
    }

    /// <summary>
    /// Decoded exactly like RSession.Changes, with element type 1174 and the session's client. Both
    /// methods therefore return RObject proxies bound to the same client.
    /// </summary>
    public RObject[] GetChildren () {
      DAGrequest _request = new DAGrequest(_self.Client());
      DAGformatter_client _formatter = _request.Formatter();
      _formatter.Encode_method_start(this,1180,0);
      DAGdeformatter_client _deformatter = _request.CallSync();
      RObject[] _retVal;
      DAGvalueArrays._decode(_self.Client(),_deformatter.Decode_valresult_start(1174),out _retVal);
      return _retVal;
    }
  }
  
}
