/*
 * Matches an expression against a fixed set of type forms for the Kablok matcher, returning the
 * incoming frame for each alternative the expression satisfies. smatch starts from the empty
 * PairFrame and calls MatchType, which runs the numeric check at once and defers the others
 * through a chain of GenericPromise objects. Those promises carry labels 4 down to 0, which call
 * maps to date, boolean, string, object and user type in that order. Each step interleaves its own
 * result with the promise for the next, so all alternatives end up in one stream. No alternative
 * adds bindings, so a success yields the same frame it received.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	[System.Serializable]
	public class DotnetTypeProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		
		/// <summary>
		/// Entry point for one match attempt: the numeric result comes first, and every later
		/// alternative is built only when the promise labelled 4 is taken up through call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// nframe is the same frame object as cframe, captured for the promise state.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow0 = null;
			// Numeric types are tested through AMHelper.isType rather than by a functor check, so
			// this branch yields either cframe or the empty stream.
			flow0 = this.CheckNumericType(exp, cframe, env, globals);
			// The promise holds label 4 and the array exp, frame, env, globals; call casts
			// state[0] to state[3] by position, so this order must match the casts there. For an
			// expression that MatchDate accepts, the numeric stream is empty and only the deferred
			// chain can supply the frame.
			var result = flow0.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new System.Object[] { exp, nframe, env, globals }));
			return result;
		}
		
		/// <summary>
		/// Each Try method only forwards to its Match method, which gives the cases in call a
		/// uniform shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryUserType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchUserType(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryObject(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchObject(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchString(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryBoolean(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchBoolean(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryDate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchDate(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNumericType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The environment and globals used here are the arguments passed down from smatch, not
			// the fields stored by the constructor.
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbNumericTypePv, exp, env, globals))
			{
				// Empty stream means no solution from the numeric alternative; the rest of the
				// chain is still tried.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Accepts only expressions whose functor is SymbolCatalog.PercentUserType and whose
		/// argument list passes MatchUserTypeArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The helper result replaces exp. A non-null result is cast to Compound below, so its
			// cdr is the argument list after the functor.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentUserType)) != null)
			{
				return this.MatchUserTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only when there is exactly one argument: a nil list fails, and a list whose
			// cdr is not nil fails. With one argument X, exp is (X) and exp.cdr is nil, so the
			// condition is false and the frame is returned. With no arguments or with two, the
			// empty stream is returned. The single argument's value is not examined.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObject(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same shape as MatchUserType, but keyed on SymbolCatalog.PercentObject and followed
			// by a no-argument check.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentObject)) != null)
			{
				return this.MatchObjectArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any argument at all makes the object form fail; only an argument list that is
			// exactly nil returns the frame.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The string form follows the object pattern, keyed on SymbolCatalog.PercentString.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentString)) != null)
			{
				return this.MatchStringArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The string form accepts no arguments.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoolean(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The boolean form follows the object pattern, keyed on SymbolCatalog.PercentBoolean.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentBoolean)) != null)
			{
				return this.MatchBooleanArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBooleanArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The boolean form accepts no arguments.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The date form follows the object pattern, keyed on SymbolCatalog.PercentDate.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentDate)) != null)
			{
				return this.MatchDateArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDateArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The date form accepts no arguments.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Dispatches the deferred steps by label. Each case rebuilds its typed arguments from the
		/// four-slot state and, except for the last, chains a promise with the next lower label
		/// that carries the same state. Any other label leaves flow0 null and returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow0 = null;
			switch (label)
			{
				
				case 4: 
					// Label 4 runs the date alternative and defers the boolean one under label 3.
					var dateFlow = this.TryDate((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow1 = dateFlow.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new System.Object[] { state[0], state[1], state[2], state[3] }));
					flow0 = flow1;
					break;
				
				case 3: 
					// Label 3 runs the boolean alternative and defers the string one under label
					// 2.
					var booleanFlow = this.TryBoolean((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow2 = booleanFlow.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new System.Object[] { state[0], state[1], state[2], state[3] }));
					flow0 = flow2;
					break;
				
				case 2: 
					// Label 2 runs the string alternative and defers the object one under label 1.
					var stringFlow = this.TryString((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow3 = stringFlow.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new System.Object[] { state[0], state[1], state[2], state[3] }));
					flow0 = flow3;
					break;
				
				case 1: 
					// Label 1 runs the object alternative and defers the user-type one under label
					// 0.
					var objectFlow = this.TryObject((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow4 = objectFlow.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new System.Object[] { state[0], state[1], state[2], state[3] }));
					flow0 = flow4;
					break;
				
				case 0: 
					// Label 0 ends the chain; it schedules no further promise, so the user-type
					// result is the last part of the stream.
					var userTypeFlow = this.TryUserType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow5 = userTypeFlow;
					flow0 = flow5;
					break;
				
			}
			return flow0;
		}
		
		/// <summary>
		/// The property registers itself in the environment under DotnetType. Building it has that
		/// side effect, and building a second one with the same environment adds it under the
		/// variable, tried first.
		/// </summary>
		public DotnetTypeProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			// These fields are set before registration, so the object placed in the environment
			// already has its environment, globals and type.
			this.env = e;
			this.globals = g;
			// The property's type symbol and the variable name it is registered under are the same
			// SymbolCatalog.DotnetType symbol.
			this.type = SymbolCatalog.DotnetType;
			this.env.defineVariable(SymbolCatalog.DotnetType, this);
		}
		
		/// <summary>
		/// The env and globals parameters here are separate from the fields set in the constructor
		/// and are the ones passed down to every check.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow0 = null;
			// Matching starts from the empty PairFrame, so any success returns that empty frame
			// unchanged.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			flow0 = this.MatchType(exp, cframe0, env, globals);
			return flow0;
		}
	}
}
