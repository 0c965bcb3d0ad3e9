/*
 * Implements four closures in one class, and closureid chooses which one runs. Closure 0 evaluates
 * its single argument with Eval in an optimized environment, and closure 2 passes its single
 * argument to EvalDepthFirst. Closure 1 splits a single compound argument into Functor and Rest,
 * hands a fresh closure 2 and Rest to MapSegment, and applies the evaluated Functor to that
 * outcome. Closure 3 takes no arguments and tests several environment flags. apply runs a matcher
 * that yields a frame of bindings or the empty stream, adjoins the frame to the closure's
 * environment and runs the body there. A failed match falls back to the symbol, the empty stream
 * or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	[Serializable]
	public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
			/// <summary>
			/// Yields the result of TargetFrameworkAtLeast only when GenerateCSharp's head is not
			/// FALSE and calling Asp with no arguments yields FALSE; otherwise it yields FALSE.
			/// Every test compares by reference against Globals.FALSE, so any other value counts as
			/// true.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
				if ((object)env.lookupVariable(ParserSymbols.GenerateCSharp).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable notAsp;
					// notAsp inverts Asp's answer so that the next test reads as a plain truth
					// check.
					if ((object)env.lookupVariable(ParserSymbols.Asp).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						notAsp = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					else
						notAsp = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					if ((object)notAsp.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameworkCheck = env.lookupVariable(ParserSymbols.TargetFrameworkAtLeast);
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound frameworkArgs;
						// The one-element argument list holding NetFramework47Tag is built on
						// first use and cached in UsingDefaultsTable.UsingsCompoundSlot5, so later
						// calls reuse the same Compound.
						if ((object)UsingDefaultsTable.UsingsCompoundSlot5 != null)
							frameworkArgs = UsingDefaultsTable.UsingsCompoundSlot5;
						else
						{
							frameworkArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UsingDefaultsTable.NetFramework47Tag, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
							UsingDefaultsTable.UsingsCompoundSlot5 = frameworkArgs;
						}
						result = frameworkCheck.apply(frameworkArgs, null, globals);
					}
					else
						result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				return result;
			}
			/// <summary>
			/// Accepts exactly one argument, because the condition holds only when exp is not nil
			/// and its cdr is nil. So (e) expands e from an empty frame, while () or (e f) give the
			/// empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame v0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					return this.ExpandExpression(exp.car, v0, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Matches exp into frames holding Functor and Rest, then flatmaps each frame through
			/// call label 0, which adds OriginalStructure. The state array keeps the exp passed in
			/// here, not the value ResolveExpression reassigns to its own parameter.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable v0 = null;
				v0 = this.ResolveExpression(exp, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable v1 = v0;
				RuleClosure2 r2 = this;
				int r3 = 0;
				object[] rp = new object[3];
				rp[0] = exp;
				rp[1] = env;
				rp[2] = globals;
				return v1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(r2,r3,rp));
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.OriginalStructure, exp));
				return cframe;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// wfeCheckExpression decides whether exp is accepted. A null result gives the
				// empty stream, and a non-null result is cast to Compound before matching.
				if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
					return this.MatchCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// For (f a b), Functor is bound to f and exp moves on to (a b). nil has no head,
				// so it fails with the empty stream.
				if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Functor, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return this.BindSegment(exp, exp, cframe, env, globals);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Rest is bound to a SegmentAtom over every remaining element, (a b) in that
				// example, ended by Compound.nil.
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			/// <summary>
			/// Body of closure 1, run in an environment holding Functor and Rest. It first defines
			/// NewRest by applying MapSegment to a new closure 2 and Rest. It then defines Result
			/// by passing Functor and env.optimize() to Eval and applying that value to NewRest.
			/// Each definition is forced with forceAllSolutions before the next line reads it, so
			/// NewRest exists when Result is built.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineStreamRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.NewRest, env.lookupVariable(ParserSymbols.MapSegment).apply(new RuleClosure2(2, env, globals).crossCons(env.lookupVariable(ParserSymbols.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.Result, env.lookupVariable(ParserSymbols.Eval).apply(env.lookupVariable(ParserSymbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(ParserSymbols.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
				return env.lookupVariable(ParserSymbols.Result);
			}
			/// <summary>
			/// Same single-argument test as ExpandSingle. For (x) it returns a fresh frame binding
			/// Argument to x, and for anything else it returns the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame v0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					v0 = v0.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Argument, exp.car));
					return v0;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Body of closure 2: passes the bound Argument, as a one-element list, to
			/// EvalDepthFirst.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(ParserSymbols.EvalDepthFirst).apply(env.lookupVariable(ParserSymbols.Argument).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			/// <summary>
			/// Same test and binding as BindHead. Closure 0 uses this method, and closure 2 uses
			/// BindHead.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame v0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					v0 = v0.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Argument, exp.car));
					return v0;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Body of closure 0: passes Argument and env.optimize() to Eval, stores the outcome as
			/// Result and returns it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimizedRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.Result, env.lookupVariable(ParserSymbols.Eval).apply(env.lookupVariable(ParserSymbols.Argument).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
				return env.lookupVariable(ParserSymbols.Result);
			}
			/// <summary>
			/// Continuation for the GenericInternalFunction objects built in this class, where arg
			/// is the current stream element. Label 0 comes from ExpandExpression with state exp,
			/// env, globals. Label 1 comes from apply for closure 1 with globals alone, so the
			/// state indexes differ between labels.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch (label)
				{
					case 1:
						// Each frame's head is adjoined to the closure's environment and held in
						// the static InternalFunction.addjoinresult before DefineStreamRules
						// receives it.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
						result = this.DefineStreamRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
						break;
					case 0:
						result = this.BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
				}
				return result;
			}
		
		/// <summary>
		/// Picks which closure apply runs (0 to 3). getcopy passes it on, so copies keep the same
		/// behaviour.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env reaches the base class; the globals argument is not stored.
		/// </summary>
		public RuleClosure2( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base( env )
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid. Each case matches args into a frame and, only on success,
		/// adjoins that frame's head to env and runs the body. A failed match leaves matchingResult
		/// as theEmptyStream, which the code after the switch turns into a fallback.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchingResult = null;
			bool compoundResult;
			switch (closureid)
			{
				case 2:
					matchingResult = this.BindHead(args, env, globals);
					// Only (x) passes BindHead. For () or (x y), result stays null until the
					// fallback below sets it.
					compoundResult = (object)matchingResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!(compoundResult))
					{
						result = this.ApplyFirstArgument(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchingResult.getHead()), globals);
					}
					break;
				case 3:
					// Closure 3 takes no arguments. For () it runs ApplyConditional in env
					// adjoined with the empty frame, and any argument marks the match as failed.
					compoundResult = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!(compoundResult))
					{
						matchingResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.ApplyConditional(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchingResult.getHead()), globals);
					}
					else
					{
						matchingResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					matchingResult = this.ExpandSingle(args, env, globals);
					compoundResult = (object)matchingResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!(compoundResult))
					{
						// When exp is CallXOperator, every frame from ExpandSingle is handled
						// through call label 1; otherwise only the head frame is used.
						compoundResult = (object)exp == (object)ParserSymbols.CallXOperator;
						if (!(compoundResult))
						{
							result = this.DefineStreamRules(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchingResult.getHead()), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable r1 = matchingResult;
							RuleClosure2 r2 = this;
							int r3 = 1;
							object[] rp = new object[1];
							rp[0] = globals;
							result = r1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(r2,r3,rp));
						}
					}
					break;
				case 0:
					matchingResult = this.BindLeadingArgument(args, env, globals);
					compoundResult = (object)matchingResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!(compoundResult))
					{
						result = this.DefineOptimizedRule(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchingResult.getHead()), globals);
					}
					break;
			}
			// Fallback for a failed match: CallXOperator gets the empty stream, a symbol exp is
			// returned as is, and anything else raises OutOfTheLanguageException. For example,
			// closure 2 applied to (a b) with a symbol s as exp returns s.
			compoundResult = !((object)matchingResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!(compoundResult))
			{
				compoundResult = !((object)exp == (object)ParserSymbols.CallXOperator);
				if (!(compoundResult))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					compoundResult = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!(compoundResult))
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same closure to another environment. globals is passed as null, which the
		/// constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure2(closureid,env,null);
		}
	}
}
