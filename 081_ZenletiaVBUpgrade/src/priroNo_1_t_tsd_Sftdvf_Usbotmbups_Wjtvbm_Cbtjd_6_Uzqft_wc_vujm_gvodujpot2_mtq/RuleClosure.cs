/*
 * Implements a Kablok rule closure whose numeric id picks one of four rule bodies that apply runs
 * on an argument list. Each body first binds the arguments into a new frame, either by fixed arity
 * or through a nested string-and-type matcher. It then adjoins that frame to the closure
 * environment and evaluates a template built from functions looked up in that environment. The
 * matcher steps return either a frame or KStream.theEmptyStream, and each step that needs the next
 * match is chained with flatmap through GenericInternalFunction, which calls back into call with a
 * numeric label and a captured state array. When binding fails, apply reports it according to the
 * expression it was given.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
	[Serializable]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule body in apply: 3 expands a quad, 2 searches a pair, 1 matches strings
		/// and types, 0 compares two types; getcopy carries it into copies.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env reaches the base class; globals is not stored.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Binds exactly four arguments, in order, to IsOld, TypeSymbol, Decl and Seg in a fresh
		/// frame started from PairFrame.nil. For example (f t d s) binds IsOld=f, TypeSymbol=t,
		/// Decl=d, Seg=s. Any other length yields the empty stream, which apply reads as no match.
		/// </summary>
		public Flowable BindQuadPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.IsOld, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Decl, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Seg, (Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Rebuilds the segment Seg of (type, declarations) entries with Decl added, using only
		/// functions found in env. When IsEqual says IsOld is not FALSE, DimTypesEqual compares
		/// TypeSymbol with the first entry's first element. On a match that entry becomes
		/// (TypeSymbol, SegmentReverse of Decl consed onto the entry's rest) and the other entries
		/// follow unchanged. Otherwise the first entry is kept and DimListInsDecl handles the rest
		/// of Seg with the same IsOld, TypeSymbol and Decl.
		/// </summary>
		public Flowable ExpandQuadTemplate(Environment env, Globals globals)
		{
			// When IsOld is FALSE no existing entry is searched: a nonempty Seg gets (TypeSymbol
			// (Decl)) appended after its elements, and an empty Seg becomes a segment holding only
			// that entry. crossAppend splices a result's elements into the argument list, where
			// crossCons adds a single value.
			return env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.IsOld).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE?env.lookupVariable(SymbolAtoms.DimTypesEqual).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(env.lookupVariable(SymbolAtoms.SegmentFirst).apply(env.lookupVariable(SymbolAtoms.SegmentFirst).apply(env.lookupVariable(SymbolAtoms.Seg).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE?env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.SegmentFirst).apply(env.lookupVariable(SymbolAtoms.Seg).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.DimListInsDecl).apply(env.lookupVariable(SymbolAtoms.IsOld).crossCons(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(env.lookupVariable(SymbolAtoms.Decl).crossCons(env.lookupVariable(SymbolAtoms.SegmentRest).apply(env.lookupVariable(SymbolAtoms.Seg).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossAppend(Compound.nil)), null, globals):env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(env.lookupVariable(SymbolAtoms.SegmentReverse).apply(env.lookupVariable(SymbolAtoms.ConsSegment).apply(env.lookupVariable(SymbolAtoms.Decl).crossCons(env.lookupVariable(SymbolAtoms.SegmentRest).apply(env.lookupVariable(SymbolAtoms.SegmentFirst).apply(env.lookupVariable(SymbolAtoms.Seg).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SegmentRest).apply(env.lookupVariable(SymbolAtoms.Seg).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals):env.lookupVariable(SymbolAtoms.IsEmptySegment).apply(env.lookupVariable(SymbolAtoms.Seg).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Seg).crossAppend(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Decl).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals):env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Decl).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Two-argument form of the same binding step: TypeSymbol, then Seg. Any other count gives
		/// the empty stream.
		/// </summary>
		public Flowable BindPairPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Seg, (Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Searches Seg for an entry whose first element matches TypeSymbol under DimTypesEqual. An
		/// empty Seg gives FALSE. A matching first entry gives the inverse of TestSegmentMatch, so
		/// the result is TRUE only when TypeSymbol's head fails that structural check. Otherwise
		/// the search continues through DimListExistType on the rest of Seg.
		/// </summary>
		public Flowable MatchPairTemplate(Environment env, Globals globals)
		{
			Flowable result = null;
			
			// Any head other than FALSE counts as true here, as in the other tests in this class.
			if (env.lookupVariable(SymbolAtoms.IsEmptySegment).apply(env.lookupVariable(SymbolAtoms.Seg).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				result = Globals.FALSE;
			}
			else
			{
				if (env.lookupVariable(SymbolAtoms.DimTypesEqual).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(env.lookupVariable(SymbolAtoms.SegmentFirst).apply(env.lookupVariable(SymbolAtoms.SegmentFirst).apply(env.lookupVariable(SymbolAtoms.Seg).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					result = TestSegmentMatch(env, globals).getHead() != Globals.FALSE?(Flowable) Globals.FALSE:(Flowable) Globals.TRUE;
				}
				else
				{
					result = env.lookupVariable(SymbolAtoms.DimListExistType).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(env.lookupVariable(SymbolAtoms.SegmentRest).apply(env.lookupVariable(SymbolAtoms.Seg).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				
			}
			
			return result;
		}
		
		/// <summary>
		/// Runs the MatchElement chain on the head of TypeSymbol's value, starting from an empty
		/// frame. It succeeds when WfeHelper accepts that value for the functor Constants.m46204
		/// and its single remaining element is accepted for StringMarker with exactly one argument.
		/// The frame binding Size that the chain builds is discarded; only TRUE or FALSE is
		/// returned.
		/// </summary>
		public Flowable TestSegmentMatch(Environment env, Globals globals)
		{
			Sexp q = env.lookupVariable(SymbolAtoms.TypeSymbol).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframelocal = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (((v = MatchElement(q, cframelocal, env, globals)) != KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
			
		}
		
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Constants.m46204)) != null)
			{
				return MatchList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Requires exactly one remaining element; nil or a longer list gives the empty stream. The
		/// same one-element check recurs in MatchTail, BindSingleVariable, BindVariableElement and
		/// BindSegmentVariable.
		/// </summary>
		public Flowable MatchList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchItem(exp.car, cframe, env, globals);
			}
			
		}
		
		public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.StringMarker)) != null)
			{
				return BindSingleVariable(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				// Size is bound to the sole remaining element.
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Size, (Flowable) exp.car));
				return cframe;
			}
			
		}
		
		/// <summary>
		/// Entry of the rule 1 matcher for an argument list (a b). First, a must pass WfeHelper's
		/// check with a string first and a VbUserType second; the string is bound as segment
		/// SSymbol and the type as Type1. Each resulting frame then goes through label 4 to
		/// MatchTail with (b). An empty argument list gives the empty stream.
		/// </summary>
		public Flowable MatchEachElement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// The label given to GenericInternalFunction selects the case in call, and the
				// state array supplies that case's extra arguments in the order call reads them.
				return MatchFirstElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Requires b to be the last argument and matches it against the frame produced by the
		/// first argument.
		/// </summary>
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchExpression(exp.car, cframe, env, globals);
			}
			
		}
		
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchRemaining(((Compound) exp), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// The compound b must have a string first, which is compared against the SSymbol segment,
		/// then exactly one VbUserType, which label 3 binds to Type2.
		/// </summary>
		public Flowable MatchRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				return MatchStringAtom(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable BindVariableElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				// AMHelper.isType checks exp.car against VbUserType in the current env. A non-type
				// rejects the whole match instead of leaving Type2 unbound.
				if (AMHelper.isType(SymbolAtoms.VbUserType, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.Type2, (Flowable) exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				return cframe;
			}
			
		}
		
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp is StringAtom)
			{
				return MatchCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return MatchSegmentBody(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares the characters of the second string with the segment that the first argument
		/// bound to SSymbol. It walks from the segment's start to its end and tests each pair of
		/// elements with equalp. The strings must match in length and content. For a bound "ab",
		/// the string "ab" reaches MatchSegmentEnd with nil and succeeds. "a" runs out inside the
		/// loop, and "abc" leaves (c) and fails.
		/// </summary>
		public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null;
			Compound start = null;
			Sexp boundValue = cframe.getBinding(SymbolAtoms.SSymbol).firstValue();
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = null;
			// A frame without a SegmentAtom under SSymbol is an evaluation error rather than a
			// failed match, so it throws instead of returning the empty stream.
			if (!(boundValue is SegmentAtom))
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			else
			{
				segmentAtom = (SegmentAtom) boundValue;
				end = segmentAtom.getEnd();
				start = segmentAtom.getStart();
			}
			
			// The end is compared by reference, so the walk stops at exactly the Compound recorded
			// as end. BindSegment records Compound.nil there, so the whole character list is
			// covered.
			while (start != end)
			{
				if (exp != Compound.nil)
				{
					if (!(exp.car.equalp(start.car)))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				start = start.cdr;
				exp = exp.cdr;
				
			}
			
			return MatchSegmentEnd(exp, cframe, env, globals);
		}
		
		public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
		
		public Flowable MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchSegmentRest(((Compound) exp), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Matches the first argument's elements: the string head through MatchStringHead, then the
		/// remaining elements through BindSegmentVariable via label 2.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				return MatchStringHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable BindSegmentVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				if (AMHelper.isType(SymbolAtoms.VbUserType, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.Type1, (Flowable) exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				return cframe;
			}
			
		}
		
		public Flowable MatchStringHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp is StringAtom)
			{
				return MatchStringSegment(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchStringSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// Records the whole character list, from exp to Compound.nil, as a segment under
			// SSymbol. MatchSegmentBody reads this binding back, so the first argument must be
			// matched before the second.
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.SSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Decides whether Type1 and Type2 agree. IsEqual on the two types is tried first. Each
		/// result goes through label 1 to EvaluateIfTrue, which falls back to comparing complete
		/// names.
		/// </summary>
		public Flowable EvaluateConsequent(Environment env, Globals globals)
		{
			
			return env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.Type1).crossCons(env.lookupVariable(SymbolAtoms.Type2).crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{env, globals}));
		}
		
		/// <summary>
		/// Receives the IsEqual result for the two types. A non-FALSE value is returned as the
		/// answer. FALSE triggers a second IsEqual on the names that GetCompleteName returns for
		/// Type1 and Type2 through SymbolTable, and that result goes to EvaluateIfFalse via label
		/// 0. Two distinct type values with the same complete name therefore still count as equal.
		/// </summary>
		public Flowable EvaluateIfTrue(Sexp arg, Environment env, Globals globals)
		{
			
			// A result that is still symbolic cannot choose a branch, so it is rejected with an
			// exception.
			if (arg.symbolicP() == true)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolAtoms.IsEqual).apply(MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Type1).crossCons(Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Type2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{env, globals}));
			}
			else
			{
				return arg;
			}
			
		}
		
		/// <summary>
		/// Final step of the name comparison. After the same symbolic check, the value is returned
		/// as it came, whether FALSE or anything else.
		/// </summary>
		public Flowable EvaluateIfFalse(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP() == true)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
			
		}
		
		/// <summary>
		/// Rule 0 binding: exactly two arguments become Type1 and Type2.
		/// </summary>
		public Flowable BindTwoArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Type1, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Type2, (Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Rule 0 body: only the direct IsEqual of Type1 and Type2, without the complete-name
		/// fallback that rule 1 uses.
		/// </summary>
		public Flowable ApplyPairList(Environment env, Globals globals)
		{
			
			return env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.Type1).crossCons(env.lookupVariable(SymbolAtoms.Type2).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. Labels 4, 3 and 2 continue the rule
		/// 1 matcher, with arg as the frame built so far. Labels 1 and 0 continue the type
		/// comparison, with arg as the latest result. Label 5 evaluates the consequent for one
		/// match frame.
		/// </summary>
		public override Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
				
				case 5: 
					// Label 5 adjoins the match frame to the closure's own env, not to one taken
					// from state. The extended environment passes through the static
					// InternalFunction.addjoinresult field before EvaluateConsequent receives it.
					global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = EvaluateConsequent(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 4: 
					result = MatchTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 3: 
					result = BindVariableElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2: 
					result = BindSegmentVariable((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					result = EvaluateIfTrue(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 0: 
					result = EvaluateIfFalse(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
			}
			
			return result;
		}
		
		/// <summary>
		/// Runs the rule body chosen by closureid on args. After a successful binding step, the
		/// closure env is extended with the head of that step's result before the body runs. The
		/// exp argument decides how a failed binding is reported below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			
			Flowable segment = null;
			switch (closureid)
			{
				
				case 3: 
					segment = BindQuadPattern(args, env, globals);
					if (segment != KStream.theEmptyStream)
					{
						result = ExpandQuadTemplate(env.adjoin((Frame) segment.getHead()), globals);
					}
					break;
				
				case 2: 
					segment = BindPairPattern(args, env, globals);
					if (segment != KStream.theEmptyStream)
					{
						result = MatchPairTemplate(env.adjoin((Frame) segment.getHead()), globals);
					}
					break;
				
				case 1: 
					segment = MatchEachElement(args, env, globals);
					if (segment != KStream.theEmptyStream)
					{
						// For an ordinary call only the first match frame is used. With
						// Callxoperator every frame in the stream is evaluated through label 5,
						// and flatmap combines the results.
						if (exp != SymbolAtoms.Callxoperator)
						{
							result = EvaluateConsequent(env.adjoin((Frame) segment.getHead()), globals);
						}
						else
						{
							result = segment.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[]{globals}));
						}
						
					}
					break;
				
				case 0: 
					segment = BindTwoArgs(args, env, globals);
					if (segment != KStream.theEmptyStream)
					{
						result = ApplyPairList(env.adjoin((Frame) segment.getHead()), globals);
					}
					break;
				
			}
			
			// On no match: under Callxoperator the result is an empty stream, a symbol exp is
			// returned unchanged, and anything else raises OutOfTheLanguageException.
			if (segment == KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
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
		/// A copy keeps the rule id but binds to the given env. The constructor does not use
		/// globals, so null is passed for it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}
	}
}
