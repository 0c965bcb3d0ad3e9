/*
 * Keeps shared atoms made once, when the type initializes: string atoms, integer atoms for 0 and
 * 1, and four compound slots. Every field is static, so serializing an instance carries none of
 * them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UEpu_mtq
{

    [Serializable]
    public class CommonAtoms
    {
		public static StringAtom EmptyString = new StringAtom("");
		public static IntegerAtom ZeroAtom = new IntegerAtom(0);
		public static IntegerAtom OneAtom = new IntegerAtom(1);
		public static StringAtom DotString = new StringAtom(".");
		public static StringAtom DotScopeName = new StringAtom("dot-scope");
		public static StringAtom MatchCaseName = new StringAtom("match-case!");
		public static StringAtom UnderscoreString = new StringAtom("_");
		/// <summary>
		/// These four slots start null and are not readonly, so any code may assign them later.
		/// </summary>
		public static Compound ResultCompound = null;
		public static Compound BindingCompound = null;
		public static Compound LookupCompound = null;
		public static Compound ScopeCompound = null;
    }

}
