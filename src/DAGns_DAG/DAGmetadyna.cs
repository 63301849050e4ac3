/*
 * Holds and matches the two sides of a type exchange. DAGdynabase and the DAGdyn_* tree keep a
 * remote side's namespaces, types, members and parameters. DAGtranslator pairs that tree with
 * local metadata. importNames has to run before any update* call, because every update* call
 * translates names through the index arrays it builds. Each update* call finds the matching remote
 * node, marks the local DAGmetatype or DAGmetafield as existing, and records a local/remote type
 * id pair in two hashtables. TypeXlateIn and TypeXlateOut answer from those tables afterwards.
 */
using System;
using System.Collections;

/**************************************************/

namespace DAGns_DAG
{
    /// <summary>
    /// One parameter of a signature as handed to updateMethod. paramsTypeXlateOut rewrites m_tid in
    /// place. The two-argument constructor sets m_nte to -1 and the flags to 0.
    /// </summary>
    internal class DAGmetaparam
    {
        internal int m_tid;
        internal int m_nte;
        internal int m_tflags;
        internal int m_dimensions;
        public DAGmetaparam(int tid, int nte, int tfg, int dimens) { m_tid = tid; m_nte = nte; m_tflags = tfg; m_dimensions = dimens; }
        public DAGmetaparam(int tid, int dimens) { m_tid = tid; m_nte = -1; m_tflags = 0; m_dimensions = dimens; }
        public int _TypeID() { return m_tid; }
        public int _Dimensions() { return m_dimensions; }
        public int _Flags() { return m_tflags; }
    }

    internal class DAGmetafield
    {
        internal bool _exists; // member/parameter
        public bool _Exists() { return _exists; }
    }

    /// <summary>
    /// Local record of whether a namespace or type was found on the remote side. The update*
    /// methods of DAGtranslator fill it and invalidate clears it.
    /// </summary>
    internal class DAGmetatype
    {
        internal bool _exists; // namespace/enum/struct/class
        internal int _dimensions; // enum/set/struct/class
        internal string _name;

        public DAGmetatype() { }
        public bool _Exists() { return _exists; }
        public int _Dimensions() { return _dimensions; }
    }

    /*******************************************************/
    internal abstract class DAGtypes
    {
        internal bool m_valid;
        public DAGtypes() { m_valid = true; }
        public bool Valid() { return m_valid; }
    }

    //Translates names and type ids.
    internal abstract class DAGtranslator
    {
        string[] nameTable; // my names indexed by nte.
        /// <summary>
        /// Maps a remote name index to a local name index and is sized to the remote table. Entries
        /// with no match stay 0, which NteXlateIn treats as unknown.
        /// </summary>
        int[] nteXlateIn;
        /// <summary>
        /// Maps a local name index to a remote name index and is sized to the local table.
        /// Unmatched entries stay 0.
        /// </summary>
        int[] nteXlateOut;
        /// <summary>
        /// Keyed by remote type id with the local type id as value. Only addTypeMapping fills it,
        /// and typeDictOut is its inverse.
        /// </summary>
        Hashtable typeDictIn;
        Hashtable typeDictOut;
        /// <summary>
        /// Exclusive upper bound for remote indexes that NteXlateIn accepts. It is set to how far
        /// the merge in importNames got through the remote table.
        /// </summary>
        int nteXlateInCount;
        int nteXlateOutCount;
        public DAGtranslator(string[] strs)
        {
            nameTable = strs;
            typeDictIn = new Hashtable();
            typeDictOut = new Hashtable();
        }

        public abstract void ImportTypes(DAGdynabase other);

        protected void invalidate(DAGmetatype mty) { mty._exists = false; mty._dimensions = 0; }
        protected void invalidate(DAGmetafield mfd) { mfd._exists = false; }

        /// <summary>
        /// Stores the pair in both directions. A later call with the same local or remote id
        /// overwrites that direction's entry, so each id keeps only its last partner.
        /// </summary>
        protected void addTypeMapping(int localTID, int remoteTID)
        {
            typeDictIn[remoteTID] = localTID;
            typeDictOut[localTID] = remoteTID;
        }

        /// <summary>
        /// Rewrites the first parmcount type ids in place from local to remote numbering, the form
        /// FindMethod compares against. Every type a parameter uses must already be mapped. Running
        /// it twice on one array would translate the already-remote ids again.
        /// </summary>
        protected void paramsTypeXlateOut(int parmcount, DAGmetaparam[] parmlist)
        {
            for (int i = 0; i < parmcount; i++)
                parmlist[i].m_tid = this.TypeXlateOut(parmlist[i].m_tid);
        }

        /// <summary>
        /// Pairs equal names between the local table and the remote table, filling both index
        /// arrays. Indexes with no partner keep the 0 they start with.
        /// </summary>
        protected void importNames(DAGdynabase other)
        {
            int myindex = 0;
            int otherindex = 0;

            nteXlateIn = new int[other.m_nametable.Length];
            nteXlateOut = new int[nameTable.Length];

            // Both tables must be sorted ascending by string.CompareTo for one forward pass to
            // find every common name; the side holding the smaller name advances. Example: local
            // [b, c, e] and remote [a, c, d, e]. b>a moves remote to 1, b<c moves local to 1, c=c
            // sets in[1]=1 and out[1]=1, e>d moves remote to 3, and e=e sets in[3]=2 and out[2]=3.
            while (myindex < nameTable.Length && otherindex < other.m_nametable.Length)
            {
                int comp = nameTable[myindex].CompareTo(other.m_nametable[otherindex]);
                if (comp < 0)
                    myindex++;
                else if (comp > 0)
                    otherindex++;
                else
                {
                    nteXlateIn[otherindex] = myindex;
                    nteXlateOut[myindex] = otherindex;
                    myindex++;
                    otherindex++;
                }
            }
            // post condition: no more matches.
            nteXlateInCount = otherindex;
            // The local bound is the whole table, while the remote bound is where the loop
            // stopped. In the example above that is 4, so every remote index is admitted.
            nteXlateOutCount = nameTable.Length;
        }

        /// <summary>
        /// The namespace node is remote, so its name index is translated into the local table to
        /// get the local spelling. Dimensions carry no meaning for namespaces.
        /// </summary>
        protected void updateNamespace(DAGmetatype nmspace, DAGdyn_namespace ns)
        {
            nmspace._exists = true;
            nmspace._dimensions = 0; // don't care
            nmspace._name = NameXlateIn(ns.NTE());
        }
        protected void updateBuiltin(DAGmetatype builtin, DAGdyn_namespace ns, int tid, string name)
        {
            // Built-ins are looked up by the local tid itself among the remote namespace's
            // children, so both sides must number built-in types alike. When nothing matches,
            // _exists and _dimensions keep their earlier values, no mapping is added, and only the
            // name is set.
            DAGdyn_primitive dyprim	= ns.FindPrimitive(tid);
            if (dyprim != null)
            {
                builtin._exists = true;
                builtin._dimensions = dyprim.Dimensions();
                addTypeMapping(tid, dyprim.TypeID());
            }
            builtin._name = name;
        }
        /// <summary>
        /// The caller supplies the matching remote enum node. The local entry takes its dimensions
        /// and the local spelling of its name, and tid is paired with the remote type id.
        /// updateSet, updateStructure and updateClass follow the same steps for their kinds.
        /// </summary>
        protected void updateEnumeration(DAGmetatype theenum, DAGdyn_enum en, int tid)
        {
            theenum._exists = true;
            theenum._dimensions = en.Dimensions();
            theenum._name = NameXlateIn(en.NTE());
            addTypeMapping(tid, en.TypeID());
        }
        protected void updateSet(DAGmetatype theset, DAGdyn_set dyset, int tid)
        {
            theset._exists = true;
            theset._dimensions = dyset.Dimensions();
            theset._name = NameXlateIn(dyset.NTE());
            addTypeMapping(tid, dyset.TypeID());
        }
        /// <summary>
        /// nte is a local name index, turned into the remote one before the lookup inside the
        /// remote container. When no item matches, theitem is left as it was and no mapping is
        /// made.
        /// </summary>
        protected void updateItem(DAGmetafield theitem, DAGdyn_enumset enset, int tid, int nte, long ivalue)
        {
            DAGdyn_item item = enset.FindItem(NteXlateOut(nte), ivalue);
            if (item != null)
            {
                theitem._exists = true;
                addTypeMapping(tid, item.TypeID());
            }
        }
        protected void updateStructure(DAGmetatype thestruct, DAGdyn_structure stu, int tid)
        {
            thestruct._exists = true;
            thestruct._dimensions = stu.Dimensions();
            thestruct._name = NameXlateIn(stu.NTE());
            addTypeMapping(tid, stu.TypeID());
        }
        /// <summary>
        /// Same pattern as updateItem for a structure field, looked up through FindValue by
        /// translated name.
        /// </summary>
        protected void updateValue(DAGmetafield thevalue, DAGdyn_structure stu, int tid, int nte, int tfg, int typeTID, int typeDimen)
        {
            DAGdyn_value val = stu.FindValue(NteXlateOut(nte), typeTID, typeDimen);
            if (val != null)
            {
                thevalue._exists = true;
                addTypeMapping(tid, val.TypeID());
            }
        }
        protected void updateClass(DAGmetatype theclass, DAGdyn_class cls, int tid)
        {
            theclass._exists = true;
            theclass._dimensions = cls.Dimensions();
            theclass._name = NameXlateIn(cls.NTE());
            addTypeMapping(tid, cls.TypeID());
        }
        /// <summary>
        /// Same pattern as updateItem for a class property, looked up through FindProperty by
        /// translated name.
        /// </summary>
        protected void updateProperty(DAGmetafield property, DAGdyn_class cls, int tid, int nte, int tfg, int typeTID, int typeDimen)
        {
            DAGdyn_property dyprop = cls.FindProperty(NteXlateOut(nte), typeTID, typeDimen);
            if (dyprop != null)
            {
                property._exists = true;
                addTypeMapping(tid, dyprop.TypeID());
            }
        }
        /// <summary>
        /// FindMethod tells overloads apart by parameter count and by each parameter's type id and
        /// dimensions in order. parms must therefore hold remote type ids, as paramsTypeXlateOut
        /// leaves them.
        /// </summary>
        protected void updateMethod(DAGmetafield method, DAGdyn_class cls, int tid, int nte, int tfg,
            int retTID, int retDimen, int parmCount, DAGmetaparam[] parms)
        {
            DAGdyn_method meth = cls.FindMethod(NteXlateOut(nte), retTID, retDimen, parmCount, parms);
            if (meth != null)
            {
                method._exists = true;
                addTypeMapping(tid, meth.TypeID());
            }
        }
        /// <summary>
        /// Parameterless form. With a count of 0, FindMethod never reads the null list.
        /// </summary>
        protected void updateMethod(DAGmetafield method, DAGdyn_class cls, int tid, int nte, int tfg,
            int retTID, int retDimen)
        {
            updateMethod(method, cls, tid, nte, tfg, retTID, retDimen, 0, null);
        }

        /// <summary>
        /// Translate a remote nametable entry to a dynabase index.
        /// </summary>
        /// <param name="remoteNameDex"></param>
        /// <returns></returns>
        public int NteXlateIn(int remoteNameDex)
        {
            // 0 stands for "no match" in nteXlateIn. Each failure goes to DAGFaultf, and if that
            // returns, the result is 0.
            int localNameDex = 0;

            if (remoteNameDex < 0)
            {
                DAGlib.DAGFaultf("DAGtranslator.NteXlateIn: remoteNameDex ({0}) < 0",remoteNameDex);
            }
            else if (remoteNameDex >= nteXlateInCount)
            {
                DAGlib.DAGFaultf("DAGtranslator.NteXlateIn: remoteNameDex ({0}) >= nteXlateInCount ({1})",remoteNameDex,nteXlateInCount);
            }
            else if ((localNameDex = nteXlateIn[remoteNameDex]) == 0)
            {
                // remote nte not xlatible -- this is an internal error...
                DAGlib.DAGFaultf("DAGtranslator.NteXlateIn: remote name {0} is unknown. localdex = {1}, {2} local names",remoteNameDex,localNameDex,nteXlateIn.GetLength(0));
            }
            return localNameDex;
        }
        /// <summary>
        /// Gives the local spelling of a remote name index. The update* methods use it to name
        /// local entries.
        /// </summary>
        public string NameXlateIn(int remoteNameDex)
        {
            return nameTable[NteXlateIn(remoteNameDex)];
        }
        /// <summary>
        /// Mirror of NteXlateIn for the outgoing direction. An index outside the local table, or an
        /// entry of 0, is reported as unknown remotely.
        /// </summary>
        public int NteXlateOut(int localNameDex)
        {
            int remoteNameDex = 0;

            if (localNameDex<0||localNameDex >=nteXlateOutCount
                || (remoteNameDex = nteXlateOut[localNameDex]) == 0)
            {
                DAGlib.DAGFaultf("DAGtranslator.NteXlateOut: local name {0} is unknown remotely",localNameDex);
            }
            return remoteNameDex;
        }

        /// <summary>
        /// Type id 0 maps to 0 in both directions without a table lookup. Every other id must have
        /// been recorded by addTypeMapping.
        /// </summary>
        public int TypeXlateIn(int remoteTID)
        {
            if (remoteTID == 0) return 0;

            int localTID = (typeDictIn[remoteTID] as int?) ?? 0;
            // remote meta is locally unknown -- this is an internal error...
            if (localTID == 0)
                DAGlib.DAGFaultf("DAGtranslator.TypeXlateIn: remote type {0} is unknown locally",remoteTID);
            return localTID;
        }
        public int TypeXlateOut(int localTID)
        {
            if (localTID == 0) return 0;
            int remoteTID = 	(typeDictOut[localTID] as int?) ?? 0;
            // local type is remotely unknown -- this is an internal error...
            if (remoteTID == 0)
                DAGlib.DAGFaultf("DAGtranslator.TypeXlateOut: local type {0} is unknown remotely",localTID);
            return remoteTID;
        }
    }

    /*****************************************************/

    internal class DAGdynabase
    {
        /// <summary>
        /// Remote name table. importNames walks it in step with the local table, so it must be
        /// sorted the same way.
        /// </summary>
        internal string[] m_nametable;
        internal DAGdynatype[] m_list; // depth-first ordered list of types
        /// <summary>
        /// Next free slot in m_list; only addns advances it.
        /// </summary>
        internal int m_addex;
        /// <summary>
        /// Must run before any addns. nscount fixes how many namespaces addns may add, and
        /// DAGAssert enforces that limit.
        /// </summary>
        internal void resetns(int nscount)
        {
            m_list = new DAGdynatype[nscount];
            for (int i = 0; i < nscount; ++i)
                m_list[i] = null;
            m_addex = 0;
        }
        internal void addns(DAGdynatype nextns)
        {
            DAGlib.DAGAssert(m_addex < m_list.Length);
            m_list[m_addex++] = nextns;
        }

        public DagDynaEnumerator Namespaces() { return new DagDynaEnumerator(m_list); }
        /// <summary>
        /// Slot 0 is taken as the global namespace. An empty list yields null.
        /// </summary>
        public DAGdyn_namespace GlobalNamespace() { return (m_list.Length>0) ? (m_list[0] as DAGdyn_namespace) : null; }
        /// <summary>
        /// Searches only the named namespaces, starting at 1 to skip the global one. Every slot
        /// must have been filled by addns, since each one is dereferenced.
        /// </summary>
        public DAGdyn_namespace FindNamespace(int ntex)
        {
            for (int i = 1; i < m_list.Length; ++i)
                if (m_list[i].NTE() == ntex) return m_list[i] as DAGdyn_namespace;
            return null;
        }
    }

    /// <summary>
    /// Node of the remote type tree. Namespaces are roots built with the first constructor. Every
    /// other node uses the second, which appends it to its parent's child array, so children keep
    /// construction order and the parent's kidcount must cover them all.
    /// </summary>
    internal abstract class DAGdynatype
    {
        DAGdynabase m_base;
        DAGdynatype m_parent;
        /// <summary>
        /// Stays 0 for namespaces, whose constructor never sets it.
        /// </summary>
        int m_typeid;
        int m_namedex;
        DAGdynatype[] m_list;  // depth-first ordered list of types
        int m_addex;
        protected int m_flags;
        /// <summary>
        /// Set by subclass constructors that take a dimensions argument, and 0 otherwise.
        /// </summary>
        protected int m_dimensions;

        public abstract DAGkWkt Kind();
        private void setflags(int flags) { m_flags = flags; }
        private void addkid(DAGdynatype kid)
        {
            DAGlib.DAGAssert(m_addex < m_list.Length);
            m_list[m_addex++] = kid;
        }

        public DAGdynatype(DAGdynabase tybase, int namedex, int kidcount)
        {
            m_list = new DAGdynatype[kidcount];
            m_base = tybase;
            m_namedex = namedex;
        }

        public DAGdynatype(DAGdynatype parent, int typeID, int namedex, int kidcount)
        {
            m_list = new DAGdynatype[kidcount];
            m_base = parent.m_base;
            m_parent = parent;
            m_typeid = typeID;
            m_namedex = namedex;
            // Registers the node with its parent last. addkid asserts a free slot, so a parent
            // built with too small a kidcount fails here.
            parent.addkid(this);
        }
        public int TypeID() { return m_typeid; }
        public int Flags() { return m_flags; }
        public DAGdynatype Parent() { return m_parent; }
        public int NTE() { return m_namedex; }
        public int Dimensions() { return m_dimensions; }
        public DagDynaEnumerator Children() { return new DagDynaEnumerator(m_list); }
    }

    internal class DAGdyn_namespace : DAGdynatype
    {
        public DAGdyn_namespace(DAGdynabase tybase, int namedex, int kidcount)
            : base(tybase, namedex, kidcount)
        { }
        /// <summary>
        /// Matches on type id alone. If the child with that id is not a primitive, the as cast
        /// yields null.
        /// </summary>
        public DAGdyn_primitive FindPrimitive(int tid)
        {
            for (DagDynaEnumerator dit = Children(); !dit.Done(); dit.Next())
                if (dit.Now().TypeID() == tid)
                    return dit.Now() as DAGdyn_primitive;
            return null;
        }
        /// <summary>
        /// Returns the first direct child of the given kind whose name index equals ntex. ntex must
        /// be in remote numbering, as children are. FindSet, FindStructure and FindClass work the
        /// same way.
        /// </summary>
        public DAGdyn_enum FindEnum(int ntex)
        {
            for (DagDynaEnumerator dit = Children(); !dit.Done(); dit.Next())
                if (dit.Now().Kind() == DAGkWkt.DAGkWireWkt_enumeration && dit.Now().NTE() == ntex)
                    return dit.Now() as DAGdyn_enum;
            return null;
        }
        public DAGdyn_set FindSet(int ntex)
        {
            for (DagDynaEnumerator dit = Children(); !dit.Done(); dit.Next())
                if (dit.Now().Kind() == DAGkWkt.DAGkWireWkt_set && dit.Now().NTE() == ntex)
                    return dit.Now() as DAGdyn_set;
            return null;
        }
        public DAGdyn_structure FindStructure(int ntex)
        {
            for (DagDynaEnumerator dit = Children(); !dit.Done(); dit.Next())
                if (dit.Now().Kind() == DAGkWkt.DAGkWireWkt_structure && dit.Now().NTE() == ntex)
                    return dit.Now() as DAGdyn_structure;
            return null;
        }
        public DAGdyn_class FindClass(int ntex)
        {
            for (DagDynaEnumerator dit = Children(); !dit.Done(); dit.Next())
                if (dit.Now().Kind() == DAGkWkt.DAGkWireWkt_class && dit.Now().NTE() == ntex)
                    return dit.Now() as DAGdyn_class;
            return null;
        }

        public override DAGkWkt Kind() { return DAGkWkt.DAGkWireWkt_namespace; }
    }
    internal class DAGdyn_primitive : DAGdynatype
    {
        DAGkWkt m_kind;
        /// <summary>
        /// Primitives carry name index 0 and no children. Their kind comes from the caller rather
        /// than from a fixed override.
        /// </summary>
        public DAGdyn_primitive(DAGdyn_namespace parent, DAGkWkt typeKind, int typeID, int dimensions)
            : base(parent, typeID, 0, 0)
        {
            m_dimensions = dimensions;
            m_kind = typeKind;
        }
        public override DAGkWkt Kind() { return m_kind; }
    }
    internal abstract class DAGdyn_enumset : DAGdynatype
    {
        public DAGdyn_enumset(DAGdyn_namespace parent, int typeID, int namedex, int dimensions, int kidcount)
            : base(parent, typeID, namedex, kidcount)
        {
            m_dimensions = dimensions;
        }
        /// <summary>
        /// Matches on name index alone. Every child of an enum or set is expected to be an item,
        /// which DAGAssert checks on the hit.
        /// </summary>
        public DAGdyn_item FindItem(int ntex, long ivalue)
        {
            for (DagDynaEnumerator dit = Children(); !dit.Done(); dit.Next())
                if (dit.Now().NTE() == ntex)
                {
                    DAGlib.DAGAssert(dit.Now().Kind() == DAGkWkt.DAGkWireWkt_item);
                    return dit.Now() as DAGdyn_item;
                }
            return null;
        }
    }

    internal class DAGdyn_enum : DAGdyn_enumset
    {
        public DAGdyn_enum(DAGdyn_namespace parent, int typeID, int namedex, int dimensions, int kidcount)
            : base(parent, typeID, namedex, dimensions, kidcount)
        { }

        public override DAGkWkt Kind() { return DAGkWkt.DAGkWireWkt_enumeration; }
    }
    internal class DAGdyn_set : DAGdyn_enumset
    {
        public DAGdyn_set(DAGdyn_namespace parent, int typeID, int namedex, int dimensions, int kidcount)
            : base(parent, typeID, namedex, dimensions, kidcount)
        { }

        public override DAGkWkt Kind() { return DAGkWkt.DAGkWireWkt_set; }
    }
    internal class DAGdyn_item : DAGdynatype
    {
        long m_value;
        public DAGdyn_item(DAGdyn_enumset parent, int typeID, int namedex, long ivalue)
            : base(parent, typeID, namedex, 0)
        {
            m_value = ivalue;
        }
        public override DAGkWkt Kind() { return DAGkWkt.DAGkWireWkt_item; }
        public long Value() { return m_value; }
    }
    internal class DAGdyn_structure : DAGdynatype
    {
        public DAGdyn_structure(DAGdyn_namespace parent, int typeID, int namedex, int dimensions, int kidcount)
            : base(parent, typeID, namedex, kidcount)
        {
            m_dimensions = dimensions;
        }
        public override DAGkWkt Kind() { return DAGkWkt.DAGkWireWkt_structure; }
        public DAGdyn_value FindValue(int ntex, int typeTID, int typeDimen)
        {
            for (DagDynaEnumerator dit = Children(); !dit.Done(); dit.Next())
                if (dit.Now().Kind() == DAGkWkt.DAGkWireWkt_value && dit.Now().NTE() == ntex)
                    return dit.Now() as DAGdyn_value;
            return null;
        }
    }
    internal class DAGdyn_value : DAGdynatype
    {
        private int m_fieldTID;
        public DAGdyn_value(DAGdyn_structure parent, int typeID, int namedex, int flags, int fieldTypeID, int dimensions)
            : base(parent, typeID, namedex, 0)
        {
            m_flags = flags;
            m_dimensions = dimensions;
            m_fieldTID = fieldTypeID;
        }
        public override DAGkWkt Kind() { return DAGkWkt.DAGkWireWkt_value; }
    }
    internal class DAGdyn_class : DAGdynatype
    {
        public DAGdyn_class(DAGdyn_namespace parent, int typeID, int namedex, int dimensions, int kidcount)
            : base(parent, typeID, namedex, kidcount)
        {
            m_dimensions = dimensions;
        }
        public override DAGkWkt Kind() { return DAGkWkt.DAGkWireWkt_class; }
        public DAGdyn_property FindProperty(int ntex, int typeTID, int typeDimen)
        {
            for (DagDynaEnumerator dit = Children(); !dit.Done(); dit.Next())
                if (dit.Now().Kind() == DAGkWkt.DAGkWireWkt_property && dit.Now().NTE() == ntex)
                    return dit.Now() as DAGdyn_property;
            return null;
        }
        /// <summary>
        /// Example: two remote methods share one name, taking (A) and (A, B[]), and parmCount is 2.
        /// The first is skipped on count. In the second, a parameter whose dimensions differ stops
        /// the inner loop with i at 1, and the search moves on to later children.
        /// </summary>
        public DAGdyn_method FindMethod(int ntex, int retTID, int retDimen, int parmCount, DAGmetaparam[] parms)
        {
            for (DagDynaEnumerator dit = Children(); !dit.Done(); dit.Next())
            {
                if (dit.Now().Kind() == DAGkWkt.DAGkWireWkt_method && dit.Now().NTE() == ntex)
                {
                    DAGdyn_method dyme = dit.Now() as DAGdyn_method;
                    DagDynaEnumerator dpit = dit.Now().Children();
                    // A count mismatch moves to the next child rather than ending the search, so
                    // every overload with this name is tried.
                    if (dpit.Count() != parmCount) continue;
                    int i;
                    for (i = 0; i < parmCount; ++i)
                    {
                        if (dpit.Now().TypeID() != parms[i]._TypeID() || dpit.Now().Dimensions() != parms[i]._Dimensions())
                            break;
                        dpit.Next();
                    }
                    // i reaches parmCount only if no parameter broke the loop. With parmCount 0
                    // this holds at once.
                    if (i == parmCount)
                        return dyme;
                }
            }
            return null;
        }
    }
    internal class DAGdyn_property : DAGdynatype
    {
        private int m_fieldTID;
        public DAGdyn_property(DAGdyn_class parent, int typeID, int namedex, int flags, int fieldTypeID, int dimensions)
            : base(parent, typeID, namedex, 0)
        {
            m_flags = flags;
            m_dimensions = dimensions;
            m_fieldTID = fieldTypeID;
        }
        public override DAGkWkt Kind() { return DAGkWkt.DAGkWireWkt_property; }
    }
    internal class DAGdyn_method : DAGdynatype
    {
        private int m_returnTID;
        private int m_returnDimensions;
        public DAGdyn_method(DAGdyn_class parent, int typeID, int namedex, int flags, int kidcount, int returnTypeID, int returnDimensions)
            : base(parent, typeID, namedex, kidcount)
        {
            m_flags = flags;
            m_returnTID = returnTypeID;
            m_returnDimensions = returnDimensions;
        }

        public override DAGkWkt Kind() { return DAGkWkt.DAGkWireWkt_method; }
    }
    internal class DAGdyn_parameter : DAGdynatype
    {
        public DAGdyn_parameter(DAGdyn_method parent, int typeID, int namedex, int flags, int dimensions)
            : base(parent, typeID, namedex, 0)
        {
            m_flags = flags;
            m_dimensions = dimensions;
        }

        public override DAGkWkt Kind() { return DAGkWkt.DAGkWireWkt_parameter; }
    }

    /// <summary>
    /// Forward cursor over a fixed child array. Done is true when the index equals the count, and
    /// Now is then null. Next returns the current node before advancing, so the loops read Now and
    /// then call Next.
    /// </summary>
    internal class DagDynaEnumerator
    {
        DAGdynatype[] list;
        int kdex;
        int kcount; // zero is the null/none kcount
        public DagDynaEnumerator(DAGdynatype[] lst)
        {
            list = lst;
            // A null array counts as empty, so Done is true at once.
            kcount = (lst != null) ? lst.Length : 0;
            Start();
        }
        public DAGdynatype Start()
        {
            kdex = 0;

            if (kcount==0 || list==null)
                return null;
            else
                return list[0];
        }
        public bool AtFirst() { return((list != null) ? ((kdex == 0)) : false); }
        public bool AtLast() { return((list != null) ? ((kdex == kcount-1)) : false); }
        public bool Done() { return(kdex == kcount); }
        public DAGdynatype Now() { return Done() ? null : list[kdex]; }
        public DAGdynatype Next() { DAGdynatype n; if ((n = Now()) != null) kdex++; return n; }
        /// <summary>
        /// Total entries, not the number left. FindMethod compares it with the wanted parameter
        /// count.
        /// </summary>
        public int Count() { return kcount; }

    }
}
