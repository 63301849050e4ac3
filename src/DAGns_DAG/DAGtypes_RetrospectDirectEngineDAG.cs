/*
 * The engine's type module. DAGNameTable_RetrospectDirectEngineDAG is the local name table, sorted
 * ordinally, that DAGtranslator_RetrospectDirectEngineDAG and the type formatter number names by:
 * index 0 is the empty name, every index the translator passes holds that name, and the indexes
 * between them hold the methods' parameter names. The stubs below are the local DAGmetatype and
 * DAGmetafield records that the translator marks as existing or invalidates; RSession's stub also
 * creates the session object on the engine.
 */
using DAGns_DAG;
using DAGns_DAG.DAGns_rdagacc_api_client;
using CDAGns_DAG.CDAGns_DAGStubs;
using CDAGns_DAG.CDAGns_rdagacc_api_client;

namespace CDAGns_DAG.CDAGns_DAGStubs
{
    /// <summary>
    /// The ten built-in types, numbered 1 to 10 in this order on both sides.
    /// </summary>
    internal class DAGstubs_builtin
    {
        /// <summary>
        /// One DAGmetatype record per built-in type. The declaration order is the numbering from
        /// the summary above, DAG_boolean being 1 and DAG_set 10, so reordering or inserting a
        /// field breaks the match with the other side. These records take no client and send
        /// nothing.
        /// </summary>
        public DAGmetatype DAG_boolean = new DAGmetatype();
        public DAGmetatype DAG_integer = new DAGmetatype();
        public DAGmetatype DAG_float = new DAGmetatype();
        public DAGmetatype DAG_character = new DAGmetatype();
        public DAGmetatype DAG_string = new DAGmetatype();
        public DAGmetatype DAG_date = new DAGmetatype();
        public DAGmetatype DAG_duration = new DAGmetatype();
        public DAGmetatype DAG_data = new DAGmetatype();
        /// <summary>
        /// Types 9 and 10. The engine's enumeration classes derive from DAG_enumeration and its
        /// flag set from DAG_set.
        /// </summary>
        public DAGmetatype DAG_enumeration = new DAGmetatype();
        public DAGmetatype DAG_set = new DAGmetatype();
    }
}

namespace CDAGns_DAG.CDAGns_rdagacc_api_client
{
    /// <summary>
    /// Stub of the meta session type, whose proxy defaults to type id 1000. Each DAGmetafield
    /// stands for one named member of the engine type, and each of these names is an entry in
    /// DAGNameTable_RetrospectDirectEngineDAG. The stub holds no client, so it sends no request
    /// itself.
    /// </summary>
    internal class DAGstub_RMetaSession : DAGmetatype
    {
        /// <summary>
        /// A member named like its own type also occurs in RSession, RObject and RScript. The name
        /// table holds each string once, so the type and this member share one entry.
        /// </summary>
        public DAGmetafield RMetaSession = new DAGmetafield();
        public DAGmetafield GetSession = new DAGmetafield();
    }
    /// <summary>
    /// Six fields with the same names and in the same order as the items of the RRestoreResults
    /// enumeration, values 1 to 6.
    /// </summary>
    internal class DAGstub_RRestoreResults : DAGmetatype
    {
        public DAGmetafield kRestoreSuccess = new DAGmetafield();
        public DAGmetafield kRestoreDestinationUnavailable = new DAGmetafield();
        public DAGmetafield kRestoreNoCompare = new DAGmetafield();
        public DAGmetafield kRestoreNoExecutionUnit = new DAGmetafield();
        public DAGmetafield kRestoreNoScript = new DAGmetafield();
        public DAGmetafield kRestoreNoArc = new DAGmetafield();
    }
    /// <summary>
    /// The session stub, and the only stub built with the client. It lists the session type's
    /// members and can also create a session object on the engine through Create.
    /// </summary>
    internal class DAGstub_RSession : DAGmetatype
    {
        /// <summary>
        /// The seven day names come first here, but the name table keeps only ordinal order, so
        /// DOWFriday sits before DOWMonday there.
        /// </summary>
        public DAGmetafield DOWSunday = new DAGmetafield();
        public DAGmetafield DOWMonday = new DAGmetafield();
        public DAGmetafield DOWTuesday = new DAGmetafield();
        public DAGmetafield DOWWednesday = new DAGmetafield();
        public DAGmetafield DOWThursday = new DAGmetafield();
        public DAGmetafield DOWFriday = new DAGmetafield();
        public DAGmetafield DOWSaturday = new DAGmetafield();
        /// <summary>
        /// Like the day names, the Sel names appear in the table in ordinal order rather than this
        /// one, with SelAllFiles first.
        /// </summary>
        public DAGmetafield SelSystemAndApplications = new DAGmetafield();
        public DAGmetafield SelPictures = new DAGmetafield();
        public DAGmetafield SelMusic = new DAGmetafield();
        public DAGmetafield SelMovies = new DAGmetafield();
        public DAGmetafield SelOfficeDocuments = new DAGmetafield();
        public DAGmetafield SelAllOtherFiles = new DAGmetafield();
        public DAGmetafield SelAllFiles = new DAGmetafield();
        public DAGmetafield Desktop = new DAGmetafield();
        /// <summary>
        /// This Backup is a session member. The same string is also an ExecutionType item, and the
        /// table holds it once for both.
        /// </summary>
        public DAGmetafield Backup = new DAGmetafield();
        public DAGmetafield BackupSelectors = new DAGmetafield();
        public DAGmetafield BackupScheduleDays = new DAGmetafield();
        public DAGmetafield BackupScheduleTime = new DAGmetafield();
        public DAGmetafield DupeSelectors = new DAGmetafield();
        public DAGmetafield DupeScheduleDays = new DAGmetafield();
        public DAGmetafield DupeScheduleTime = new DAGmetafield();
        public DAGmetafield AutomaticScheduled = new DAGmetafield();
        public DAGmetafield LastBackup = new DAGmetafield();
        public DAGmetafield Deferred = new DAGmetafield();
        public DAGmetafield NumRestorePoints = new DAGmetafield();
        public DAGmetafield NextBackup = new DAGmetafield();
        public DAGmetafield LastBackupCheck = new DAGmetafield();
        public DAGmetafield IsRegistered = new DAGmetafield();
        public DAGmetafield LastRegisterCheck = new DAGmetafield();
        public DAGmetafield LicenseCode = new DAGmetafield();
        public DAGmetafield LicenseExpiresOn = new DAGmetafield();
        /// <summary>
        /// Create's parameter name, dagName, is among the parameter names stored in the table
        /// between the member and type names.
        /// </summary>
        public DAGmetafield RSession = new DAGmetafield();
        public DAGmetafield SessionID = new DAGmetafield();
        public DAGmetafield Owner = new DAGmetafield();
        public DAGmetafield GetCmdLine = new DAGmetafield();
        public DAGmetafield End = new DAGmetafield();
        public DAGmetafield StopAllExecUnits = new DAGmetafield();
        public DAGmetafield ToggleStopAll = new DAGmetafield();
        public DAGmetafield StopEngine = new DAGmetafield();
        public DAGmetafield ReLaunchEngine = new DAGmetafield();
        public DAGmetafield KeepAlive = new DAGmetafield();
        public DAGmetafield GetMyComputer = new DAGmetafield();
        public DAGmetafield Changes = new DAGmetafield();
        public DAGmetafield GetMyDocuments = new DAGmetafield();
        public DAGmetafield SetMyDocuments = new DAGmetafield();
        public DAGmetafield GetBackupSources = new DAGmetafield();
        public DAGmetafield GetBackupDestinations = new DAGmetafield();
        public DAGmetafield GetDupeSources = new DAGmetafield();
        public DAGmetafield GetDupeDestinations = new DAGmetafield();
        public DAGmetafield DefineBackup = new DAGmetafield();
        public DAGmetafield DefineDupe = new DAGmetafield();
        public DAGmetafield GetExecutionUnit = new DAGmetafield();
        public DAGmetafield GetExecutionUnitArray = new DAGmetafield();
        public DAGmetafield Run = new DAGmetafield();
        public DAGmetafield GetStartupStatus = new DAGmetafield();
        public DAGmetafield GetLiveTree = new DAGmetafield();
        public DAGmetafield GetRestorePoints = new DAGmetafield();
        public DAGmetafield GetSingleRestorePoint = new DAGmetafield();
        public DAGmetafield DeleteRestorePoints = new DAGmetafield();
        public DAGmetafield ReleaseRestorePoints = new DAGmetafield();
        public DAGmetafield RestoreClient = new DAGmetafield();
        public DAGmetafield GetBackupHistory = new DAGmetafield();
        public DAGmetafield GetLastRestore = new DAGmetafield();
        public DAGmetafield GroomLowWater = new DAGmetafield();
        public DAGmetafield Register = new DAGmetafield();
        public DAGmetafield CheckStatus = new DAGmetafield();
        public DAGmetafield GetClientBootPath = new DAGmetafield();
        public DAGmetafield GetClients = new DAGmetafield();
        public DAGmetafield GetProgOptVal = new DAGmetafield();
        public DAGmetafield GetProgOptTxt = new DAGmetafield();
        public DAGmetafield GetSessToken = new DAGmetafield();
        public DAGmetafield VerifySessToken = new DAGmetafield();
        public DAGmetafield SetPassword = new DAGmetafield();
        public DAGmetafield CheckAdminPassword = new DAGmetafield();
        public DAGmetafield GetExecutionHistory = new DAGmetafield();
        /// <summary>
        /// The client passed down from DAGtypes_RetrospectDirectEngineDAG. Every call to Create
        /// builds its request on it, so sessions created here belong to that client.
        /// </summary>
        DAGclient m_client;
        /// <summary>
        /// Stores the client only. No request is sent until Create runs.
        /// </summary>
        public DAGstub_RSession(DAGclient client) { m_client = client; }

        /// <summary>
        /// Sends the RSession constructor (1014) with its one string argument and returns the
        /// proxy of the session object that the engine names in its reply.
        /// </summary>
        public DAGns_DAG.DAGns_rdagacc_api_client.DAGns_RetrospectDirectEngineDAG.RSession Create(DAG_string dagName)
        {
            // A fresh request on each call, so repeated Create calls share no request state in
            // this method.
            DAGrequest _request = new DAGrequest(m_client);
            DAGformatter_client _formatter = _request.Formatter();
            // The call is started before its argument is written, since the argument goes through
            // the same formatter. The 1 goes with the single argument written at index 0 below.
            _formatter.Encode_constructor_start(1014, 1);
            // Encode_valarg_start(0) opens argument slot 0 and returns the formatter that
            // DAG_string._encode writes dagName into, so the name travels as a value argument.
            DAG_string._encode(_formatter.Encode_valarg_start(0), dagName);
            // CallSync sends the request and returns the deformatter over the engine's reply.
            // Nothing is read from the reply before this point.
            DAGdeformatter_client _deformatter = _request.CallSync();
            // The reply carries an object reference, which the request resolves into a proxy. The
            // as cast yields null instead of throwing when the resolved proxy is not an RSession,
            // so a null result means the engine named a different type or nothing.
            return _request.ResolveObjectRef(_deformatter.Decode_refresult()) as DAGns_DAG.DAGns_rdagacc_api_client.DAGns_RetrospectDirectEngineDAG.RSession;
        }
    }
    /// <summary>
    /// Name and GetParent also occur in RTreeNode, and each string has one table entry shared by
    /// every type that uses it.
    /// </summary>
    internal class DAGstub_RObject : DAGmetatype
    {
        public DAGmetafield ChangeCounter = new DAGmetafield();
        public DAGmetafield Name = new DAGmetafield();
        public DAGmetafield RObject = new DAGmetafield();
        public DAGmetafield GetParent = new DAGmetafield();
        public DAGmetafield GetChildren = new DAGmetafield();
    }
    /// <summary>
    /// Six fields matching the eClientPlatform items in order, values 1 to 6.
    /// </summary>
    internal class DAGstub_eClientPlatform : DAGmetatype
    {
        public DAGmetafield clientPlatUnknown = new DAGmetafield();
        public DAGmetafield clientPlatWindows = new DAGmetafield();
        public DAGmetafield clientPlatMacOS9 = new DAGmetafield();
        public DAGmetafield clientPlatUNIX = new DAGmetafield();
        public DAGmetafield clientPlatMacOSX = new DAGmetafield();
        public DAGmetafield clientPlatNetware = new DAGmetafield();
    }
    /// <summary>
    /// Sixteen fields matching the RClientStatusFlags bits in order, from kNetOnline (1) to
    /// kNetNotLoggedIn (32768).
    /// </summary>
    internal class DAGstub_RClientStatusFlags : DAGmetatype
    {
        public DAGmetafield kNetOnline = new DAGmetafield();
        public DAGmetafield kNetKnown = new DAGmetafield();
        public DAGmetafield kNetLocConflict = new DAGmetafield();
        public DAGmetafield kNetSarPresent = new DAGmetafield();
        public DAGmetafield kNetSarFixed = new DAGmetafield();
        public DAGmetafield kNetPswdChanged = new DAGmetafield();
        public DAGmetafield kNetOpen = new DAGmetafield();
        public DAGmetafield kNetAuthentic = new DAGmetafield();
        public DAGmetafield kNetShutdown = new DAGmetafield();
        public DAGmetafield kNetReserved = new DAGmetafield();
        public DAGmetafield kNetExclusive = new DAGmetafield();
        public DAGmetafield kNetOff = new DAGmetafield();
        public DAGmetafield kNetRO = new DAGmetafield();
        public DAGmetafield kNetRemConflict = new DAGmetafield();
        public DAGmetafield kNetUsesCertificate = new DAGmetafield();
        public DAGmetafield kNetNotLoggedIn = new DAGmetafield();
    }
    /// <summary>
    /// These members have lowercase names. In the ordinal name table every lowercase name sorts
    /// after all capitalised ones, so these sit near the end; "valid", for example, is among the
    /// last entries.
    /// </summary>
    internal class DAGstub_RClientInfo : DAGmetatype
    {
        public DAGmetafield valid = new DAGmetafield();
        public DAGmetafield platform = new DAGmetafield();
        public DAGmetafield featuref = new DAGmetafield();
        public DAGmetafield optionf = new DAGmetafield();
        public DAGmetafield statusf = new DAGmetafield();
        public DAGmetafield priority = new DAGmetafield();
        public DAGmetafield speed = new DAGmetafield();
        public DAGmetafield tzinfo = new DAGmetafield();
        public DAGmetafield ckoffset = new DAGmetafield();
        public DAGmetafield echoTime = new DAGmetafield();
        public DAGmetafield connTime = new DAGmetafield();
        public DAGmetafield idleTime = new DAGmetafield();
        public DAGmetafield rsrv2 = new DAGmetafield();
        public DAGmetafield lastConn = new DAGmetafield();
        public DAGmetafield serNo = new DAGmetafield();
        public DAGmetafield resAddr = new DAGmetafield();
        public DAGmetafield activity = new DAGmetafield();
        public DAGmetafield name = new DAGmetafield();
        public DAGmetafield reserver = new DAGmetafield();
        public DAGmetafield opname = new DAGmetafield();
        public DAGmetafield versname = new DAGmetafield();
        public DAGmetafield hardware = new DAGmetafield();
        public DAGmetafield software = new DAGmetafield();
    }
    internal class DAGstub_RVolume : DAGmetatype
    {
        public DAGmetafield TotalSize = new DAGmetafield();
        public DAGmetafield FreeSpace = new DAGmetafield();
        public DAGmetafield Removable = new DAGmetafield();
        public DAGmetafield UsePercent = new DAGmetafield();
        public DAGmetafield DupePath = new DAGmetafield();
        public DAGmetafield SystemVolume = new DAGmetafield();
        public DAGmetafield Offline = new DAGmetafield();
        public DAGmetafield UniqueID = new DAGmetafield();
    }
    /// <summary>
    /// Four fields matching the ExecutionType items 1 to 4. Backup shares its table entry with
    /// RSession's Backup member.
    /// </summary>
    internal class DAGstub_ExecutionType : DAGmetatype
    {
        public DAGmetafield Backup = new DAGmetafield();
        public DAGmetafield Duplicate = new DAGmetafield();
        public DAGmetafield Grooming = new DAGmetafield();
        public DAGmetafield Recatalog = new DAGmetafield();
    }
    /// <summary>
    /// GetExecutionType is a separate table entry from the type name ExecutionType. Ordinally,
    /// ExecutionType comes first because 'E' sorts before 'G'.
    /// </summary>
    internal class DAGstub_RExecutionUnit : DAGmetatype
    {
        public DAGmetafield Executing = new DAGmetafield();
        public DAGmetafield RemainingTime = new DAGmetafield();
        public DAGmetafield PercentComplete = new DAGmetafield();
        public DAGmetafield TotalFiles = new DAGmetafield();
        public DAGmetafield RemainingFiles = new DAGmetafield();
        public DAGmetafield TotalBytes = new DAGmetafield();
        public DAGmetafield RemainingBytes = new DAGmetafield();
        public DAGmetafield CurrentFile = new DAGmetafield();
        public DAGmetafield CurrentTask = new DAGmetafield();
        public DAGmetafield Verifying = new DAGmetafield();
        public DAGmetafield Source = new DAGmetafield();
        public DAGmetafield Dest = new DAGmetafield();
        public DAGmetafield HistId = new DAGmetafield();
        public DAGmetafield Stop = new DAGmetafield();
        public DAGmetafield GetExecutionType = new DAGmetafield();
    }
    /// <summary>
    /// NumErrors, NumWarnings and OperationLog differ from RRestorePoint's GetNumErrors,
    /// GetNumWarnings and GetOperationLog, so each of the six is its own table entry.
    /// </summary>
    internal class DAGstub_RExecutionHistory : DAGmetatype
    {
        public DAGmetafield ExecutionTime = new DAGmetafield();
        public DAGmetafield NumErrors = new DAGmetafield();
        public DAGmetafield NumWarnings = new DAGmetafield();
        public DAGmetafield OperationLog = new DAGmetafield();
        public DAGmetafield DiskFull = new DAGmetafield();
    }
    /// <summary>
    /// GetMyComputer and GetMyDocuments also occur in RSession, each name having one shared table
    /// entry.
    /// </summary>
    internal class DAGstub_RTreeObject : DAGmetatype
    {
        public DAGmetafield GetRoot = new DAGmetafield();
        public DAGmetafield GetDesktop = new DAGmetafield();
        public DAGmetafield GetMyDocuments = new DAGmetafield();
        public DAGmetafield GetRealDesktop = new DAGmetafield();
        public DAGmetafield GetRealMyDocuments = new DAGmetafield();
        public DAGmetafield GetMyComputer = new DAGmetafield();
        public DAGmetafield GetSelectedVolumes = new DAGmetafield();
        public DAGmetafield Find = new DAGmetafield();
        public DAGmetafield Compare = new DAGmetafield();
        public DAGmetafield ResetSelections = new DAGmetafield();
        public DAGmetafield GetSystemStateSelected = new DAGmetafield();
        public DAGmetafield Release = new DAGmetafield();
        public DAGmetafield CreateRTreeFolderArray = new DAGmetafield();
        public DAGmetafield CreateTreeObjectArray = new DAGmetafield();
        public DAGmetafield SelectedCount = new DAGmetafield();
    }
    /// <summary>
    /// Members shared by tree nodes. A node array can hold RTreeFolder and RTreeFile proxies, and
    /// the two stubs below list only their extra members.
    /// </summary>
    internal class DAGstub_RTreeNode : DAGmetatype
    {
        public DAGmetafield Name = new DAGmetafield();
        public DAGmetafield Depth = new DAGmetafield();
        public DAGmetafield Selected = new DAGmetafield();
        public DAGmetafield Match = new DAGmetafield();
        public DAGmetafield Path = new DAGmetafield();
        public DAGmetafield VirtualPath = new DAGmetafield();
        public DAGmetafield GetTree = new DAGmetafield();
        public DAGmetafield GetParent = new DAGmetafield();
    }
    /// <summary>
    /// Folder-only members. Name, Path and the other shared node members are listed in RTreeNode.
    /// </summary>
    internal class DAGstub_RTreeFolder : DAGmetatype
    {
        public DAGmetafield Partial = new DAGmetafield();
        public DAGmetafield System = new DAGmetafield();
        public DAGmetafield HasConflict = new DAGmetafield();
        public DAGmetafield GetChildNodes = new DAGmetafield();
    }
    /// <summary>
    /// File-only members, including the conflict size and modification time, and Rename.
    /// </summary>
    internal class DAGstub_RTreeFile : DAGmetatype
    {
        public DAGmetafield Size = new DAGmetafield();
        public DAGmetafield Modified = new DAGmetafield();
        public DAGmetafield Conflict = new DAGmetafield();
        public DAGmetafield ConflictSize = new DAGmetafield();
        public DAGmetafield ConflictModified = new DAGmetafield();
        public DAGmetafield Rename = new DAGmetafield();
    }
    /// <summary>
    /// GetTree appears in RTreeNode, RRestorePoint and RArchive, and Name appears in RObject,
    /// RTreeNode and RRestorePoint, each with a single table entry.
    /// </summary>
    internal class DAGstub_RRestorePoint : DAGmetatype
    {
        public DAGmetafield Name = new DAGmetafield();
        public DAGmetafield arcID = new DAGmetafield();
        public DAGmetafield GetCreated = new DAGmetafield();
        public DAGmetafield GetTree = new DAGmetafield();
        public DAGmetafield GetLocked = new DAGmetafield();
        public DAGmetafield SetLocked = new DAGmetafield();
        public DAGmetafield GetNumErrors = new DAGmetafield();
        public DAGmetafield GetNumWarnings = new DAGmetafield();
        public DAGmetafield GetOperationLog = new DAGmetafield();
        public DAGmetafield Delete = new DAGmetafield();
        public DAGmetafield GetArchive = new DAGmetafield();
        public DAGmetafield GetSnapshotID = new DAGmetafield();
        public DAGmetafield GetSystemState = new DAGmetafield();
        public DAGmetafield ReleaseTree = new DAGmetafield();
    }
    internal class DAGstub_RScript : DAGmetatype
    {
        public DAGmetafield RScript = new DAGmetafield();
        public DAGmetafield Check = new DAGmetafield();
        public DAGmetafield Execute = new DAGmetafield();
    }
    internal class DAGstub_RArchive : DAGmetatype
    {
        public DAGmetafield SetRestorePointLock = new DAGmetafield();
        public DAGmetafield DeleteRestorePoint = new DAGmetafield();
        public DAGmetafield GetTree = new DAGmetafield();
        public DAGmetafield GetNumRestorePoints = new DAGmetafield();
    }

    /// <summary>
    /// The namespace RetrospectDirectEngineDAG with every class, enumeration and set in it.
    /// </summary>
    internal class DAGstubs_RetrospectDirectEngineDAG : DAGmetatype
    {
        /// <summary>
        /// One stub per type of the namespace, eighteen in all, held in declaration order rather
        /// than name-table order.
        /// </summary>
        public DAGstub_RMetaSession RMetaSession;
        public DAGstub_RRestoreResults RRestoreResults;
        public DAGstub_RSession RSession;
        public DAGstub_RObject RObject;
        public DAGstub_eClientPlatform eClientPlatform;
        public DAGstub_RClientStatusFlags RClientStatusFlags;
        public DAGstub_RClientInfo RClientInfo;
        public DAGstub_RVolume RVolume;
        public DAGstub_ExecutionType ExecutionType;
        public DAGstub_RExecutionUnit RExecutionUnit;
        public DAGstub_RExecutionHistory RExecutionHistory;
        public DAGstub_RTreeObject RTreeObject;
        public DAGstub_RTreeNode RTreeNode;
        public DAGstub_RTreeFolder RTreeFolder;
        public DAGstub_RTreeFile RTreeFile;
        public DAGstub_RRestorePoint RRestorePoint;
        public DAGstub_RScript RScript;
        public DAGstub_RArchive RArchive;
        /// <summary>
        /// Creates all eighteen stubs at once, so none of these fields is null after this
        /// constructor returns.
        /// </summary>
        public DAGstubs_RetrospectDirectEngineDAG(DAGclient client)
        {
            RMetaSession = new DAGstub_RMetaSession();
            RRestoreResults = new DAGstub_RRestoreResults();
            // The only stub here given the client, as it is the only one with a method that sends
            // a request.
            RSession = new DAGstub_RSession(client);
            RObject = new DAGstub_RObject();
            eClientPlatform = new DAGstub_eClientPlatform();
            RClientStatusFlags = new DAGstub_RClientStatusFlags();
            RClientInfo = new DAGstub_RClientInfo();
            RVolume = new DAGstub_RVolume();
            ExecutionType = new DAGstub_ExecutionType();
            RExecutionUnit = new DAGstub_RExecutionUnit();
            RExecutionHistory = new DAGstub_RExecutionHistory();
            RTreeObject = new DAGstub_RTreeObject();
            RTreeNode = new DAGstub_RTreeNode();
            RTreeFolder = new DAGstub_RTreeFolder();
            RTreeFile = new DAGstub_RTreeFile();
            RRestorePoint = new DAGstub_RRestorePoint();
            RScript = new DAGstub_RScript();
            RArchive = new DAGstub_RArchive();
        }
    }
}

namespace DAGns_DAG.DAGns_rdagacc_api_client
{
    /// <summary>
    /// Built per client. Each instance creates its own stubs, so two clients never share an
    /// RSession stub or its client reference.
    /// </summary>
    internal class DAGtypes_RetrospectDirectEngineDAG : DAGtypes
    {
        /// <summary>
        /// Sorted by ordinal comparison, so all capitalised names precede lowercase ones, and
        /// "DOWFriday" precedes "Deferred" because 'O' sorts before 'e'. A name is stored once
        /// however many types use it, e.g. "GetTree", and the namespace name
        /// "RetrospectDirectEngineDAG" is an entry too. Indexes follow position, so a new name must
        /// be inserted at its ordinal place, which shifts every later index; the translator's
        /// indexes must then follow.
        /// </summary>
        public static readonly string[] DAGNameTable_RetrospectDirectEngineDAG =
        {
            @"", @"AutomaticScheduled", @"Backup", @"BackupScheduleDays", @"BackupScheduleTime",
            @"BackupSelectors", @"ChangeCounter", @"Changes", @"Check", @"CheckAdminPassword",
            @"CheckStatus", @"Compare", @"Conflict", @"ConflictModified", @"ConflictSize",
            @"CreateRTreeFolderArray", @"CreateTreeObjectArray", @"CurrentFile", @"CurrentTask",
            @"DOWFriday", @"DOWMonday", @"DOWSaturday", @"DOWSunday", @"DOWThursday", @"DOWTuesday",
            @"DOWWednesday", @"Deferred", @"DefineBackup", @"DefineDupe", @"Delete", @"DeleteRestorePoint",
            @"DeleteRestorePoints", @"Depth", @"Desktop", @"Dest", @"DiskFull", @"DupePath",
            @"DupeScheduleDays", @"DupeScheduleTime", @"DupeSelectors", @"Duplicate", @"End", @"Execute",
            @"Executing", @"ExecutionTime", @"ExecutionType", @"Find", @"FreeSpace", @"GetArchive",
            @"GetBackupDestinations", @"GetBackupHistory", @"GetBackupSources", @"GetChildNodes",
            @"GetChildren", @"GetClientBootPath", @"GetClients", @"GetCmdLine", @"GetCreated",
            @"GetDesktop", @"GetDupeDestinations", @"GetDupeSources", @"GetExecutionHistory",
            @"GetExecutionType", @"GetExecutionUnit", @"GetExecutionUnitArray", @"GetLastRestore",
            @"GetLiveTree", @"GetLocked", @"GetMyComputer", @"GetMyDocuments", @"GetNumErrors",
            @"GetNumRestorePoints", @"GetNumWarnings", @"GetOperationLog", @"GetParent", @"GetProgOptTxt",
            @"GetProgOptVal", @"GetRealDesktop", @"GetRealMyDocuments", @"GetRestorePoints", @"GetRoot",
            @"GetSelectedVolumes", @"GetSessToken", @"GetSession", @"GetSingleRestorePoint",
            @"GetSnapshotID", @"GetStartupStatus", @"GetSystemState", @"GetSystemStateSelected",
            @"GetTree", @"GroomLowWater", @"Grooming", @"HasConflict", @"HistId", @"IsRegistered",
            @"KeepAlive", @"LastBackup", @"LastBackupCheck", @"LastRegisterCheck", @"LicenseCode",
            @"LicenseExpiresOn", @"Match", @"Modified", @"Name", @"NextBackup", @"NumErrors",
            @"NumRestorePoints", @"NumWarnings", @"Offline", @"OperationLog", @"Owner", @"Partial",
            @"Path", @"PercentComplete", @"RArchive", @"RClientInfo", @"RClientStatusFlags",
            @"RExecutionHistory", @"RExecutionUnit", @"RMetaSession", @"RObject", @"RRestorePoint",
            @"RRestoreResults", @"RScript", @"RSession", @"RTreeFile", @"RTreeFolder", @"RTreeNode",
            @"RTreeObject", @"RVolume", @"ReLaunchEngine", @"Recatalog", @"Register", @"Release",
            @"ReleaseRestorePoints", @"ReleaseTree", @"RemainingBytes", @"RemainingFiles",
            @"RemainingTime", @"Removable", @"Rename", @"ResetSelections", @"RestoreClient",
            @"RetrospectDirectEngineDAG", @"Run", @"SelAllFiles", @"SelAllOtherFiles", @"SelMovies",
            @"SelMusic", @"SelOfficeDocuments", @"SelPictures", @"SelSystemAndApplications", @"Selected",
            @"SelectedCount", @"SessionID", @"SetLocked", @"SetMyDocuments", @"SetPassword",
            @"SetRestorePointLock", @"Size", @"Source", @"Stop", @"StopAllExecUnits", @"StopEngine",
            @"System", @"SystemVolume", @"ToggleStopAll", @"TotalBytes", @"TotalFiles", @"TotalSize",
            @"UniqueID", @"UsePercent", @"VerifySessToken", @"Verifying", @"VirtualPath", @"activity",
            @"arcID", @"backup", @"baseObject", @"ckoffset", @"client", @"clientName", @"clientPlatMacOS9",
            @"clientPlatMacOSX", @"clientPlatNetware", @"clientPlatUNIX", @"clientPlatUnknown",
            @"clientPlatWindows", @"connTime", @"copyToNewFolder", @"customFolder", @"dagName",
            @"destination", @"destinations", @"eClientPlatform", @"echoTime", @"execHistId", @"featuref",
            @"folderPath", @"hardware", @"hash", @"idleTime", @"ipAddress", @"isLocked", @"kNetAuthentic",
            @"kNetExclusive", @"kNetKnown", @"kNetLocConflict", @"kNetNotLoggedIn", @"kNetOff",
            @"kNetOnline", @"kNetOpen", @"kNetPswdChanged", @"kNetRO", @"kNetRemConflict", @"kNetReserved",
            @"kNetSarFixed", @"kNetSarPresent", @"kNetShutdown", @"kNetUsesCertificate",
            @"kRestoreDestinationUnavailable", @"kRestoreNoArc", @"kRestoreNoCompare",
            @"kRestoreNoExecutionUnit", @"kRestoreNoScript", @"kRestoreSuccess", @"lastConn", @"lock",
            @"name", @"newPassword", @"newname", @"numDays", @"opname", @"optionf", @"owner", @"parent",
            @"password", @"platform", @"priority", @"regText", @"resAddr", @"reserver", @"reset",
            @"restoreEntire", @"rpt", @"rpts", @"rsrv2", @"scheduleDays", @"scheduleTime", @"search",
            @"selectors", @"serNo", @"sessionID", @"sig", @"snapID", @"software", @"source", @"sources",
            @"speed", @"statusf", @"target", @"tid", @"token", @"tree", @"tzinfo", @"valid", @"versname",
            @"vol"
        };

        /// <summary>
        /// The built-in records need no client, so the field initializer creates them. The engine
        /// stubs wait for the constructor's client.
        /// </summary>
        public DAGstubs_builtin DAGbuiltin = new DAGstubs_builtin();
        /// <summary>
        /// Assigned in the constructor, so it is null only while construction is running.
        /// </summary>
        public DAGstubs_RetrospectDirectEngineDAG RetrospectDirectEngineDAG;

        public DAGtypes_RetrospectDirectEngineDAG(DAGclient client)
        {
            // The client is passed on so that the RSession stub's Create sends its requests
            // through it.
            RetrospectDirectEngineDAG = new DAGstubs_RetrospectDirectEngineDAG(client);
        }
    }
}
