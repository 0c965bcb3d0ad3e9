/*
 * Evaluates a form by trying an ordered list of pattern clauses against the value bound to Args
 * and running the body of the first clause that matches. Each matcher takes the expression and a
 * starting frame and returns either the shared empty stream, meaning no match, or a result whose
 * head is taken as a Frame of bindings. EvaluateClauses adjoins that frame to the environment
 * before running the clause body, so the body can look up the bound variables. Most bodies apply
 * the function bound to ColonId to a one-element list that is cached in a static VbNameMappings
 * field on first use. The later matchers accept only a one-element segment and either bind its
 * element to Col or compare it with fixed tokens, one of them combining a direct test with a
 * deferred alternative through interleave.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	public partial class ClosureFormEvaluator : ClosureAtom
	{
		/// <summary>
		/// Builds a frame from a form of exactly two operands, binding Args to the first and Expr
		/// to the second; any other length yields the empty stream, which callers treat as failure.
		/// </summary>
		public Flowable BindTwoOperands(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, (Flowable)exp.car));
				// Advances to the second operand; after both steps exp is the empty tail, since
				// the length was checked to be two.
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			return KStream.theEmptyStream;
		} 
	
		public Flowable Evaluate2(Environment env, Globals globals)
		{
			return EvaluateClauses(env, globals);
		}
		
		
		/// <summary>
		/// Clause order decides the result: the first matcher that does not return the empty stream
		/// wins and no later clause is tried, so moving a clause can change which body runs. If no
		/// clause matches, Compound.nil is returned.
		/// </summary>
		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
			// The head of the Args binding is the single expression every clause is matched
			// against.
			Sexp expression = env.lookupVariable(SymbolCatalog.Args).getHead();
			Flowable thunkValue1 = null;
			Frame emptyFrame = PairFrame.nil;
			// Failure is detected by reference comparison with the shared empty-stream value, so
			// matchers must return exactly that instance to signal no match.
			if ((thunkValue1 = MatchSegmentB(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				// The argument list is created once and stored in the static field, so later calls
				// reuse the same Compound instead of allocating a new one.
				return extendedEnv.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound108) != (null)) ? (VbNameMappings.PendingCompound108) : (VbNameMappings.PendingCompound108 = new Compound(VbNameMappings.ColorBlackText, Compound.nil)), null, globals);
			}
			if ((thunkValue1 = MatchSegmentAtom(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return extendedEnv.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound107) != (null)) ? (VbNameMappings.PendingCompound107) : (VbNameMappings.PendingCompound107 = new Compound(VbNameMappings.ColorBlueText, Compound.nil)), null, globals);
			}
			if ((thunkValue1 = CheckSegmentAtom(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return extendedEnv.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound106) != (null)) ? (VbNameMappings.PendingCompound106) : (VbNameMappings.PendingCompound106 = new Compound(VbNameMappings.ColorGreenText, Compound.nil)), null, globals);
			}
			if ((thunkValue1 = CheckSegmentHead(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return extendedEnv.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound105) != (null)) ? (VbNameMappings.PendingCompound105) : (VbNameMappings.PendingCompound105 = new Compound(VbNameMappings.ColorCyanText, Compound.nil)), null, globals);
			}
			if ((thunkValue1 = MatchRedPattern(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return extendedEnv.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound104) != (null)) ? (VbNameMappings.PendingCompound104) : (VbNameMappings.PendingCompound104 = new Compound(VbNameMappings.ColorRedText, Compound.nil)), null, globals);
			}
			if ((thunkValue1 = MatchMagentaPattern(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return extendedEnv.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound103) != (null)) ? (VbNameMappings.PendingCompound103) : (VbNameMappings.PendingCompound103 = new Compound(VbNameMappings.ColorMagentaText, Compound.nil)), null, globals);
			}
			if ((thunkValue1 = MatchYellowPattern(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return extendedEnv.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound102) != (null)) ? (VbNameMappings.PendingCompound102) : (VbNameMappings.PendingCompound102 = new Compound(VbNameMappings.ColorYellowText, Compound.nil)), null, globals);
			}
			if ((thunkValue1 = MatchWhitePattern(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return extendedEnv.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound101) != (null)) ? (VbNameMappings.PendingCompound101) : (VbNameMappings.PendingCompound101 = new Compound(VbNameMappings.ColorWhiteText, Compound.nil)), null, globals);
			}
			if ((thunkValue1 = MatchGrayPattern(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return extendedEnv.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound100) != (null)) ? (VbNameMappings.PendingCompound100) : (VbNameMappings.PendingCompound100 = new Compound(VbNameMappings.ColorGrayText, Compound.nil)), null, globals);
			}
			if ((thunkValue1 = EvaluateSegmentFormB(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return extendedEnv.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound99) != (null)) ? (VbNameMappings.PendingCompound99) : (VbNameMappings.PendingCompound99 = new Compound(VbNameMappings.ColorLightBlueText, Compound.nil)), null, globals);
			}
			if ((thunkValue1 = EvaluateSegmentForm(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return extendedEnv.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound98) != (null)) ? (VbNameMappings.PendingCompound98) : (VbNameMappings.PendingCompound98 = new Compound(VbNameMappings.ColorLightGreenText, Compound.nil)), null, globals);
			}
			if ((thunkValue1 = ProcessAltSegment(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return extendedEnv.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound97) != (null)) ? (VbNameMappings.PendingCompound97) : (VbNameMappings.PendingCompound97 = new Compound(VbNameMappings.ColorLightCyanText, Compound.nil)), null, globals);
			}
			// From this clause on, bodies are handed the extended environment directly rather than
			// applying ColonId.
			if ((thunkValue1 = ProcessSegmentAtom(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return ForceAndApplyVariables(extendedEnv, globals);
			}
			if ((thunkValue1 = MatchFourteenthClause(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return EvaluateFourteenthClause(extendedEnv, globals);
			}
			if ((thunkValue1 = MatchFifteenthClause(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return EvaluateFifteenthClause(extendedEnv, globals);
			}
			if ((thunkValue1 = MatchSegmentAtom2(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return ForceThenCollect(extendedEnv, globals);
			}
			// Last clause: binds Col to the sole segment element, then builds a call through
			// ColonFuncall whose arguments are the ColonId result for the cached list followed by
			// the ForceType result applied to the AmpInteger result and the Col value.
			if ((thunkValue1 = MatchSegmentPattern(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				Environment extendedEnv = env.adjoin((Frame)thunkValue1.getHead());
				
				return extendedEnv.lookupVariable(SymbolCatalog.ColonFuncall).apply(extendedEnv.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound91) != (null)) ? (VbNameMappings.PendingCompound91) : (VbNameMappings.PendingCompound91 = new Compound(VbNameMappings.QBColorText, Compound.nil)), null, globals).crossCons(extendedEnv.lookupVariable(SymbolCatalog.ForceType).apply(extendedEnv.lookupVariable(SymbolCatalog.AmpInteger).apply(Compound.nil, null, globals).crossCons(extendedEnv.lookupVariable(SymbolCatalog.Col).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			return Compound.nil;
		}
		/// <summary>
		/// Succeeds only for a SegmentAtom whose segment holds exactly one element; any other
		/// expression, including a non-segment, gives the empty stream.
		/// </summary>
		public Flowable MatchSegmentPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable thunkValue1;
			if (expr is SegmentAtom)
			{
				if ((thunkValue1 = MatchSingleElement(((SegmentAtom)expr).segmentValue(), cframe, env, globals)) == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame)thunkValue1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// The test passes only for a one-element list. For the list (x), Col is bound to x and the
		/// extended frame is returned; () fails because it is nil, and (x y) fails because its tail
		/// is not nil.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Col, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		} 
	
		/// <summary>
		/// Runs when the Col token matches the fifteen pattern: it first records a behavior note
		/// and then yields the same ColonId result as the white clause.
		/// </summary>
		public Flowable ForceThenCollect(Environment env, Globals globals)
		{
			Flowable logEwi = env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi);
			Flowable ewiArgs = null; if((VbNameMappings.PendingCompound92) != (null)) {ewiArgs = VbNameMappings.PendingCompound92;} else { ewiArgs = new Compound(VbNameMappings.QBColorFifteenText , new Compound(VbNameMappings.ColorWhiteText, Compound.nil)); VbNameMappings.PendingCompound92 = (Compound)ewiArgs;};
			// forceAllSolutions drives the logging call eagerly; its result is discarded, so the
			// call is made only for its effect before the return value is built.
			logEwi.apply((Compound)ewiArgs, null, globals).forceAllSolutions();
			// Shares the cached PendingCompound101 list with the white clause of EvaluateClauses,
			// so both paths pass the same instance.
			return env.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound101) != (null)) ? (VbNameMappings.PendingCompound101) : (VbNameMappings.PendingCompound101 = new Compound(VbNameMappings.ColorWhiteText, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Applies the same one-element segment rule as MatchSegmentPattern, but tests the element
		/// itself instead of binding it.
		/// </summary>
		public Flowable MatchSegmentAtom2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchListElements(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same length test as MatchSingleElement: only a one-element list reaches InterleaveMatch,
		/// and its single element is what gets tested.
		/// </summary>
		public Flowable MatchListElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return InterleaveMatch(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the direct integer-token test merged by interleave with a deferred alternative,
		/// so a caller reading the head sees whichever branch yields a frame first.
		/// </summary>
		public Flowable InterleaveMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the incoming frame so the deferred branch starts from the same bindings the
			// direct test was given.
			Frame cframe_copy = cframe;
			Flowable thunkValue1;
			thunkValue1 = MatchSecondToken(exp, cframe, env, globals);
			// The promise stores its index and the argument array, so the alternative match is not
			// computed unless the stream is forced past the direct result.
			return thunkValue1.interleave(new GenericPromise(this, 79, new object[] { exp, cframe_copy, env, globals }));
		}
		
		public Flowable MatchDeferred(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorArguments(exp, cframe, env, globals);
		}
		public Flowable MatchRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRestElements(exp, cframe, env, globals);
		}
		public Flowable MatchTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTailElements(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches only when the expression is equalp to the fixed text token, returning the frame
		/// unchanged because nothing is bound.
		/// </summary>
		public Flowable MatchFirstToken(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameMappings.FifteenText))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Counterpart of MatchFirstToken for the integer token; on success the frame is returned
		/// unchanged, on failure the empty stream.
		/// </summary>
		public Flowable MatchSecondToken(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameMappings.FifteenInt))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// The helper returns null unless the expression is a form headed by the AmpCoerce functor;
		/// on success the functor is skipped and only the operands in the cdr are matched against
		/// the frame.
		/// </summary>
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCoerce)) != null)
			{
				return MatchFunctorOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	}
}
