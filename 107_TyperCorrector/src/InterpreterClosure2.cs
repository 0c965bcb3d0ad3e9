/*
 * Implements six interpreter closures in one class, chosen by closureid, that sort type terms into
 * categories and rewrite lists of colors. apply matches the argument list against the chosen
 * closure's pattern, adjoins the resulting frame to the captured environment and runs that
 * closure's body. When the pattern fails, apply returns the empty stream, the symbol itself, or
 * throws OutOfTheLanguageException. Closure 1 maps a type term to a category symbol by trying
 * keyword patterns in a fixed order. Closures 2 and 3 test a segment against a category through a
 * shared Result variable, closures 4 and 5 filter a list by category, and closure 0 searches a
 * segment for two colors and merges them. Deferred alternatives and continuations come back
 * through call, which dispatches on the integer label that GenericPromise and
 * GenericInternalFunction carry together with their captured state arrays.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace TyperCorrector
{
	/// <summary>
	/// Serializable closure atom holding the bodies of all six closures; closureid picks which one
	/// apply runs, and each body reads the environment given to the base constructor through
	/// this.env.
	/// </summary>
	[Serializable]
	public class InterpreterClosure2: ClosureAtom
	{
		/// <summary>
		/// Chooses the closure body in apply: 0 merges two colors in a segment, 1 classifies one
		/// type term, 2 checks a segment against a category, 3 is the per-element check used by 2,
		/// 4 filters a list by category, and 5 is the per-element filter used by 4. Any other id
		/// leaves both locals in apply null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only the id and the environment, which the base
		/// class keeps, survive construction, so getcopy can pass null for globals.
		/// </summary>
		public InterpreterClosure2(int cid,Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Pattern for closure 4: the argument list must have exactly two elements, with the first
		/// bound to TypeCat and the second to Types in a fresh frame. Any other length yields the
		/// empty stream, which apply treats as a failed match.
		/// </summary>
		public Flowable BindPairArguments(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeCat,((Flowable)(exp.car))));
				// Step to the second element before binding Types.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Types,((Flowable)(exp.car))));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 4. It creates closure 5 over this environment so that closure 5 sees
		/// TypeCat, maps it over each element of Types with MapSegment, and hands the mapped list
		/// to SegmentFlatten. Elements whose category equals TypeCat come back as empty segments
		/// and the others as themselves. For example, with Types (a b c) where only b has category
		/// TypeCat, the list given to SegmentFlatten is (a, empty segment, c).
		/// </summary>
		public Flowable CollectPairsWithCons(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SegmentFlatten).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(new InterpreterClosure2(5,env,globals).crossCons(env.lookupVariable(SymbolCatalog.Types).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals);
		}
		
		/// <summary>
		/// Pattern for closure 5: it succeeds only for a one-element list and binds that element to
		/// T. The empty list and lists of two or more elements yield the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(!(exp==Compound.nil || !(exp.cdr==Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.T,((Flowable)(exp.car))));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 5. It asks GetTypeCategory for the category of T, compares the answer
		/// with TypeCat through IsEqual, and inverts the result into notEqual. A matching element
		/// is replaced by an empty segment, built by calling Segment with no arguments. A
		/// non-matching element is returned unchanged, so the caller keeps it.
		/// </summary>
		public Flowable TestNotMembership(Environment env,Globals globals)
		{
			Flowable notEqual;
			// Any head other than the Globals.FALSE object counts as equal, because the test
			// compares references.
			if((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.GetTypeCategory).apply(env.lookupVariable(SymbolCatalog.T).crossCons(Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolCatalog.TypeCat).crossCons(Compound.nil)),(Flowable)null,globals).getHead()!=(object)Globals.FALSE)
			{
				notEqual = Globals.FALSE;
			}
			else
			{
				notEqual = Globals.TRUE;
			}
			// notEqual is FALSE exactly when the categories matched, so the element is dropped
			// rather than kept.
			if((object)notEqual.getHead()==(object)Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,(Flowable)null,globals);
			}
			return env.lookupVariable(SymbolCatalog.T);
		}
		
		/// <summary>
		/// Pattern for closure 2: the first argument is bound to TypeCat, and exactly one more
		/// argument must follow, which must be a segment atom. No arguments, a single argument, or
		/// three or more arguments all yield the empty stream.
		/// </summary>
		public Flowable BindFirstAndRest(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp==Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeCat,((Flowable)(exp.car))));
			exp = exp.cdr;
			if(exp==Compound.nil || !(exp.cdr==Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			// The second argument goes on with the frame that already holds TypeCat, so the Types
			// binding is added on top of it.
			return ExpandSegmentAtom(exp.car,cframe,env,globals);
		}
		
		/// <summary>
		/// Only a SegmentAtom is accepted here; any other expression makes the closure-2 pattern
		/// fail.
		/// </summary>
		public Flowable ExpandSegmentAtom(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return ExpandSegmentCompound(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the segment binding with the segment's contents serving as both the current
		/// position and the segment start.
		/// </summary>
		public Flowable ExpandSegmentCompound(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindSegmentFrame(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds Types to a new segment from the given position to the end of the list, which
		/// covers every remaining element; iseg is not read. This step cannot fail, so an empty
		/// segment also matches.
		/// </summary>
		public Flowable BindSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Types,((Flowable)new SegmentAtom(exp,Compound.nil))));
		}
		
		/// <summary>
		/// Body of closure 2. Result is defined as TRUE first, because closure 3, created over this
		/// same environment, writes FALSE into Result through setVariable whenever an element's
		/// category differs from TypeCat. The answer is TRUE when every element matches, and also
		/// when Types is empty. A single mismatch, for example (a b) with b in another category,
		/// leaves Result FALSE.
		/// </summary>
		public Flowable RunSolveCycle(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.Result,Globals.TRUE)).forceAllSolutions();
			// Forcing all solutions makes every per-element write happen before Result is read
			// below. The mapped values themselves are discarded.
			env.lookupVariable(SymbolCatalog.MapSegment).apply(new InterpreterClosure2(3,env,globals).crossCons(env.lookupVariable(SymbolCatalog.Types).crossCons(Compound.nil)),(Flowable)null,globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Result);
		}
		
		/// <summary>
		/// Pattern for closure 3, the same as closure 5's: exactly one argument, bound to T.
		/// </summary>
		public Flowable BindSingleElement(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(!(exp==Compound.nil || !(exp.cdr==Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.T,((Flowable)(exp.car))));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 3. When the category of T equals TypeCat it returns TRUE and changes
		/// nothing. Otherwise it sets the shared Result variable to FALSE and returns whatever
		/// setVariable gives back. It never sets Result to TRUE, so once one element fails the flag
		/// stays FALSE for the rest of the map.
		/// </summary>
		public Flowable SetFlagUnlessMatched(Environment env,Globals globals)
		{
			Flowable notEqual;
			if((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.GetTypeCategory).apply(env.lookupVariable(SymbolCatalog.T).crossCons(Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolCatalog.TypeCat).crossCons(Compound.nil)),(Flowable)null,globals).getHead()!=(object)Globals.FALSE)
			{
				notEqual = Globals.FALSE;
			}
			else
			{
				notEqual = Globals.TRUE;
			}
			if((object)notEqual.getHead()==(object)Globals.FALSE)
			{
				return Globals.TRUE;
			}
			return env.setVariable(SymbolCatalog.Result,Globals.FALSE);
		}
		
		/// <summary>
		/// Pattern for closure 1: exactly one argument, bound to T.
		/// </summary>
		public Flowable BindHeadElement(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(!(exp==Compound.nil || !(exp.cdr==Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.T,((Flowable)(exp.car))));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closure 0 needs its single argument to be a segment atom; anything else yields the empty
		/// stream.
		/// </summary>
		public Flowable ExpandLeadingSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return ExpandLeadingCompound(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Begins the split search at the start of the segment, with iseg remembering where that
		/// start is.
		/// </summary>
		public Flowable ExpandLeadingCompound(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindLeadingSegmentFrame(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Tries each split of the list into S1, a color, and the rest. S1 starts empty, running
		/// from iseg up to exp, and setEnd grows it by one element per pass. At each split the rest
		/// of the pattern is tried. On the first success, the solutions are returned interleaved
		/// with a label-1 promise that resumes from the next split. Returning at once matters:
		/// setEnd mutates the bound SegmentAtom, so it must not be extended after being handed out.
		/// The resumed search builds a fresh SegmentAtom.
		/// </summary>
		public Flowable BindLeadingSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// The frame before S1 is added; the continuation starts from this frame so the next
			// split binds S1 anew.
			Frame fail = cframe;
			Flowable cidFlowable = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1,((Flowable)segment)));
			// Example with (x c1 y c2 z), where only c1 and c2 pass the color test. The first pass
			// tries S1 empty with x as Color1, which fails. The second pass tries S1 = (x) with c1
			// as Color1 and goes on to look for the second color.
			while(!((object)exp==Compound.nil))
			{
				if(!((object)(cidFlowable = BindOptionalTail(exp,cframe,env,globals))==KStream.theEmptyStream))
				{
					return cidFlowable.interleave(
					new GenericPromise(this,1,new object[]
					{
						exp,
						iseg,
						fail,
						env,
						globals
					}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Once the loop reaches the end of the list, this call sees nil and yields the empty
			// stream.
			return BindOptionalTail(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Matches the element right after S1. It must exist and pass AMHelper.isType with
		/// TyperColor, and it is bound to Color1. Matching then continues with S2 starting just
		/// after it.
		/// </summary>
		public Flowable BindOptionalTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			if(AMHelper.isType(SymbolCatalog.TyperColor,exp.car,env,globals))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Color1,((Flowable)(exp.car))));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			return BindRemainingSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Runs the same split search for S2, the stretch between the two colors. S2 grows from
		/// empty, and each split checks for a second color. Its continuation uses label 0 and the
		/// frame without S2.
		/// </summary>
		public Flowable BindRemainingSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame fail = cframe;
			Flowable cidFlowable = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S2,((Flowable)segment)));
			while(!((object)exp==Compound.nil))
			{
				if(!((object)(cidFlowable = BindTailItem(exp,cframe,env,globals))==KStream.theEmptyStream))
				{
					return cidFlowable.interleave(
					new GenericPromise(this,0,new object[]
					{
						exp,
						iseg,
						fail,
						env,
						globals
					}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return BindTailItem(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Matches the second color: the element after S2 must pass the TyperColor check and is
		/// bound to Color2, and everything after it is left for S3.
		/// </summary>
		public Flowable BindTailItem(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			if(AMHelper.isType(SymbolCatalog.TyperColor,exp.car,env,globals))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Color2,((Flowable)(exp.car))));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			return BindTailSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds S3 to everything after Color2, possibly nothing, so this last step always
		/// succeeds.
		/// </summary>
		public Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.S3,((Flowable)new SegmentAtom(exp,Compound.nil))));
		}
		
		/// <summary>
		/// Body of closure 0, run once per match of S1 Color1 S2 Color2 S3. NewColor is Color1 when
		/// Color1 passes the TyperOleColor check, and Color2 otherwise.
		/// </summary>
		public Flowable RunSecondRule(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.NewColor,(object)ResolveFlagValue(env,globals).getHead()==(object)Globals.FALSE?env.lookupVariable(SymbolCatalog.Color2):env.lookupVariable(SymbolCatalog.Color1))).forceAllSolutions();
			// Builds a SetStrength call on NewColor whose argument is Plus of the GetStrength
			// values of Color1 and Color2, then runs it through Eval in TyperEnv.
			// forceAllSolutions makes this side effect happen now rather than lazily. For example,
			// strengths 2 and 3 give a Plus argument of 5.
			env.lookupVariable(SymbolCatalog.Eval).apply(MUtils.the_sexecuting(SymbolCatalog.SetStrength,env.lookupVariable(SymbolCatalog.NewColor)).apply(env.lookupVariable(SymbolCatalog.Plus).apply(MUtils.the_sexecuting(SymbolCatalog.GetStrength,env.lookupVariable(SymbolCatalog.Color1)).apply(Compound.nil,(Flowable)null,globals).crossCons(MUtils.the_sexecuting(SymbolCatalog.GetStrength,env.lookupVariable(SymbolCatalog.Color2)).apply(Compound.nil,(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)),(Flowable)null,globals).forceAllSolutions();
			// Returns a segment made of S1, then S2, then JoinColorTypes applied to a segment of
			// NewColor followed by S3. The two colors are thus replaced by the single NewColor in
			// front of S3. For (x c1 y c2 z) this gives x, y, and the JoinColorTypes result for
			// (NewColor z).
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(env.lookupVariable(SymbolCatalog.JoinColorTypes).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.NewColor).crossCons(env.lookupVariable(SymbolCatalog.S3).crossAppend(Compound.nil)),null,globals).crossCons(Compound.nil),(Flowable)null,globals).crossAppend(Compound.nil))),null,globals);
		}
		
		/// <summary>
		/// Tests the head of Color1 against TyperOleColor and answers Globals.TRUE or
		/// Globals.FALSE; RunSecondRule reads the head of this answer to choose NewColor.
		/// </summary>
		public Flowable ResolveFlagValue(Environment env,Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.Color1).getHead() as Sexp;
			Flowable cidFlowable = null;
			Frame fail = PairFrame.nil;
			if(!((object)(cidFlowable = CheckTypeMatch(expr,PairFrame.nil,env,globals))==KStream.theEmptyStream))
				{ return Globals.TRUE; }
			cidFlowable = PairFrame.nil;
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Succeeds with the given frame when expr passes AMHelper.isType for TyperOleColor;
		/// otherwise yields the empty stream.
		/// </summary>
		public Flowable CheckTypeMatch(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			if(!AMHelper.isType(SymbolCatalog.TyperOleColor,expr,env,globals))
				{
					return KStream.theEmptyStream;
				}
			return cframe;
		}
		
		public Flowable SolveAlternativesEntry(Environment env,Globals globals)
		{
			return TrySolveClauses(env,globals);
		}
		
		/// <summary>
		/// Tries the category groups in a fixed order: scalar, array, composed, object, generic,
		/// then nil. It returns the symbol of the first group whose matcher does not hand back the
		/// empty-stream sentinel, or TcatOther if none does. For example, a term headed by String
		/// with any arguments yields TcatScalar, and one headed by Array yields TcatArray.
		/// </summary>
		public Flowable TrySolveClauses(Environment env,Globals globals)
		{
			// The term is the head of T; each matcher checks its functor keyword and then its
			// argument list.
			Sexp expr = env.lookupVariable(SymbolCatalog.T).getHead() as Sexp;
			Flowable cidFlowable = null;
			Frame fail = PairFrame.nil;
			// Scalar group: String with any arguments; Number, Boolean, IsBoolean, Long, IsLong,
			// Double, DoubleValue, Currency, IsCurrency, Integer, IsInteger, Uint32, Uinteger,
			// Decimal, Single, Byte and Ulong with no arguments; Enum with exactly one argument.
			if(!((object)(cidFlowable = InterleaveFirstSequence(expr,PairFrame.nil,env,globals))==KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)cidFlowable.getHead());
				return SymbolCatalog.TcatScalar;
			}
			// Array group: the Array keyword with any argument list.
			if(!((object)(cidFlowable = CheckSecondAlternative(expr,PairFrame.nil,env,globals))==KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)cidFlowable.getHead());
				return SymbolCatalog.TcatArray;
			}
			// Composed group: Date or IsDate, each with no arguments.
			if(!((object)(cidFlowable = InterleaveFourthAlternative(expr,PairFrame.nil,env,globals))==KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)cidFlowable.getHead());
				return SymbolCatalog.TcatComposed;
			}
			// Object group: Class, Type or Instance, each with any arguments.
			if(!((object)(cidFlowable = InterleaveNinthClause(expr,PairFrame.nil,env,globals))==KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)cidFlowable.getHead());
				return SymbolCatalog.TcatObject;
			}
			// Generic group: Variant, Empty, Nothing or Object, each with no arguments.
			if(!((object)(cidFlowable = InterleaveFourthClause(expr,PairFrame.nil,env,globals))==KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)cidFlowable.getHead());
				return SymbolCatalog.TcatGeneric;
			}
			// Nil group: Void or Null, each with no arguments.
			if(!((object)(cidFlowable = InterleaveSixthClause(expr,PairFrame.nil,env,globals))==KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)cidFlowable.getHead());
				return SymbolCatalog.TcatNil;
			}
			cidFlowable = PairFrame.nil;
			env = env.adjoin((Frame)cidFlowable.getHead());
			return SymbolCatalog.TcatOther;
		}
		
		/// <summary>
		/// Last generic alternative, reached through label 28: the Object keyword.
		/// </summary>
		public Flowable InvokeFourthClause(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckFirstFunctorCase(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Third generic alternative, reached through label 29: the Nothing keyword.
		/// </summary>
		public Flowable DelegateFourthClause(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckTwelfthFunctor(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Nil group: tries Void now and defers Null to the label-31 promise, interleaving the two
		/// results.
		/// </summary>
		public Flowable InterleaveSixthClause(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame fail = cframe;
			Flowable cidFlowable = null;
			cidFlowable = CheckFifthFunctor(exp,cframe,env,globals);
			return cidFlowable.interleave(
			new GenericPromise(this,31,new object[]{exp,fail,env,globals}));
		}
		
		/// <summary>
		/// Second nil alternative, run from label 31.
		/// </summary>
		public Flowable InvokeSixthClause(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckSixthFunctor(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Matches a term whose functor is the Null keyword. A null result from
		/// WfeHelper.wfeFunctorCheckExpression counts as no match; otherwise the returned term is
		/// read as a compound whose cdr holds the arguments.
		/// </summary>
		public Flowable CheckSixthFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordNull)))!=null)
				{ return ReturnFrameAtEnd(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only an empty argument list: (Null) matches, (Null x) does not.
		/// </summary>
		public Flowable ReturnFrameAtEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same shape as the Null check, for the Void keyword.
		/// </summary>
		public Flowable CheckFifthFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordVoid)))!=null)
				{ return ReturnFrameAtEndFifth(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFrameAtEndFifth(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Generic group: tries Variant first, then follows the chain through labels 30, 29 and 28
		/// for Empty, Nothing and Object, each step interleaved with the next.
		/// </summary>
		public Flowable InterleaveFourthClause(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame fail = cframe;
			Flowable cidFlowable = null;
			cidFlowable = CheckTenthFunctor(exp,cframe,env,globals);
			return cidFlowable.interleave(
			new GenericPromise(this,30,new object[]{exp,fail,env,globals}));
		}
		
		/// <summary>
		/// Second generic alternative, run from label 30: the Empty keyword.
		/// </summary>
		public Flowable DelegateThirdClause(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckEleventhFunctor(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Matches the Object keyword with no arguments.
		/// </summary>
		public Flowable CheckFirstFunctorCase(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordObject)))!=null)
				{ return ContinueFirstFunctor(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ContinueFirstFunctor(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the Nothing keyword with no arguments.
		/// </summary>
		public Flowable CheckTwelfthFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordNothing)))!=null)
				{ return ReturnFrameTwelfth(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFrameTwelfth(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the Empty keyword with no arguments.
		/// </summary>
		public Flowable CheckEleventhFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordEmpty)))!=null)
				{ return ReturnFrameEleventh(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFrameEleventh(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the Variant keyword with no arguments.
		/// </summary>
		public Flowable CheckTenthFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordVariant)))!=null)
				{ return ReturnFrameTenth(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFrameTenth(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Object group: tries Class now and defers to label 27 for Type, which in turn defers
		/// Instance to label 26.
		/// </summary>
		public Flowable InterleaveNinthClause(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame fail = cframe;
			Flowable cidFlowable = null;
			cidFlowable = CheckFifthSeqFunctor(exp,cframe,env,globals);
			return cidFlowable.interleave(
			new GenericPromise(this,27,new object[]{exp,fail,env,globals}));
		}
		
		/// <summary>
		/// Instance alternative, run from label 26.
		/// </summary>
		public Flowable InvokeNinthClause(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckEighthFunctor(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Type alternative, run from label 27.
		/// </summary>
		public Flowable DelegateNinthClause(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckSeventhFunctor(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Matches the Instance keyword, then scans its arguments.
		/// </summary>
		public Flowable CheckEighthFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordInstance)))!=null)
				{ return ContinueEighthFunctor(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ContinueEighthFunctor(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return ScanSeventhSequence(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Walks each argument with a per-element matcher that returns the frame unchanged, so any
		/// argument list is accepted and the frame comes out as it went in. While the matcher
		/// yields a single frame, the loop continues in place. A multi-solution result would be
		/// continued by flatmap with label 25, which resumes the scan on each frame from the
		/// remaining list.
		/// </summary>
		public Flowable ScanSeventhSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable cidFlowable = null;
			Frame fail = cframe;
			while(!((object)exp==Compound.nil) && !((object)(cidFlowable = ReturnCurrentFrame(exp.car,cframe,env,globals))==KStream.theEmptyStream))
			{
				exp = exp.cdr;
				if(cidFlowable.isSingletonStream())
				{
					cframe = cidFlowable.getHead() as Frame;
					continue;
				}
				return cidFlowable.flatmap(
				new GenericInternalFunction(this,25,new object[]{exp,iseg,env,globals}));
			}
			// Reached with exp at nil after all arguments are consumed, so the frame is returned.
			return ReturnFrameOrEmpty(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Per-argument matcher that places no constraint on the argument.
		/// </summary>
		public Flowable ReturnCurrentFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		
		public Flowable ReturnFrameOrEmpty(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the Type keyword, then scans its arguments the same way; its continuation label
		/// is 24.
		/// </summary>
		public Flowable CheckSeventhFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordType)))!=null)
				{ return ContinueSeventhFunctor(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ContinueSeventhFunctor(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return ScanSixthSequence(exp,exp,cframe,env,globals);
		}
		
		public Flowable ScanSixthSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable cidFlowable = null;
			Frame fail = cframe;
			while(!((object)exp==Compound.nil) && !((object)(cidFlowable = ReturnPassthroughFrame(exp.car,cframe,env,globals))==KStream.theEmptyStream))
			{
				exp = exp.cdr;
				if(cidFlowable.isSingletonStream())
				{
					cframe = cidFlowable.getHead() as Frame;
					continue;
				}
				return cidFlowable.flatmap(
				new GenericInternalFunction(this,24,new object[]{exp,iseg,env,globals}));
			}
			return ReturnFrameSixth(exp,cframe,env,globals);
		}
		
		public Flowable ReturnPassthroughFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		
		public Flowable ReturnFrameSixth(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the Class keyword, then scans its arguments; its continuation label is 23.
		/// </summary>
		public Flowable CheckFifthSeqFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordClass)))!=null)
				{ return ContinueFifthSeq(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ContinueFifthSeq(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return ScanFifthSequence(exp,exp,cframe,env,globals);
		}
		
		public Flowable ScanFifthSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable cidFlowable = null;
			Frame fail = cframe;
			while(!((object)exp==Compound.nil) && !((object)(cidFlowable = ReturnPassthroughFifth(exp.car,cframe,env,globals))==KStream.theEmptyStream))
			{
				exp = exp.cdr;
				if(cidFlowable.isSingletonStream())
				{
					cframe = cidFlowable.getHead() as Frame;
					continue;
				}
				return cidFlowable.flatmap(
				new GenericInternalFunction(this,23,new object[]{exp,iseg,env,globals}));
			}
			return ReturnFrameFifth(exp,cframe,env,globals);
		}
		
		public Flowable ReturnPassthroughFifth(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		
		public Flowable ReturnFrameFifth(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Composed group: tries Date now and reaches IsDate through label 22.
		/// </summary>
		public Flowable InterleaveFourthAlternative(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame fail = cframe;
			Flowable cidFlowable = null;
			cidFlowable = CheckThirdFunctor(exp,cframe,env,globals);
			return cidFlowable.interleave(
			new GenericPromise(this,22,new object[]{exp,fail,env,globals}));
		}
		
		public Flowable DelegateFourthAlternative(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckFourthFunctor(exp,cframe,env,globals);
		}
		
		public Flowable CheckFourthFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordIsDate)))!=null)
				{ return ReturnFrameFourth(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFrameFourth(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckThirdFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordDate)))!=null)
				{ return ReturnFrameThird(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFrameThird(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the Array keyword and accepts any arguments through the scan, whose continuation
		/// label is 21.
		/// </summary>
		public Flowable CheckSecondAlternative(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordArray)))!=null)
				{ return ContinueSecondAlternative(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ContinueSecondAlternative(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return ScanSecondSequence(exp,exp,cframe,env,globals);
		}
		
		public Flowable ScanSecondSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable cidFlowable = null;
			Frame fail = cframe;
			while(!((object)exp==Compound.nil) && !((object)(cidFlowable = ReturnPassthroughSecond(exp.car,cframe,env,globals))==KStream.theEmptyStream))
			{
				exp = exp.cdr;
				if(cidFlowable.isSingletonStream())
				{
					cframe = cidFlowable.getHead() as Frame;
					continue;
				}
				return cidFlowable.flatmap(
				new GenericInternalFunction(this,21,new object[]{exp,iseg,env,globals}));
			}
			return ReturnFrameSecond(exp,cframe,env,globals);
		}
		
		public Flowable ReturnPassthroughSecond(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		
		public Flowable ReturnFrameSecond(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Scalar group: tries String directly and chains the other scalar keywords through labels
		/// 20 down to 3. Each label interleaves its own result with the promise for the next, so
		/// nineteen keywords are tried in total.
		/// </summary>
		public Flowable InterleaveFirstSequence(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame fail = cframe;
			Flowable cidFlowable = null;
			cidFlowable = CheckTupleFunctor(exp,cframe,env,globals);
			return cidFlowable.interleave(
			new GenericPromise(this,20,new object[]{exp,fail,env,globals}));
		}
		
		/// <summary>
		/// Last scalar alternative, run from label 3: the Enum keyword.
		/// </summary>
		public Flowable DelegateFirstSequence(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckCoreFunctor(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// The Forward methods are one-line hops for the label chain in call, each running one
		/// keyword check: 4 Ulong, 5 Byte, 6 Single, 7 Decimal, 8 Uinteger, 9 Uint32, 10 IsInteger,
		/// 11 Integer, 12 IsCurrency, 13 Currency, 14 DoubleValue, 15 Double, 16 IsLong, 17 Long,
		/// 18 IsBoolean, 19 Boolean, 20 Number.
		/// </summary>
		public Flowable ForwardEighteenthStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckTailFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardSeventeenthStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckHeadFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardSixteenthStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckLeadFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardFifteenthStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckAuxFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardFourteenthStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckRestFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardThirteenthStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckSeedFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardTwelfthStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckFoldFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardEleventhStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckMapFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardNinthStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckFilterFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardTenthStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckUnionFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardEighthStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckJoinFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardSeventhStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckSplitFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardSixthStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckMergeFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardFifthStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckSortFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardFourthStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckGroupFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardThirdStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckPairFunctor(exp,cframe,env,globals);
		}
		
		public Flowable ForwardSecondStage(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return CheckListFunctor(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Matches the Enum keyword; unlike the other scalar keywords, it requires exactly one
		/// argument.
		/// </summary>
		public Flowable CheckCoreFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordEnum)))!=null)
				{ return ReturnCoreFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when exactly one argument follows the functor: (Enum x) matches, while
		/// (Enum) and (Enum x y) do not.
		/// </summary>
		public Flowable ReturnCoreFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!((object)exp==Compound.nil || !((object)exp.cdr==Compound.nil)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// From here, each check method matches the single SymbolCatalog keyword it passes, and
		/// each paired method accepts it only with an empty argument list.
		/// </summary>
		public Flowable CheckTailFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordUlong)))!=null)
				{ return ReturnTailFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnTailFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckHeadFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordByte)))!=null)
				{ return ReturnHeadFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnHeadFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckLeadFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordSingle)))!=null)
				{ return ReturnLeadFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnLeadFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckAuxFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordDecimal)))!=null)
				{ return ReturnAuxFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnAuxFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckRestFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordUinteger)))!=null)
				{ return ReturnRestFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnRestFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckSeedFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordUint32)))!=null)
				{ return ReturnSeedFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnSeedFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckFoldFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordIsInteger)))!=null)
				{ return ReturnFoldFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFoldFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckMapFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordInteger)))!=null)
				{ return ReturnMapFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnMapFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckFilterFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordIsCurrency)))!=null)
				{ return ReturnFilterFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFilterFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckUnionFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordCurrency)))!=null)
				{ return ReturnUnionFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnUnionFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckJoinFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordDoubleValue)))!=null)
				{ return ReturnJoinFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnJoinFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckSplitFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordDouble)))!=null)
				{ return ReturnSplitFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnSplitFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckMergeFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordIsLong)))!=null)
				{ return ReturnMergeFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnMergeFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckSortFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordLong)))!=null)
				{ return ReturnSortFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnSortFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckGroupFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordIsBoolean)))!=null)
				{ return ReturnGroupFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnGroupFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckPairFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordBoolean)))!=null)
				{ return ReturnPairFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnPairFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckListFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordNumber)))!=null)
				{ return ReturnListFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnListFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				{ return cframe; }
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the String keyword with any argument list and binds all of those arguments to S
		/// as a segment.
		/// </summary>
		public Flowable CheckTupleFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)SymbolCatalog.KeywordString)))!=null)
				{ return ContinueTupleFrame(((Compound)exp).cdr,cframe,env,globals); }
			return KStream.theEmptyStream;
		}
		
		public Flowable ContinueTupleFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindTupleSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// S covers every argument after the functor; iseg is not read, so this step never fails
		/// once the functor has matched.
		/// </summary>
		public Flowable BindTupleSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.S,((Flowable)new SegmentAtom(exp,Compound.nil))));
		}
		
		/// <summary>
		/// Pattern for closure 0: exactly one argument, which must then be a segment atom. The
		/// split search starts from an empty frame.
		/// </summary>
		public Flowable BindLeadingArgument(Compound exp,Environment env,Globals globals)
		{
			Frame fail = PairFrame.nil;
			if(!(exp==Compound.nil || !(exp.cdr==Compound.nil)))
			{
				return ExpandLeadingSegment(exp.car,fail,env,globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Resumes deferred work. GenericPromise and GenericInternalFunction call back with the
		/// label chosen when they were built and the state array captured at that time. When a
		/// stream is being flatmapped, arg is the frame produced so far. The state layout differs
		/// per label and must match the array built where that label is created.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
			// Label 32 continues closure 2 for one solution frame on the CallXOperator path. The
			// frame is adjoined to the closure's environment and kept in the shared
			// InternalFunction.addjoinresult before the body runs.
			case 32:
				InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
				result = RunSolveCycle(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			// Labels 31 to 26 continue the nil, generic and object groups of the classifier; each
			// one that is not last in its group chains the next label with the same state.
			case 31:
				result = InvokeSixthClause((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 30:
				result = DelegateThirdClause((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,29,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 29:
				result = DelegateFourthClause((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,28,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 28:
				result = InvokeFourthClause((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 27:
				result = DelegateNinthClause((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,26,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 26:
				result = InvokeNinthClause((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			// Labels 25, 24, 23 and 21 resume an argument scan: state holds the remaining list and
			// the segment start, and arg is the next frame.
			case 25:
				result = ScanSeventhSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 24:
				result = ScanSixthSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 23:
				result = ScanFifthSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			// Label 22 runs the IsDate alternative of the composed group.
			case 22:
				result = DelegateFourthAlternative((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 21:
				result = ScanSecondSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			// Labels 20 to 3 walk the scalar keywords in order, each interleaving its result with
			// the promise for the next label.
			case 20:
				result = ForwardSecondStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,19,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 19:
				result = ForwardThirdStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,18,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 18:
				result = ForwardFourthStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,17,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 17:
				result = ForwardFifthStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,16,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 16:
				result = ForwardSixthStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,15,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 15:
				result = ForwardSeventhStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,14,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 14:
				result = ForwardEighthStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,13,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 13:
				result = ForwardTenthStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,12,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 12:
				result = ForwardNinthStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,11,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 11:
				result = ForwardEleventhStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,10,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 10:
				result = ForwardTwelfthStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,9,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 9:
				result = ForwardThirteenthStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,8,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 8:
				result = ForwardFourteenthStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,7,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 7:
				result = ForwardFifteenthStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,6,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 6:
				result = ForwardSixteenthStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,5,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 5:
				result = ForwardSeventeenthStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,4,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 4:
				result = ForwardEighteenthStage((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(
				new GenericPromise(this,3,new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 3:
				result = DelegateFirstSequence((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			// Label 2 is closure 0's counterpart of label 32: one solution frame from the color
			// split runs RunSecondRule.
			case 2:
				InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
				result = RunSecondRule(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			// Labels 1 and 0 resume the S1 and S2 split searches one element further on. state[0]
			// is the position of the last success, so its cdr is the next split; state[2] is the
			// frame without the segment binding.
			case 1:
				result = BindLeadingSegmentFrame(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 0:
				result = BindRemainingSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Matches args against the pattern of the closure chosen by closureid and runs its body in
		/// the closure's environment extended by the frame. Closures 0 and 2 can produce several
		/// frames; when exp is CallXOperator, every solution is run through flatmap with labels 2
		/// and 32. Otherwise only the first frame is used.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable result = null;
		Flowable cidFlowable = null;
		switch(closureid)
		{
		// Closure 5 filters one element against TypeCat.
		case 5:
		
		cidFlowable = BindSingleArgument(args,this.env,globals);
		if(!(cidFlowable==KStream.theEmptyStream))
		{
			result= TestNotMembership(this.env.adjoin((Frame)cidFlowable.getHead()),globals);
		}
		break;
		// Closure 3 checks one element and may clear the shared Result flag.
		case 3:
		cidFlowable = BindSingleElement(args,this.env,globals);
		if(!(cidFlowable==KStream.theEmptyStream))
		{
			result= SetFlagUnlessMatched(this.env.adjoin((Frame)cidFlowable.getHead()),globals);
		}
		break;
		// Closure 4 filters the whole Types list by category.
		case 4:
		cidFlowable = BindPairArguments(args,this.env,globals);
		if(!(cidFlowable==KStream.theEmptyStream))
		{
			result= CollectPairsWithCons(this.env.adjoin((Frame)cidFlowable.getHead()),globals);
		}
		break;
		case 2:
		cidFlowable = BindFirstAndRest(args,this.env,globals);
		if(!(cidFlowable==KStream.theEmptyStream))
		{
			// Outside the CallXOperator path, only the head frame of the match stream is used.
			if(!(exp==SymbolCatalog.CallXOperator))
			{
				result= RunSolveCycle(this.env.adjoin((Frame)cidFlowable.getHead()),globals);
			}
			else
			{
				result= cidFlowable.flatmap(
				new GenericInternalFunction(this,32,new object[]{globals}));
			}
		}
		break;
		// Closure 1 classifies one type term.
		case 1:
		cidFlowable = BindHeadElement(args,this.env,globals);
		if(!(cidFlowable==KStream.theEmptyStream))
		{
			result= SolveAlternativesEntry(this.env.adjoin((Frame)cidFlowable.getHead()),globals);
		}
		break;
		// Closure 0 finds two colors in a segment and merges them.
		case 0:
		cidFlowable = BindLeadingArgument(args,this.env,globals);
		if(!(cidFlowable==KStream.theEmptyStream))
		{
			if(!(exp==SymbolCatalog.CallXOperator))
			{
				result= RunSecondRule(this.env.adjoin((Frame)cidFlowable.getHead()),globals);
			}
			else
			{
				result= cidFlowable.flatmap(
				new GenericInternalFunction(this,2,new object[]{globals}));
			}
		}
		break;
		}
			// On a failed match, CallXOperator gets the empty stream, a symbol expression is
			// returned unchanged, and anything else raises OutOfTheLanguageException carrying exp.
			if(cidFlowable==KStream.theEmptyStream)
			{
				if(exp==SymbolCatalog.CallXOperator)
				{
					result= KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					result= exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Copies the closure onto another environment with the same closureid; globals is passed
		/// as null, which the constructor does not read.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new InterpreterClosure2(closureid,env,null);
		}
	}
}
