/*
 * Two closure atoms for the Kablok runtime that each take exactly one argument and rewrite it
 * through functions looked up by symbol in the closure's captured environment. Each apply first
 * calls its BindFirstArgument, which binds the single argument under Symbols2.ArgumentName in a
 * new frame. Any other argument count yields the empty stream, and apply then throws. The frame is
 * adjoined to the captured environment, so the lookups that follow can find both the argument and
 * the helper functions.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure that passes its argument through segment and standard-field-options, using a rule
    /// list headed by DockRowName.
    /// </summary>
    [Serializable]
    public class ActiveBar2Library_fakeType_StatusBand_DockLine : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Keeps the given environment as this.env; every apply adjoins that call's argument frame
        /// onto it.
        /// </summary>
        public ActiveBar2Library_fakeType_StatusBand_DockLine(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }

        override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
								Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable e = BindFirstArgument(args, env, globals);
			// Arity check: args (x) passes, while () or (x y) make BindFirstArgument return
			// theEmptyStream and the call throws.
			if (e == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			    throw new Exception("Map out the language");
			}
			// The head of the bound value is cast to Frame and adjoined to the captured
			// environment for this call only; the lookups below need it to resolve the argument
			// symbol.
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Kablok.Runtime.evaluator.streams.Flowable) e).getHead());
			// Evaluated inside out: &integer is called with no arguments and its result is joined
			// after DockRowName via crossCons; segment is applied to that list, and its result is
			// crossAppended with nil and passed to standard-field-options. Whatever that returns
			// is applied to a list holding the bound argument's value.
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBarMaps.Symbols2.StandardFieldOptions).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBarMaps.Symbols2.Segment).apply((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.DevExpressBarMaps.BarMappingTable.DockRowName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBarMaps.Symbols2.IntegerType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBarMaps.Symbols2.ArgumentName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Returns a frame with one binding, from Symbols2.ArgumentName to exp's first element,
        /// when exp has exactly one element; otherwise returns theEmptyStream. env and globals are
        /// not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame_ = frame_.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.DevExpressBarMaps.Symbols2.ArgumentName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame_;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} 
    }

    /// <summary>
    /// Same arity rule and binding as DockLine, but routes the argument through
    /// log-was-not-upgraded-func with a rule naming DisplayMoreToolsButtonName.
    /// </summary>
    [Serializable]
    public class ActiveBar2Library_fakeType_StatusBand_DisplayMoreToolsButton : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public ActiveBar2Library_fakeType_StatusBand_DisplayMoreToolsButton(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }

        override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
								Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable e = BindFirstArgument(args, env, globals);
			if (e == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			    throw new Exception("Map out the language");
			}
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Kablok.Runtime.evaluator.streams.Flowable) e).getHead());
			// The rule list is built on the first call and stored in the static
			// BarMappingTable.BarRuleGroup01, so all instances and later calls reuse the same
			// Compound. If that field is already set, its existing value is used.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rule = Zenletia.VBUpgrade.Maps.DevExpressBarMaps.BarMappingTable.BarRuleGroup01;
			if (rule == null)
			{
				rule = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.DevExpressBarMaps.BarMappingTable.DisplayMoreToolsButtonName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.DevExpressBarMaps.BarMappingTable.BarRuleGroup01 = rule;
			}
			// The segment result for the rule is crossAppended with nil and given to
			// log-was-not-upgraded-func; what that returns is applied to a list holding the
			// argument's value.
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBarMaps.Symbols2.LogNotUpgradedFunc).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env).lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBarMaps.Symbols2.Segment).apply(rule, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBarMaps.Symbols2.ArgumentName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame_ = frame_.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.DevExpressBarMaps.Symbols2.ArgumentName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame_;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} 
    }
}
