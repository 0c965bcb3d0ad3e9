using System;
using System.Runtime.InteropServices;

namespace ZenleTia.Asp2Net.Kernel
{
	/// <summary>
	/// The type-library calls of oleaut32 that AxLibUtil makes. Where oleaut32 is absent (not
	/// Windows) a call throws DllNotFoundException, which AxLibUtil's own handlers take as no
	/// library found.
	/// </summary>
	internal class NativeMethods
	{
		public enum REGKIND
		{
			REGKIND_DEFAULT = 0,
			REGKIND_REGISTER = 1,
			REGKIND_NONE = 2
		}

		[DllImport("oleaut32.dll", CharSet = CharSet.Unicode, PreserveSig = false)]
		public static extern void LoadTypeLibEx(char[] strTypeLibName, REGKIND regKind,
#pragma warning disable 618
			[MarshalAs(UnmanagedType.Interface)] ref UCOMITypeLib typeLib);
#pragma warning restore 618

		[DllImport("oleaut32.dll", CharSet = CharSet.Unicode)]
		public static extern int QueryPathOfRegTypeLib(ref Guid guid, short wVerMajor, short wVerMinor, int lcid,
			[MarshalAs(UnmanagedType.BStr)] ref string lpbstrPathName);
	}
}
