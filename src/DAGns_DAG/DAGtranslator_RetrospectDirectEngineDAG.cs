/*
 * Binds the local stubs held in a DAGtypes object to the type catalog of another DAGdynabase, then
 * prunes every stub whose dependencies did not bind. ImportTypes works in a fixed order: it
 * imports names first, then updates the ten built-in types from the global namespace, then every
 * class, enumeration and flag set with their properties and items, and finally, in a second lookup
 * of the same namespace, every method with its parameter list. A closing loop rescans all
 * dependency rules and invalidates members, then whole types, repeating until a full pass changes
 * nothing. Losing any class also invalidates the namespace stub and clears m_types.m_valid, so the
 * shared types object records the failure.
 */
using CDAGns_DAG.CDAGns_DAGStubs;
using CDAGns_DAG.CDAGns_rdagacc_api_client;

namespace DAGns_DAG
{
namespace DAGns_rdagacc_api_client
{
/// <summary>
/// Maps one fixed namespace onto the stubs of one DAGtypes object. Every helper it calls without a
/// qualifier (importNames, the update methods, paramsTypeXlateOut, invalidate) is inherited from
/// DAGtranslator, because this class declares none of them.
/// </summary>
internal class DAGtranslator_RetrospectDirectEngineDAG: DAGtranslator
{
    /// <summary>
    /// Stub tree that this translator fills and prunes. The caller hands it in and keeps it, so
    /// everything ImportTypes does, including clearing m_valid, is seen through this shared object
    /// rather than through a return value.
    /// </summary>
    DAGtypes_RetrospectDirectEngineDAG m_types;

    /// <summary>
    /// Hands the static name table of the types class to the base constructor. The table comes from
    /// the class itself, not from the instance passed in; the instance is only stored for
    /// ImportTypes.
    /// </summary>
    public DAGtranslator_RetrospectDirectEngineDAG(DAGtypes_RetrospectDirectEngineDAG types): base(DAGtypes_RetrospectDirectEngineDAG.DAGNameTable_RetrospectDirectEngineDAG)
    {
        // Storing the reference is all the constructor does; no stub changes until ImportTypes
        // runs.
        m_types = types;
    }

    /// <summary>
    /// Matches each stub in m_types to its counterpart in other by fixed catalog numbers, then
    /// removes whatever cannot be supported. Every lookup that returns null is skipped, so an
    /// absent counterpart leaves its stub untouched; turning those gaps into invalidated members
    /// and types is left entirely to the loop at the end. The update phases must stay in this
    /// order, because later calls refer to types by local ids that earlier calls assigned.
    /// </summary>
    public override void ImportTypes(DAGdynabase other)
    {
        // Runs before any stub is touched. In the member updates below, the fourth number repeats
        // wherever a member name repeats: Name is 103 on RObject, RTreeNode and RRestorePoint,
        // GetTree is 89 on three classes, GetParent is 74 twice, and each constructor reuses its
        // class's catalog number, such as 119 for RMetaSession.
        importNames(other);
        // Built-in types come from the global namespace, which is separate from the numbered
        // namespace looked up next. If the source has no global namespace, the ten built-ins stay
        // exactly as they were before this call.
        DAGdyn_namespace dyns = other.GlobalNamespace();

        if(dyns != null)
        {
            // The third argument numbers the built-ins 1 to 10 in this order, and later calls
            // reuse those numbers as type codes. Properties and methods pass 1 where the loop
            // checks DAG_boolean, 2 for DAG_integer, 5 for DAG_string, 6 for DAG_date and 7 for
            // DAG_duration, so renumbering a built-in here breaks every such reference.
            updateBuiltin(m_types.DAGbuiltin.DAG_boolean, dyns, 1, @"DAG_boolean");
            updateBuiltin(m_types.DAGbuiltin.DAG_integer, dyns, 2, @"DAG_integer");
            updateBuiltin(m_types.DAGbuiltin.DAG_float, dyns, 3, @"DAG_float");
            updateBuiltin(m_types.DAGbuiltin.DAG_character, dyns, 4, @"DAG_character");
            // DAG_string is the built-in most rules below depend on: dozens of properties and
            // methods carry its code 5. If it does not bind, RSession, RObject, RClientInfo,
            // RVolume, RExecutionUnit, RExecutionHistory, RTreeNode and RRestorePoint all fail
            // their rules.
            updateBuiltin(m_types.DAGbuiltin.DAG_string, dyns, 5, @"DAG_string");
            updateBuiltin(m_types.DAGbuiltin.DAG_date, dyns, 6, @"DAG_date");
            // DAG_duration's code 7 appears only once, on RExecutionUnit.RemainingTime, so among
            // the classes only RExecutionUnit's rule tests it.
            updateBuiltin(m_types.DAGbuiltin.DAG_duration, dyns, 7, @"DAG_duration");
            updateBuiltin(m_types.DAGbuiltin.DAG_data, dyns, 8, @"DAG_data");
            updateBuiltin(m_types.DAGbuiltin.DAG_enumeration, dyns, 9, @"DAG_enumeration");
            updateBuiltin(m_types.DAGbuiltin.DAG_set, dyns, 10, @"DAG_set");
        }
        // The namespace is looked up by a fixed number rather than a name, and the method pass
        // later uses the same number. If the source lacks it, no class, enumeration or set in it
        // is updated in either pass.
        DAGdyn_namespace dyns_RetrospectDirectEngineDAG = other.FindNamespace(143);

        if(dyns_RetrospectDirectEngineDAG != null)
        {
            // The namespace stub is updated before its contents. This is also the stub the loop
            // invalidates whenever any class in it fails, alongside that class.
            updateNamespace(m_types.RetrospectDirectEngineDAG, dyns_RetrospectDirectEngineDAG);
            // Each class is found by its catalog number (119 here) and registered under a local id
            // (1000). Other members refer to a type by its local id: the RMetaSession constructor
            // in the method pass returns 1000, and GetSession returns 1013, the id RSession
            // receives below.
            DAGdyn_class dync_RMetaSession = dyns_RetrospectDirectEngineDAG.FindClass(119);

            if(dync_RMetaSession != null)
                updateClass(m_types.RetrospectDirectEngineDAG.RMetaSession, dync_RMetaSession, 1000);

            // Enumerations follow the class pattern: the type is registered under a local id, then
            // each item is updated with its own local id, a name number and a value. This
            // enumeration's id 1006 is also the return type of RSession.RestoreClient.
            DAGdyn_enum dynenum_RRestoreResults = dyns_RetrospectDirectEngineDAG.FindEnum(122);

            if(dynenum_RRestoreResults != null)
            {
                updateEnumeration(m_types.RetrospectDirectEngineDAG.RRestoreResults, dynenum_RRestoreResults, 1006);
                // The items take the values 1 to 6. If any of the six fails to bind, the loop
                // invalidates the whole enumeration, not just that item, because its rule checks
                // all six together.
                updateItem(m_types.RetrospectDirectEngineDAG.RRestoreResults.kRestoreSuccess, dynenum_RRestoreResults, 1007, 225, 1);
                updateItem(m_types.RetrospectDirectEngineDAG.RRestoreResults.kRestoreDestinationUnavailable, dynenum_RRestoreResults, 1008, 220, 2);
                updateItem(m_types.RetrospectDirectEngineDAG.RRestoreResults.kRestoreNoCompare, dynenum_RRestoreResults, 1009, 222, 3);
                updateItem(m_types.RetrospectDirectEngineDAG.RRestoreResults.kRestoreNoExecutionUnit, dynenum_RRestoreResults, 1010, 223, 4);
                updateItem(m_types.RetrospectDirectEngineDAG.RRestoreResults.kRestoreNoScript, dynenum_RRestoreResults, 1011, 224, 5);
                updateItem(m_types.RetrospectDirectEngineDAG.RRestoreResults.kRestoreNoArc, dynenum_RRestoreResults, 1012, 221, 6);
            }
            // RSession receives local id 1013. Each property call then passes the property's local
            // id, its name number, a flag that is 1 for most properties and 0 for a few, a type
            // code and a final 0 or 1.
            DAGdyn_class dync_RSession = dyns_RetrospectDirectEngineDAG.FindClass(124);

            if(dync_RSession != null)
            {
                updateClass(m_types.RetrospectDirectEngineDAG.RSession, dync_RSession, 1013);
                // Type code 5 is DAG_string's built-in number, so all seven day-of-week properties
                // are string-typed, and the loop drops each of them when DAG_string is gone.
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.DOWSunday, dync_RSession, 1035, 22, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.DOWMonday, dync_RSession, 1036, 20, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.DOWTuesday, dync_RSession, 1037, 24, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.DOWWednesday, dync_RSession, 1038, 25, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.DOWThursday, dync_RSession, 1039, 23, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.DOWFriday, dync_RSession, 1040, 19, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.DOWSaturday, dync_RSession, 1041, 21, 1, 5, 0);
                // The Sel properties also carry code 5, so they depend only on DAG_string, exactly
                // like the day-of-week group above.
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.SelSystemAndApplications, dync_RSession, 1042, 151, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.SelPictures, dync_RSession, 1043, 150, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.SelMusic, dync_RSession, 1044, 148, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.SelMovies, dync_RSession, 1045, 147, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.SelOfficeDocuments, dync_RSession, 1046, 149, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.SelAllOtherFiles, dync_RSession, 1047, 146, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.SelAllFiles, dync_RSession, 1048, 145, 1, 5, 0);
                // Desktop is one of the properties that pass 0 in the third position; the same 0
                // appears on AutomaticScheduled, Deferred, LastBackupCheck, IsRegistered and
                // LastRegisterCheck.
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.Desktop, dync_RSession, 1058, 33, 0, 5, 0);
                // Backup is boolean (code 1). Its name number 2 is the same one the
                // ExecutionType.Backup item uses, consistent with name numbers following member
                // names.
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.Backup, dync_RSession, 1059, 2, 1, 1, 0);
                // A final 1 appears only on the selector and schedule-day properties of the backup
                // and duplicate groups. The loop tests exactly these four against
                // DAG_string._Dimensions() instead of DAG_string._Exists().
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.BackupSelectors, dync_RSession, 1064, 5, 1, 5, 1);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.BackupScheduleDays, dync_RSession, 1065, 3, 1, 5, 1);
                // Code 6 is DAG_date, so the schedule times and every other date-valued property
                // below depend on that built-in.
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.BackupScheduleTime, dync_RSession, 1066, 4, 1, 6, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.DupeSelectors, dync_RSession, 1071, 39, 1, 5, 1);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.DupeScheduleDays, dync_RSession, 1072, 37, 1, 5, 1);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.DupeScheduleTime, dync_RSession, 1073, 38, 1, 6, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.AutomaticScheduled, dync_RSession, 1089, 1, 0, 1, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.LastBackup, dync_RSession, 1090, 96, 1, 6, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.Deferred, dync_RSession, 1095, 26, 0, 1, 0);
                // Code 2 is DAG_integer; NumRestorePoints is the only integer property of
                // RSession.
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.NumRestorePoints, dync_RSession, 1103, 106, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.NextBackup, dync_RSession, 1124, 104, 1, 6, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.LastBackupCheck, dync_RSession, 1128, 97, 0, 6, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.IsRegistered, dync_RSession, 1134, 94, 0, 1, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.LastRegisterCheck, dync_RSession, 1135, 98, 0, 6, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.LicenseCode, dync_RSession, 1139, 99, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RSession.LicenseExpiresOn, dync_RSession, 1140, 100, 1, 6, 0);
            }
            // RObject receives local id 1174. That id reappears as the return type of
            // RSession.Changes, GetParent and GetChildren, and as the parameter type of the
            // RObject and RScript constructors.
            DAGdyn_class dync_RObject = dyns_RetrospectDirectEngineDAG.FindClass(120);

            if(dync_RObject != null)
            {
                updateClass(m_types.RetrospectDirectEngineDAG.RObject, dync_RObject, 1174);
                // ChangeCounter and Name are the only properties RObject gets. The loop drops them
                // individually, and the RObject class rule tests their built-ins directly.
                updateProperty(m_types.RetrospectDirectEngineDAG.RObject.ChangeCounter, dync_RObject, 1182, 6, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RObject.Name, dync_RObject, 1183, 103, 1, 5, 0);
            }
            // eClientPlatform is registered as 1184, and RClientInfo.platform later uses 1184 as
            // its type code. It is the only property in this namespace typed by a namespace
            // enumeration rather than a built-in.
            DAGdyn_enum dynenum_eClientPlatform = dyns_RetrospectDirectEngineDAG.FindEnum(194);

            if(dynenum_eClientPlatform != null)
            {
                updateEnumeration(m_types.RetrospectDirectEngineDAG.eClientPlatform, dynenum_eClientPlatform, 1184);
                // Items take values 1 to 6 in declaration order. Item local ids run 1185 to 1190,
                // directly after the enumeration's own id.
                updateItem(m_types.RetrospectDirectEngineDAG.eClientPlatform.clientPlatUnknown, dynenum_eClientPlatform, 1185, 186, 1);
                updateItem(m_types.RetrospectDirectEngineDAG.eClientPlatform.clientPlatWindows, dynenum_eClientPlatform, 1186, 187, 2);
                updateItem(m_types.RetrospectDirectEngineDAG.eClientPlatform.clientPlatMacOS9, dynenum_eClientPlatform, 1187, 182, 3);
                updateItem(m_types.RetrospectDirectEngineDAG.eClientPlatform.clientPlatUNIX, dynenum_eClientPlatform, 1188, 185, 4);
                updateItem(m_types.RetrospectDirectEngineDAG.eClientPlatform.clientPlatMacOSX, dynenum_eClientPlatform, 1189, 183, 5);
                updateItem(m_types.RetrospectDirectEngineDAG.eClientPlatform.clientPlatNetware, dynenum_eClientPlatform, 1190, 184, 6);
            }
            // The flag set is found with FindSet and registered through updateSet instead of
            // updateEnumeration, but its items go through the same updateItem call as enumeration
            // items.
            DAGdyn_set dynset_RClientStatusFlags = dyns_RetrospectDirectEngineDAG.FindSet(116);

            if(dynset_RClientStatusFlags != null)
            {
                updateSet(m_types.RetrospectDirectEngineDAG.RClientStatusFlags, dynset_RClientStatusFlags, 1191);
                // Set items take successive powers of two, 1 through 32768, one bit each for
                // sixteen flags, so combinations add without overlap. For example, kNetOnline
                // together with kNetOpen is 1 + 64 = 65.
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetOnline, dynset_RClientStatusFlags, 1192, 210, 1);
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetKnown, dynset_RClientStatusFlags, 1193, 206, 2);
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetLocConflict, dynset_RClientStatusFlags, 1194, 207, 4);
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetSarPresent, dynset_RClientStatusFlags, 1195, 217, 8);
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetSarFixed, dynset_RClientStatusFlags, 1196, 216, 16);
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetPswdChanged, dynset_RClientStatusFlags, 1197, 212, 32);
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetOpen, dynset_RClientStatusFlags, 1198, 211, 64);
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetAuthentic, dynset_RClientStatusFlags, 1199, 204, 128);
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetShutdown, dynset_RClientStatusFlags, 1200, 218, 256);
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetReserved, dynset_RClientStatusFlags, 1201, 215, 512);
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetExclusive, dynset_RClientStatusFlags, 1202, 205, 1024);
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetOff, dynset_RClientStatusFlags, 1203, 209, 2048);
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetRO, dynset_RClientStatusFlags, 1204, 213, 4096);
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetRemConflict, dynset_RClientStatusFlags, 1205, 214, 8192);
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetUsesCertificate, dynset_RClientStatusFlags, 1206, 219, 16384);
                // kNetNotLoggedIn holds 32768, which is 1 shifted left 15 times, the highest of
                // the sixteen bits. Any flag added after it would need 65536, which no longer fits
                // in sixteen bits.
                updateItem(m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetNotLoggedIn, dynset_RClientStatusFlags, 1207, 208, 32768);
            }
            // RClientInfo receives local id 1208, which is RSession.CheckStatus's return type, so
            // losing this class also removes CheckStatus and, through it, RSession.
            DAGdyn_class dync_RClientInfo = dyns_RetrospectDirectEngineDAG.FindClass(115);

            if(dync_RClientInfo != null)
            {
                updateClass(m_types.RetrospectDirectEngineDAG.RClientInfo, dync_RClientInfo, 1208);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.valid, dync_RClientInfo, 1209, 265, 1, 1, 0);
                // platform uses eClientPlatform's local id 1184 as its type, which is why the loop
                // drops this property when that enumeration is invalidated.
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.platform, dync_RClientInfo, 1210, 237, 1, 1184, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.featuref, dync_RClientInfo, 1211, 197, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.optionf, dync_RClientInfo, 1212, 233, 1, 2, 0);
                // statusf is typed as a plain integer (code 2), not as the RClientStatusFlags set
                // (1191). No rule in the loop ties RClientInfo to that set.
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.statusf, dync_RClientInfo, 1213, 259, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.priority, dync_RClientInfo, 1214, 238, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.speed, dync_RClientInfo, 1215, 258, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.tzinfo, dync_RClientInfo, 1216, 264, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.ckoffset, dync_RClientInfo, 1217, 179, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.echoTime, dync_RClientInfo, 1218, 195, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.connTime, dync_RClientInfo, 1219, 188, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.idleTime, dync_RClientInfo, 1220, 201, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.rsrv2, dync_RClientInfo, 1221, 246, 1, 2, 0);
                // lastConn is the only date-typed member of RClientInfo, and it is the reason the
                // class rule below tests DAG_date.
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.lastConn, dync_RClientInfo, 1222, 226, 1, 6, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.serNo, dync_RClientInfo, 1223, 251, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.resAddr, dync_RClientInfo, 1224, 240, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.activity, dync_RClientInfo, 1225, 175, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.name, dync_RClientInfo, 1226, 228, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.reserver, dync_RClientInfo, 1227, 241, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.opname, dync_RClientInfo, 1228, 232, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.versname, dync_RClientInfo, 1229, 266, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.hardware, dync_RClientInfo, 1230, 199, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RClientInfo.software, dync_RClientInfo, 1231, 255, 1, 5, 0);
            }
            // RVolume receives local id 1232. It is used as GetMyComputer's single result, as the
            // element type of the source, destination and selected-volume arrays, and as parameter
            // type in DefineBackup, DefineDupe and GetSystemStateSelected.
            DAGdyn_class dync_RVolume = dyns_RetrospectDirectEngineDAG.FindClass(129);

            if(dync_RVolume != null)
            {
                updateClass(m_types.RetrospectDirectEngineDAG.RVolume, dync_RVolume, 1232);
                updateProperty(m_types.RetrospectDirectEngineDAG.RVolume.TotalSize, dync_RVolume, 1233, 169, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RVolume.FreeSpace, dync_RVolume, 1234, 47, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RVolume.Removable, dync_RVolume, 1235, 139, 1, 1, 0);
                // UsePercent is the one RVolume property that passes 0 in the third position;
                // otherwise it is an integer like TotalSize and FreeSpace.
                updateProperty(m_types.RetrospectDirectEngineDAG.RVolume.UsePercent, dync_RVolume, 1236, 171, 0, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RVolume.DupePath, dync_RVolume, 1237, 36, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RVolume.SystemVolume, dync_RVolume, 1238, 165, 1, 1, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RVolume.Offline, dync_RVolume, 1239, 108, 1, 1, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RVolume.UniqueID, dync_RVolume, 1240, 170, 1, 5, 0);
            }
            // ExecutionType is registered as 1241, which RExecutionUnit.GetExecutionType returns.
            // An incomplete enumeration therefore also costs RExecutionUnit its method and,
            // through the class rule, the whole class.
            DAGdyn_enum dynenum_ExecutionType = dyns_RetrospectDirectEngineDAG.FindEnum(45);

            if(dynenum_ExecutionType != null)
            {
                updateEnumeration(m_types.RetrospectDirectEngineDAG.ExecutionType, dynenum_ExecutionType, 1241);
                // Items take values 1 to 4. Backup reuses name number 2, which RSession.Backup
                // also carries.
                updateItem(m_types.RetrospectDirectEngineDAG.ExecutionType.Backup, dynenum_ExecutionType, 1242, 2, 1);
                updateItem(m_types.RetrospectDirectEngineDAG.ExecutionType.Duplicate, dynenum_ExecutionType, 1243, 40, 2);
                updateItem(m_types.RetrospectDirectEngineDAG.ExecutionType.Grooming, dynenum_ExecutionType, 1244, 91, 3);
                updateItem(m_types.RetrospectDirectEngineDAG.ExecutionType.Recatalog, dynenum_ExecutionType, 1245, 131, 4);
            }
            // RExecutionUnit receives local id 1246. RSession.GetExecutionUnit returns a single
            // unit, and GetExecutionUnitArray returns an array of them.
            DAGdyn_class dync_RExecutionUnit = dyns_RetrospectDirectEngineDAG.FindClass(118);

            if(dync_RExecutionUnit != null)
            {
                updateClass(m_types.RetrospectDirectEngineDAG.RExecutionUnit, dync_RExecutionUnit, 1246);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionUnit.Executing, dync_RExecutionUnit, 1247, 43, 1, 1, 0);
                // RemainingTime uses code 7, DAG_duration, the only duration-typed member anywhere
                // in this namespace.
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionUnit.RemainingTime, dync_RExecutionUnit, 1248, 138, 1, 7, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionUnit.PercentComplete, dync_RExecutionUnit, 1249, 113, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionUnit.TotalFiles, dync_RExecutionUnit, 1250, 168, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionUnit.RemainingFiles, dync_RExecutionUnit, 1251, 137, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionUnit.TotalBytes, dync_RExecutionUnit, 1252, 167, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionUnit.RemainingBytes, dync_RExecutionUnit, 1253, 136, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionUnit.CurrentFile, dync_RExecutionUnit, 1254, 17, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionUnit.CurrentTask, dync_RExecutionUnit, 1255, 18, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionUnit.Verifying, dync_RExecutionUnit, 1260, 173, 1, 1, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionUnit.Source, dync_RExecutionUnit, 1261, 160, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionUnit.Dest, dync_RExecutionUnit, 1262, 34, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionUnit.HistId, dync_RExecutionUnit, 1263, 93, 1, 2, 0);
            }
            // RExecutionHistory receives local id 1264. It is returned singly by GetLastRestore
            // and GetExecutionHistory, and as an array by GetBackupHistory.
            DAGdyn_class dync_RExecutionHistory = dyns_RetrospectDirectEngineDAG.FindClass(117);

            if(dync_RExecutionHistory != null)
            {
                updateClass(m_types.RetrospectDirectEngineDAG.RExecutionHistory, dync_RExecutionHistory, 1264);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionHistory.ExecutionTime, dync_RExecutionHistory, 1265, 44, 1, 6, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionHistory.NumErrors, dync_RExecutionHistory, 1266, 105, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionHistory.NumWarnings, dync_RExecutionHistory, 1267, 107, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionHistory.OperationLog, dync_RExecutionHistory, 1268, 109, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RExecutionHistory.DiskFull, dync_RExecutionHistory, 1269, 35, 1, 1, 0);
            }
            // RTreeObject (1279) has no properties. It is kept or lost purely on its methods, all
            // of which are added in the method pass.
            DAGdyn_class dync_RTreeObject = dyns_RetrospectDirectEngineDAG.FindClass(128);

            if(dync_RTreeObject != null)
            {
                updateClass(m_types.RetrospectDirectEngineDAG.RTreeObject, dync_RTreeObject, 1279);
            }
            // RTreeNode receives local id 1315. RTreeObject.Find and RTreeFolder.GetChildNodes
            // return arrays of it, and its own GetParent returns one.
            DAGdyn_class dync_RTreeNode = dyns_RetrospectDirectEngineDAG.FindClass(127);

            if(dync_RTreeNode != null)
            {
                updateClass(m_types.RetrospectDirectEngineDAG.RTreeNode, dync_RTreeNode, 1315);
                // Name passes 0 in the third position here, and on RRestorePoint as well, but 1 on
                // RObject; the name number 103 is the same on all three.
                updateProperty(m_types.RetrospectDirectEngineDAG.RTreeNode.Name, dync_RTreeNode, 1320, 103, 0, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RTreeNode.Depth, dync_RTreeNode, 1321, 32, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RTreeNode.Selected, dync_RTreeNode, 1322, 152, 0, 1, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RTreeNode.Match, dync_RTreeNode, 1323, 101, 1, 1, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RTreeNode.Path, dync_RTreeNode, 1324, 112, 1, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RTreeNode.VirtualPath, dync_RTreeNode, 1325, 174, 1, 5, 0);
            }
            // RTreeFolder receives local id 1337, the return type of every RTreeObject getter such
            // as GetRoot and GetDesktop.
            DAGdyn_class dync_RTreeFolder = dyns_RetrospectDirectEngineDAG.FindClass(126);

            if(dync_RTreeFolder != null)
            {
                updateClass(m_types.RetrospectDirectEngineDAG.RTreeFolder, dync_RTreeFolder, 1337);
                updateProperty(m_types.RetrospectDirectEngineDAG.RTreeFolder.Partial, dync_RTreeFolder, 1338, 111, 1, 1, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RTreeFolder.System, dync_RTreeFolder, 1341, 164, 1, 1, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RTreeFolder.HasConflict, dync_RTreeFolder, 1342, 92, 1, 1, 0);
            }
            // RTreeFile receives local id 1343. No method or parameter shown here refers to that
            // id.
            DAGdyn_class dync_RTreeFile = dyns_RetrospectDirectEngineDAG.FindClass(125);

            if(dync_RTreeFile != null)
            {
                updateClass(m_types.RetrospectDirectEngineDAG.RTreeFile, dync_RTreeFile, 1343);
                updateProperty(m_types.RetrospectDirectEngineDAG.RTreeFile.Size, dync_RTreeFile, 1344, 159, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RTreeFile.Modified, dync_RTreeFile, 1345, 102, 1, 6, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RTreeFile.Conflict, dync_RTreeFile, 1346, 12, 1, 1, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RTreeFile.ConflictSize, dync_RTreeFile, 1347, 14, 1, 2, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RTreeFile.ConflictModified, dync_RTreeFile, 1348, 13, 1, 6, 0);
            }
            // RRestorePoint receives local id 1352. It is the element type of GetRestorePoints and
            // DeleteRestorePoints, and a parameter of RestoreClient and RArchive.GetTree.
            DAGdyn_class dync_RRestorePoint = dyns_RetrospectDirectEngineDAG.FindClass(121);

            if(dync_RRestorePoint != null)
            {
                updateClass(m_types.RetrospectDirectEngineDAG.RRestorePoint, dync_RRestorePoint, 1352);
                updateProperty(m_types.RetrospectDirectEngineDAG.RRestorePoint.Name, dync_RRestorePoint, 1353, 103, 0, 5, 0);
                updateProperty(m_types.RetrospectDirectEngineDAG.RRestorePoint.arcID, dync_RRestorePoint, 1354, 176, 0, 2, 0);
            }
            // RScript (1380) and RArchive (1388) get no properties. RArchive's id is the return
            // type of RRestorePoint.GetArchive.
            DAGdyn_class dync_RScript = dyns_RetrospectDirectEngineDAG.FindClass(123);

            if(dync_RScript != null)
                updateClass(m_types.RetrospectDirectEngineDAG.RScript, dync_RScript, 1380);

            DAGdyn_class dync_RArchive = dyns_RetrospectDirectEngineDAG.FindClass(114);

            if(dync_RArchive != null)
                updateClass(m_types.RetrospectDirectEngineDAG.RArchive, dync_RArchive, 1388);
        }
        // Second lookup of the same namespace. By the time any method below names a type by local
        // id, every class, enumeration and set has already been registered; GetSession, for
        // example, returns 1013, which RSession received after RMetaSession in the first pass.
        DAGdyn_namespace dyns_RetrospectDirectEngineDAG_2 = other.FindNamespace(143);

        if(dyns_RetrospectDirectEngineDAG_2 != null)
        {
            // Classes are found again by the numbers used in the first pass. A class that was
            // absent there is absent here too, so its methods are never registered.
            DAGdyn_class dync_RMetaSession = dyns_RetrospectDirectEngineDAG_2.FindClass(119);

            if(dync_RMetaSession != null)
            {
                // Constructors are the methods named after their class. They pass 16 in the fifth
                // position, where every other method passes 0, use their class number as name
                // number, and return their own class's local id.
                updateMethod(m_types.RetrospectDirectEngineDAG.RMetaSession.RMetaSession, dync_RMetaSession, 1001, 119, 16, 1000, 0);
                // Parameters are described as DAGmetaparam arrays. The two-number form pairs a
                // type code with a trailing 0 or 1, so GetSession takes one integer (code 2) with
                // the trailing 0.
                DAGmetaparam[] parms_GetSession = 
                    {
                        new DAGmetaparam(2, 0)
                    };

                // Every parameter array goes through paramsTypeXlateOut before updateMethod
                // receives it, and every call passes the array's length as the count. Adding a
                // parameter means changing the array, this count and the count given to
                // updateMethod together.
                paramsTypeXlateOut(1, parms_GetSession);
                // The longer updateMethod form adds the parameter count and array after the return
                // type and its trailing flag. The return type 1013 is RSession's id, which is why
                // the loop drops GetSession once RSession is gone.
                updateMethod(m_types.RetrospectDirectEngineDAG.RMetaSession.GetSession, dync_RMetaSession, 1003, 83, 0, 1013, 0, 1, parms_GetSession);
            }
            DAGdyn_class dync_RSession = dyns_RetrospectDirectEngineDAG_2.FindClass(124);

            if(dync_RSession != null)
            {
                DAGmetaparam[] parms_RSession = 
                    {
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(1, parms_RSession);
                // The RSession constructor takes one string and returns 1013. The loop drops it if
                // DAG_string or the class itself does not exist.
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.RSession, dync_RSession, 1014, 124, 16, 1013, 0, 1, parms_RSession);
                // Methods without parameters use the short form: local id, name number, 0, return
                // type and trailing flag. SessionID returns an integer (2), so it depends on
                // DAG_integer alone.
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.SessionID, dync_RSession, 1017, 154, 0, 2, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.Owner, dync_RSession, 1019, 110, 0, 5, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetCmdLine, dync_RSession, 1021, 56, 0, 5, 0);
                // These control methods return 0 and take nothing, so no rule ties them to a type.
                // They count only as members RSession's class rule requires to exist.
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.End, dync_RSession, 1023, 41, 0, 0, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.StopAllExecUnits, dync_RSession, 1025, 162, 0, 0, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.ToggleStopAll, dync_RSession, 1027, 166, 0, 0, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.StopEngine, dync_RSession, 1029, 163, 0, 0, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.ReLaunchEngine, dync_RSession, 1031, 130, 0, 0, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.KeepAlive, dync_RSession, 1033, 95, 0, 0, 0);
                // GetMyComputer returns a single RVolume (1232 with trailing 0), so the loop
                // checks it with RVolume._Exists().
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetMyComputer, dync_RSession, 1049, 68, 0, 1232, 0);
                // Changes returns RObject with trailing 1, and the loop checks it with
                // RObject._Dimensions() instead of _Exists(); the same pairing holds for every
                // method here that ends in 1.
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.Changes, dync_RSession, 1051, 7, 0, 1174, 1);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetMyDocuments, dync_RSession, 1053, 69, 0, 5, 0);
                DAGmetaparam[] parms_SetMyDocuments = 
                    {
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(1, parms_SetMyDocuments);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.SetMyDocuments, dync_RSession, 1055, 156, 0, 0, 0, 1, parms_SetMyDocuments);
                // The four volume getters all return RVolume with trailing 1, so each depends on
                // RVolume._Dimensions() being at least 1.
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetBackupSources, dync_RSession, 1060, 51, 0, 1232, 1);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetBackupDestinations, dync_RSession, 1062, 49, 0, 1232, 1);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetDupeSources, dync_RSession, 1067, 60, 0, 1232, 1);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetDupeDestinations, dync_RSession, 1069, 59, 0, 1232, 1);
                // The four-number form names a namespace class: local id 1232 and catalog number
                // 129, the numbers RVolume was registered and found with, then 0 and the trailing
                // flag. The two volume parameters and two string parameters carry 1 and are tested
                // with _Dimensions, while the date parameter carries 0 and is tested with _Exists.
                DAGmetaparam[] parms_DefineBackup = 
                    {
                        new DAGmetaparam(1232, 129, 0, 1),
                        new DAGmetaparam(1232, 129, 0, 1),
                        new DAGmetaparam(5, 1),
                        new DAGmetaparam(5, 1),
                        new DAGmetaparam(6, 0)
                    };

                paramsTypeXlateOut(5, parms_DefineBackup);
                // DefineBackup returns a boolean (code 1), which is why its rule tests DAG_boolean
                // although no parameter is boolean.
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.DefineBackup, dync_RSession, 1074, 27, 0, 1, 0, 5, parms_DefineBackup);
                // DefineDupe takes the same parameters as DefineBackup plus a boolean in third
                // place, and returns 0. Its rule tests the same four conditions for that reason.
                DAGmetaparam[] parms_DefineDupe = 
                    {
                        new DAGmetaparam(1232, 129, 0, 1),
                        new DAGmetaparam(1232, 129, 0, 1),
                        new DAGmetaparam(1, 0),
                        new DAGmetaparam(5, 1),
                        new DAGmetaparam(5, 1),
                        new DAGmetaparam(6, 0)
                    };

                paramsTypeXlateOut(6, parms_DefineDupe);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.DefineDupe, dync_RSession, 1081, 28, 0, 0, 0, 6, parms_DefineDupe);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetExecutionUnit, dync_RSession, 1091, 63, 0, 1246, 0);
                // GetExecutionUnit and GetExecutionUnitArray differ only in the trailing flag, so
                // one is checked against RExecutionUnit._Exists() and the other against its
                // _Dimensions().
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetExecutionUnitArray, dync_RSession, 1093, 64, 0, 1246, 1);
                DAGmetaparam[] parms_Run = 
                    {
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(1, parms_Run);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.Run, dync_RSession, 1096, 144, 0, 0, 0, 1, parms_Run);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetStartupStatus, dync_RSession, 1099, 86, 0, 5, 0);
                // GetLiveTree returns a single RTreeObject (1279), tying RSession to the tree
                // classes.
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetLiveTree, dync_RSession, 1101, 66, 0, 1279, 0);
                DAGmetaparam[] parms_GetRestorePoints = 
                    {
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(1, parms_GetRestorePoints);
                // GetRestorePoints takes a string and returns an array of RRestorePoint (1352 with
                // trailing 1). Its rule tests DAG_string and RRestorePoint._Dimensions().
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetRestorePoints, dync_RSession, 1104, 79, 0, 1352, 1, 1, parms_GetRestorePoints);
                DAGmetaparam[] parms_GetSingleRestorePoint = 
                    {
                        new DAGmetaparam(2, 0),
                        new DAGmetaparam(2, 0)
                    };

                paramsTypeXlateOut(2, parms_GetSingleRestorePoint);
                // GetSingleRestorePoint takes two integers and returns one restore point, so it
                // depends on DAG_integer and RRestorePoint._Exists().
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetSingleRestorePoint, dync_RSession, 1107, 84, 0, 1352, 0, 2, parms_GetSingleRestorePoint);
                // DeleteRestorePoints takes an array of restore points (1352, catalog class 121,
                // trailing 1) and returns 0. Its only rule is the _Dimensions check on
                // RRestorePoint.
                DAGmetaparam[] parms_DeleteRestorePoints = 
                    {
                        new DAGmetaparam(1352, 121, 0, 1)
                    };

                paramsTypeXlateOut(1, parms_DeleteRestorePoints);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.DeleteRestorePoints, dync_RSession, 1111, 31, 0, 0, 0, 1, parms_DeleteRestorePoints);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.ReleaseRestorePoints, dync_RSession, 1114, 134, 0, 0, 0);
                // RestoreClient takes a restore point, a tree object, three strings and a boolean,
                // and returns RRestoreResults (1006). Its rule tests all five of those types, so
                // an incomplete RRestoreResults enumeration ends up removing RestoreClient and
                // then RSession.
                DAGmetaparam[] parms_RestoreClient = 
                    {
                        new DAGmetaparam(1352, 121, 0, 0),
                        new DAGmetaparam(1279, 128, 0, 0),
                        new DAGmetaparam(5, 0),
                        new DAGmetaparam(5, 0),
                        new DAGmetaparam(5, 0),
                        new DAGmetaparam(1, 0)
                    };

                paramsTypeXlateOut(6, parms_RestoreClient);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.RestoreClient, dync_RSession, 1116, 142, 0, 1006, 0, 6, parms_RestoreClient);
                DAGmetaparam[] parms_GetBackupHistory = 
                    {
                        new DAGmetaparam(2, 0)
                    };

                paramsTypeXlateOut(1, parms_GetBackupHistory);
                // GetBackupHistory takes an integer and returns an array of RExecutionHistory
                // (1264 with trailing 1).
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetBackupHistory, dync_RSession, 1125, 50, 0, 1264, 1, 1, parms_GetBackupHistory);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetLastRestore, dync_RSession, 1129, 65, 0, 1264, 0);
                DAGmetaparam[] parms_GroomLowWater = 
                    {
                        new DAGmetaparam(1, 0)
                    };

                paramsTypeXlateOut(1, parms_GroomLowWater);
                // GroomLowWater takes and returns a boolean (code 1 on both sides), so its rule
                // tests DAG_boolean alone.
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GroomLowWater, dync_RSession, 1131, 90, 0, 1, 0, 1, parms_GroomLowWater);
                DAGmetaparam[] parms_Register = 
                    {
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(1, parms_Register);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.Register, dync_RSession, 1136, 132, 0, 1, 0, 1, parms_Register);
                DAGmetaparam[] parms_CheckStatus = 
                    {
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(1, parms_CheckStatus);
                // CheckStatus takes a string and returns RClientInfo (1208), linking RSession's
                // survival to RClientInfo and, through its platform property, to eClientPlatform.
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.CheckStatus, dync_RSession, 1141, 10, 0, 1208, 0, 1, parms_CheckStatus);
                DAGmetaparam[] parms_GetClientBootPath = 
                    {
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(1, parms_GetClientBootPath);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetClientBootPath, dync_RSession, 1144, 54, 0, 5, 0, 1, parms_GetClientBootPath);
                // GetClients returns a string array (5 with trailing 1), the only method here
                // checked against DAG_string._Dimensions() alone.
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetClients, dync_RSession, 1147, 55, 0, 5, 1);
                DAGmetaparam[] parms_GetProgOptVal = 
                    {
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(1, parms_GetProgOptVal);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetProgOptVal, dync_RSession, 1149, 76, 0, 2, 0, 1, parms_GetProgOptVal);
                DAGmetaparam[] parms_GetProgOptTxt = 
                    {
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(1, parms_GetProgOptTxt);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetProgOptTxt, dync_RSession, 1152, 75, 0, 5, 0, 1, parms_GetProgOptTxt);
                // GetSessToken takes two strings and returns a string, while VerifySessToken below
                // takes two strings and returns a boolean. Their rules differ for that reason.
                DAGmetaparam[] parms_GetSessToken = 
                    {
                        new DAGmetaparam(5, 0),
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(2, parms_GetSessToken);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetSessToken, dync_RSession, 1155, 82, 0, 5, 0, 2, parms_GetSessToken);
                DAGmetaparam[] parms_VerifySessToken = 
                    {
                        new DAGmetaparam(5, 0),
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(2, parms_VerifySessToken);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.VerifySessToken, dync_RSession, 1159, 172, 0, 1, 0, 2, parms_VerifySessToken);
                // SetPassword takes three strings and returns a boolean. Its rule tests DAG_string
                // and DAG_boolean, like Register and CheckAdminPassword.
                DAGmetaparam[] parms_SetPassword = 
                    {
                        new DAGmetaparam(5, 0),
                        new DAGmetaparam(5, 0),
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(3, parms_SetPassword);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.SetPassword, dync_RSession, 1163, 157, 0, 1, 0, 3, parms_SetPassword);
                DAGmetaparam[] parms_CheckAdminPassword = 
                    {
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(1, parms_CheckAdminPassword);
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.CheckAdminPassword, dync_RSession, 1168, 9, 0, 1, 0, 1, parms_CheckAdminPassword);
                DAGmetaparam[] parms_GetExecutionHistory = 
                    {
                        new DAGmetaparam(2, 0)
                    };

                paramsTypeXlateOut(1, parms_GetExecutionHistory);
                // GetExecutionHistory takes an integer and returns a single RExecutionHistory,
                // unlike GetBackupHistory, which returns an array.
                updateMethod(m_types.RetrospectDirectEngineDAG.RSession.GetExecutionHistory, dync_RSession, 1171, 61, 0, 1264, 0, 1, parms_GetExecutionHistory);
            }
            DAGdyn_class dync_RObject = dyns_RetrospectDirectEngineDAG_2.FindClass(120);

            if(dync_RObject != null)
            {
                // The RObject constructor takes one RObject (local id 1174, catalog class 120), a
                // parameter of its own class.
                DAGmetaparam[] parms_RObject = 
                    {
                        new DAGmetaparam(1174, 120, 0, 0)
                    };

                paramsTypeXlateOut(1, parms_RObject);
                updateMethod(m_types.RetrospectDirectEngineDAG.RObject.RObject, dync_RObject, 1175, 120, 16, 1174, 0, 1, parms_RObject);
                updateMethod(m_types.RetrospectDirectEngineDAG.RObject.GetParent, dync_RObject, 1178, 74, 0, 1174, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RObject.GetChildren, dync_RObject, 1180, 53, 0, 1174, 1);
            }
            DAGdyn_class dync_RExecutionUnit = dyns_RetrospectDirectEngineDAG_2.FindClass(118);

            if(dync_RExecutionUnit != null)
            {
                // Stop returns 0 and takes nothing, so it is tested only by RExecutionUnit's class
                // rule. GetExecutionType returns ExecutionType (1241).
                updateMethod(m_types.RetrospectDirectEngineDAG.RExecutionUnit.Stop, dync_RExecutionUnit, 1256, 161, 0, 0, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RExecutionUnit.GetExecutionType, dync_RExecutionUnit, 1258, 62, 0, 1241, 0);
            }
            DAGdyn_class dync_RTreeObject = dyns_RetrospectDirectEngineDAG_2.FindClass(128);

            if(dync_RTreeObject != null)
            {
                // All six tree getters return a single RTreeFolder (1337), so losing RTreeFolder
                // removes all six and then RTreeObject.
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.GetRoot, dync_RTreeObject, 1280, 80, 0, 1337, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.GetDesktop, dync_RTreeObject, 1282, 58, 0, 1337, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.GetMyDocuments, dync_RTreeObject, 1284, 69, 0, 1337, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.GetRealDesktop, dync_RTreeObject, 1286, 77, 0, 1337, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.GetRealMyDocuments, dync_RTreeObject, 1288, 78, 0, 1337, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.GetMyComputer, dync_RTreeObject, 1290, 68, 0, 1337, 0);
                // GetSelectedVolumes returns an RVolume array, which is RTreeObject's only link to
                // RVolume apart from GetSystemStateSelected's parameter.
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.GetSelectedVolumes, dync_RTreeObject, 1292, 81, 0, 1232, 1);
                DAGmetaparam[] parms_Find = 
                    {
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(1, parms_Find);
                // Find takes a string and returns an array of RTreeNode (1315 with trailing 1).
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.Find, dync_RTreeObject, 1294, 46, 0, 1315, 1, 1, parms_Find);
                DAGmetaparam[] parms_Compare = 
                    {
                        new DAGmetaparam(5, 0),
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(2, parms_Compare);
                // Compare takes two strings and returns 0, so only DAG_string guards it.
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.Compare, dync_RTreeObject, 1297, 11, 0, 0, 0, 2, parms_Compare);
                DAGmetaparam[] parms_ResetSelections = 
                    {
                        new DAGmetaparam(1, 0)
                    };

                paramsTypeXlateOut(1, parms_ResetSelections);
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.ResetSelections, dync_RTreeObject, 1301, 141, 0, 0, 0, 1, parms_ResetSelections);
                DAGmetaparam[] parms_GetSystemStateSelected = 
                    {
                        new DAGmetaparam(1232, 129, 0, 0)
                    };

                paramsTypeXlateOut(1, parms_GetSystemStateSelected);
                // GetSystemStateSelected takes one RVolume and returns a boolean. Its rule tests
                // RVolume._Exists() because the parameter carries trailing 0.
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.GetSystemStateSelected, dync_RTreeObject, 1304, 88, 0, 1, 0, 1, parms_GetSystemStateSelected);
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.Release, dync_RTreeObject, 1307, 133, 0, 0, 0);
                // CreateRTreeFolderArray returns an array of RTreeFolder, and
                // CreateTreeObjectArray returns an array of RTreeObject's own type, 1279.
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.CreateRTreeFolderArray, dync_RTreeObject, 1309, 15, 0, 1337, 1);
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.CreateTreeObjectArray, dync_RTreeObject, 1311, 16, 0, 1279, 1);
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeObject.SelectedCount, dync_RTreeObject, 1313, 153, 0, 2, 0);
            }
            DAGdyn_class dync_RTreeNode = dyns_RetrospectDirectEngineDAG_2.FindClass(127);

            if(dync_RTreeNode != null)
            {
                // RTreeNode.GetTree returns RTreeObject, closing a cycle: RTreeObject's getters
                // need RTreeFolder, RTreeFolder needs GetChildNodes and so RTreeNode, and
                // RTreeNode needs GetTree and so RTreeObject.
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeNode.GetTree, dync_RTreeNode, 1316, 89, 0, 1279, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeNode.GetParent, dync_RTreeNode, 1318, 74, 0, 1315, 0);
            }
            DAGdyn_class dync_RTreeFolder = dyns_RetrospectDirectEngineDAG_2.FindClass(126);

            // GetChildNodes is RTreeFolder's only method, and the folder's class rule requires it.
            if(dync_RTreeFolder != null)
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeFolder.GetChildNodes, dync_RTreeFolder, 1339, 52, 0, 1315, 1);

            DAGdyn_class dync_RTreeFile = dyns_RetrospectDirectEngineDAG_2.FindClass(125);

            if(dync_RTreeFile != null)
            {
                DAGmetaparam[] parms_Rename = 
                    {
                        new DAGmetaparam(5, 0)
                    };

                paramsTypeXlateOut(1, parms_Rename);
                // Rename takes a string and returns a boolean. It is RTreeFile's only method and
                // is required by RTreeFile's class rule.
                updateMethod(m_types.RetrospectDirectEngineDAG.RTreeFile.Rename, dync_RTreeFile, 1349, 140, 0, 1, 0, 1, parms_Rename);
            }
            DAGdyn_class dync_RRestorePoint = dyns_RetrospectDirectEngineDAG_2.FindClass(121);

            if(dync_RRestorePoint != null)
            {
                // GetCreated returns a date; the other getters return integers, booleans or a
                // string, and each is checked against that one built-in.
                updateMethod(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetCreated, dync_RRestorePoint, 1355, 57, 0, 6, 0);
                // GetTree ties RRestorePoint to RTreeObject, and GetArchive further down ties it
                // to RArchive, whose own GetTree takes a restore point. Losing either
                // RRestorePoint or RArchive therefore costs both classes.
                updateMethod(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetTree, dync_RRestorePoint, 1357, 89, 0, 1279, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetLocked, dync_RRestorePoint, 1359, 67, 0, 1, 0);
                DAGmetaparam[] parms_SetLocked = 
                    {
                        new DAGmetaparam(1, 0)
                    };

                paramsTypeXlateOut(1, parms_SetLocked);
                // SetLocked takes a boolean and returns 0, and its rule tests DAG_boolean for the
                // parameter.
                updateMethod(m_types.RetrospectDirectEngineDAG.RRestorePoint.SetLocked, dync_RRestorePoint, 1361, 155, 0, 0, 0, 1, parms_SetLocked);
                updateMethod(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetNumErrors, dync_RRestorePoint, 1364, 70, 0, 2, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetNumWarnings, dync_RRestorePoint, 1366, 72, 0, 2, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetOperationLog, dync_RRestorePoint, 1368, 73, 0, 5, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RRestorePoint.Delete, dync_RRestorePoint, 1370, 29, 0, 0, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetArchive, dync_RRestorePoint, 1372, 48, 0, 1388, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetSnapshotID, dync_RRestorePoint, 1374, 85, 0, 2, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetSystemState, dync_RRestorePoint, 1376, 87, 0, 1, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RRestorePoint.ReleaseTree, dync_RRestorePoint, 1378, 135, 0, 0, 0);
            }
            DAGdyn_class dync_RScript = dyns_RetrospectDirectEngineDAG_2.FindClass(123);

            if(dync_RScript != null)
            {
                DAGmetaparam[] parms_RScript = 
                    {
                        new DAGmetaparam(1174, 120, 0, 0)
                    };

                paramsTypeXlateOut(1, parms_RScript);
                // The RScript constructor takes an RObject (1174, catalog class 120) and returns
                // its own class, 1380, so its rule tests both RObject and RScript.
                updateMethod(m_types.RetrospectDirectEngineDAG.RScript.RScript, dync_RScript, 1381, 123, 16, 1380, 0, 1, parms_RScript);
                // Check returns a string and Execute returns 0. Only Check has a type rule;
                // Execute is required just to exist.
                updateMethod(m_types.RetrospectDirectEngineDAG.RScript.Check, dync_RScript, 1384, 8, 0, 5, 0);
                updateMethod(m_types.RetrospectDirectEngineDAG.RScript.Execute, dync_RScript, 1386, 42, 0, 0, 0);
            }
            DAGdyn_class dync_RArchive = dyns_RetrospectDirectEngineDAG_2.FindClass(114);

            if(dync_RArchive != null)
            {
                DAGmetaparam[] parms_SetRestorePointLock = 
                    {
                        new DAGmetaparam(2, 0),
                        new DAGmetaparam(1, 0)
                    };

                paramsTypeXlateOut(2, parms_SetRestorePointLock);
                // SetRestorePointLock takes an integer and a boolean and returns 0.
                // DeleteRestorePoint below takes only an integer.
                updateMethod(m_types.RetrospectDirectEngineDAG.RArchive.SetRestorePointLock, dync_RArchive, 1389, 158, 0, 0, 0, 2, parms_SetRestorePointLock);
                DAGmetaparam[] parms_DeleteRestorePoint = 
                    {
                        new DAGmetaparam(2, 0)
                    };

                paramsTypeXlateOut(1, parms_DeleteRestorePoint);
                updateMethod(m_types.RetrospectDirectEngineDAG.RArchive.DeleteRestorePoint, dync_RArchive, 1393, 30, 0, 0, 0, 1, parms_DeleteRestorePoint);
                DAGmetaparam[] parms_GetTree = 
                    {
                        new DAGmetaparam(1352, 121, 0, 0)
                    };

                paramsTypeXlateOut(1, parms_GetTree);
                // RArchive.GetTree takes a single restore point (1352, class 121, trailing 0) and
                // returns RTreeObject, so its rule tests both RRestorePoint and RTreeObject.
                updateMethod(m_types.RetrospectDirectEngineDAG.RArchive.GetTree, dync_RArchive, 1396, 89, 0, 1279, 0, 1, parms_GetTree);
                updateMethod(m_types.RetrospectDirectEngineDAG.RArchive.GetNumRestorePoints, dync_RArchive, 1399, 71, 0, 2, 0);
            }
        }
        // Repeats the dependency rules until a full pass invalidates nothing. Each rule acts only
        // while its target still reports _Exists, so a rule fires again only if invalidate leaves
        // its target existing. Traced example: if one eClientPlatform item is absent, pass one
        // drops the enumeration, platform and RClientInfo; pass two drops CheckStatus and then
        // RSession; pass three drops GetSession and then RMetaSession; pass four changes nothing,
        // and the loop ends.
        for(bool again = true; again; )
        {
            // Cleared at the start of every pass and set again by any invalidation, so one extra
            // pass always runs after the last change to confirm that nothing else depends on it.
            again = false;

            // The constructor is dropped if its class is gone. Rules that depend on something
            // invalidated later in the same pass fire on the next pass, which is why a single pass
            // is not enough.
            if(!m_types.RetrospectDirectEngineDAG.RMetaSession._Exists() && m_types.RetrospectDirectEngineDAG.RMetaSession.RMetaSession._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RMetaSession.RMetaSession);
            }

            // GetSession needs DAG_integer for its parameter and RSession for its result.
            // RSession's own rule comes much later, so this fires on the pass after RSession
            // falls.
            if(!m_types.DAGbuiltin.DAG_integer._Exists() || !m_types.RetrospectDirectEngineDAG.RSession._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RMetaSession.GetSession._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RMetaSession.GetSession);
                }
            }

            // RMetaSession survives only with both members. Because this rule comes after the
            // GetSession rule, both are dropped within the same pass once RSession is gone.
            if(!m_types.RetrospectDirectEngineDAG.RMetaSession.RMetaSession._Exists() || !m_types.RetrospectDirectEngineDAG.RMetaSession.GetSession._Exists())
            {
                if(m_types.RetrospectDirectEngineDAG.RMetaSession._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RMetaSession);
                    // Losing any class also invalidates the namespace stub and clears m_valid. The
                    // guard is on the class, so the namespace may be invalidated again each time
                    // another class falls.
                    invalidate(m_types.RetrospectDirectEngineDAG);
                    m_types.m_valid = false;
                }
            }

            // An enumeration is kept only with all of its items. Enumeration and set rules
            // invalidate just the type itself, never the namespace and never m_valid; any wider
            // effect comes through members that use the type.
            if(m_types.RetrospectDirectEngineDAG.RRestoreResults._Exists())
            {
                if(!m_types.RetrospectDirectEngineDAG.RRestoreResults.kRestoreSuccess._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RRestoreResults.kRestoreDestinationUnavailable._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RRestoreResults.kRestoreNoCompare._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RRestoreResults.kRestoreNoExecutionUnit._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RRestoreResults.kRestoreNoScript._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RRestoreResults.kRestoreNoArc._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RRestoreResults);
                }
            }

            // The RSession constructor needs DAG_string for its parameter and the class for its
            // result.
            if(!m_types.DAGbuiltin.DAG_string._Exists() || !m_types.RetrospectDirectEngineDAG.RSession._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RSession.RSession._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession.RSession);
                }
            }

            // A rule with a single dependency is written as one condition, while rules with
            // several dependencies nest the existence check under an OR of conditions; both forms
            // invalidate exactly when the member exists and a dependency does not.
            if(!m_types.DAGbuiltin.DAG_integer._Exists() && m_types.RetrospectDirectEngineDAG.RSession.SessionID._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.SessionID);
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists() && m_types.RetrospectDirectEngineDAG.RSession.Owner._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.Owner);
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists() && m_types.RetrospectDirectEngineDAG.RSession.GetCmdLine._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetCmdLine);
            }

            // GetMyComputer returns a single volume, so RVolume._Exists() is the test here, while
            // the array getters below use _Dimensions().
            if(!m_types.RetrospectDirectEngineDAG.RVolume._Exists() && m_types.RetrospectDirectEngineDAG.RSession.GetMyComputer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetMyComputer);
            }

            // Array-typed results are tested with _Dimensions() < 1 rather than _Exists(). A type
            // can pass one test and fail the other, so these rules must keep their own form.
            if(m_types.RetrospectDirectEngineDAG.RObject._Dimensions() < 1 && m_types.RetrospectDirectEngineDAG.RSession.Changes._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.Changes);
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists() && m_types.RetrospectDirectEngineDAG.RSession.GetMyDocuments._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetMyDocuments);
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists() && m_types.RetrospectDirectEngineDAG.RSession.SetMyDocuments._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.SetMyDocuments);
            }

            // The four volume-array getters share one test, so a failing RVolume._Dimensions()
            // drops all four in the same pass, and RSession's class rule then drops the class.
            if(m_types.RetrospectDirectEngineDAG.RVolume._Dimensions() < 1 && m_types.RetrospectDirectEngineDAG.RSession.GetBackupSources._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetBackupSources);
            }

            if(m_types.RetrospectDirectEngineDAG.RVolume._Dimensions() < 1 && m_types.RetrospectDirectEngineDAG.RSession.GetBackupDestinations._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetBackupDestinations);
            }

            if(m_types.RetrospectDirectEngineDAG.RVolume._Dimensions() < 1 && m_types.RetrospectDirectEngineDAG.RSession.GetDupeSources._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetDupeSources);
            }

            if(m_types.RetrospectDirectEngineDAG.RVolume._Dimensions() < 1 && m_types.RetrospectDirectEngineDAG.RSession.GetDupeDestinations._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetDupeDestinations);
            }

            // DefineBackup's four conditions match its parameter list and return type: volume and
            // string arrays, a date, and a boolean result.
            if(m_types.RetrospectDirectEngineDAG.RVolume._Dimensions() < 1
                || m_types.DAGbuiltin.DAG_string._Dimensions() < 1
                || !m_types.DAGbuiltin.DAG_date._Exists()
                || !m_types.DAGbuiltin.DAG_boolean._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RSession.DefineBackup._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession.DefineBackup);
                }
            }

            // DefineDupe tests the same four conditions in a different order; its boolean is a
            // parameter rather than the result.
            if(m_types.RetrospectDirectEngineDAG.RVolume._Dimensions() < 1
                || !m_types.DAGbuiltin.DAG_boolean._Exists()
                || m_types.DAGbuiltin.DAG_string._Dimensions() < 1
                || !m_types.DAGbuiltin.DAG_date._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RSession.DefineDupe._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession.DefineDupe);
                }
            }

            // Single and array results of RExecutionUnit are tested separately, matching the
            // trailing 0 or 1 each method was registered with.
            if(!m_types.RetrospectDirectEngineDAG.RExecutionUnit._Exists() && m_types.RetrospectDirectEngineDAG.RSession.GetExecutionUnit._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetExecutionUnit);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionUnit._Dimensions() < 1 && m_types.RetrospectDirectEngineDAG.RSession.GetExecutionUnitArray._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetExecutionUnitArray);
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists() && m_types.RetrospectDirectEngineDAG.RSession.Run._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.Run);
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists() && m_types.RetrospectDirectEngineDAG.RSession.GetStartupStatus._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetStartupStatus);
            }

            if(!m_types.RetrospectDirectEngineDAG.RTreeObject._Exists() && m_types.RetrospectDirectEngineDAG.RSession.GetLiveTree._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetLiveTree);
            }

            // GetRestorePoints needs DAG_string for its parameter and RRestorePoint arrays for its
            // result.
            if(!m_types.DAGbuiltin.DAG_string._Exists() || m_types.RetrospectDirectEngineDAG.RRestorePoint._Dimensions() < 1)
            {

                if(m_types.RetrospectDirectEngineDAG.RSession.GetRestorePoints._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetRestorePoints);
                }
            }

            if(!m_types.DAGbuiltin.DAG_integer._Exists() || !m_types.RetrospectDirectEngineDAG.RRestorePoint._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RSession.GetSingleRestorePoint._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetSingleRestorePoint);
                }
            }

            // DeleteRestorePoints takes an array of restore points and returns nothing, so this is
            // its only rule.
            if(m_types.RetrospectDirectEngineDAG.RRestorePoint._Dimensions() < 1 && m_types.RetrospectDirectEngineDAG.RSession.DeleteRestorePoints._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.DeleteRestorePoints);
            }

            // RestoreClient has the longest dependency list of any method: restore point, tree
            // object, string, boolean and the RRestoreResults enumeration it returns.
            if(!m_types.RetrospectDirectEngineDAG.RRestorePoint._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject._Exists()
                || !m_types.DAGbuiltin.DAG_string._Exists()
                || !m_types.DAGbuiltin.DAG_boolean._Exists()
                || !m_types.RetrospectDirectEngineDAG.RRestoreResults._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RSession.RestoreClient._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession.RestoreClient);
                }
            }

            // GetBackupHistory returns an array and so tests RExecutionHistory._Dimensions(),
            // while GetLastRestore below returns one history and tests _Exists().
            if(!m_types.DAGbuiltin.DAG_integer._Exists() || m_types.RetrospectDirectEngineDAG.RExecutionHistory._Dimensions() < 1)
            {

                if(m_types.RetrospectDirectEngineDAG.RSession.GetBackupHistory._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetBackupHistory);
                }
            }

            if(!m_types.RetrospectDirectEngineDAG.RExecutionHistory._Exists() && m_types.RetrospectDirectEngineDAG.RSession.GetLastRestore._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetLastRestore);
            }

            if(!m_types.DAGbuiltin.DAG_boolean._Exists() && m_types.RetrospectDirectEngineDAG.RSession.GroomLowWater._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GroomLowWater);
            }

            // Register, VerifySessToken, SetPassword and CheckAdminPassword share the
            // string-and-boolean rule because each takes strings and returns a boolean.
            if(!m_types.DAGbuiltin.DAG_string._Exists()
                || !m_types.DAGbuiltin.DAG_boolean._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RSession.Register._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession.Register);
                }
            }

            // CheckStatus falls with RClientInfo. This is the route by which a defect in
            // eClientPlatform reaches RSession.
            if(!m_types.DAGbuiltin.DAG_string._Exists()
                || !m_types.RetrospectDirectEngineDAG.RClientInfo._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RSession.CheckStatus._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession.CheckStatus);
                }
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists() && m_types.RetrospectDirectEngineDAG.RSession.GetClientBootPath._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetClientBootPath);
            }

            // GetClients depends only on string arrays; no other RSession method tests
            // DAG_string._Dimensions() alone.
            if(m_types.DAGbuiltin.DAG_string._Dimensions() < 1 && m_types.RetrospectDirectEngineDAG.RSession.GetClients._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetClients);
            }

            // GetProgOptVal returns an integer from a string key, so it needs both built-ins.
            // GetProgOptTxt below returns a string and needs DAG_string only.
            if(!m_types.DAGbuiltin.DAG_string._Exists()
                || !m_types.DAGbuiltin.DAG_integer._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RSession.GetProgOptVal._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetProgOptVal);
                }
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists() && m_types.RetrospectDirectEngineDAG.RSession.GetProgOptTxt._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetProgOptTxt);
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists() && m_types.RetrospectDirectEngineDAG.RSession.GetSessToken._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetSessToken);
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists()
                || !m_types.DAGbuiltin.DAG_boolean._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RSession.VerifySessToken._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession.VerifySessToken);
                }
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists()
                || !m_types.DAGbuiltin.DAG_boolean._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RSession.SetPassword._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession.SetPassword);
                }
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists()
                || !m_types.DAGbuiltin.DAG_boolean._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RSession.CheckAdminPassword._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession.CheckAdminPassword);
                }
            }

            // GetExecutionHistory needs DAG_integer for its parameter and a single
            // RExecutionHistory for its result.
            if(!m_types.DAGbuiltin.DAG_integer._Exists()
                || !m_types.RetrospectDirectEngineDAG.RExecutionHistory._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RSession.GetExecutionHistory._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession.GetExecutionHistory);
                }
            }

            // Property rules drop only the property. RSession's class rule further down lists none
            // of its properties, so a session whose properties were lost still survives if its
            // methods and built-ins remain.
            if(m_types.RetrospectDirectEngineDAG.RSession.DOWSunday._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.DOWSunday);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.DOWMonday._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.DOWMonday);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.DOWTuesday._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.DOWTuesday);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.DOWWednesday._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.DOWWednesday);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.DOWThursday._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.DOWThursday);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.DOWFriday._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.DOWFriday);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.DOWSaturday._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.DOWSaturday);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.SelSystemAndApplications._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.SelSystemAndApplications);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.SelPictures._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.SelPictures);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.SelMusic._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.SelMusic);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.SelMovies._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.SelMovies);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.SelOfficeDocuments._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.SelOfficeDocuments);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.SelAllOtherFiles._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.SelAllOtherFiles);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.SelAllFiles._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.SelAllFiles);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.Desktop._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.Desktop);
            }

            // Backup and the other boolean properties depend on DAG_boolean, and the date-typed
            // ones below depend on DAG_date.
            if(m_types.RetrospectDirectEngineDAG.RSession.Backup._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.Backup);
            }

            // The four properties registered with a trailing 1 are tested against
            // DAG_string._Dimensions(), matching how array-typed methods are tested.
            if(m_types.RetrospectDirectEngineDAG.RSession.BackupSelectors._Exists() && m_types.DAGbuiltin.DAG_string._Dimensions() < 1)
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.BackupSelectors);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.BackupScheduleDays._Exists() && m_types.DAGbuiltin.DAG_string._Dimensions() < 1)
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.BackupScheduleDays);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.BackupScheduleTime._Exists() && !m_types.DAGbuiltin.DAG_date._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.BackupScheduleTime);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.DupeSelectors._Exists() && m_types.DAGbuiltin.DAG_string._Dimensions() < 1)
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.DupeSelectors);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.DupeScheduleDays._Exists() && m_types.DAGbuiltin.DAG_string._Dimensions() < 1)
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.DupeScheduleDays);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.DupeScheduleTime._Exists() && !m_types.DAGbuiltin.DAG_date._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.DupeScheduleTime);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.AutomaticScheduled._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.AutomaticScheduled);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.LastBackup._Exists() && !m_types.DAGbuiltin.DAG_date._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.LastBackup);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.Deferred._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.Deferred);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.NumRestorePoints._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.NumRestorePoints);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.NextBackup._Exists() && !m_types.DAGbuiltin.DAG_date._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.NextBackup);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.LastBackupCheck._Exists() && !m_types.DAGbuiltin.DAG_date._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.LastBackupCheck);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.IsRegistered._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.IsRegistered);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.LastRegisterCheck._Exists() && !m_types.DAGbuiltin.DAG_date._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.LastRegisterCheck);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.LicenseCode._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.LicenseCode);
            }

            if(m_types.RetrospectDirectEngineDAG.RSession.LicenseExpiresOn._Exists() && !m_types.DAGbuiltin.DAG_date._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RSession.LicenseExpiresOn);
            }
            // RSession is kept only if every one of its methods still exists and the built-ins
            // string, boolean, date and integer, plus string arrays, are usable. For example, if
            // DAG_date is gone, DefineBackup and DefineDupe fall earlier in the same pass, and
            // this rule also fails on DAG_date directly.
            if(!m_types.RetrospectDirectEngineDAG.RSession.RSession._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.SessionID._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.Owner._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetCmdLine._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.End._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.StopAllExecUnits._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.ToggleStopAll._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.StopEngine._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.ReLaunchEngine._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.KeepAlive._Exists()
                || !m_types.DAGbuiltin.DAG_string._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetMyComputer._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.Changes._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetMyDocuments._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.SetMyDocuments._Exists()
                || !m_types.DAGbuiltin.DAG_boolean._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetBackupSources._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetBackupDestinations._Exists()
                || m_types.DAGbuiltin.DAG_string._Dimensions() < 1
                || !m_types.DAGbuiltin.DAG_date._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetDupeSources._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetDupeDestinations._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.DefineBackup._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.DefineDupe._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetExecutionUnit._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetExecutionUnitArray._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.Run._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetStartupStatus._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetLiveTree._Exists()
                || !m_types.DAGbuiltin.DAG_integer._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetRestorePoints._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetSingleRestorePoint._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.DeleteRestorePoints._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.ReleaseRestorePoints._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.RestoreClient._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetBackupHistory._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetLastRestore._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GroomLowWater._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.Register._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.CheckStatus._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetClientBootPath._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetClients._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetProgOptVal._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetProgOptTxt._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetSessToken._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.VerifySessToken._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.SetPassword._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.CheckAdminPassword._Exists()
                || !m_types.RetrospectDirectEngineDAG.RSession.GetExecutionHistory._Exists())
            {
                // The existence guard makes each class fall at most once, so again turns true only
                // on a real change and the loop can end.
                if(m_types.RetrospectDirectEngineDAG.RSession._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RSession);
                    invalidate(m_types.RetrospectDirectEngineDAG);
                    m_types.m_valid = false;
                }
            }

            // RObject's constructor and GetParent depend only on the class itself, and GetChildren
            // below on its array form.
            if(!m_types.RetrospectDirectEngineDAG.RObject._Exists() && m_types.RetrospectDirectEngineDAG.RObject.RObject._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RObject.RObject);
            }

            if(!m_types.RetrospectDirectEngineDAG.RObject._Exists() && m_types.RetrospectDirectEngineDAG.RObject.GetParent._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RObject.GetParent);
            }

            if(m_types.RetrospectDirectEngineDAG.RObject._Dimensions() < 1 && m_types.RetrospectDirectEngineDAG.RObject.GetChildren._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RObject.GetChildren);
            }

            if(m_types.RetrospectDirectEngineDAG.RObject.ChangeCounter._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RObject.ChangeCounter);
            }

            if(m_types.RetrospectDirectEngineDAG.RObject.Name._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RObject.Name);
            }
            // RObject's class rule checks its property built-ins directly instead of its two
            // properties, so it fails on an absent DAG_integer even while ChangeCounter's own rule
            // is still pending.
            if(!m_types.RetrospectDirectEngineDAG.RObject.RObject._Exists()
                || !m_types.RetrospectDirectEngineDAG.RObject.GetParent._Exists()
                || !m_types.RetrospectDirectEngineDAG.RObject.GetChildren._Exists()
                || !m_types.DAGbuiltin.DAG_integer._Exists()
                || !m_types.DAGbuiltin.DAG_string._Exists())
            {
                if(m_types.RetrospectDirectEngineDAG.RObject._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RObject);
                    invalidate(m_types.RetrospectDirectEngineDAG);
                    m_types.m_valid = false;
                }
            }

            // All six eClientPlatform items must exist. Losing this enumeration removes
            // RClientInfo.platform and, through the class rule below, RClientInfo.
            if(m_types.RetrospectDirectEngineDAG.eClientPlatform._Exists())
            {
                if(!m_types.RetrospectDirectEngineDAG.eClientPlatform.clientPlatUnknown._Exists()
                    || !m_types.RetrospectDirectEngineDAG.eClientPlatform.clientPlatWindows._Exists()
                    || !m_types.RetrospectDirectEngineDAG.eClientPlatform.clientPlatMacOS9._Exists()
                    || !m_types.RetrospectDirectEngineDAG.eClientPlatform.clientPlatUNIX._Exists()
                    || !m_types.RetrospectDirectEngineDAG.eClientPlatform.clientPlatMacOSX._Exists()
                    || !m_types.RetrospectDirectEngineDAG.eClientPlatform.clientPlatNetware._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.eClientPlatform);
                }
            }

            // All sixteen flags must exist for the set to stay. No class rule here depends on the
            // set, so losing it invalidates nothing else.
            if(m_types.RetrospectDirectEngineDAG.RClientStatusFlags._Exists())
            {
                if(!m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetOnline._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetKnown._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetLocConflict._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetSarPresent._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetSarFixed._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetPswdChanged._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetOpen._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetAuthentic._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetShutdown._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetReserved._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetExclusive._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetOff._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetRO._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetRemConflict._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetUsesCertificate._Exists()
                    || !m_types.RetrospectDirectEngineDAG.RClientStatusFlags.kNetNotLoggedIn._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RClientStatusFlags);
                }
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.valid._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.valid);
            }

            // platform is dropped when its enumeration type is, within the same pass, because the
            // enumeration's rule runs first.
            if(m_types.RetrospectDirectEngineDAG.RClientInfo.platform._Exists() && !m_types.RetrospectDirectEngineDAG.eClientPlatform._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.platform);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.featuref._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.featuref);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.optionf._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.optionf);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.statusf._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.statusf);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.priority._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.priority);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.speed._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.speed);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.tzinfo._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.tzinfo);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.ckoffset._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.ckoffset);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.echoTime._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.echoTime);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.connTime._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.connTime);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.idleTime._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.idleTime);
            }

            // rsrv2 is treated like the other integer properties and is dropped only when
            // DAG_integer is gone.
            if(m_types.RetrospectDirectEngineDAG.RClientInfo.rsrv2._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.rsrv2);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.lastConn._Exists() && !m_types.DAGbuiltin.DAG_date._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.lastConn);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.serNo._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.serNo);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.resAddr._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.resAddr);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.activity._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.activity);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.name._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.name);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.reserver._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.reserver);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.opname._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.opname);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.versname._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.versname);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.hardware._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.hardware);
            }

            if(m_types.RetrospectDirectEngineDAG.RClientInfo.software._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo.software);
            }
            // RClientInfo's class rule tests types only, and none of its properties. It includes
            // eClientPlatform directly, so the class falls in the same pass as an incomplete
            // enumeration without waiting for platform.
            if(!m_types.DAGbuiltin.DAG_boolean._Exists()
                || !m_types.RetrospectDirectEngineDAG.eClientPlatform._Exists()
                || !m_types.DAGbuiltin.DAG_integer._Exists()
                || !m_types.DAGbuiltin.DAG_date._Exists()
                || !m_types.DAGbuiltin.DAG_string._Exists())
            {
                if(m_types.RetrospectDirectEngineDAG.RClientInfo._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RClientInfo);
                    invalidate(m_types.RetrospectDirectEngineDAG);
                    m_types.m_valid = false;
                }
            }

            // RVolume's properties depend only on boolean, integer and string built-ins, and its
            // class rule tests exactly those three.
            if(m_types.RetrospectDirectEngineDAG.RVolume.TotalSize._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RVolume.TotalSize);
            }

            if(m_types.RetrospectDirectEngineDAG.RVolume.FreeSpace._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RVolume.FreeSpace);
            }

            if(m_types.RetrospectDirectEngineDAG.RVolume.Removable._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RVolume.Removable);
            }

            if(m_types.RetrospectDirectEngineDAG.RVolume.UsePercent._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RVolume.UsePercent);
            }

            if(m_types.RetrospectDirectEngineDAG.RVolume.DupePath._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RVolume.DupePath);
            }

            if(m_types.RetrospectDirectEngineDAG.RVolume.SystemVolume._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RVolume.SystemVolume);
            }

            if(m_types.RetrospectDirectEngineDAG.RVolume.Offline._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RVolume.Offline);
            }

            if(m_types.RetrospectDirectEngineDAG.RVolume.UniqueID._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RVolume.UniqueID);
            }
            // RVolume falls only through a built-in. Once it does, the volume getters,
            // DefineBackup, DefineDupe and the RTreeObject volume methods fall on the next pass,
            // taking RSession and RTreeObject with them.
            if(!m_types.DAGbuiltin.DAG_integer._Exists()
                || !m_types.DAGbuiltin.DAG_boolean._Exists()
                || !m_types.DAGbuiltin.DAG_string._Exists())
            {
                if(m_types.RetrospectDirectEngineDAG.RVolume._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RVolume);
                    invalidate(m_types.RetrospectDirectEngineDAG);
                    m_types.m_valid = false;
                }
            }

            // All four ExecutionType items must exist; the enumeration's loss reaches
            // RExecutionUnit through GetExecutionType.
            if(m_types.RetrospectDirectEngineDAG.ExecutionType._Exists())
            {
                if(!m_types.RetrospectDirectEngineDAG.ExecutionType.Backup._Exists()
                    || !m_types.RetrospectDirectEngineDAG.ExecutionType.Duplicate._Exists()
                    || !m_types.RetrospectDirectEngineDAG.ExecutionType.Grooming._Exists()
                    || !m_types.RetrospectDirectEngineDAG.ExecutionType.Recatalog._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.ExecutionType);
                }
            }

            // Runs after the enumeration's rule, so GetExecutionType falls in the same pass as an
            // incomplete ExecutionType.
            if(!m_types.RetrospectDirectEngineDAG.ExecutionType._Exists() && m_types.RetrospectDirectEngineDAG.RExecutionUnit.GetExecutionType._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit.GetExecutionType);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionUnit.Executing._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit.Executing);
            }

            // RemainingTime is the only member tied to DAG_duration.
            if(m_types.RetrospectDirectEngineDAG.RExecutionUnit.RemainingTime._Exists() && !m_types.DAGbuiltin.DAG_duration._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit.RemainingTime);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionUnit.PercentComplete._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit.PercentComplete);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionUnit.TotalFiles._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit.TotalFiles);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionUnit.RemainingFiles._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit.RemainingFiles);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionUnit.TotalBytes._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit.TotalBytes);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionUnit.RemainingBytes._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit.RemainingBytes);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionUnit.CurrentFile._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit.CurrentFile);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionUnit.CurrentTask._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit.CurrentTask);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionUnit.Verifying._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit.Verifying);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionUnit.Source._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit.Source);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionUnit.Dest._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit.Dest);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionUnit.HistId._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit.HistId);
            }
            // RExecutionUnit needs DAG_duration, making it the only class that fails when that
            // built-in is absent. Its loss then drops both RSession getters on the next pass, and
            // RSession after them.
            if(!m_types.DAGbuiltin.DAG_boolean._Exists()
                || !m_types.DAGbuiltin.DAG_duration._Exists()
                || !m_types.DAGbuiltin.DAG_integer._Exists()
                || !m_types.DAGbuiltin.DAG_string._Exists()
                || !m_types.RetrospectDirectEngineDAG.RExecutionUnit.Stop._Exists()
                || !m_types.RetrospectDirectEngineDAG.RExecutionUnit.GetExecutionType._Exists())
            {
                if(m_types.RetrospectDirectEngineDAG.RExecutionUnit._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RExecutionUnit);
                    invalidate(m_types.RetrospectDirectEngineDAG);
                    m_types.m_valid = false;
                }
            }

            // RExecutionHistory's properties use date, integer, string and boolean, and its class
            // rule tests exactly those built-ins.
            if(m_types.RetrospectDirectEngineDAG.RExecutionHistory.ExecutionTime._Exists() && !m_types.DAGbuiltin.DAG_date._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionHistory.ExecutionTime);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionHistory.NumErrors._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionHistory.NumErrors);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionHistory.NumWarnings._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionHistory.NumWarnings);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionHistory.OperationLog._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionHistory.OperationLog);
            }

            if(m_types.RetrospectDirectEngineDAG.RExecutionHistory.DiskFull._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RExecutionHistory.DiskFull);
            }
            // RExecutionHistory has no methods, so only built-ins can remove it. Its loss drops
            // GetBackupHistory, GetLastRestore and GetExecutionHistory, and then RSession.
            if(!m_types.DAGbuiltin.DAG_date._Exists()
                || !m_types.DAGbuiltin.DAG_integer._Exists()
                || !m_types.DAGbuiltin.DAG_string._Exists()
                || !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                if(m_types.RetrospectDirectEngineDAG.RExecutionHistory._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RExecutionHistory);
                    invalidate(m_types.RetrospectDirectEngineDAG);
                    m_types.m_valid = false;
                }
            }

            // Every tree getter returns RTreeFolder. Because the folder's rule runs later in the
            // loop, these getters fall one pass after the folder does.
            if(!m_types.RetrospectDirectEngineDAG.RTreeFolder._Exists() && m_types.RetrospectDirectEngineDAG.RTreeObject.GetRoot._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject.GetRoot);
            }

            if(!m_types.RetrospectDirectEngineDAG.RTreeFolder._Exists() && m_types.RetrospectDirectEngineDAG.RTreeObject.GetDesktop._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject.GetDesktop);
            }

            if(!m_types.RetrospectDirectEngineDAG.RTreeFolder._Exists() && m_types.RetrospectDirectEngineDAG.RTreeObject.GetMyDocuments._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject.GetMyDocuments);
            }

            if(!m_types.RetrospectDirectEngineDAG.RTreeFolder._Exists() && m_types.RetrospectDirectEngineDAG.RTreeObject.GetRealDesktop._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject.GetRealDesktop);
            }

            if(!m_types.RetrospectDirectEngineDAG.RTreeFolder._Exists() && m_types.RetrospectDirectEngineDAG.RTreeObject.GetRealMyDocuments._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject.GetRealMyDocuments);
            }

            if(!m_types.RetrospectDirectEngineDAG.RTreeFolder._Exists() && m_types.RetrospectDirectEngineDAG.RTreeObject.GetMyComputer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject.GetMyComputer);
            }

            // GetSelectedVolumes returns volume arrays and GetSystemStateSelected takes one
            // volume, so RVolume reaches RTreeObject through both.
            if(m_types.RetrospectDirectEngineDAG.RVolume._Dimensions() < 1 && m_types.RetrospectDirectEngineDAG.RTreeObject.GetSelectedVolumes._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject.GetSelectedVolumes);
            }

            // Find needs DAG_string for its parameter and RTreeNode arrays for its result.
            if(!m_types.DAGbuiltin.DAG_string._Exists() || m_types.RetrospectDirectEngineDAG.RTreeNode._Dimensions() < 1)
            {

                if(m_types.RetrospectDirectEngineDAG.RTreeObject.Find._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject.Find);
                }
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists() && m_types.RetrospectDirectEngineDAG.RTreeObject.Compare._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject.Compare);
            }

            if(!m_types.DAGbuiltin.DAG_boolean._Exists() && m_types.RetrospectDirectEngineDAG.RTreeObject.ResetSelections._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject.ResetSelections);
            }

            if(!m_types.RetrospectDirectEngineDAG.RVolume._Exists()
                || !m_types.DAGbuiltin.DAG_boolean._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RTreeObject.GetSystemStateSelected._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject.GetSystemStateSelected);
                }
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeFolder._Dimensions() < 1 && m_types.RetrospectDirectEngineDAG.RTreeObject.CreateRTreeFolderArray._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject.CreateRTreeFolderArray);
            }

            // CreateTreeObjectArray depends on arrays of its own class, so once RTreeObject is
            // gone this method falls on the next pass.
            if(m_types.RetrospectDirectEngineDAG.RTreeObject._Dimensions() < 1 && m_types.RetrospectDirectEngineDAG.RTreeObject.CreateTreeObjectArray._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject.CreateTreeObjectArray);
            }

            if(!m_types.DAGbuiltin.DAG_integer._Exists() && m_types.RetrospectDirectEngineDAG.RTreeObject.SelectedCount._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject.SelectedCount);
            }
            // RTreeObject's class rule lists its fifteen methods and no built-ins; built-ins reach
            // it only through the method rules above.
            if(!m_types.RetrospectDirectEngineDAG.RTreeObject.GetRoot._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject.GetDesktop._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject.GetMyDocuments._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject.GetRealDesktop._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject.GetRealMyDocuments._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject.GetMyComputer._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject.GetSelectedVolumes._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject.Find._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject.Compare._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject.ResetSelections._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject.GetSystemStateSelected._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject.Release._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject.CreateRTreeFolderArray._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject.CreateTreeObjectArray._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject.SelectedCount._Exists())
            {
                if(m_types.RetrospectDirectEngineDAG.RTreeObject._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RTreeObject);
                    invalidate(m_types.RetrospectDirectEngineDAG);
                    m_types.m_valid = false;
                }
            }

            // Closes the tree cycle. Once RTreeObject falls, the next pass drops GetTree, then
            // RTreeNode, then GetChildNodes, then RTreeFolder, all in that single pass because
            // their rules run in that order.
            if(!m_types.RetrospectDirectEngineDAG.RTreeObject._Exists() && m_types.RetrospectDirectEngineDAG.RTreeNode.GetTree._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeNode.GetTree);
            }

            if(!m_types.RetrospectDirectEngineDAG.RTreeNode._Exists() && m_types.RetrospectDirectEngineDAG.RTreeNode.GetParent._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeNode.GetParent);
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeNode.Name._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeNode.Name);
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeNode.Depth._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeNode.Depth);
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeNode.Selected._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeNode.Selected);
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeNode.Match._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeNode.Match);
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeNode.Path._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeNode.Path);
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeNode.VirtualPath._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeNode.VirtualPath);
            }
            // RTreeNode needs both methods plus its property built-ins string, integer and
            // boolean.
            if(!m_types.RetrospectDirectEngineDAG.RTreeNode.GetTree._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeNode.GetParent._Exists()
                || !m_types.DAGbuiltin.DAG_string._Exists()
                || !m_types.DAGbuiltin.DAG_integer._Exists()
                || !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                if(m_types.RetrospectDirectEngineDAG.RTreeNode._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RTreeNode);
                    invalidate(m_types.RetrospectDirectEngineDAG);
                    m_types.m_valid = false;
                }
            }

            // GetChildNodes returns RTreeNode arrays; it is the link that makes RTreeFolder depend
            // on RTreeNode.
            if(m_types.RetrospectDirectEngineDAG.RTreeNode._Dimensions() < 1 && m_types.RetrospectDirectEngineDAG.RTreeFolder.GetChildNodes._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeFolder.GetChildNodes);
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeFolder.Partial._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeFolder.Partial);
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeFolder.System._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeFolder.System);
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeFolder.HasConflict._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeFolder.HasConflict);
            }
            // RTreeFolder's class rule needs only DAG_boolean and GetChildNodes, because all three
            // of its properties are boolean.
            if(!m_types.DAGbuiltin.DAG_boolean._Exists() || !m_types.RetrospectDirectEngineDAG.RTreeFolder.GetChildNodes._Exists())
            {
                if(m_types.RetrospectDirectEngineDAG.RTreeFolder._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RTreeFolder);
                    invalidate(m_types.RetrospectDirectEngineDAG);
                    m_types.m_valid = false;
                }
            }

            // Rename needs a string parameter and a boolean result; if it falls, RTreeFile falls
            // in the same pass, since the file's class rule follows.
            if(!m_types.DAGbuiltin.DAG_string._Exists()
                || !m_types.DAGbuiltin.DAG_boolean._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RTreeFile.Rename._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RTreeFile.Rename);
                }
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeFile.Size._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeFile.Size);
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeFile.Modified._Exists() && !m_types.DAGbuiltin.DAG_date._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeFile.Modified);
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeFile.Conflict._Exists() && !m_types.DAGbuiltin.DAG_boolean._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeFile.Conflict);
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeFile.ConflictSize._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeFile.ConflictSize);
            }

            if(m_types.RetrospectDirectEngineDAG.RTreeFile.ConflictModified._Exists() && !m_types.DAGbuiltin.DAG_date._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RTreeFile.ConflictModified);
            }
            // RTreeFile falls on a built-in its properties use or on losing Rename. No other class
            // depends on RTreeFile.
            if(!m_types.DAGbuiltin.DAG_integer._Exists()
                || !m_types.DAGbuiltin.DAG_date._Exists()
                || !m_types.DAGbuiltin.DAG_boolean._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeFile.Rename._Exists())
            {
                if(m_types.RetrospectDirectEngineDAG.RTreeFile._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RTreeFile);
                    invalidate(m_types.RetrospectDirectEngineDAG);
                    m_types.m_valid = false;
                }
            }

            // RRestorePoint's getters each depend on one built-in, except GetTree, which depends
            // on RTreeObject, and GetArchive, which depends on RArchive.
            if(!m_types.DAGbuiltin.DAG_date._Exists() && m_types.RetrospectDirectEngineDAG.RRestorePoint.GetCreated._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetCreated);
            }

            if(!m_types.RetrospectDirectEngineDAG.RTreeObject._Exists() && m_types.RetrospectDirectEngineDAG.RRestorePoint.GetTree._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetTree);
            }

            if(!m_types.DAGbuiltin.DAG_boolean._Exists() && m_types.RetrospectDirectEngineDAG.RRestorePoint.GetLocked._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetLocked);
            }

            if(!m_types.DAGbuiltin.DAG_boolean._Exists() && m_types.RetrospectDirectEngineDAG.RRestorePoint.SetLocked._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RRestorePoint.SetLocked);
            }

            if(!m_types.DAGbuiltin.DAG_integer._Exists() && m_types.RetrospectDirectEngineDAG.RRestorePoint.GetNumErrors._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetNumErrors);
            }

            if(!m_types.DAGbuiltin.DAG_integer._Exists() && m_types.RetrospectDirectEngineDAG.RRestorePoint.GetNumWarnings._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetNumWarnings);
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists() && m_types.RetrospectDirectEngineDAG.RRestorePoint.GetOperationLog._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetOperationLog);
            }

            // RArchive's rule comes later in the loop, so when RArchive falls, GetArchive and then
            // RRestorePoint fall on the following pass.
            if(!m_types.RetrospectDirectEngineDAG.RArchive._Exists() && m_types.RetrospectDirectEngineDAG.RRestorePoint.GetArchive._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetArchive);
            }

            if(!m_types.DAGbuiltin.DAG_integer._Exists() && m_types.RetrospectDirectEngineDAG.RRestorePoint.GetSnapshotID._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetSnapshotID);
            }

            if(!m_types.DAGbuiltin.DAG_boolean._Exists() && m_types.RetrospectDirectEngineDAG.RRestorePoint.GetSystemState._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RRestorePoint.GetSystemState);
            }

            if(m_types.RetrospectDirectEngineDAG.RRestorePoint.Name._Exists() && !m_types.DAGbuiltin.DAG_string._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RRestorePoint.Name);
            }

            if(m_types.RetrospectDirectEngineDAG.RRestorePoint.arcID._Exists() && !m_types.DAGbuiltin.DAG_integer._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RRestorePoint.arcID);
            }
            // Any absent method or built-in removes RRestorePoint, and with it GetRestorePoints,
            // GetSingleRestorePoint, DeleteRestorePoints, RestoreClient and RArchive.GetTree on
            // the next pass, which then also removes RSession and RArchive.
            if(!m_types.DAGbuiltin.DAG_string._Exists()
                || !m_types.DAGbuiltin.DAG_integer._Exists()
                || !m_types.RetrospectDirectEngineDAG.RRestorePoint.GetCreated._Exists()
                || !m_types.RetrospectDirectEngineDAG.RRestorePoint.GetTree._Exists()
                || !m_types.RetrospectDirectEngineDAG.RRestorePoint.GetLocked._Exists()
                || !m_types.RetrospectDirectEngineDAG.RRestorePoint.SetLocked._Exists()
                || !m_types.RetrospectDirectEngineDAG.RRestorePoint.GetNumErrors._Exists()
                || !m_types.RetrospectDirectEngineDAG.RRestorePoint.GetNumWarnings._Exists()
                || !m_types.RetrospectDirectEngineDAG.RRestorePoint.GetOperationLog._Exists()
                || !m_types.RetrospectDirectEngineDAG.RRestorePoint.Delete._Exists()
                || !m_types.RetrospectDirectEngineDAG.RRestorePoint.GetArchive._Exists()
                || !m_types.RetrospectDirectEngineDAG.RRestorePoint.GetSnapshotID._Exists()
                || !m_types.RetrospectDirectEngineDAG.RRestorePoint.GetSystemState._Exists()
                || !m_types.RetrospectDirectEngineDAG.RRestorePoint.ReleaseTree._Exists())
            {
                if(m_types.RetrospectDirectEngineDAG.RRestorePoint._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RRestorePoint);
                    invalidate(m_types.RetrospectDirectEngineDAG);
                    m_types.m_valid = false;
                }
            }

            // The RScript constructor needs RObject for its parameter and RScript for its result.
            if(!m_types.RetrospectDirectEngineDAG.RObject._Exists()
                || !m_types.RetrospectDirectEngineDAG.RScript._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RScript.RScript._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RScript.RScript);
                }
            }

            if(!m_types.DAGbuiltin.DAG_string._Exists() && m_types.RetrospectDirectEngineDAG.RScript.Check._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RScript.Check);
            }
            // RScript is kept only with its constructor, Check and Execute; no other class depends
            // on it.
            if(!m_types.RetrospectDirectEngineDAG.RScript.RScript._Exists()
                || !m_types.RetrospectDirectEngineDAG.RScript.Check._Exists()
                || !m_types.RetrospectDirectEngineDAG.RScript.Execute._Exists())
            {
                if(m_types.RetrospectDirectEngineDAG.RScript._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RScript);
                    invalidate(m_types.RetrospectDirectEngineDAG);
                    m_types.m_valid = false;
                }
            }

            // SetRestorePointLock needs an integer and a boolean parameter; DeleteRestorePoint and
            // GetNumRestorePoints below need only DAG_integer.
            if(!m_types.DAGbuiltin.DAG_integer._Exists()
                || !m_types.DAGbuiltin.DAG_boolean._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RArchive.SetRestorePointLock._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RArchive.SetRestorePointLock);
                }
            }

            if(!m_types.DAGbuiltin.DAG_integer._Exists() && m_types.RetrospectDirectEngineDAG.RArchive.DeleteRestorePoint._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RArchive.DeleteRestorePoint);
            }

            // RArchive.GetTree takes a restore point and returns a tree object. With GetArchive
            // above, this forms the cycle in which losing either RRestorePoint or RArchive costs
            // both.
            if(!m_types.RetrospectDirectEngineDAG.RRestorePoint._Exists()
                || !m_types.RetrospectDirectEngineDAG.RTreeObject._Exists())
            {

                if(m_types.RetrospectDirectEngineDAG.RArchive.GetTree._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RArchive.GetTree);
                }
            }

            if(!m_types.DAGbuiltin.DAG_integer._Exists() && m_types.RetrospectDirectEngineDAG.RArchive.GetNumRestorePoints._Exists())
            {
                again = true;
                invalidate(m_types.RetrospectDirectEngineDAG.RArchive.GetNumRestorePoints);
            }
            // RArchive is the last rule in the pass. Its loss is seen by RRestorePoint.GetArchive
            // only on the next pass, which is one reason the loop keeps running while again is
            // true.
            if(!m_types.RetrospectDirectEngineDAG.RArchive.SetRestorePointLock._Exists()
                || !m_types.RetrospectDirectEngineDAG.RArchive.DeleteRestorePoint._Exists()
                || !m_types.RetrospectDirectEngineDAG.RArchive.GetTree._Exists()
                || !m_types.RetrospectDirectEngineDAG.RArchive.GetNumRestorePoints._Exists())
            {
                if(m_types.RetrospectDirectEngineDAG.RArchive._Exists())
                {
                    again = true;
                    invalidate(m_types.RetrospectDirectEngineDAG.RArchive);
                    invalidate(m_types.RetrospectDirectEngineDAG);
                    m_types.m_valid = false;
                }
            }
        }
    }

}

}
}
