/*
 * Implements a closure whose numeric id selects one of four argument patterns and bodies, so one
 * class serves several language operations. apply matches the argument list against the chosen
 * pattern. The match yields either a Frame of bindings or the empty stream. On a match, the frame
 * is adjoined to the closure's captured env and a body method runs in that new environment. Id 1
 * checks an expression, splits it into a functor and its remaining arguments, evaluates each
 * argument through a fresh id 2 closure, then applies the evaluated functor to them. Streams that
 * call back into this class re-enter through call, whose label picks the continuation.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TfmSvmft_JtNjttjoh_mtq
{
	[Serializable()]
	public class DispatchClosure: ClosureAtom
	{
		/// <summary>
		/// Chooses the branch in apply: 0 evaluates the argument with an optimized environment, 1
		/// expands and applies a call, 2 evaluates the argument depth first, and 3 returns the
		/// argument's bound value; getcopy keeps it.
		/// </summary>
		public int closureid=0;

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable newenv = null;
			bool test = false;

			switch (closureid) 
			{
				case 2:
					newenv = HeadFrame( args,  env,  globals);
					// Evaluate actions
					test = newenv == KStream.theEmptyStream;
					if (!test) {
						// Evaluate actions
						result = ApplyLookup( env.adjoin((Frame)newenv.getHead()),  globals);
					}
					break;
				case 3:
					newenv = BindHead( args,  env,  globals);
					// Evaluate actions
					test = newenv == KStream.theEmptyStream;
					if (!test) {
						// Evaluate actions
						result = LookupHead( env.adjoin((Frame)newenv.getHead()),  globals);
					}
					break;
				case 1:
					newenv = ExpandHead( args,  env,  globals);
					// Evaluate actions
					test = newenv == KStream.theEmptyStream;
					if (!test) {
						// Evaluate actions
						test = exp == RuleSymbols.CallXOperatorSymbol;
						if (!test) {
							// Evaluate actions
							result = DefineSolutions( env.adjoin((Frame)newenv.getHead()),  globals);
						} else {
							// Evaluate actions
							result = newenv.flatmap( new GenericInternalFunction( this , 1 , new Object [] { globals }  ));
						}
					}
					break;
				case 0:
					newenv = FirstFrame( args,  env,  globals);
					// Evaluate actions
					test = newenv == KStream.theEmptyStream;
					if (!test) {
						// Evaluate actions
						result = DefineOptimized( env.adjoin((Frame)newenv.getHead()),  globals);
					}
					break;
			}
			// Evaluate actions
			test = newenv != KStream.theEmptyStream;
			if (!test) {
				// Evaluate actions
				test = exp != RuleSymbols.CallXOperatorSymbol;
				if (!test) {
					// Evaluate actions
					result = KStream.theEmptyStream;
				} else {
					// Evaluate actions
					test = !(exp is SymbolAtom);
					if (!test) {
						// Evaluate actions
						result = exp;
					} else {
						// Evaluate actions
						throw new OutOfTheLanguageException (exp);
					}
				}
			}
			return result;
		}

		public DispatchClosure (int cid,Environment env, Globals globals): base (env) 
		{
			closureid = cid;
		}

		/// <summary>
		/// The copy keeps closureid but captures the given env; globals is passed as null, and the
		/// constructor does not store it anyway.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new DispatchClosure (this.closureid,env,null);
		}

		/// <summary>
		/// Succeeds only on a one-element list and binds XSymbol to that element in a fresh frame:
		/// (a) gives {X=a}, while () and (a b) give the empty stream; HeadFrame and FirstFrame use
		/// the same rule.
		/// </summary>
		public Flowable BindHead(Compound exp, Environment env, Globals globals) {
			bool mismatch = false;
			Frame newframe = PairFrame.nil;
			Compound list = (Compound)exp;
			mismatch = (list==Compound.nil)?true:(list.cdr != Compound.nil)?true:false;
			if (!mismatch) {
				// Evaluate actions
				newframe = newframe.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable) (list.car)));
				
				return newframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the value bound to X, so id 3 yields its single argument as received.
		/// </summary>
		public Flowable LookupHead(Environment env, Globals globals) {
			// Evaluate actions
			return env.lookupVariable(RuleSymbols.XSymbol);
		}

		public Flowable ExpandHead(Compound exp, Environment env, Globals globals) {
			bool mismatch = false;
			Frame newframe = PairFrame.nil;
			Compound list = (Compound)exp;
			mismatch = (list==Compound.nil)?true:(list.cdr != Compound.nil)?true:false;
			if (!mismatch) {
	
				return ExpandEach(list.car,  newframe,  env,  globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks the expression, then flatmaps the resulting frame through call label 0, which
		/// binds OriginalStructureSymbol to exp as received here, not to the value returned by the
		/// check.
		/// </summary>
		public Flowable ExpandEach(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable result = null;
			// Evaluate actions
			result = CheckAndExpand( exp,  cframe,  env,  globals);
			return result.flatmap( new GenericInternalFunction( this , 0 , new Object [] { exp,env,globals }  ));
		}

		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Evaluate actions
			cframe = cframe.addBinding(new Binding(RuleSymbols.OriginalStructureSymbol, (Flowable) (exp)));
			return cframe;
		}

		public Flowable CheckAndExpand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Evaluate actions
			exp = (Sexp) WfeHelper.wfeCheckExpression (exp);
			if (exp != null) {
				return ExpandArguments( (Compound)exp,  cframe,  env,  globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Splits a nonempty list into head and tail: for (f a b), FunctorSymbol is bound to f and
		/// RestSymbol to a segment over (a b); an empty list gives no match.
		/// </summary>
		public Flowable ExpandArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool mismatch = false;
			Compound list = (Compound)exp;
			mismatch = exp == Compound.nil;			if (!mismatch) {
				// Evaluate actions
				cframe = cframe.addBinding(new Binding(RuleSymbols.FunctorSymbol, (Flowable) (list.car)));
				exp = list.cdr;
			} else {
				// Evaluate actions
				return KStream.theEmptyStream;
			}
			// Evaluate actions
			return BindSegment( exp,  (Compound)exp,  cframe,  env,  globals);
		}

		/// <summary>
		/// The segment runs from exp up to Compound.nil, so it covers every remaining argument.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Evaluate actions
			return cframe = cframe.addBinding(new Binding(RuleSymbols.RestSymbol, (Flowable) (new SegmentAtom( exp,  Compound.nil))));
		}

		/// <summary>
		/// First defines NewRestSymbol by applying the environment's MapSegmentSymbol function to a
		/// new id 2 closure and the Rest segment, so each argument is evaluated depth first. Then
		/// EvalSymbol evaluates Functor in the optimized environment, and that value is applied to
		/// the new arguments. The order matters because the second definition looks up
		/// NewRestSymbol.
		/// </summary>
		public Flowable DefineSolutions(Environment env, Globals globals) {
			// Evaluate actions
		((Sexp)env.defineVariable(RuleSymbols.NewRestSymbol,  env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(((Flowable) new DispatchClosure(2, env, globals)).crossCons( env.lookupVariable(RuleSymbols.RestSymbol).crossCons(((Flowable) Compound.nil))),  (Flowable)null,  globals))).forceAllSolutions();
		((Sexp)env.defineVariable(RuleSymbols.ResultSymbol,  env.lookupVariable(RuleSymbols.EvalSymbol).apply( env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(((Flowable) ((Sexp)env.optimize())).crossCons(((Flowable) Compound.nil))),  (Flowable)null,  globals).apply( env.lookupVariable(RuleSymbols.NewRestSymbol).crossAppend(((Flowable) Compound.nil)),  (Flowable)null,  globals))).forceAllSolutions();
			// Evaluate actions
			return env.lookupVariable(RuleSymbols.ResultSymbol);
		}

		public Flowable HeadFrame(Compound exp, Environment env, Globals globals) {
			bool mismatch = false;
			Frame newframe = PairFrame.nil;
			Compound list = (Compound)exp;
			mismatch = (list==Compound.nil)?true:(list.cdr != Compound.nil)?true:false;
			if (!mismatch) {
				// Evaluate actions
				newframe = newframe.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable) (list.car)));
				
				return newframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Calls the EvalDepthFirstSymbol function with the one-element list (X); this is the
		/// per-argument step that the id 2 closures made in DefineSolutions perform.
		/// </summary>
		public Flowable ApplyLookup(Environment env, Globals globals) {
			// Evaluate actions
			return env.lookupVariable(RuleSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(((Flowable) Compound.nil)),  (Flowable)null,  globals);
		}

		public Flowable FirstFrame(Compound exp, Environment env, Globals globals) {
			bool mismatch = false;
			Frame newframe = PairFrame.nil;
			Compound list = (Compound)exp;
			mismatch = (list==Compound.nil)?true:(list.cdr != Compound.nil)?true:false;
			if (!mismatch) {
				// Evaluate actions
				newframe = newframe.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable) (list.car)));
				
				return newframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Evaluates the value bound to X with EvalSymbol, passing the optimized environment as the
		/// second argument, and stores the answer under ResultSymbol before reading it back.
		/// </summary>
		public Flowable DefineOptimized(Environment env, Globals globals) {
			// Evaluate actions
		((Sexp)env.defineVariable(RuleSymbols.ResultSymbol,  env.lookupVariable(RuleSymbols.EvalSymbol).apply( env.lookupVariable(RuleSymbols.XSymbol).crossCons(((Flowable) ((Sexp)env.optimize())).crossCons(((Flowable) Compound.nil))),  (Flowable)null,  globals))).forceAllSolutions();
			// Evaluate actions
			return env.lookupVariable(RuleSymbols.ResultSymbol);
		}

		/// <summary>
		/// Continuation entry for streams built with GenericInternalFunction; state holds the
		/// objects captured at creation, in the order given there.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;

			switch (label) 
			{
				// Label 1: arg's head frame is adjoined to env through the static
				// InternalFunction.addjoinresult field, and DefineSolutions runs in that
				// environment; state[0] is the globals.
				case 1:
					// Evaluate actions
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = DefineSolutions( InternalFunction.addjoinresult,  (Globals)state[0]);
					break;
				// Label 0: state is {exp, env, globals} from ExpandEach, and arg is the frame
				// built by CheckAndExpand.
				case 0:
					// Evaluate actions
					result = BindExpression( (Sexp)state[0],  (Frame)arg,  (Environment)state[1],  (Globals)state[2]);
					break;
			}
			return result;
		}
	}
}
