/*
 * Defines a type constructor with functor RaiseEvent and type RescueVbStatement. It matches a
 * two-element list whose second element passes a functor check against Param. match binds the
 * first element to EventRef; CheckFunctor, BindRest and BindSegmentFrame then bind the checked
 * expression's tail, as a SegmentAtom, under Args. ExecutionClosure ids 0 and 3 read these names
 * back. execbody installs the LPrint and ResTo methods once per environment, and on every run it
 * passes ExecutionClosure ids 0 and 1 to the TryCatch value.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
	[System.Serializable()]
	public class ExecutionConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new constructor in env. The constructor also binds RescueVbStatement
		/// in that env to itself, so one call makes two bindings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq.ExecutionConstructor(env, globals));
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the method definitions are guarded; the TryCatch call below runs every time
			// execbody is called.
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSyntaxSymbols.LPrint, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq.ExecutionClosure(2, env, globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq.ExecutionClosure(3, env, globals));
			}
			// Builds the two-element list (ExecutionClosure 0, ExecutionClosure 1) and applies the
			// TryCatch value to it with null exp. forceAllSolutions is then called on the returned
			// stream, so it is forced here rather than left to a caller.
			env.lookupVariable(VbSyntaxSymbols.TryCatch).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq.ExecutionClosure(0, env, globals))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq.ExecutionClosure(1, env, globals))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)))), globals).forceAllSolutions();
		}
		/// <summary>
		/// Example: (e x) binds EventRef to e and hands x to CheckFunctor. (), (e) and (e x y) all
		/// return theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool fail = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!fail)
			{
				frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.EventRef, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))))));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
			}
			else
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			// After EventRef is taken, exactly one element must remain. An empty rest, or a rest
			// with a second element, fails.
			fail = (((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if (!fail)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CheckFunctor(exp.car, frame, env, globals));
			}
			else
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression is asked to check exp against Param, and a null result means
		/// failure. A non-null result is cast to Compound and its cdr goes on to BindRest. For
		/// instance, if the check returns (Param a b), Args covers (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbSyntaxSymbols.Param)))) != null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object) exp)).cdr, cframe, env, globals));
			}
			else
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		
		/// <summary>
		/// Passes exp as both the list and the segment start, the same way
		/// ConsSegmentConstructor.match calls BindSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindSegmentFrame(exp, exp, cframe, env, globals));
		}
		
		/// <summary>
		/// Returns cframe extended with Args bound to a SegmentAtom over all of exp, ending at nil.
		/// The assignment to cframe only supplies the returned value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))));
		}
		public ExecutionConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSyntaxSymbols.RaiseEvent)
		{
			env = e;
			globals = g;
			type = VbSyntaxSymbols.RescueVbStatement;
			// Binds the same RescueVbStatement symbol that ConsSegmentConstructor binds to itself.
			e.defineVariable(VbSyntaxSymbols.RescueVbStatement, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (this)));
		}
	}
}
