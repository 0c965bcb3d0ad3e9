/*
 * Rewrites a dot access of the form (&dot instance member) into a chain that reads Items and then
 * Count from the result of ->res applied to the instance. apply binds its arguments to --expr,
 * EvaluateDotChain reads that expression back, ResolveDotOperand checks its functor, and
 * BindInstanceMember turns the two operands into a frame. That frame is adjoined to the
 * environment before the chain is built. Input that does not fit yields Compound.nil rather than
 * an error.
 */
namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable()]
	public class ActiveToolBars_fakeType_ComboBox_ListCount : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public ActiveToolBars_fakeType_ComboBox_ListCount(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newenv = null;
			// mmpat binds the argument list under --expr, and EvaluateDotChain reads it back by
			// that same symbol, so both sides must keep using ExpressionSymbol.
			newenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.VBUpgrade.Maps.SymbolStore.SymbolAtoms.ExpressionSymbol, args, env);
			return EvaluateDotChain(newenv, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDotChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = null;
			exp = env.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolStore.SymbolAtoms.ExpressionSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The empty stream is the no-match signal from both helpers and is tested by
			// reference, not by content.
			if (! ((object) (matchResult = ResolveDotOperand(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Adjoining the frame lets lookupVariable find instance for the chain built below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead());
    			// Builds :dot(:dot(->res(instance), :id("Items")), :id("Count")). Each operator is
    			// fetched from the environment and given an argument list made with crossCons and
    			// ended by Compound.nil. ItemsList and CountList are built on first use and stored
    			// in CachedValues, so later calls reuse the same one-element lists.
    			return env.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolStore.SymbolAtoms.DotKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolStore.SymbolAtoms.DotKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolStore.SymbolAtoms.ResultArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolStore.SymbolAtoms.InstanceKey).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolStore.SymbolAtoms.IdKeyword).apply(Zenletia.VBUpgrade.Maps.SymbolStore.CachedValues.ItemsList != null ? Zenletia.VBUpgrade.Maps.SymbolStore.CachedValues.ItemsList : (Zenletia.VBUpgrade.Maps.SymbolStore.CachedValues.ItemsList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.SymbolStore.CachedValues.ItemsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolStore.SymbolAtoms.IdKeyword).apply(Zenletia.VBUpgrade.Maps.SymbolStore.CachedValues.CountList != null ? Zenletia.VBUpgrade.Maps.SymbolStore.CachedValues.CountList : (Zenletia.VBUpgrade.Maps.SymbolStore.CachedValues.CountList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.SymbolStore.CachedValues.CountName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals);
			}
			matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A non-dot expression or a wrong operand count ends here with Compound.nil, not an
			// exception.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveDotOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means exp is not headed by &dot. A
			// non-null result replaces exp and is cast to Compound.
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.SymbolStore.SymbolAtoms.DotOperator)) != null)
			{
				// Only the cdr is passed, so the &dot functor is dropped and just the operands
				// remain.
				return BindInstanceMember(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInstanceMember(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two operands are required. (x m) binds instance to x and membername to m,
			// while (x) or (x m k) falls through to the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.SymbolStore.SymbolAtoms.InstanceKey, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.SymbolStore.SymbolAtoms.MemberNameKey, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
}
