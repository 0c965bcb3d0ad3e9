/*
 * Holds the shared atoms the graphics-disposal closures feed to the runtime: the default variable
 * name, the Graphics type name, the ReleaseHdc member name and the rule's registration name.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HsbqijdtEjtqptbm_mtq {
[System.Serializable]
public class GraphicsDisposalConstants
{
	public static StringAtom GraphicsVarName = new StringAtom("g");
	public static StringAtom GraphicsTypeName = new StringAtom("System.Drawing.Graphics");
	public static StringAtom ReleaseHdcName = new StringAtom("ReleaseHdc");
	public static StringAtom GraphicsDisposalName = new StringAtom("Graphics Disposal");
	/// <summary>
	/// BuildGraphicsDisposalBody builds these on first use and reuses them on every later call.
	/// Null means not built yet.
	/// </summary>
	public static Compound CachedReleaseHdcArgs = null;
	public static Compound CachedGraphicsTypeArgs = null;
	public static Compound CachedGraphicsVarArgs = null;
}
}
