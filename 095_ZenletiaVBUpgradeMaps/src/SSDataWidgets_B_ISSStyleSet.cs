/*
 * Defines two closure objects for the Kablok evaluator, each taking exactly one argument and
 * producing a new evaluation result from it. SSDataWidgets_B_ISSStyleSet binds its argument as X
 * in a frame adjoined to its captured environment. It then calls that environment's Extend
 * procedure with a three-element list of Epair results built from cached forms. SelectorClosure
 * carries a numeric id that picks one of three bind-and-apply pairs, and each pair passes its
 * argument, bound as E, to the curried MapColorProp procedure. An argument list without exactly
 * one element makes the first class throw and the second fall back on its exp parameter.
 */
using System;
using System.Runtime.CompilerServices;
using System.Resources;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Maps
{
	#region  SchemeMachine Universe Object Definiton - SSDataWidgets_B
	/// <summary>
	/// Closure whose apply builds one fixed Extend call; the environment it captures must define
	/// Extend, Epair, AmpType and ConstructorKeyword, because apply looks each of them up by
	/// symbol.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_ISSStyleSet : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region  Constructors 
		public SSDataWidgets_B_ISSStyleSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		#endregion
		#region  apply method
		/// <summary>
		/// Binds the single argument, then evaluates the Extend expression in the extended
		/// environment; the exp parameter is not read here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
                                args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                                exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Environment tmpEnv_4175 = null;
		    // BuildArgumentFrame does not read its env parameter, so passing the still-null
		    // tmpEnv_4175 has no effect on the result.
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpBinding_4176 =
		    this.BuildArgumentFrame(args, tmpEnv_4175, globals);
            // The empty stream comes back when args is () or has two or more elements, such as (a
            // b), so only a one-element list gets past this check.
            if (tmpBinding_4176 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
		    // Adjoins to the inherited env field, the closure's captured environment, so the
		    // lookups below see X as well as everything in the closure's scope.
		    tmpEnv_4175 = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpBinding_4176.getHead());
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable TMP_2;
			// Extend receives a three-element list, (Epair(m4182) Epair(m44 AmpType-result)
			// Epair(m48 ConstructorKeyword-result)), built by crossCons from the last element back
			// to nil.
			TMP_2 = tmpEnv_4175.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Extend).apply(
				tmpEnv_4175.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Epair).apply(Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m4182 ?? (Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m4182 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.z141, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.z1907, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
					tmpEnv_4175.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Epair).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m44).crossCons(tmpEnv_4175.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpType).apply(Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m4184 ?? (Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m4184 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m46, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
						tmpEnv_4175.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Epair).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m48).crossCons(tmpEnv_4175.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.ConstructorKeyword).apply(Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m4186 ?? (Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m4186 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.z1907, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		    return TMP_2;
		}
		#endregion
		#region  Arguments Binding Method
		/// <summary>
		/// Returns a frame binding X when exp has exactly one element, or the empty stream
		/// otherwise; the caller must check for the empty stream before taking the head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
			exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                        Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		    // The negated test passes only when exp is non-empty and its cdr is nil: (a) passes,
		    // while () fails on the first clause and (a b) fails on the second.
		    if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		    {
			    // The new frame starts from PairFrame.nil, so it holds this single binding of X to
			    // the first element.
			    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.X, exp.car));
		        return frame;
		    }
		    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		#endregion
	}
	#endregion
	#region  SchemeMachine Universe Object Definiton - SelectorClosure
	/// <summary>
	/// Closure whose behaviour is chosen by closureid; each id binds one argument as E and curries
	/// it into MapColorProp with the cached form m880.
	/// </summary>
	[Serializable]
	public class SelectorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region  Constructors 
		/// <summary>
		/// Selects the branch in apply: 0, 1 and 2 each run a binding and apply pair, and any other
		/// value runs none of them.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not read, which is why getcopy can pass null for it.
		/// </summary>
		public SelectorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid	= cid;
		}
		#endregion
		#region  apply method
		/// <summary>
		/// Returns MapColorProp's result for a one-element argument list; otherwise it returns the
		/// empty stream, returns exp itself, or throws, depending on what exp is.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
                                args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
                                exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpBinding_4238 =
		    null;
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable TMP_1 = null;
		    {
		        // The three cases differ only in which method pair they call, and those pairs run
		        // the same steps, binding E and applying MapColorProp to m880 and then to E.
		        switch (closureid)
		        {
		        case 2:
				    tmpBinding_4238 = this.BindThirdArgument(args, env, globals);
				    if (tmpBinding_4238 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				    {
				        TMP_1 = this.ApplyThird(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpBinding_4238.getHead()), globals);
				    }
		            break;
		        case 1:
				    tmpBinding_4238 = this.BindSecondArgument(args, env, globals);
				    if (tmpBinding_4238 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				    {
				        TMP_1 = this.ApplySecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpBinding_4238.getHead()), globals);
				    }
		            break;
		        case 0:
				    tmpBinding_4238 = this.BindFirstArgument(args, env, globals);
				    if (tmpBinding_4238 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				    {
				        TMP_1 = this.ApplyFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpBinding_4238.getHead()), globals);
				    }
		            break;
		        }
		        // Reached when the chosen binder saw an argument list without exactly one element;
		        // an id outside 0 to 2 leaves tmpBinding_4238 null, so that case skips this check
		        // and returns TMP_1 still null.
		        if (tmpBinding_4238 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		        {// exp is not a closure lambda 
		            // Reference comparison: only the CallXOperator symbol object itself yields the
		            // empty stream, before the more general symbol case below is tried.
		            if (exp == Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.CallXOperator) 
		            {
		                TMP_1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		            }
		            else
		            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
		            {
		                // Any other symbol is returned unchanged as the result.
		                TMP_1 = exp;
		            }
		            else
		            {
		                // Every other non-symbol exp, including null, ends the evaluation with
		                // this exception.
		                throw new OutOfTheLanguageException(exp);
		            }
		        }
		    }
		    return TMP_1;
		}
		#endregion
		#region  copy method
		/// <summary>
		/// Makes a closure with the same id bound to a different environment; null is passed for
		/// globals because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
		    return new SelectorClosure(closureid, env, null);
		}
		#endregion
		#region  Arguments Binding Method
		/// <summary>
		/// Same one-element check as the other binders: (a) yields a frame binding E to a, while ()
		/// and (a b) yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
			exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		    if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		    {
			    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.E, exp.car));
		        return frame;
		    }
		    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment 
			env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // Two-step call: MapColorProp is applied to m880 appended to nil, and the procedure it
		    // returns is applied to a one-element list holding E's value from the adjoined frame.
		    return env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.MapColorProp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m880).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.E).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		#endregion
		#region  Arguments Binding Method
		/// <summary>
		/// Binder for id 1; it accepts only a one-element list and binds E, like BindThirdArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
			exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		    if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		    {
			    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.E, exp.car));
		        return frame;
		    }
		    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Result for id 1, computed by the same curried MapColorProp call as ApplyThird.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment 
			env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.MapColorProp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m880).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.E).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		#endregion
		#region  Arguments Binding Method
		/// <summary>
		/// Binder for id 0, the default id; a one-element list yields a frame binding E, anything
		/// else the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
			exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		    if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		    {
			    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.E, exp.car));
		        return frame;
		    }
		    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Result for id 0; E must already be bound by BindFirstArgument's frame, or the lookup
		/// here has nothing to find in the adjoined environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment 
			env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.MapColorProp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m880).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.E).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		#endregion
	}
	#endregion
}
