/*
 * Holds shared atoms for marshalling attributes: string atoms naming MarshalAs, its ByValArray
 * unmanaged type, the SizeConst argument and VBFixedArray, an integer atom of 1 and an empty
 * string atom. It also holds four Compound fields that start as null. Every field is public,
 * static and writable, so all users share, and can replace, the same instances.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_pckfdu_pckfdu_efdmbsbujpot_mtq
{
	[Serializable()]
	public class MarshalAtoms
	{
		// ***********************************************
		// StringAtom Constants
		// ***********************************************

		public static StringAtom SizeConstName = new StringAtom("SizeConst");
		
		public static StringAtom ByValArrayTypeName = new StringAtom("System.Runtime.InteropServices.UnmanagedType.ByValArray");
		
		public static StringAtom MarshalAsAttributeName = new StringAtom("System.Runtime.InteropServices.MarshalAs");
		
		public static IntegerAtom OneValue = new IntegerAtom(1);
		
		public static StringAtom VbFixedArrayAttributeName = new StringAtom("Microsoft.VisualBasic.VBFixedArray");
		
		public static StringAtom EmptyString = new StringAtom("");
		
		// ***********************************************
		// Compound Constants
		// ***********************************************
		
		public static Compound MarshalAsCompound = null;
		
		/// <summary>
		/// Like the other Compound fields, this starts as null, so a reader must handle null until
		/// some code assigns it.
		/// </summary>
		public static Compound SizeConstCompound = null;
		
		public static Compound ByValArrayCompound = null;
		
		public static Compound VbFixedArrayCompound = null;
	}
}
