/*
 * The engine's enumerations and flag set as value wrappers. Each is a DAG_enumeration or DAG_set
 * holding the item's value, so it encodes and converts as one; _decode reads the value from a reply.
 * Item values are those the translator matches. RMetaSession is the proxy of the engine's meta
 * session object, type 1000.
 */
namespace DAGns_DAG.DAGns_rdagacc_api_client.DAGns_RetrospectDirectEngineDAG
{
  /// <summary>
  /// Restore outcomes numbered 1 to 6 with no gaps. kRestoreSuccess is 1, so 0 is not an item of
  /// this enumeration.
  /// </summary>
  class RRestoreResults : DAG_enumeration {
    public static readonly RRestoreResults kRestoreSuccess = new RRestoreResults(1);
    public static readonly RRestoreResults kRestoreDestinationUnavailable = new RRestoreResults(2);
    public static readonly RRestoreResults kRestoreNoCompare = new RRestoreResults(3);
    public static readonly RRestoreResults kRestoreNoExecutionUnit = new RRestoreResults(4);
    public static readonly RRestoreResults kRestoreNoScript = new RRestoreResults(5);
    public static readonly RRestoreResults kRestoreNoArc = new RRestoreResults(6);
    /// <summary>
    /// Takes any value without a range check, so new RRestoreResults(7) builds an object that
    /// matches none of the six items.
    /// </summary>
    public RRestoreResults(ulong val) : base(val) { }
    /// <summary>
    /// Reads one enumeration value with Decode_enum and wraps it in a new object, so the result is
    /// never the same instance as a static item even when the value is equal. For example, a reply
    /// of 2 gives a fresh object holding 2, the value of kRestoreDestinationUnavailable.
    /// </summary>
    public static void _decode(DAGdeformatter ddin, out RRestoreResults obj)
      { obj = new RRestoreResults(ddin.Decode_enum()); }
  }

  /// <summary>
  /// Platforms numbered 1 to 6. The unknown platform is 1, not 0.
  /// </summary>
  class eClientPlatform : DAG_enumeration {
    public static readonly eClientPlatform clientPlatUnknown = new eClientPlatform(1);
    public static readonly eClientPlatform clientPlatWindows = new eClientPlatform(2);
    public static readonly eClientPlatform clientPlatMacOS9 = new eClientPlatform(3);
    public static readonly eClientPlatform clientPlatUNIX = new eClientPlatform(4);
    public static readonly eClientPlatform clientPlatMacOSX = new eClientPlatform(5);
    public static readonly eClientPlatform clientPlatNetware = new eClientPlatform(6);
    public eClientPlatform(ulong val) : base(val) { }
    public static void _decode(DAGdeformatter ddin, out eClientPlatform obj)
      { obj = new eClientPlatform(ddin.Decode_enum()); }
  }

  /// <summary>
  /// Execution kinds numbered 1 to 4, decoded the same way as RRestoreResults.
  /// </summary>
  class ExecutionType : DAG_enumeration {
    public static readonly ExecutionType Backup = new ExecutionType(1);
    public static readonly ExecutionType Duplicate = new ExecutionType(2);
    public static readonly ExecutionType Grooming = new ExecutionType(3);
    public static readonly ExecutionType Recatalog = new ExecutionType(4);
    public ExecutionType(ulong val) : base(val) { }
    public static void _decode(DAGdeformatter ddin, out ExecutionType obj)
      { obj = new ExecutionType(ddin.Decode_enum()); }
  }

  /// <summary>
  /// A flag set in which each item is a single bit, from 1 (bit 0) up to 32768 (bit 15), so items
  /// combine into one value: kNetOnline with kNetOpen gives 1 + 64 = 65.
  /// </summary>
  class RClientStatusFlags : DAG_set {
    public static readonly RClientStatusFlags kNetOnline = new RClientStatusFlags(1);
    public static readonly RClientStatusFlags kNetKnown = new RClientStatusFlags(2);
    public static readonly RClientStatusFlags kNetLocConflict = new RClientStatusFlags(4);
    public static readonly RClientStatusFlags kNetSarPresent = new RClientStatusFlags(8);
    public static readonly RClientStatusFlags kNetSarFixed = new RClientStatusFlags(16);
    public static readonly RClientStatusFlags kNetPswdChanged = new RClientStatusFlags(32);
    public static readonly RClientStatusFlags kNetOpen = new RClientStatusFlags(64);
    public static readonly RClientStatusFlags kNetAuthentic = new RClientStatusFlags(128);
    public static readonly RClientStatusFlags kNetShutdown = new RClientStatusFlags(256);
    public static readonly RClientStatusFlags kNetReserved = new RClientStatusFlags(512);
    public static readonly RClientStatusFlags kNetExclusive = new RClientStatusFlags(1024);
    public static readonly RClientStatusFlags kNetOff = new RClientStatusFlags(2048);
    public static readonly RClientStatusFlags kNetRO = new RClientStatusFlags(4096);
    public static readonly RClientStatusFlags kNetRemConflict = new RClientStatusFlags(8192);
    public static readonly RClientStatusFlags kNetUsesCertificate = new RClientStatusFlags(16384);
    public static readonly RClientStatusFlags kNetNotLoggedIn = new RClientStatusFlags(32768);
    /// <summary>
    /// Accepts a combined value as well as a single bit, e.g. new RClientStatusFlags(65). No
    /// _decode is declared here, unlike the three enumerations above.
    /// </summary>
    public RClientStatusFlags(ulong val) : base(val) { }
  }

  class RMetaSession : DAGproxy {
    public RMetaSession(DAGfieldref _parRef, int _link, int _typeID) : base(_parRef,_link,_typeID) { }
    /// <summary>
    /// Supplies the default type id 1000. The three-argument constructor instead takes the type id
    /// from the caller; both pass the field reference and link on unchanged.
    /// </summary>
    public RMetaSession(DAGfieldref _parRef, int _link) : this(_parRef,_link,1000) { }
  }
}
