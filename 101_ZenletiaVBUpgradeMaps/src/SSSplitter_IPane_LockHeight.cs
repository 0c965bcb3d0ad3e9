/*
 * Builds and evaluates nested calls on interpreter values, choosing one of twenty-two fixed
 * expression shapes by the integer label passed to ifmethod. Each shape looks up named values in
 * the supplied Environment, builds argument lists by consing onto Compound.nil, and calls apply on
 * them, so inner results become list elements for outer calls. Six labels instead hand the work to
 * helper methods on this instance. Five shapes pass a newly built closure atom, made from the
 * current environment and globals, as an argument. A few one-element constant lists are created on
 * first use and kept in SymbolRegistry.CachedConstants, where every later call reuses them.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime;
	
	public partial class SSSplitter_IPane_LockHeight:ClosureAtom{
		/// <summary>
		/// Runs the case that matches label and returns its result. Every direct apply here passes
		/// null as its second argument and the caller's globals as its third. A label outside 1 to
		/// 22 matches no case, so null is returned. C# evaluates a call's receiver before its
		/// arguments, and arguments left to right. Each lookup and inner apply therefore runs in
		/// source order, so reordering the nested expressions would change the order of any effects
		/// they have.
		/// </summary>
		public override Flowable ifmethod(int label,Environment env,Globals globals){
			// Initialized to null because C# requires res to be definitely assigned before the
			// return; it is also the result for any unmatched label.
			Flowable res=null;
			// The case blocks are listed in pairs out of numeric order; switch matching does not
			// depend on block order, so blocks can be rearranged without changing behaviour.
			switch(label){
				// Each ?? pair reads a SymbolRegistry.CachedConstants field. Only when that field
				// is null does it store a new one-element Compound holding a constant, so the
				// first evaluation allocates and every later one reuses the same list. Here z1187
				// wraps m130 and m188 wraps m146.
				case 21:
					// m186 receives three elements: the raw constant m146, the m222 result, and a
					// closure atom. Innermost, m136 gets [z175, z1133 applied to the cached m130
					// list]. m156 gets [z1139], and its result is consed onto
					// m138.crossAppend(nil) to form m142's arguments. z1145 gets those two
					// results. The outer m136 gets [z1145 result, z1133 applied to the cached m146
					// list], and m222 gets [that, z1219].
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.m186). apply(
						 ((Sexp)(SymbolRegistry.CachedConstants.m146)). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m222). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1145). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z175). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.z1187??(SymbolRegistry.CachedConstants.z1187=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m130,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m142). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m156). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1139). crossCons(
						((Compound)Compound.nil)), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m138). crossAppend(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.m188??(SymbolRegistry.CachedConstants.m188=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m146,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1219). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 ((Sexp)new IndexedClosureAtom(3, env, globals)). crossCons(
						((Compound)Compound.nil)))), null, globals);
					break;
				// Label 22, like labels 20, 14, 9, 6 and 12, passes env and globals to a helper on
				// this instance and returns what it yields, with no list building in this method.
				case 22:
					res= this.z1279(env, globals);
					break;
				// Label 19 builds the same expression as label 21 but passes ReturnClosureAtom(0,
				// env, globals) as m186's last argument. A fresh atom is constructed on every call
				// from that call's env and globals.
				case 19:
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.m186). apply(
						 ((Sexp)(SymbolRegistry.CachedConstants.m146)). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m222). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1145). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z175). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.z1187??(SymbolRegistry.CachedConstants.z1187=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m130,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m142). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m156). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1139). crossCons(
						((Compound)Compound.nil)), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m138). crossAppend(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.m188??(SymbolRegistry.CachedConstants.m188=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m146,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1219). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 ((Sexp)new ReturnClosureAtom(0, env, globals)). crossCons(
						((Compound)Compound.nil)))), null, globals);
					break;
				case 20:
					res= this.z1295(env, globals);
					break;
				// Label 17 applies m224 to two elements. The first is z1163 applied to [m164 of
				// [z175], z1165 of the cached m166 list]; the second is z1165 of the cached m168
				// list. Label 3 builds the same z1163 part but sends it through m162 and z1161
				// instead.
				case 17:
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.m224). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1163). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m164). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z175). crossCons(
						((Compound)Compound.nil)), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1165). apply(
						 SymbolRegistry.CachedConstants.z1167??(SymbolRegistry.CachedConstants.z1167=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m166,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1165). apply(
						 SymbolRegistry.CachedConstants.z1169??(SymbolRegistry.CachedConstants.z1169=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m168,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals);
					break;
				case 18:
					// Label 18 computes the label 21 chain up to m222, but m156 is given m194 in
					// place of z1139. It then applies m164 to a one-element list of that result
					// instead of calling m186, so no closure atom is made.
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.m164). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m222). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1145). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z175). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.z1187??(SymbolRegistry.CachedConstants.z1187=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m130,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m142). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m156). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m194). crossCons(
						((Compound)Compound.nil)), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m138). crossAppend(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.m188??(SymbolRegistry.CachedConstants.m188=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m146,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1219). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil)), null, globals);
					break;
				// Labels 15, 7 and 1 share this body: z1195 applied to a one-element list holding
				// the value bound to z1139 in env.
				case 15:
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.z1195). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1139). crossCons(
						((Compound)Compound.nil)), null, globals);
					break;
				// Labels 16, 8 and 2 likewise share one body, applying m196 to the one-element
				// list [z1139].
				case 16:
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.m196). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1139). crossCons(
						((Compound)Compound.nil)), null, globals);
					break;
				// Label 13 differs from label 21 in two ways. First, m214 wraps the z1145 result
				// in a one-element list before the outer m136 sees it. Second, m142 takes z1139
				// consed directly onto m138.crossAppend(nil), with no m156 step. Its closure atom
				// index is 1.
				case 13:
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.m186). apply(
						 ((Sexp)(SymbolRegistry.CachedConstants.m146)). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m222). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m214). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1145). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z175). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.z1187??(SymbolRegistry.CachedConstants.z1187=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m130,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m142). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1139). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m138). crossAppend(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil)), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.m188??(SymbolRegistry.CachedConstants.m188=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m146,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1219). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 ((Sexp)new IndexedClosureAtom(1, env, globals)). crossCons(
						((Compound)Compound.nil)))), null, globals);
					break;
				// Label 14 delegates to z1227 with this call's env and globals.
				case 14:
					res= this.z1227(env, globals);
					break;
				// Label 11 is the label 13 expression with closure atom index 2 instead of 1; the
				// two bodies must be edited together to stay matched apart from that index.
				case 11:
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.m186). apply(
						 ((Sexp)(SymbolRegistry.CachedConstants.m146)). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m222). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m214). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1145). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z175). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.z1187??(SymbolRegistry.CachedConstants.z1187=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m130,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m142). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1139). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m138). crossAppend(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil)), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.m188??(SymbolRegistry.CachedConstants.m188=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m146,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1219). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 ((Sexp)new IndexedClosureAtom(2, env, globals)). crossCons(
						((Compound)Compound.nil)))), null, globals);
					break;
				// Label 12 calls m248 on this instance, written without the this. prefix that the
				// other delegating cases use; the call is equivalent.
				case 12:
					res=  m248(env, globals);
					break;
				// Label 9 delegates to z1249.
				case 9:
					res= this.z1249(env, globals);
					break;
				// Label 10 builds the label 13 chain up to m222, with m194 in place of z1139 in
				// m142's arguments. It then applies m164 to [that result], as label 18 does
				// relative to label 21.
				case 10:
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.m164). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m222). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m214). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1145). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z175). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.z1187??(SymbolRegistry.CachedConstants.z1187=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m130,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m142). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m194). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m138). crossAppend(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil)), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.m188??(SymbolRegistry.CachedConstants.m188=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m146,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1219). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil)), null, globals);
					break;
				case 7:
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.z1195). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1139). crossCons(
						((Compound)Compound.nil)), null, globals);
					break;
				case 8:
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.m196). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1139). crossCons(
						((Compound)Compound.nil)), null, globals);
					break;
				// Label 5 is the shortest m186 form, with neither an m222 nor an m214 wrapper.
				// m186's middle argument is the outer m136 result: z1145 over [m136 of [z175,
				// z1133 of the cached m130 list], m142 of z1139 consed onto
				// m138.crossAppend(nil)], followed by z1133 of the cached m146 list. Its closure
				// atom index is 0.
				case 5:
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.m186). apply(
						 ((Sexp)(SymbolRegistry.CachedConstants.m146)). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1145). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z175). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.z1187??(SymbolRegistry.CachedConstants.z1187=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m130,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m142). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1139). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m138). crossAppend(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.m188??(SymbolRegistry.CachedConstants.m188=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m146,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 ((Sexp)new IndexedClosureAtom(0, env, globals)). crossCons(
						((Compound)Compound.nil)))), null, globals);
					break;
				// Label 6 delegates to z1193.
				case 6:
					res= this.z1193(env, globals);
					break;
				// Label 3 applies z1161 to one element: m162 applied to [z1163 result, z1165 of
				// the cached m168 list]. Here z1163 gets [m164 of [z175], z1165 of the cached m166
				// list]. Both cached lists are the same objects label 17 uses.
				case 3:
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.z1161). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m162). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1163). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m164). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z175). crossCons(
						((Compound)Compound.nil)), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1165). apply(
						 SymbolRegistry.CachedConstants.z1167??(SymbolRegistry.CachedConstants.z1167=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m166,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1165). apply(
						 SymbolRegistry.CachedConstants.z1169??(SymbolRegistry.CachedConstants.z1169=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m168,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil)), null, globals);
					break;
				// Label 4 relates to label 5 as label 10 does to label 11. m194 replaces z1139 in
				// m142's arguments, and m164 is applied to [outer m136 result] instead of m186
				// with a closure atom.
				case 4:
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.m164). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1145). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m136). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z175). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.z1187??(SymbolRegistry.CachedConstants.z1187=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m130,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m142). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m194). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.m138). crossAppend(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1133). apply(
						 SymbolRegistry.CachedConstants.m188??(SymbolRegistry.CachedConstants.m188=
new 					Compound((Sexp)SymbolRegistry.CachedConstants.m146,
(Compound)Compound.nil)), null, globals). crossCons(
						((Compound)Compound.nil))), null, globals). crossCons(
						((Compound)Compound.nil)), null, globals);
					break;
				// Label 1 shares its body with labels 7 and 15. Like every case, it looks z1139 up
				// in env on each call rather than keeping the value between calls.
				case 1:
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.z1195). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1139). crossCons(
						((Compound)Compound.nil)), null, globals);
					break;
				case 2:
					res=  env.lookupVariable(SymbolRegistry.SymbolKeys.m196). apply(
						 env.lookupVariable(SymbolRegistry.SymbolKeys.z1139). crossCons(
						((Compound)Compound.nil)), null, globals);
					break;
			}
			// Returns the single Flowable from the chosen case unchanged; no case post-processes
			// what its outermost apply or helper produced.
			return(res);
		}
	}
}
