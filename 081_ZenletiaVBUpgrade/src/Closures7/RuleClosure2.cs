/*
 * Implements four rewrite rules chosen by closureid, each matching an argument list against a
 * fixed shape and, on success, building a new call expression from the bound parts. apply runs the
 * rule's matcher, which threads a Frame of bindings through small check methods and, where a
 * pattern has more than one element, through flatmap continuations that re-enter call with a
 * numeric label. When exp is RuleSymbols.CallXOperatorSymbol every matching frame is expanded,
 * otherwise only the first; a failed match yields an empty stream, returns a symbol exp unchanged,
 * or throws. Several cached Compound constants on RuleStrings are built lazily on first use and
 * shared by all instances.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures7
{
	[Serializable]
	public class RuleClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the rule apply runs (0 to 3); any other value leaves r null, so apply returns
		/// null without matching.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals parameter is not stored; getcopy passes null for it.
		/// </summary>
		public RuleClosure2(int cid, Environment env, Globals globals) :  base(env)
		{
			this.closureid = cid;
		}
		
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnresult = null; 
			Flowable r = null;
			object[] state;
			// Each case pairs a matcher with its action and with the call label that runs that
			// action per frame, for example case 1 pairs BuildFrameFromArgs,
			// ApplyLookupWithFunctor and label 2.
			switch (this.closureid)
			{
				case 3 :
					r = this.EvaluateHeadThenRest(args, env, globals);
					if (r != KStream.theEmptyStream)
					{
						// Outside CallX mode only the head of the match stream is used, so later
						// matching frames are dropped.
						if (exp != RuleSymbols.CallXOperatorSymbol)
						{
							returnresult = this.ApplyJoinedStream(env.adjoin((Frame) r.getHead()), globals);
						}
						else
						{
							// The continuation needs only globals; the environment comes from this
							// closure's own env inside call.
							state = new object[1] { globals };
							returnresult = r.flatmap(new GenericInternalFunction(this, 7, state));
						}
					}
					break;
				case 2 :
					r = this.BuildBindingFrame(args, env, globals);
					if (r != KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperatorSymbol)
						{
							returnresult = this.ApplyExecuting(env.adjoin((Frame) r.getHead()), globals);
						}
						else
						{
							state = new object[1] { globals };
							returnresult = r.flatmap(new GenericInternalFunction(this, 4, state));
						}
					}
					break;
				case 1 :
					r = this.BuildFrameFromArgs(args, env, globals);
					if (r != KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperatorSymbol)
						{
							returnresult = this.ApplyLookupWithFunctor(env.adjoin((Frame) r.getHead()), globals);
						}
						else
						{
							state = new object[1] { globals };
							returnresult = r.flatmap(new GenericInternalFunction(this, 2, state));
						}
					}
					break;
				case 0 :
					r = this.ProcessAllArgs(args, env, globals);
					if (r != KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperatorSymbol)
						{
							returnresult = this.ApplyCrossConsTail(env.adjoin((Frame) r.getHead()), globals);
						}
						else
						{
							state = new object[1] { globals };
							returnresult = r.flatmap(new GenericInternalFunction(this, 1, state));
						}
					}
					break;
			}
			// Reached both when a match failed and when it succeeded, so returnresult is only
			// overridden for the empty stream.
			if (r == KStream.theEmptyStream)
			{
				if (exp == RuleSymbols.CallXOperatorSymbol)
					returnresult = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					returnresult = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return returnresult;
		}
		
		/// <summary>
		/// Keeps the rule selector and rebinds the closure to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure2(closureid, env, null); 
		}
		
		/// <summary>
		/// Matcher for rule 3, expecting two elements: an Id form holding
		/// QualifiedConvertToInt32Atom, then a Funcall form checked through labels 6 and 5. For
		/// example ((Id Q) (Funcall (Id N) x)) with Q and N those atoms binds ExprSymbol to x.
		/// </summary>
		public Flowable EvaluateHeadThenRest(Compound exp, Environment env, Globals globals)
		{
			// Starts from an empty frame; the first element only checks and binds nothing.
			var cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				Flowable tmp = this.ProcessFirstFunctor(exp.car, cframe, env, globals);
				// Label 6 continues with the remaining elements for each frame the first check
				// produced.
				return tmp.flatmap(new GenericInternalFunction(this,
					6 ,new object[3] { exp.cdr , env , globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The rest of rule 3's list must hold exactly one element, the Funcall form.
		/// </summary>
		public Flowable ProcessFirstOnly(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.ProcessFunctorArgs(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is treated as a compound whose cdr holds the operands after the
			// functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallKeywordSymbol)) != null)
			{
				return this.ProcessRestArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Inside the Funcall, the first operand must be the Id form and label 5 binds the single
		/// operand after it.
		/// </summary>
		public Flowable ProcessRestArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tmp = this.ProcessSecondFunctor(exp.car, cframe, env, globals);
				return tmp.flatmap(new GenericInternalFunction(this,
					5 ,new object[3] { exp.cdr , env , globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds ExprSymbol only when exactly one element remains; zero or two or more fail the
		/// match.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.ExprSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeywordSymbol)) != null)
			{
				return this.MatchSingleAtom(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only on a one-element list equal to TwipsToPixelsXNumeratorAtom, returning the
		/// frame unchanged as the single solution.
		/// </summary>
		public Flowable MatchSingleAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(RuleStrings.TwipsToPixelsXNumeratorAtom))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		public Flowable ProcessFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeywordSymbol)) != null)
			{
				return this.MatchAtomOnly(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same shape check as MatchSingleAtom but against QualifiedConvertToInt32Atom.
		/// </summary>
		public Flowable MatchAtomOnly(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(RuleStrings.QualifiedConvertToInt32Atom))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Action for rule 3: looks up the Funcall and Id operators in the joined environment and
		/// applies Funcall to the Id form for TwipsToPixelsXNumeratorAtom followed by the bound
		/// ExprSymbol value.
		/// </summary>
		public Flowable ApplyJoinedStream(Environment env, Globals globals)
		{
			var funcall = env.lookupVariable(RuleSymbols.FuncallKeywordSymbol);
			var idKeyword = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
			// Built once and shared with ApplyExecuting, which builds the same compound if it is
			// still null.
			if(RuleStrings.CachedCompoundOne == null) RuleStrings.CachedCompoundOne = new Compound(RuleStrings.TwipsToPixelsXNumeratorAtom, Compound.nil);
			return funcall.apply(idKeyword.apply(RuleStrings.CachedCompoundOne,  null, globals).crossCons(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(Compound.nil)),  null, globals);
		}
		
		/// <summary>
		/// Matcher for rule 2, expecting two elements: any expression, bound to ExprSymbol, then a
		/// Cast form.
		/// </summary>
		public Flowable BuildBindingFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.ExprSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Exactly one element must follow the first; a list of one or of three or more
			// elements fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.ProcessSingleFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Cast form's operands must be a Funcall form followed by a Double form, checked
		/// through label 3.
		/// </summary>
		public Flowable ProcessSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CastKeywordSymbol)) != null)
			{
				return this.ProcessArgsFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessArgsFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tmp = this.ProcessFirstFunctorCheck(exp.car, cframe, env, globals);
				return tmp.flatmap(new GenericInternalFunction(this,
					3 ,new object[3] { exp.cdr , env , globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.ProcessFunctorCheck(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DoubleKeywordSymbol)) != null)
			{
				return this.ReturnFrameIfNil(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches only a Double form with no operands.
		/// </summary>
		public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessFirstFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallKeywordSymbol)) != null)
			{
				return this.BindIfNotType(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Funcall must wrap exactly one operand of the TwipsPerPixelRefSymbol type, which is
		/// bound to RSymbol; any other operand ends the match.
		/// </summary>
		public Flowable BindIfNotType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (AMHelper.isType(RuleSymbols.TwipsPerPixelRefSymbol, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(RuleSymbols.RSymbol, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Action for rule 2, with a side effect before building the result: it runs the selective
		/// rules manager's use-rule executor on (StatementAtom TwipDivisionRuleAtom).
		/// </summary>
		public Flowable ApplyExecuting(Environment env, Globals globals)
		{
			var executing = MUtils.the_sexecuting(RuleSymbols.UseRuleSymbol, env.lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol));
			if(RuleStrings.CachedCompoundTwo == null) RuleStrings.CachedCompoundTwo = new Compound(RuleStrings.StatementAtom, new Compound(RuleStrings.TwipDivisionRuleAtom, Compound.nil));
			// forceAllSolutions drains the executor's stream so its effect happens before the
			// result is built; the solutions themselves are discarded.
			executing.apply(RuleStrings.CachedCompoundTwo,  null, globals).forceAllSolutions();
			var funcall = env.lookupVariable(RuleSymbols.FuncallKeywordSymbol);
			var idKeyword = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
			if(RuleStrings.CachedCompoundOne == null) RuleStrings.CachedCompoundOne = new Compound(RuleStrings.TwipsToPixelsXNumeratorAtom, Compound.nil);
			// The result is the same Funcall construction as ApplyJoinedStream, over
			// CachedCompoundOne and ExprSymbol.
			return funcall.apply(idKeyword.apply(RuleStrings.CachedCompoundOne,  null, globals).crossCons(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(Compound.nil)),  null, globals);
		}
		
		/// <summary>
		/// Matcher for rule 1, expecting exactly two elements: any expression, bound to ExprSymbol,
		/// then a Funcall form.
		/// </summary>
		public Flowable BuildFrameFromArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.ExprSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.ProcessFunctorArgsAlt(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessFunctorArgsAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallKeywordSymbol)) != null)
			{
				return this.CheckTypeFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Funcall operand is type-checked but not bound; only ExprSymbol from the first
		/// element reaches the action.
		/// </summary>
		public Flowable CheckTypeFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (AMHelper.isType(RuleSymbols.TwipsPerPixelRefSymbol, exp.car, env, globals))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Action for rule 1: applies Funcall to the Id form for TwipsToPixelsXAtom followed by the
		/// ExprSymbol value.
		/// </summary>
		public Flowable ApplyLookupWithFunctor(Environment env, Globals globals)
		{
			var funcall = env.lookupVariable(RuleSymbols.FuncallKeywordSymbol);
			var idKeyword = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
			if(RuleStrings.CachedCompoundFive == null) RuleStrings.CachedCompoundFive = new Compound(RuleStrings.TwipsToPixelsXAtom, Compound.nil);
			return funcall.apply(idKeyword.apply(RuleStrings.CachedCompoundFive,  null, globals).crossCons(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(Compound.nil)),  null, globals);
		}
		
		/// <summary>
		/// Matcher for rule 0, the mirror of rule 1: the typed Funcall form comes first, and label
		/// 0 binds the following single element to ExprSymbol.
		/// </summary>
		public Flowable ProcessAllArgs(Compound exp, Environment env, Globals globals)
		{
			var cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable tmp = this.ProcessFunctorSecond(exp.car, cframe, env, globals);
				return tmp.flatmap(new GenericInternalFunction(this,
					0 ,new object[3] { exp.cdr , env , globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.ExprSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessFunctorSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallKeywordSymbol)) != null)
			{
				return this.CheckTypeOrFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The body is the same as CheckTypeFrame: one operand of the TwipsPerPixelRefSymbol type
		/// returns the frame unchanged.
		/// </summary>
		public Flowable CheckTypeOrFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (AMHelper.isType(RuleSymbols.TwipsPerPixelRefSymbol, exp.car, env, globals))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Action for rule 0: applies Funcall to the Id form for PixelsToTwipsXAtom followed by the
		/// ExprSymbol value.
		/// </summary>
		public Flowable ApplyCrossConsTail(Environment env, Globals globals)
		{
			var funcall = env.lookupVariable(RuleSymbols.FuncallKeywordSymbol);
			var idKeyword = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
			if(RuleStrings.CachedCompoundThree == null) RuleStrings.CachedCompoundThree = new Compound(RuleStrings.PixelsToTwipsXAtom, Compound.nil);
			return funcall.apply(idKeyword.apply(RuleStrings.CachedCompoundThree,  null, globals).crossCons(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(Compound.nil)),  null, globals);
		}
		
		/// <summary>
		/// Continuation entry point used by flatmap: labels 7, 4, 2 and 1 run a rule action for one
		/// matched frame, and labels 6, 5, 3 and 0 resume matching with state holding the remaining
		/// list, environment and globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 7 :
					// The joined environment is stored in the shared
					// InternalFunction.addjoinresult before use and is built from this closure's
					// env, not from any environment in state.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = this.ApplyJoinedStream(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 6 :
					// Here arg is the frame produced by the previous check and is passed on as the
					// current frame.
					result = this.ProcessFirstOnly((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5 :
					result = this.BindSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4 :
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = this.ApplyExecuting(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3 :
					result = this.ProcessSingleArg((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2 :
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = this.ApplyLookupWithFunctor(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1 :
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = this.ApplyCrossConsTail(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0 :
					result = this.BindFirstArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
	}
}
