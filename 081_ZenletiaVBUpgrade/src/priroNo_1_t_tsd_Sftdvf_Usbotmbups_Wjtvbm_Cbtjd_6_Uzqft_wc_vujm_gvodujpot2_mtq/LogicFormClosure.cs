/*
 * Implements four rule bodies of a logic language as one closure; closureid picks which body apply
 * runs. apply binds the argument list into a frame by arity, adjoins it to the captured
 * environment and runs the body, which calls environment-bound functions on a symbol table and
 * hash stores and yields TRUE, FALSE or a stream. Multi-valued intermediate results are continued
 * by handing a label and captured state to GenericInternalFunction or GenericPromise, which later
 * call back into call, where the label picks the next step. Labels 10→7 and 3→0 form two
 * short-circuit "or" chains over four IsA* values, and labels 6 and 5 drive a backtracking scan
 * that splits a segment around its first matching element.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
	/// <summary>
	/// A serializable closure whose behaviour is chosen by closureid rather than by subclass;
	/// copies made by getcopy keep the same id.
	/// </summary>
	[System.Serializable()]
	public class LogicFormClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the body in apply: 3 and 2 take two arguments, 1 and 0 take three. Any other
		/// value matches nothing there, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env reaches the base closure; globals is not kept, which is why getcopy can pass
		/// null for it.
		/// </summary>
		public LogicFormClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Resumption point for continuations: label names the step that built the callback, and
		/// state holds the values captured then, in constructor order. arg is the stream value
		/// being continued. A label outside 0–11 returns null.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				
				// Filter for ExpandMatches: a non-FALSE test value re-emits the frame captured in
				// state[0], while FALSE drops this branch as an empty stream.
				case 11:
				if (!((object) arg == (object) Globals.FALSE))
				{
					result = (Flowable) state[0];
					break;
				}
				else
				return KStream.theEmptyStream;
				
				
				// Labels 10, 9, 8 and 7 chain into one "or": each gets the previous equality
				// result for Elem and, on FALSE, tests the next IsA* value.
				case 10:
				result = ReduceTrueBranch(arg, (Environment)state[0], (Globals)state[1]);
				break;
				
				case 9:
				result = ReduceAltBranch(arg, (Environment)state[0], (Globals)state[1]);
				break;
				
				case 8:
				result = ReduceOrBranch(arg, (Environment)state[0], (Globals)state[1]);
				break;
				
				case 7:
				result = ReduceConstantFalse(arg, (Environment)state[0], (Globals)state[1]);
				break;
				
				// Backtracking resume for MatchSegmentTail: rescans from one element past the
				// position that already yielded a solution, starting from the frame saved before
				// S1 was bound.
				case 6:
				result = MatchSegmentTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
				
				// Second half of a segment match: arg is the frame in which Prop was accepted, and
				// state[0] is the remainder after that element, which becomes S2.
				case 5:
				result = MatchSegmentBinding((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
				
				// Same filter as label 11, used by ContinueMatch instead of ExpandMatches.
				case 4:
				if (!((object) arg == (object) Globals.FALSE))
				{
					result = (Flowable) state[0];
					break;
				}
				else
				return KStream.theEmptyStream;
				
				
				// Labels 3, 2, 1 and 0 mirror 10–7, testing Prop instead of Elem.
				case 3:
				result = ReduceFirstBranch(arg, (Environment)state[0], (Globals)state[1]);
				break;
				
				case 2:
				result = ReduceSecondBranch(arg, (Environment)state[0], (Globals)state[1]);
				break;
				
				case 1:
				result = ReduceThirdBranch(arg, (Environment)state[0], (Globals)state[1]);
				break;
				
				case 0:
				result = ReduceFalseBranch(arg, (Environment)state[0], (Globals)state[1]);
				break;
				
			}
			return result;
		}
		
		/// <summary>
		/// Only the head frame of a successful arity match is used. The fallback runs only when the
		/// arity match fails; a body that returns the empty stream leaves matchresult non-empty and
		/// is returned as is.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchresult = null;
			switch(closureid)
			{
				
				case 3:
				
				matchresult = BindPairArguments(args, env, globals);
				if(matchresult != KStream.theEmptyStream)
				{
					result = EvaluateNegatedTest(env.adjoin((Frame) matchresult.getHead()), globals);
				}
				
				break;
				
				case 2:
				
				matchresult = BindPairFrame(args, env, globals);
				if(matchresult != KStream.theEmptyStream)
				{
					result = EvaluateSolution(env.adjoin((Frame) matchresult.getHead()), globals);
				}
				
				break;
				
				case 1:
				
				matchresult = BindTripleArguments(args, env, globals);
				if(matchresult != KStream.theEmptyStream)
				{
					result = RunAssertedRule(env.adjoin((Frame) matchresult.getHead()), globals);
				}
				
				break;
				
				case 0:
				
				matchresult = BindTripleFrame(args, env, globals);
				if(matchresult != KStream.theEmptyStream)
				{
					result = ApplyTripleRule(env.adjoin((Frame) matchresult.getHead()), globals);
				}
				
				break;
				
			}
			
			// On an arity mismatch the Callxoperator symbol yields no solutions, any other symbol
			// is returned as itself, and any non-symbol expression is rejected.
			if(matchresult == KStream.theEmptyStream)
			{
				
				if((object) exp == (object) SymbolAtoms.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				if(exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
				
			}
			
			return result;
		}
		
		/// <summary>
		/// Rebinds the same body to another environment, for example when a closure is copied into
		/// a new scope.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new LogicFormClosure(closureid, env, null);
		}
		
		
		
		/// <summary>
		/// Exactly two arguments bind TypeSymbol and then CompName, so (T C) gives TypeSymbol=T and
		/// CompName=C. Any other count returns the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			
			// a compound of exactly 2 arity
			if (exp.Length() == 2)
			{
				result = result.addBinding(new Binding(SymbolAtoms.TypeSymbol, (Sexp) exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(SymbolAtoms.CompName, (Sexp) exp.car));
				exp = exp.cdr;
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Answers FALSE early if the type's complete name from SymbolTable IsIntrinsic, or if the
		/// type IsFromActivex. Only then does it return IsComponentInType(TypeSymbol, CompName).
		/// Each test reads only the head of its stream and compares it by identity with
		/// Globals.FALSE.
		/// </summary>
		public Flowable EvaluateNegatedTest(Environment env, Globals globals)
		{
			if((object)env.lookupVariable(SymbolAtoms.IsIntrinsic).apply(MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons((Sexp) Compound.nil), null, globals).crossCons((Sexp) Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
			{
				return Globals.FALSE;
			}
			if((object)env.lookupVariable(SymbolAtoms.IsFromActivex).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons((Sexp) Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return env.lookupVariable(SymbolAtoms.IsComponentInType).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(env.lookupVariable(SymbolAtoms.CompName).crossCons((Sexp) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same two-argument binding as BindPairArguments, used for closureid 2.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			
			// a compound of exactly 2 arity
			if (exp.Length() == 2)
			{
				result = result.addBinding(new Binding(SymbolAtoms.TypeSymbol, (Sexp) exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(SymbolAtoms.CompName, (Sexp) exp.car));
				exp = exp.cdr;
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable EvaluateSolution(Environment env, Globals globals)
		{
			return HasSolution(env, globals);
		}
		
		/// <summary>
		/// Fetches the type's entry through GetTypeSymbol on SymbolTable and keeps it only if it is
		/// a MultipleHashtable. ExpandMatches then requires Get on it for CompName to be non-null.
		/// Any surviving frame gives TRUE. A non-hashtable entry or a null lookup gives FALSE.
		/// </summary>
		public Flowable HasSolution(Environment env, Globals globals)
		{
			Sexp is_test = MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons((Sexp) Compound.nil), null, globals).getHead();
			Flowable fwResult = null;
			Frame cframe = PairFrame.nil;
			if((fwResult = ExpandMatches(BindTypedMatch(is_test, cframe, env, globals), env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				fwResult = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Keeps a candidate frame only if TestFalseCondition, run in env plus that frame, is not
		/// FALSE. A single-valued test is decided here; a multi-valued one is flatmapped through
		/// label 11, so each non-FALSE value re-emits the frame.
		/// </summary>
		public Flowable ExpandMatches(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable result = null;
			result = TestFalseCondition(env.adjoin((Frame) matchresult), globals);
			if(result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else
			if(result.isSingletonStream())
			{
				if(result != Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			else
			{
				result = result.flatmap(new GenericInternalFunction(this, 11, matchresult));
			}
			return result;
		}
		
		/// <summary>
		/// FALSE when Get(TheType, CompName) IsNull, otherwise TRUE.
		/// </summary>
		public Flowable TestFalseCondition(Environment env, Globals globals)
		{
			if((object)env.lookupVariable(SymbolAtoms.IsNull).apply(MUtils.the_sexecuting(SymbolAtoms.Get, env.lookupVariable(SymbolAtoms.TheType)).apply(env.lookupVariable(SymbolAtoms.CompName).crossCons((Sexp) Compound.nil), null, globals).crossCons((Sexp) Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return Globals.TRUE;
		}
		
		
		/// <summary>
		/// Binds TheType only when the value is a MultipleHashtable; any other value gives the
		/// empty stream, which ExpandMatches passes on unchanged.
		/// </summary>
		public Flowable BindTypedMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(AMHelper.isType(SymbolAtoms.MultipleHashtable, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TheType, (Sexp) exp));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Binds in the order HSymbol, Key, Elem. BindTripleFrame binds the reverse order, so the
		/// two bodies expect their arguments differently.
		/// </summary>
		public Flowable BindTripleArguments(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			
			// a compound of exactly 3 arity
			if (exp.Length() == 3)
			{
				result = result.addBinding(new Binding(SymbolAtoms.HSymbol, (Sexp) exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(SymbolAtoms.Key, (Sexp) exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(SymbolAtoms.Elem, (Sexp) exp.car));
				exp = exp.cdr;
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Defines Characs as Gethash(Key, HSymbol) in the body environment. forceAllSolutions
		/// makes the definition take effect before RunQueryRule reads it.
		/// </summary>
		public Flowable RunAssertedRule(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolAtoms.Characs, env.lookupVariable(SymbolAtoms.Gethash).apply(env.lookupVariable(SymbolAtoms.Key).crossCons(env.lookupVariable(SymbolAtoms.HSymbol).crossCons((Sexp) Compound.nil)), null, globals))).forceAllSolutions();
			return RunQueryRule(env, globals);
		}
		
		/// <summary>
		/// Turns a null Characs into an empty Segment and copies it into CharacsRemoved. When Elem
		/// equals any of the four IsA* values (the or-chain of labels 10–7), it replaces
		/// CharacsRemoved with ResolveDefinition's result. Each ternary uses Compound.nil as a
		/// no-op, and forceAllSolutions runs the chosen side, so statement order is effect order.
		/// </summary>
		public Flowable RunQueryRule(Environment env, Globals globals)
		{
			((object)env.lookupVariable(SymbolAtoms.IsNull).apply(env.lookupVariable(SymbolAtoms.Characs).crossCons((Sexp) Compound.nil), null, globals).getHead() == (object) Globals.FALSE ? Compound.nil : env.setVariable(SymbolAtoms.Characs, env.lookupVariable(SymbolAtoms.Segment).apply((Compound) Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.CharacsRemoved, env.lookupVariable(SymbolAtoms.Characs))).forceAllSolutions();
			((object)env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.Elem).crossCons(env.lookupVariable(SymbolAtoms.IsAPropWithLet).crossCons((Sexp) Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 10, env, globals)).getHead() == (object) Globals.FALSE ? Compound.nil : env.setVariable(SymbolAtoms.CharacsRemoved, ResolveDefinition(env, globals))).forceAllSolutions();
			// Stores only when Elem is absent: if SegmentIncludes finds Elem in CharacsRemoved the
			// result is nil, otherwise Puthash stores ConsSegment(Elem, CharacsRemoved) under Key
			// in HSymbol. An Elem of one of the IsA* kinds thus takes the place of the first such
			// element that ResolveDefinition removed.
			return (object)env.lookupVariable(SymbolAtoms.SegmentIncludes).apply(env.lookupVariable(SymbolAtoms.Elem).crossCons(env.lookupVariable(SymbolAtoms.CharacsRemoved).crossCons((Sexp) Compound.nil)), null, globals).getHead() != (object) Globals.FALSE ? Compound.nil : env.lookupVariable(SymbolAtoms.Puthash).apply(env.lookupVariable(SymbolAtoms.Key).crossCons(env.lookupVariable(SymbolAtoms.HSymbol).crossCons(env.lookupVariable(SymbolAtoms.ConsSegment).apply(env.lookupVariable(SymbolAtoms.Elem).crossCons(env.lookupVariable(SymbolAtoms.CharacsRemoved).crossCons((Sexp) Compound.nil)), null, globals).crossCons((Sexp) Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// A symbolic condition cannot be decided here and throws. Any non-FALSE constant ends the
		/// chain and is returned as the answer.
		/// </summary>
		public Flowable ReduceTrueBranch(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object) arg == (object) Globals.FALSE)
			{
				return env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.Elem).crossCons(env.lookupVariable(SymbolAtoms.IsAPropWithoutLet).crossCons((Sexp) Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 9, env, globals));
			}
			return arg;
		}
		
		/// <summary>
		/// Third link of the Elem chain; FALSE moves on to the IsAConstant test.
		/// </summary>
		public Flowable ReduceAltBranch(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object) arg == (object) Globals.FALSE)
			{
				return env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.Elem).crossCons(env.lookupVariable(SymbolAtoms.IsAVariable).crossCons((Sexp) Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 8, env, globals));
			}
			return arg;
		}
		
		/// <summary>
		/// Fourth link of the Elem chain; FALSE hands off to ReduceConstantFalse.
		/// </summary>
		public Flowable ReduceOrBranch(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object) arg == (object) Globals.FALSE)
			{
				return env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.Elem).crossCons(env.lookupVariable(SymbolAtoms.IsAConstant).crossCons((Sexp) Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 7, env, globals));
			}
			return arg;
		}
		
		/// <summary>
		/// End of the Elem chain: FALSE here means none of the four values matched.
		/// </summary>
		public Flowable ReduceConstantFalse(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object) arg == (object) Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}
		
		/// <summary>
		/// Uses only the first solution of the segment scan. If the head of Characs is the segment
		/// (a P b) and P is one of the four IsA* values, the scan binds S1=(a), Prop=P and S2=(b),
		/// and the result is Segment(a b), with P removed. A non-segment value falls through to
		/// BindExpressionFrame.
		/// </summary>
		public Flowable ResolveDefinition(Environment env, Globals globals)
		{
			Sexp matchobject = env.lookupVariable(SymbolAtoms.Characs).getHead();
			Flowable fwResult = null;
			Frame cframe = PairFrame.nil;
			if((fwResult = BindSegmentMatch(matchobject, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fwResult.getHead());
				return env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.S1).crossAppend(env.lookupVariable(SymbolAtoms.S2).crossAppend((Compound) Compound.nil)), null, globals);
			}
			if((fwResult = BindExpressionFrame(matchobject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fwResult.getHead());
				return env.lookupVariable(SymbolAtoms.Characs);
			}
			// fail all patterns, throw OutOfTheLanguageException
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Constants.z145331);
		}
		
		/// <summary>
		/// Binds TCaretSymbol to the whole value with no condition, so ResolveDefinition then
		/// returns Characs unchanged.
		/// </summary>
		public Flowable BindExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.TCaretSymbol, (Sexp) expr));
			return cframe;
		}
		
		/// <summary>
		/// Only SegmentAtom values are scanned; anything else gives the empty stream.
		/// </summary>
		public Flowable BindSegmentMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return MatchSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans exp left to right, with S1 bound to the prefix of iseg that ends at exp. At the
		/// first element that MatchRemainingTerms accepts, it returns that solution interleaved
		/// with a label 6 promise that resumes the scan later.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame astrframe = cframe;
			Flowable patternresult = null;
			// The frame holds this same object, so setEnd below lengthens the S1 prefix in cframe
			// as the scan moves right.
			SegmentAtom _iftseg = new SegmentAtom(iseg, (Compound) exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.S1, (Sexp) _iftseg));
			while(exp != Compound.nil)
			{
				if((patternresult = MatchRemainingTerms(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return patternresult.interleave(new GenericPromise(this, 6, exp, iseg, astrframe, env, globals));
				}
				exp = exp.cdr;
				_iftseg.setEnd(exp);
			}
			// exp is nil here, so this returns the empty stream.
			return MatchRemainingTerms(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Prop to the current element, keeps the frame only if Prop has one of the IsA*
		/// values, then binds S2 through label 5.
		/// </summary>
		public Flowable MatchRemainingTerms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return ContinueMatch(BindLeadingTerm(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S2 runs from exp to the end of the list; iseg is not used.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.S2, (Sexp) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Same filtering as ExpandMatches, using MatchLeadingTerm and the label 4 filter.
		/// </summary>
		public Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable result = null;
			result = MatchLeadingTerm(env.adjoin((Frame) matchresult), globals);
			if(result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else
			if(result.isSingletonStream())
			{
				if(result != Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			else
			{
				result = result.flatmap(new GenericInternalFunction(this, 4, matchresult));
			}
			return result;
		}
		
		/// <summary>
		/// Starts the Prop or-chain: the IsAPropWithLet equality result goes to label 3.
		/// </summary>
		public Flowable MatchLeadingTerm(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.Prop).crossCons(env.lookupVariable(SymbolAtoms.IsAPropWithLet).crossCons((Sexp) Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 3, env, globals));
		}
		
		public Flowable BindLeadingTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Prop, (Sexp) exp));
			return cframe;
		}
		
		/// <summary>
		/// First link of the Prop chain; FALSE moves on to the IsAPropWithoutLet test.
		/// </summary>
		public Flowable ReduceFirstBranch(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object) arg == (object) Globals.FALSE)
			{
				return env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.Prop).crossCons(env.lookupVariable(SymbolAtoms.IsAPropWithoutLet).crossCons((Sexp) Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 2, env, globals));
			}
			return arg;
		}
		
		/// <summary>
		/// Second link of the Prop chain; FALSE moves on to the IsAVariable test.
		/// </summary>
		public Flowable ReduceSecondBranch(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object) arg == (object) Globals.FALSE)
			{
				return env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.Prop).crossCons(env.lookupVariable(SymbolAtoms.IsAVariable).crossCons((Sexp) Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1, env, globals));
			}
			return arg;
		}
		
		/// <summary>
		/// Third link of the Prop chain; FALSE moves on to the IsAConstant test.
		/// </summary>
		public Flowable ReduceThirdBranch(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object) arg == (object) Globals.FALSE)
			{
				return env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.Prop).crossCons(env.lookupVariable(SymbolAtoms.IsAConstant).crossCons((Sexp) Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, env, globals));
			}
			return arg;
		}
		
		/// <summary>
		/// End of the Prop chain: FALSE rejects the element, so the scan in MatchSegmentTail
		/// advances.
		/// </summary>
		public Flowable ReduceFalseBranch(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object) arg == (object) Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}
		
		/// <summary>
		/// Binds in the order Elem, Key, HSymbol; any other arity gives the empty stream.
		/// </summary>
		public Flowable BindTripleFrame(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			
			// a compound of exactly 3 arity
			if (exp.Length() == 3)
			{
				result = result.addBinding(new Binding(SymbolAtoms.Elem, (Sexp) exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(SymbolAtoms.Key, (Sexp) exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(SymbolAtoms.HSymbol, (Sexp) exp.car));
				exp = exp.cdr;
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Looks up Elems as Gethash(Key, HSymbol). A null entry answers FALSE, otherwise the
		/// result is whether Elem is included in Elems.
		/// </summary>
		public Flowable ApplyTripleRule(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolAtoms.Elems, env.lookupVariable(SymbolAtoms.Gethash).apply(env.lookupVariable(SymbolAtoms.Key).crossCons(env.lookupVariable(SymbolAtoms.HSymbol).crossCons((Sexp) Compound.nil)), null, globals))).forceAllSolutions();
			if((object)env.lookupVariable(SymbolAtoms.IsNull).apply(env.lookupVariable(SymbolAtoms.Elems).crossCons((Sexp) Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return env.lookupVariable(SymbolAtoms.SegmentIncludes).apply(env.lookupVariable(SymbolAtoms.Elem).crossCons(env.lookupVariable(SymbolAtoms.Elems).crossCons((Sexp) Compound.nil)), null, globals);
		}
	}
}
