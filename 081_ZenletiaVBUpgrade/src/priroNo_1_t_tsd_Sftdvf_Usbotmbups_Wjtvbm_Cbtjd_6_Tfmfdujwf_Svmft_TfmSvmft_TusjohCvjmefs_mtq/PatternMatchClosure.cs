/*
 * Implements four pattern-matching rules in one closure, and closureid picks which one apply runs
 * on an argument list. Each rule first matches the arguments. A match builds a Frame of
 * RuleSymbols bindings, and a failed match returns KStream.theEmptyStream. The rule's body then
 * runs in the closure's environment adjoined with that frame. When the tail is
 * RuleSymbols.CallXOperatorSymbol, frames go through flatmap into call, whose numeric labels
 * resume the work; otherwise only the head frame is used. Rule 0 also runs two guards that keep a
 * frame only when a lookup-built comparison does not yield Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TusjohCvjmefs_mtq
{
	/// <summary>
	/// A closure whose behaviour is fixed by closureid; its apply matches arguments and its call
	/// runs the flatmapped continuations that apply and the guards create.
	/// </summary>
	[System.Serializable()]
	public class PatternMatchClosure : ClosureAtom
	{
		/// <summary>
		/// This is the matcher for rule 3. The argument list must hold exactly one element, which
		/// is passed on with an empty frame: (x) continues, while () and (x y) give the empty
		/// stream.
		/// </summary>
		public Flowable MatchFirstPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchFunctorPattern(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is replaced by the checked expression. A non-null result is treated as a
			// Compound whose cdr is the operand list, and null means no match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ConcatTagSymbol)) != null)
			{
				return BindTwoPatterns(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindTwoPatterns(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only exactly two operands match. For operands (a b) the frame becomes Param1Symbol=a
			// and Param2Symbol=b, and the Frame itself is returned as the single result.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.Param1Symbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Param2Symbol, exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// This is the body of rule 3. It yields whatever the adjoined environment binds to
		/// Param2Symbol, which is the second operand.
		/// </summary>
		public Flowable LookupSecondBinding(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.Param2Symbol);
		}
		
		public Flowable MatchThreePatterns(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchThreeFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchThreeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ConcatTagSymbol)) != null)
			{
				return BindThreePatterns(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindThreePatterns(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// At least three operands are needed, and each nested check binds one more. For (a b c
			// d e), Param1 to Param3 get a, b and c, and the leftover (d e) goes to
			// BindSegmentRest. Fewer than three operands fail.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.Param1Symbol, exp.car));
				exp = exp.cdr;

				if (exp != Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(RuleSymbols.Param2Symbol, exp.car));
					exp = exp.cdr;

					if (exp != Compound.nil)
					{
						cframe = cframe.addBinding(new Binding(RuleSymbols.Param3Symbol, exp.car));
						exp = exp.cdr;

						return BindSegmentRest(exp, exp, cframe, env, globals);
					}
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds RestKeywordSymbol to a SegmentAtom over the leftover list, which is
			// Compound.nil when exactly three operands were given. iseg is not read.
			return cframe = cframe.addBinding(new Binding(RuleSymbols.RestKeywordSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable ApplyConsPattern(Environment env, Globals globals)
		{
			// This is the body of rule 2. It puts the Param2Symbol and Param3Symbol values in
			// front of the Rest binding appended to an empty list, leaving Param1Symbol out. It
			// then applies the value bound to ConcatTagSymbol to that list with a null tail.
			return env.lookupVariable(RuleSymbols.ConcatTagSymbol).apply(env.lookupVariable(RuleSymbols.Param2Symbol).crossCons(env.lookupVariable(RuleSymbols.Param3Symbol).crossCons(env.lookupVariable(RuleSymbols.RestKeywordSymbol).crossAppend(Compound.nil))), null, globals);
		}
		
		public Flowable MatchSinglePattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// Rule 1 accepts exactly one argument and binds it to XKeywordSymbol.
				// ReturnFixedValue does not read that binding.
				cframe = cframe.addBinding(new Binding(RuleSymbols.XKeywordSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFixedValue(Environment env, Globals globals)
		{
			// This is the body of rule 1: it ignores the environment and returns
			// LiteralConstants.EmptyText.
			return LiteralConstants.EmptyText;
		}
		
		public Flowable MatchPairPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			// Rule 0 needs a first argument, which is bound to VarNameSymbol. Exactly one more
			// element must follow, and it must pass the AddConcatSymbol functor check, so the
			// shape is (v (op e1 e2)).
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.VarNameSymbol, exp.car));
				exp = exp.cdr;

				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					return MatchPairFunctor(exp.car, cframe, env, globals);
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AddConcatSymbol)) != null)
			{
				return FlatmapRemainingPatterns(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable FlatmapRemainingPatterns(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Binds the first operand to Expr1Symbol and filters that frame with
				// ResolveSequenceResult. Each surviving frame goes through flatmap to call label
				// 2, together with the remaining operands, env and globals, and continues in
				// MatchSequenceHead.
				return ResolveSequenceResult(BindFirstPattern(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable MatchSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand must remain after Expr1, so the AddConcatSymbol form needs two
			// operands in all. That operand is bound to Expr2Symbol and tested by
			// ResolveMatchResult.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ResolveMatchResult(BindHeadPattern(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable matchtemp;
			
			// An empty input stream means the earlier step failed, so it passes straight through
			// as failure.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			matchtemp = null;
			// The test runs in the environment extended with the candidate frame. An empty result
			// rejects the frame. A single result keeps it unless that result is Globals.FALSE.
			// Several results are flatmapped through call label 1, which keeps the frame once per
			// non-FALSE result.
			matchtemp = SubstituteSecondForm(env.adjoin((Frame) matchresult), globals);
			if (matchtemp == KStream.theEmptyStream)
			{
				matchtemp = KStream.theEmptyStream;
			}
			else if (matchtemp.isSingletonStream())
			{
				if (matchtemp != Globals.FALSE)
				{
					matchtemp = matchresult;
				}
				else
				{
					matchtemp = KStream.theEmptyStream;
				}
			}
			else
			{
				matchtemp = matchtemp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {matchresult}));
			}
			return matchtemp;
		}
		
		public Flowable SubstituteSecondForm(Environment env, Globals globals)
		{
			// This is the test for Expr2. It applies the callable from MUtils.the_sexecuting, for
			// GetTypeTagSymbol and the SymbolTableRefSymbol value, to Expr2. It calls
			// AmpStringSymbol's value with no arguments and passes both results to the value of
			// IsEqualSymbol.
			return env.lookupVariable(RuleSymbols.IsEqualSymbol).apply(MUtils.the_sexecuting(RuleSymbols.GetTypeTagSymbol, env.lookupVariable(RuleSymbols.SymbolTableRefSymbol)).apply(env.lookupVariable(RuleSymbols.Expr2Symbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.AmpStringSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable BindHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.Expr2Symbol, exp));
			return cframe;
		}
		
		public Flowable ResolveSequenceResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable matchtemp;
			
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			matchtemp = null;
			// This is the same guard as ResolveMatchResult, but it tests the Expr1 frame with
			// SubstituteFirstForm and uses call label 0 for multiple results.
			matchtemp = SubstituteFirstForm(env.adjoin((Frame) matchresult), globals);
			if (matchtemp == KStream.theEmptyStream)
			{
				matchtemp = KStream.theEmptyStream;
			}
			else if (matchtemp.isSingletonStream())
			{
				if (matchtemp != Globals.FALSE)
				{
					matchtemp = matchresult;
				}
				else
				{
					matchtemp = KStream.theEmptyStream;
				}
			}
			else
			{
				matchtemp = matchtemp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {matchresult}));
			}
			return matchtemp;
		}
		
		public Flowable SubstituteFirstForm(Environment env, Globals globals)
		{
			// This matches SubstituteSecondForm, except that Expr1Symbol is the value tested.
			return env.lookupVariable(RuleSymbols.IsEqualSymbol).apply(MUtils.the_sexecuting(RuleSymbols.GetTypeTagSymbol, env.lookupVariable(RuleSymbols.SymbolTableRefSymbol)).apply(env.lookupVariable(RuleSymbols.Expr1Symbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.AmpStringSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable BindFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.Expr1Symbol, exp));
			return cframe;
		}
		
		public Flowable BuildCombinedForm(Environment env, Globals globals)
		{
			// This is the body of rule 0. It applies AmpConcatSymbol's value to (Expr1 Expr2),
			// then applies IsConcatToAppendPatternSymbol's value to the VarName value and that
			// result.
			return env.lookupVariable(RuleSymbols.IsConcatToAppendPatternSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(env.lookupVariable(RuleSymbols.AmpConcatSymbol).apply(env.lookupVariable(RuleSymbols.Expr1Symbol).crossCons(env.lookupVariable(RuleSymbols.Expr2Symbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Selects which rule apply runs, 0 to 3; getcopy carries it into copies.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only env reaches the base closure.
		/// </summary>
		public PatternMatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// This is the continuation entry point used through GenericInternalFunction. label picks
		/// the step, and state holds the values captured where flatmap was set up. Labels outside 0
		/// to 5 return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
				case 5 :
					// For labels 3 to 5, the head of arg is a frame adjoined to the closure's env
					// and kept in the static InternalFunction.addjoinresult. The rule body then
					// runs with the Globals captured in state[0].
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = LookupSecondBinding(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					
				case 4 :
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyConsPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					
				case 3 :
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildCombinedForm(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					
				case 2 :
					// This resumes rule 0. state holds the operands after Expr1, the environment
					// and globals, and arg is the frame that passed the Expr1 guard.
					result = MatchSequenceHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 1 :
					// Labels 1 and 0 are the per-result filters of the two guards: the saved frame
					// survives unless this result is Globals.FALSE.
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
					
				case 0 :
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
					
			}
			return result;
		}
		
		public override Flowable apply(Compound exp, Flowable tail, Globals globals)
		{
			Flowable theframes = null;
			Flowable result = null;
			
			switch (closureid)
			{
					
				case 3 :
					theframes = MatchFirstPattern(exp, env, globals);
					// Without CallXOperatorSymbol as tail, only the first matching frame is used
					// and the body's value is returned directly. With it, every frame is mapped
					// through call label 5 and the results are flattened into a stream.
					if (theframes != KStream.theEmptyStream)
					{
						if (tail != RuleSymbols.CallXOperatorSymbol)
						{
							result = LookupSecondBinding(env.adjoin((Frame) theframes.getHead()), globals);
						}
						else
						{
							result = theframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {globals}));
						}
					}
					break;
					
				case 2 :
					theframes = MatchThreePatterns(exp, env, globals);
					if (theframes != KStream.theEmptyStream)
					{
						if (tail != RuleSymbols.CallXOperatorSymbol)
						{
							result = ApplyConsPattern(env.adjoin((Frame) theframes.getHead()), globals);
						}
						else
						{
							result = theframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {globals}));
						}
					}
					break;
					
				case 1 :
					theframes = MatchSinglePattern(exp, env, globals);
					if (theframes != KStream.theEmptyStream)
					{
						// Rule 1 does not check the tail, so its body always runs once with the
						// head frame.
						result = ReturnFixedValue(env.adjoin((Frame) theframes.getHead()), globals);
					}
					break;
					
				case 0 :
					theframes = MatchPairPattern(exp, env, globals);
					
					if (theframes != KStream.theEmptyStream)
					{
						if (tail != RuleSymbols.CallXOperatorSymbol)
						{
							result = BuildCombinedForm(env.adjoin((Frame) theframes.getHead()), globals);
						}
						else
						{
							// There may be several frames here when a guard test returned several
							// non-FALSE results; label 3 runs BuildCombinedForm for each of them.
							result = theframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {globals}));
						}
					}
					break;
					
			}
			// When the match fails, the tail decides the result. CallXOperatorSymbol gives an
			// empty stream, any other SymbolAtom is returned as is, and anything else raises
			// OutOfTheLanguageException carrying the tail.
			if (theframes == KStream.theEmptyStream)
			{
				if (tail == RuleSymbols.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else if (tail is SymbolAtom)
				{
					result = tail;
				}
				else
				{
					throw new OutOfTheLanguageException(tail);
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but takes the new environment. Passing null for globals has
			// no effect because the constructor does not use it.
			return new PatternMatchClosure(closureid, env, null);
		}
	}
}
