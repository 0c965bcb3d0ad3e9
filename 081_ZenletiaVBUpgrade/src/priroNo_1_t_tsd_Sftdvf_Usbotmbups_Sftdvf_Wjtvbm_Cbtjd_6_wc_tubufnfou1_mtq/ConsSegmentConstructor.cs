/*
 * Defines a type constructor with functor VbMsgBox and type RescueVbStatement that matches a list
 * of one or more elements. match binds the first element to Message and the remainder, as a
 * SegmentAtom, to MsgTypeQuery; ConsSegmentClosure id 1 reads these two names back. execbody
 * installs the LPrint and ResTo methods as ConsSegmentClosure ids 0 and 1, but only while the
 * environment is not yet initialized.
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
	public class ConsSegmentConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new constructor in env. The constructor also binds RescueVbStatement
		/// in that same env to itself, so one call makes two bindings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq.ConsSegmentConstructor(env, globals));
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The guard keeps the two methods from being defined again once env reports itself
			// initialized.
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSyntaxSymbols.LPrint, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq.ConsSegmentClosure(0, env, globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq.ConsSegmentClosure(1, env, globals));
			}
		}
		/// <summary>
		/// An empty list fails with theEmptyStream. Example: (a b c) binds Message to a and
		/// MsgTypeQuery to a SegmentAtom over (b c). (a) still matches, with a segment over the
		/// empty list.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.Message, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))))));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
			}
			else
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindSegment(exp, exp, frame, env, globals));
		}
		
		/// <summary>
		/// Returns cframe extended with MsgTypeQuery bound to a SegmentAtom over all of exp, ending
		/// at nil. The assignment to cframe only supplies the value that is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.MsgTypeQuery, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))));
		}
		public ConsSegmentConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSyntaxSymbols.VbMsgBox)
		{
			env = e;
			globals = g;
			type = VbSyntaxSymbols.RescueVbStatement;
			// ExecutionConstructor binds this same RescueVbStatement symbol to itself in its own
			// constructor.
			e.defineVariable(VbSyntaxSymbols.RescueVbStatement, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (this)));
		}
	}
}
