/*
 * Decodes the type descriptions that a remote formatter sends. ReadInit reads the initialize
 * message and its two type-direction flags. ReadTypes reads a name table and then a type tree of
 * namespaces, each holding primitive, enumeration, set, structure and class descriptions. Each
 * element starts with a kind code and a position from ReadSizeNext. After the element is parsed,
 * Position moves the stream to that saved point, so unknown or partly read elements are skipped
 * rather than misread. Names are referenced by index (namedex) into the table read first.
 */
namespace DAGns_DAG
{

	// read types sent by remote formatter
	internal class DAGtypeDeformatter: DAGstream
	{
		// process primitive type metainformation
		protected void readPrimitive(DAGdyn_namespace nsp, DAGkWkt typeKind)
		{
			// The first word of the type body is read and discarded. The next two give the type ID
			// and dimensions, and typeKind is passed through from the caller's switch.
			ReadInt32();
			int typeID = ReadInt32();			
			int dimensions = ReadInt32();
			new DAGdyn_primitive(nsp, typeKind, typeID, dimensions);
		}

		// process metainformation for enumeration and set type
		protected void readEnumOrSet(DAGdyn_namespace nsp, bool doEnum)
		{
			ReadInt32();			// not checked
			int typeID = ReadInt32();			
			int namedex = ReadInt32();			
			int dimensions = ReadInt32();			
			int itemCount = ReadInt32();			

			DAGdyn_enumset ets;
			if (doEnum == true)
				ets = new DAGdyn_enum(nsp, typeID, namedex, dimensions, itemCount);
			else
				ets = new DAGdyn_set(nsp, typeID, namedex, dimensions, itemCount);
			
			// Each item is its own segment with a kind code and an end position. A kind other than
			// item stops the loop and leaves later items unread; the caller's Position(nextType)
			// then jumps past the rest of the type.
			for (int itm = 0; itm < itemCount; itm++)
			{
				DAGkWkt kind = (DAGkWkt)ReadInt32();
				int nextSeg = ReadSizeNext();
				if (kind != DAGkWkt.DAGkWireWkt_item)
				{
					ets = null;
					break;
				}

				ReadInt32();
				int itemTypeID = ReadInt32();			
				int itemNamedex = ReadInt32();
				long value = ReadInt64();			

				new DAGdyn_item(ets, itemTypeID, itemNamedex, value);
				// Seeking to the item's saved end skips any words after the four read here.
				Position(nextSeg);
			}
		}

		// process metainformation for structure type
		protected void readStructure(DAGdyn_namespace nsp)
		{
			ReadInt32();	// not checked
			int typeID = ReadInt32();			
			int namedex = ReadInt32();			
			int dimensions = ReadInt32();			
			int fieldCount = ReadInt32();			

			DAGdyn_structure structure = new DAGdyn_structure(nsp, typeID, namedex, dimensions, fieldCount);
			
			// Uses the same segment layout as enumeration items, but every member must be a value
			// carrying its own ID, name index, flags, type ID and dimensions.
			for (int vli = 0; vli < fieldCount; vli++)
			{
				DAGkWkt kind = (DAGkWkt)ReadInt32();
				int nextSeg = ReadSizeNext();
				if (kind != DAGkWkt.DAGkWireWkt_value)
				{
					structure = null;
					break;
				}

				ReadInt32();
				int fieldID = ReadInt32();	
				int fieldNamedex = ReadInt32();
				int flags = ReadInt32();
				int fieldTypeID = ReadInt32();		
				int fieldDimensions = ReadInt32();		

				new DAGdyn_value(structure, fieldID, fieldNamedex, flags, fieldTypeID, fieldDimensions);

				Position(nextSeg);
			}
		}

		// process metainformation for class type
		protected void readClass(DAGdyn_namespace nsp)
		{
			ReadInt32();	// not checked
			int typeID = ReadInt32();			
			int namedex = ReadInt32();			
			int dimensions = ReadInt32();			
			int fieldCount = ReadInt32();			

			DAGdyn_class cls = new DAGdyn_class(nsp, typeID, namedex, dimensions, fieldCount);
			
			// fieldCount covers properties and methods together. After the shared ID, name index
			// and flags, each segment's kind decides which extra words follow.
			for (int vli = 0; vli < fieldCount; vli++)
			{
				DAGkWkt kind = (DAGkWkt)ReadInt32();	// used
				int nextSeg = ReadSizeNext();
				if (kind != DAGkWkt.DAGkWireWkt_property && kind != DAGkWkt.DAGkWireWkt_method)
				{
					cls = null;
					break;
				}

				ReadInt32();
				int fieldID = ReadInt32();	
				int fieldNamedex = ReadInt32();
				int flags = ReadInt32();

				switch (kind)
				{
					case DAGkWkt.DAGkWireWkt_property:
					{
						int fieldTypeID = ReadInt32();		
						int fieldDimensions = ReadInt32();		
						new DAGdyn_property(cls, fieldID, fieldNamedex, flags, fieldTypeID, fieldDimensions);
					} break;
				
					case DAGkWkt.DAGkWireWkt_method:
					{
						int parmCount = ReadInt32();		
						int returnTypeID = ReadInt32();	
						int returnDimensions = ReadInt32();		

                        DAGdyn_method method = new DAGdyn_method(cls, fieldID, fieldNamedex, flags, parmCount, returnTypeID, returnDimensions);
						// Parameters are segments nested inside the method segment. A wrong kind
						// ends only this inner loop, and Position(nextSeg) below still moves to
						// the end of the method.
						for (int vpi = 0;vpi < parmCount; vpi++)
						{
							DAGkWkt parKind = (DAGkWkt)ReadInt32();
							int parmSeg = ReadSizeNext();
							if (parKind != DAGkWkt.DAGkWireWkt_parameter)
							{
								method = null;
								break;
							}

                            ReadInt32();
                            fieldID = ReadInt32();
                            fieldNamedex = ReadInt32();
                            flags = ReadInt32();

                            // In this layout a parameter record carries dimensions but no type ID.
                            int fieldDimensions = ReadInt32();
                            new DAGdyn_parameter(method, fieldID, fieldNamedex, flags, fieldDimensions);
							Position(parmSeg);
						}
					} break;
				}

				Position(nextSeg);
			}
		}

		// process metainformation for name table
		protected void readNames(out string[] table)
		{
			// The name table has an operation code but no ReadSizeNext position, so its fields
			// must be read strictly in order.
			DAGeOperation op = (DAGeOperation)ReadInt32();
			if (op != DAGeOperation.DAGkOpNameTable)
				DAGlib.DAGFaultf("DAGtypeDeformatter::names: expected DAGkOpNameTable but got {0}", op);

			ReadInt32();	// length of names section in transit
			ReadInt32();	// length of names section in memory

            int numNames = ReadInt32();	// number of names in the table
            // Both the name count and each name size are checked against 0 and the stream maximum,
            // and reported through DAGFaultf, before any array is allocated. A count of zero gives
            // an empty table.
            if (numNames < 0 || numNames > (int)DAGeCoderConstants.DAGkCoderStreamMaxSize)
                DAGlib.DAGFaultf("DAGtypeDeformatter::names: name count {0} out of range", numNames);
            table = new string[numNames];

			for (int unm = 0;unm < numNames; unm++)
			{
				int nameSize = ReadInt32();
				if (nameSize < 0 || nameSize > (int)DAGeCoderConstants.DAGkCoderStreamMaxSize)
					DAGlib.DAGFaultf("DAGtypeDeformatter::names: name size {0} out of range", nameSize);
				char[] cbufr = new char[nameSize];
				for (int chr = 0; chr < nameSize; chr++)
					cbufr[chr] = (char)ReadInt8();
				table[unm] = new string(cbufr, 0, nameSize);
			}
		}

		// public ctor
		public DAGtypeDeformatter()
		{
		}

		// process type initialize info message
		public void ReadInit(out bool typeinp, out bool typeoutp)
		{
			DAGeOperation op = (DAGeOperation)ReadInt32();
			if (op != DAGeOperation.DAGkOpInitialize)
				DAGlib.DAGFaultf("DAGtypeDeformatter::ReadInit: expected kWireOpInitialize but got {0}", op);

			int nxtmsg = ReadSizeNext();

			// The flags word is a bit set. For example, a value holding only
			// DAGkCoderInitSendTypes gives typeinp false and typeoutp true.
			DAGeCoderConstants flags = (DAGeCoderConstants)ReadInt32();
			typeinp = ((flags & DAGeCoderConstants.DAGkCoderInitRecvTypes) != 0);
			typeoutp = ((flags & DAGeCoderConstants.DAGkCoderInitSendTypes) != 0);

			// Jumping to the saved end skips any words after the flags.
			Position(nxtmsg);
		}


		// process type description message
		public void ReadTypes(DAGdynabase tybase)
		{
			// The name table must be read before the type tree because every namedex below indexes
			// it. It is stored directly into tybase.
			readNames(out tybase.m_nametable);

			DAGeOperation op = (DAGeOperation)ReadInt32();
			if (op != DAGeOperation.DAGkOpTypeTree)
				DAGlib.DAGFaultf("DAGtypeDeformatter::ReadTypes: expected DAGkOpTypeTree but got {0}", op);

			int nextMsg = ReadSizeNext();

			ReadInt32();	// lengths are informational only
			int namespaceCount = ReadInt32();
			// resetns is called once with the count before the loop adds each namespace through
			// addns.
			tybase.resetns(namespaceCount);
			for (int ns = 0; ns < namespaceCount; ns++)
			{
				DAGkWkt kind = (DAGkWkt)ReadInt32();
				int nextSeg = ReadSizeNext();
				// A segment whose kind is not namespace is skipped entirely by Position(nextSeg).
				if (kind == DAGkWkt.DAGkWireWkt_namespace)
				{
					ReadInt32();	// position not used
					int namedex = ReadInt32();
					int typeCount = ReadInt32();
					DAGdyn_namespace nspy = new DAGdyn_namespace(tybase, namedex, typeCount);
					tybase.addns(nspy);
					for (int ty = 0; ty < typeCount; ty++)
					{
						DAGkWkt type = (DAGkWkt)ReadInt32();
						int nextType = ReadSizeNext();
						// The eleven plain kinds go to readPrimitive with their kind kept.
						// anenumeration and aset go to readEnumOrSet with doEnum true or false.
						// Kinds not listed match no case and are skipped by Position(nextType).
						switch (type)
						{
							case DAGkWkt.DAGkWireWkt_undefined:
							case DAGkWkt.DAGkWireWkt_boolean:
							case DAGkWkt.DAGkWireWkt_integer:
							case DAGkWkt.DAGkWireWkt_float:
							case DAGkWkt.DAGkWireWkt_character:
							case DAGkWkt.DAGkWireWkt_string:
							case DAGkWkt.DAGkWireWkt_date:
							case DAGkWkt.DAGkWireWkt_duration:
							case DAGkWkt.DAGkWireWkt_data:
							case DAGkWkt.DAGkWireWkt_enumeration:
							case DAGkWkt.DAGkWireWkt_set:
								readPrimitive(nspy, type);
								break;

							case DAGkWkt.DAGkWireWkt_anenumeration:
								readEnumOrSet(nspy, true);
								break;

							case DAGkWkt.DAGkWireWkt_aset:
								readEnumOrSet(nspy, false);
								break;

							case DAGkWkt.DAGkWireWkt_structure:
								readStructure(nspy);
								break;

							case DAGkWkt.DAGkWireWkt_class:
								readClass(nspy);
								break;
						}
						Position(nextType);
					}
				}
				
				Position(nextSeg);
			}

			// Seeking to nextMsg leaves the stream at the following message even when namespaces
			// or types were skipped.
			Position(nextMsg);
		}
	}
}
