/*
 * Defines a type constructor that records its argument list as Params. The constructor binds the
 * new instance to VbStatement. execbody installs the GetStr and ToRes methods as SegmentClosure
 * ids 0 and 1. match binds the whole argument list as a segment, which ToRes later spreads into a
 * MakeTodo call.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{
	
	[System.Serializable]
	public class RecordConstructor:TypeConstructor
	{
		/// <summary>
		/// The environment ends up with two bindings, because the constructor also binds the new
		/// instance under VbStatement.
		/// </summary>
		public static Flowable DefineTypeConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new RecordConstructor(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			// The guard ensures the methods are defined only once for an environment.
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.GetStr, new SegmentClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.ToRes, new SegmentClosure(1, env, globals));
			}
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = (Frame) PairFrame.nil;
			// Matching never fails here: any argument list, including nil, produces a frame.
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// For arguments (a b), Params is bound to the segment (a b) running to the end of the
			// list.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
		}
		
		public RecordConstructor(Environment e, Globals g):base(SymbolCatalog.MakeTodoMacro)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.VbStatement;
			e.defineVariable(SymbolCatalog.VbStatement, this);
		}
	}
}
