/*
 * Defines a type constructor with functor VbDelegateDecl and type ModuleDeclaration that matches
 * lists of exactly four elements. match binds the elements in order to Modifiers, TypeName, Name
 * and Args, the names that QuadrupleClosure id 1 reads back. execbody installs LPrint as
 * QuadrupleClosure id 0 and ResTo as id 1 while the environment is not yet initialized; unlike
 * ExecutionConstructor it runs nothing else.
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
	public class QuadrupleConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new constructor in env. The constructor also binds ModuleDeclaration
		/// in that env to itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq.QuadrupleConstructor(env, globals));
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The guard keeps the two methods from being defined again once env reports itself
			// initialized.
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSyntaxSymbols.LPrint, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq.QuadrupleClosure(0, env, globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq.QuadrupleClosure(1, env, globals));
			}
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: (m t n a) binds Modifiers = m, TypeName = t, Name = n and Args = a, and the
			// frame is returned. Any other length returns theEmptyStream. Here Args is the fourth
			// element itself, not a SegmentAtom as in the other two constructors.
			if (exp.Length() == 4)
			{
				frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))))));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.TypeName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))))));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))))));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))))));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frame);
			}
			else
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		public QuadrupleConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSyntaxSymbols.VbDelegateDecl)
		{
			env = e;
			globals = g;
			type = VbSyntaxSymbols.ModuleDeclaration;
			// Binds ModuleDeclaration, not RescueVbStatement, to this instance, in line with the
			// type set just above.
			e.defineVariable(VbSyntaxSymbols.ModuleDeclaration, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (this)));
		}
	}
}
