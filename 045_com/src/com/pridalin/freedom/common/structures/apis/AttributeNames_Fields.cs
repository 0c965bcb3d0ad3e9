/*
 * Declares the string keys under which structure attributes are stored. They are grouped by the
 * structures that use them: symbols, DML and communication symbols, column metadata, screens,
 * maps, and map fields with their descriptors. Several values end in an underscore because
 * Structure.setAttribute renames the plain words to these keys on write.
 */
using System;

namespace com.pridalin.freedom.common.structures.apis
{
	/// <summary>
	/// Holds only static readonly strings, so it serves as a shared constant table and its
	/// instances carry no data.
	/// </summary>
	public struct AttributeNames_Fields{
		
        //
        // Attributes for Symbol structures
        //

        public static readonly System.String ALTSPEC = "ALTSPEC";
        /// <summary>
        /// Structure.setAttribute stores "DATE", in any letter case, under this key "DATE_". Reads
        /// must therefore use this constant, not the plain word.
        /// </summary>
        public static readonly System.String DATE = "DATE_";
        public static readonly System.String FILELOC = "FILELOC";
        public static readonly System.String FILENAME = "FILENAME";
        public static readonly System.String KEY = "KEY";
        public static readonly System.String NAME = "NAME";
        public static readonly System.String NUMOCCUR = "NUMOCCUR";
        public static readonly System.String ORG = "ORG";
        public static readonly System.String REDEFREC = "REDEFREC";
        public static readonly System.String SCOPE = "SCOPE";
        /// <summary>
        /// Same renaming as DATE: "TIME", in any letter case, is stored as "TIME_".
        /// </summary>
        public static readonly System.String TIME = "TIME_";
        public static readonly System.String VARLENGTH = "VARLENGTH";

		// Attributes used in DML and Communication symbols
		public static readonly System.String TBLENAME = "TBLENAME";
		// Media-search attribute
		public static readonly System.String TABLEID = "TABLEID_";

        // Attributes of the DML and Communication symbols, Extension Attributes for legacy applications
        // Media-search attribute
        public static readonly System.String TBLNHVAR = "TBLNHVAR_";

        //
        // Attributes for ColumnMetadata structures
        //

        public static readonly System.String BYTES = "BYTES";
		public static readonly System.String COLNAME = "COLNAME";
		public static readonly System.String DATACODE = "DATACODE";
		public static readonly System.String DECIMALS = "DECIMALS";
        /// <summary>
        /// One of the five names Structure renames on write: "DESC" is stored as "DESC_".
        /// </summary>
        public static readonly System.String DESC = "DESC_";
		public static readonly System.String EVENSQL = "EVENSQL";
		public static readonly System.String OCCURS = "OCCURS";
        public static readonly System.String LEVEL = "LEVEL";
        public static readonly System.String READONLY = "READONLY";
        /// <summary>
        /// Not renamed by Structure, so getAttribute("TYPE") finds a value written with
        /// setAttribute("type").
        /// </summary>
        public static readonly System.String TYPE = "TYPE";
		
        //
        // Attributes for Screen structures
        //

        public static readonly System.String CREATOR = "CREATOR";
        public static readonly System.String LABEL = "LABEL";

        //
        // Attributes for Map structures
        //

        public static readonly System.String MAPNAME = "MAPNAME";
        public static readonly System.String MAPSIZE = "MAPSIZE";

        /// <summary>
        /// Field.compareTo reads ROW and then COLUMN and parses both as integers. Map fields that
        /// get sorted need numeric text under these keys.
        /// </summary>
        public static readonly System.String COLUMN = "COLUMN";
        public static readonly System.String ROW = "ROW";
        
        // Fields (CFIELD, VFIELD and MFIELD)
        public static readonly System.String FIELDTEXT = "FIELD_TEXT";

        // CFIELD
        public static readonly System.String INITVALUE = "INITIAL_VALUE";

        // DESCRIPTOR (CFIELD, VFIELD)
        public static readonly System.String COLOR = "COLOR";
        /// <summary>
        /// These descriptor keys, together with COLOR, get defaults in
        /// FieldDescriptor.setDefaultValues. COLOR and INTENSE are also read back by its Color and
        /// Style properties.
        /// </summary>
        public static readonly System.String INTENSE = "INTENSE";
        public static readonly System.String CURSOR = "CURSOR";
        public static readonly System.String DATA = "DATA";
        public static readonly System.String DETECT = "DETECT";
        public static readonly System.String ENTER = "ENTER";
        public static readonly System.String FILL = "FILL";
        public static readonly System.String HILITE = "HILITE";
        public static readonly System.String MDT = "MDT";
        public static readonly System.String OUTLINE = "OUTLINE";
        public static readonly System.String PROTECT = "PROTECT";

        // VFIELD
        public static readonly System.String INDEX = "INDEX";
        /// <summary>
        /// The constant's name differs from its stored value: fields are keyed by "LINES".
        /// </summary>
        public static readonly System.String LINE_SIZE = "LINES";
    }
}
