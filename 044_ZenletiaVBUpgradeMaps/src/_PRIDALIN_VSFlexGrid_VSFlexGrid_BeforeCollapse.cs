/*
 * Three closure classes turn a matched event request for a grid control into a call to whatever
 * emit rule is bound in the environment. Each apply binds the incoming arguments under
 * MapSymbols.Arguments through MUtils.mmpat and passes the resulting environment to Dispatch.
 * Dispatch reads the first argument and tries the primary pattern before the secondary one. On a
 * match it extends the environment with the match frame and invokes EmitRule with quoted data
 * describing the event. Both patterns accept only a bare functor with no further arguments, and
 * anything else yields Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
	
/// <summary>
/// Serializable, so an instance and the environment it captures through the base constructor can be
/// serialized together.
/// </summary>
[Serializable]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeCollapse: ClosureAtom {
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeCollapse (Environment env): base(env)	{
		}
		/// <summary>
		/// The inherited env captured at construction is the parent for the argument binding; the
		/// exp parameter is not used here.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local = null;
			local=MUtils.mmpat(MapSymbols.Arguments,args,env);
			return Dispatch(local, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals) {
			// Only the head of the bound arguments is examined, so matching looks at the first
			// argument alone.
			Sexp args = env.lookupVariable(MapSymbols.Arguments).getHead();
			Flowable bd;
			// Matching starts from an empty frame, and the match methods add no bindings, so a
			// successful match hands back this same empty frame.
			Frame frame = PairFrame.nil;

			// The primary pattern is tried first, so an expression that satisfies it never reaches
			// the secondary check; KStream.theEmptyStream is the failure value and is compared by
			// reference.
			if ((bd=MatchPrimary(args, frame, env, globals))!=KStream.theEmptyStream) {
				env = env.adjoin((Frame)bd.getHead());
				// Builds a five-element quoted list (primary kind, event name, event-args type
				// name, handler type name, primary mapping symbol) and applies the EmitRule value
				// to it with a null expression.
				return env.lookupVariable(MapSymbols.EmitRule).apply ((new QuotedAtom(MapSymbols.PrimaryKind)).crossCons((new QuotedAtom(new StringAtom("BeforeCollapse"))).crossCons((new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RowColEventArgs"))).crossCons((new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RowColEventHandler"))).crossCons((new QuotedAtom(MapSymbols.BeforeCollapsePrimaryMapping)).crossCons(Compound.nil))))), null, globals);
			} else if ((bd =MatchSecondary(args, frame, env, globals))!=KStream.theEmptyStream) {
				env = env.adjoin((Frame)bd.getHead());
				// The secondary form carries only three elements: kind, event name and the
				// secondary mapping symbol, with no type names.
				return env.lookupVariable(MapSymbols.EmitRule).apply ((new QuotedAtom(MapSymbols.SecondaryKind)).crossCons((new QuotedAtom(new StringAtom("BeforeCollapse"))).crossCons((new QuotedAtom(MapSymbols.BeforeCollapseSecondaryMapping)).crossCons(Compound.nil))), null, globals);
			} else {
				// Neither pattern matched, so the empty list tells the caller this map produced
				// nothing.
				return Compound.nil;
			}
		}
		public Flowable MatchSecondary(Sexp exp, Frame cframe ,Environment env, Globals globals) {
			// A null from wfeFunctorCheckExpression means the functor differs; otherwise the
			// result is cast to a compound and only its argument tail (cdr) is matched further.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.SecondaryFunctor)) != null)
				return MatchSecondaryArgs(((Compound)exp).cdr , cframe, env, globals );
			return KStream.theEmptyStream;
		}
		public Flowable MatchSecondaryArgs(Compound exp, Frame cframe ,Environment env, Globals globals) {
			// Example: the functor with no arguments has a nil tail, so the frame comes back
			// unchanged; with one argument the tail is non-nil and the match fails with the empty
			// stream.
			if (exp == Compound.nil) return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchPrimary(Sexp exp, Frame cframe ,Environment env, Globals globals) {
			// Same functor check as the secondary path, but against PrimaryFunctor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.PrimaryFunctor)) != null)
				return MatchPrimaryArgs(((Compound)exp).cdr , cframe, env, globals );
			return KStream.theEmptyStream;
		}
		public Flowable MatchPrimaryArgs(Compound exp, Frame cframe ,Environment env, Globals globals) {
			// Requires an empty argument tail, exactly like the secondary pattern.
			if (exp == Compound.nil) return cframe;
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same structure as the BeforeCollapse map; only the event name, the type names and the
	/// mapping symbols differ.
	/// </summary>
	[Serializable]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterScroll: ClosureAtom {
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterScroll (Environment env): base(env)	{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local = null;
			local=MUtils.mmpat(MapSymbols.Arguments,args,env);
			return Dispatch(local, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals) {
			Sexp args = env.lookupVariable(MapSymbols.Arguments).getHead();
			Flowable bd;
			Frame frame = PairFrame.nil;

			if ((bd=MatchPrimary(args, frame, env, globals))!=KStream.theEmptyStream) {
				env = env.adjoin((Frame)bd.getHead());
				// Passes the range-based event-args and handler type names, plus
				// AfterScrollPrimaryMapping, as the five quoted elements.
				return env.lookupVariable(MapSymbols.EmitRule).apply ((new QuotedAtom(MapSymbols.PrimaryKind)).crossCons((new QuotedAtom(new StringAtom("AfterScroll"))).crossCons((new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RangeEventArgs"))).crossCons((new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RangeEventHandler"))).crossCons((new QuotedAtom(MapSymbols.AfterScrollPrimaryMapping)).crossCons(Compound.nil))))), null, globals);
			} else if ((bd =MatchSecondary(args, frame, env, globals))!=KStream.theEmptyStream) {
				env = env.adjoin((Frame)bd.getHead());
				// Secondary emission for AfterScroll uses AfterScrollSecondaryMapping with the
				// same three-element shape.
				return env.lookupVariable(MapSymbols.EmitRule).apply ((new QuotedAtom(MapSymbols.SecondaryKind)).crossCons((new QuotedAtom(new StringAtom("AfterScroll"))).crossCons((new QuotedAtom(MapSymbols.AfterScrollSecondaryMapping)).crossCons(Compound.nil))), null, globals);
			} else {
				return Compound.nil;
			}
		}
		public Flowable MatchSecondary(Sexp exp, Frame cframe ,Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.SecondaryFunctor)) != null)
				return MatchSecondaryArgs(((Compound)exp).cdr , cframe, env, globals );
			return KStream.theEmptyStream;
		}
		public Flowable MatchSecondaryArgs(Compound exp, Frame cframe ,Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchPrimary(Sexp exp, Frame cframe ,Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.PrimaryFunctor)) != null)
				return MatchPrimaryArgs(((Compound)exp).cdr , cframe, env, globals );
			return KStream.theEmptyStream;
		}
		public Flowable MatchPrimaryArgs(Compound exp, Frame cframe ,Environment env, Globals globals) {
			// Any argument after the functor makes the primary pattern fail, which sends Dispatch
			// on to the secondary check.
			if (exp == Compound.nil) return cframe;
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Mirrors AfterScroll, sharing its range-based type names, but emits under the BeforeScroll
	/// event name and its own mapping symbols.
	/// </summary>
	[Serializable]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeScroll: ClosureAtom {
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeScroll (Environment env): base(env)	{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local = null;
			local=MUtils.mmpat(MapSymbols.Arguments,args,env);
			return Dispatch(local, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals) {
			Sexp args = env.lookupVariable(MapSymbols.Arguments).getHead();
			Flowable bd;
			Frame frame = PairFrame.nil;

			if ((bd=MatchPrimary(args, frame, env, globals))!=KStream.theEmptyStream) {
				env = env.adjoin((Frame)bd.getHead());
				// The frame adjoined before this call is the empty one from the match, so EmitRule
				// sees the closure's environment plus the bound arguments.
				return env.lookupVariable(MapSymbols.EmitRule).apply ((new QuotedAtom(MapSymbols.PrimaryKind)).crossCons((new QuotedAtom(new StringAtom("BeforeScroll"))).crossCons((new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RangeEventArgs"))).crossCons((new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RangeEventHandler"))).crossCons((new QuotedAtom(MapSymbols.BeforeScrollPrimaryMapping)).crossCons(Compound.nil))))), null, globals);
			} else if ((bd =MatchSecondary(args, frame, env, globals))!=KStream.theEmptyStream) {
				env = env.adjoin((Frame)bd.getHead());
				// Emits the BeforeScroll secondary rule with BeforeScrollSecondaryMapping.
				return env.lookupVariable(MapSymbols.EmitRule).apply ((new QuotedAtom(MapSymbols.SecondaryKind)).crossCons((new QuotedAtom(new StringAtom("BeforeScroll"))).crossCons((new QuotedAtom(MapSymbols.BeforeScrollSecondaryMapping)).crossCons(Compound.nil))), null, globals);
			} else {
				// Returned when the first argument carries neither functor or carries extra
				// arguments.
				return Compound.nil;
			}
		}
		public Flowable MatchSecondary(Sexp exp, Frame cframe ,Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.SecondaryFunctor)) != null)
				return MatchSecondaryArgs(((Compound)exp).cdr , cframe, env, globals );
			return KStream.theEmptyStream;
		}
		public Flowable MatchSecondaryArgs(Compound exp, Frame cframe ,Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchPrimary(Sexp exp, Frame cframe ,Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.PrimaryFunctor)) != null)
				return MatchPrimaryArgs(((Compound)exp).cdr , cframe, env, globals );
			return KStream.theEmptyStream;
		}
		public Flowable MatchPrimaryArgs(Compound exp, Frame cframe ,Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe;
			// Accepts only a nil argument tail; no variables are bound in the frame on success.
			return KStream.theEmptyStream;
		}
	}
	
	}//end of namespace Zenletia.VBUpgrade.Maps
