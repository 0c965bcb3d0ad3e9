/*
 * Dispatches a pattern closure's application by its numeric id, and supplies two frame matchers
 * for id forms. apply asks an id-specific helper for a stream of frames, then runs the paired
 * helper in the environment extended by the first frame. When no frame results, the expression is
 * handed back or rejected. BindingMatcher binds or checks the variable symbol against a single
 * argument, while EnvMatcher succeeds only where that check fails.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;



namespace Zenletia.VBUpgrade.PatternMatching2
{
	public partial class PatternClosure: ClosureAtom
	{
		/// <summary>
		/// Every case has one shape: build a frame stream from args, and only when it is not the
		/// empty stream, adjoin its first frame to env and run the paired helper there; later
		/// frames are never consulted.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable vReturn = (Flowable) (null);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable vPair = (Flowable) (null);
			bool vCond;
			switch ( closureid ) 
			{
				case 3:
					vPair = (Flowable) (m259592(args, env,  globals));
					vCond = (object) vPair == (object) KStream.theEmptyStream;
					if ( ! vCond) 
					{
						vReturn = (Flowable) (m259362((Environment) (env.adjoin((Frame) (object) vPair.getHead())),  globals));
					}
					break;
				case 2:
					vPair = (Flowable) (BuildParameterFrame(args, env,  globals));
					vCond = (object) vPair == (object) KStream.theEmptyStream;
					if ( ! vCond) 
					{
						vReturn = (Flowable) (ApplyWithEnvironment((Environment) (env.adjoin((Frame) (object) vPair.getHead())),  globals));
					}
					break;
				case 1:
					vPair = (Flowable) (BuildBodyFrame(args, env,  globals));
					vCond = (object) vPair == (object) KStream.theEmptyStream;
					if ( ! vCond) 
					{
						vReturn = (Flowable) (DefineAndSolve((Environment) (env.adjoin((Frame) (object) vPair.getHead())),  globals));
					}
					break;
				case 0:
					vPair = (Flowable) (BindSingleArgument(args, env,  globals));
					vCond = (object) vPair == (object) KStream.theEmptyStream;
					if ( ! vCond) 
					{
						vReturn = (Flowable) (CombineArguments((Environment) (env.adjoin((Frame) (object) vPair.getHead())),  globals));
					}
					break;
			}
			// Fallback when the chosen helper produced no frame: the call-operator symbol gives
			// the empty stream, any other symbol is returned as itself, and a non-symbol is out of
			// the language.
			vCond = ! ((object) vPair == (object) KStream.theEmptyStream);
			if ( ! vCond) 
			{
				vCond = ! ((object) exp == (object) CommonSymbols.CallXOperatorSymbol);
				if ( ! vCond) 
				{
					vReturn = (Flowable) (KStream.theEmptyStream);
				}
				else 
				{
					vCond = ! ((object) exp is SymbolAtom);
					if ( ! vCond) 
					{
						vReturn = (Flowable) (exp);
					}
					else 
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return (Flowable) (vReturn);
		}

		/// <summary>
		/// The copy keeps the closure id, so it dispatches to the same helper pair, but against the
		/// given environment.
		/// </summary>
		public override ClosureAtom getcopy( Environment env) {
			return new PatternClosure(closureid,  env, null);
		}

		[Serializable()]
		public class EnvMatcher: SchMatcherFunc
		{
			private Environment env = null;

			public EnvMatcher( Environment e) {
				env = e;
			}

			public Flowable MatchFunctorTail(Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
				// A null result means exp failed the functor check against the id symbol;
				// otherwise the compound's cdr is the argument list.
				if ((object) (exp = (Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) CommonSymbols.IdSymbol))) != null) {
					return (Flowable) (CheckSingleBinding(((Compound) (object) exp).cdr, cframe, env,  globals));
				}
				else {
					return (Flowable) (KStream.theEmptyStream);
				}
			}

			public Flowable CheckSingleBinding(Compound exp,  Frame cframe,  Environment env,  Globals globals) {
				// Succeeds only for exactly one argument that is equalp to the variable symbol's
				// first bound value: with the symbol bound to x, (id x) returns the frame, while
				// (id y) or (id x y) fail.
				if ( ! ((object) exp == (object) Compound.nil ? true : (object) exp.cdr != (object) Compound.nil || ! cframe.getBinding(CommonSymbols.VarSymbol).firstValue().equalp( exp.car))) {
					return (Flowable) (cframe);
				}
				else {
					return (Flowable) (KStream.theEmptyStream);
				}
			}

			public override Flowable match( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
				// Inverts MatchFunctorTail, so a frame that would match becomes the empty stream,
				// a non-matching one comes back unchanged, and no binding is ever added.
				if ( ! ((object) MatchFunctorTail((Sexp) (exp), cframe, env,  globals) == (object) KStream.theEmptyStream)) {
					return (Flowable) (KStream.theEmptyStream);
				}
				return (Flowable) (cframe);
			}

		}

		[Serializable()]
		public class BindingMatcher: SchMatcherFunc
		{
			private Environment env = null;

			public BindingMatcher( Environment e) {
				env = e;
			}

			public Flowable MatchBindingFunctor(Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
				if ((object) (exp = (Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) CommonSymbols.IdSymbol))) != null) {
					return (Flowable) (BindPattern(((Compound) (object) exp).cdr, cframe, env,  globals));
				}
				else {
					return (Flowable) (KStream.theEmptyStream);
				}
			}

			public Flowable BindPattern(Compound exp,  Frame cframe,  Environment env,  Globals globals) {
				// Only a one-element argument list can go on; empty or longer lists fail.
				bool vCond = (object) exp == (object) Compound.nil || ! ((object) exp.cdr == (object) Compound.nil);
				if ( ! vCond) {
					// An unbound variable symbol gets a new frame binding it to the argument; a
					// bound one must be equalp to it. Example: (id x) with no binding adds x, with
					// x bound keeps the frame, and with y bound fails.
					vCond = (object) cframe.getValue(CommonSymbols.VarSymbol) == null;
					if ( ! vCond) {
						vCond = cframe.getBinding(CommonSymbols.VarSymbol).firstValue().equalp( exp.car);
						if ( ! vCond) {
							return (Flowable) (KStream.theEmptyStream);
						}
						exp = exp.cdr;
					}
					else {
						cframe = (Frame) (cframe.addBinding(new Binding(CommonSymbols.VarSymbol,  (Flowable) exp.car)));
						exp = exp.cdr;
					}
					return (Flowable) (cframe);
				}
				else {
					return (Flowable) (KStream.theEmptyStream);
				}
			}

			/// <summary>
			/// The result passes through uninverted, so success may return an extended frame.
			/// </summary>
			public override Flowable match( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
				return (Flowable) (MatchBindingFunctor(exp, cframe, env,  globals));
			}

		}
	}
}
