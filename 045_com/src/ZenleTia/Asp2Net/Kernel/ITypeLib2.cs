/*
 * Declares the COM ITypeLib2 interface for interop through IUnknown, so managed code can read a
 * type library's custom data, statistics, documentation strings and help DLL name.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenleTia.Asp2Net.Kernel
{
	[ComImport]
	[Guid("00020411-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface ITypeLib2
	{
		/// <summary>
		/// These ten empty members fill the ten ITypeLib vtable slots in declaration order, so
		/// GetCustData and later calls reach the right native entries. Removing or reordering them
		/// misroutes every call below.
		/// </summary>
		void ITypeLib1();
		void ITypeLib2();
		void ITypeLib3();
		void ITypeLib4();
		void ITypeLib5();
		void ITypeLib6();
		void ITypeLib7();
		void ITypeLib8();
		void ITypeLib9();
		void ITypeLib10();

		void GetCustData(ref Guid g, ref object o);

		void GetLibStatistics(out int cUniqueNames, out int chUniqueNames);

		void GetDocumentation2(int index, int lcid, [MarshalAs(UnmanagedType.BStr)] out string bstrHelpString, out int dwHelpStringContext, [MarshalAs(UnmanagedType.BStr)] out string bstrHelpStringDll);

		void GetAllCustData(IntPtr pCustData);
	}
}
