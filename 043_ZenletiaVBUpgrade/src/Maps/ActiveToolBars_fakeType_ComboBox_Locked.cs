/*
 * Passes the argument of a single-argument call straight to the standard-no-map operator.
 * BindExpressionFrame binds that one argument to --expr in a fresh frame. apply then adjoins the
 * frame to the closure's environment and applies standard-no-map to a one-element list holding the
 * argument.
 */
namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable()]
	public class ActiveToolBars_fakeType_ComboBox_Locked : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public ActiveToolBars_fakeType_ComboBox_Locked(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newenv = null;
			
			// BindExpressionFrame reads only its argument list, so passing newenv while it is
			// still null has no effect.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = BindExpressionFrame(args, newenv, globals);
			if (body == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			
			newenv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) body.getHead());
			// The argument is looked up again by --expr and wrapped in a one-element list before
			// standard-no-map is applied to it.
			return newenv.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolStore.SymbolAtoms.StandardNoMap).apply(newenv.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolStore.SymbolAtoms.ExpressionSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals);
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test passes only for a non-empty list whose cdr is nil. For example, (a) binds
			// --expr to a, while () and (a b) return the empty stream, which makes apply throw.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.SymbolStore.SymbolAtoms.ExpressionSymbol, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
}
