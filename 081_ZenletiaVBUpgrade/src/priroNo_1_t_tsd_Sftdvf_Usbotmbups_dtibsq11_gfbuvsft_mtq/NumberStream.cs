/*
 * Rewrites Select Case forms held as s-expressions by pattern matching. Each instance runs one of
 * four rules, chosen by closureid: a parameterless check on the GenerateCSharp, Asp and
 * TargetFrameworkAtLeast variables, or one of three rewrites that match an argument list into
 * frames of variable bindings and build a new SelectCase form from them. Matchers return
 * KStream.theEmptyStream for no match, or a stream of frames. When a step must continue on each
 * frame, it wraps the next step in a GenericInternalFunction or GenericPromise tagged with a
 * label, and call routes that label back to the right method. apply matches, then builds from the
 * first frame, or from every frame when exp is ParserSymbols.CallXOperator; with no match it
 * returns exp or throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator; 
using Zenletia.Kablok.Runtime.evaluator.environments; 
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams; 
using Zenletia.Kablok.Runtime.parser.sexpressions; 
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; 
using Zenletia.Kablok.Runtime.exceptions; 
using Zenletia.Kablok.Runtime.utils; 
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	/// <summary>
	/// Closure whose rule is fixed by closureid at construction; the captured environment comes
	/// from the ClosureAtom base and is read through env.
	/// </summary>
	[Serializable()]
	public class NumberStream:ClosureAtom
	{
		/// <summary>
		/// Yields TargetFrameworkAtLeast applied to the one-element list (Net6Tag) only when
		/// GenerateCSharp is not FALSE and calling Asp with no arguments gives FALSE; every other
		/// combination yields Globals.FALSE.
		/// </summary>
		public Flowable IsCSharpNet6Target(Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			// GenerateCSharp is read as a value and only its head is tested.
			if (env.lookupVariable(ParserSymbols.GenerateCSharp).getHead() != Globals.FALSE)
			{
				Flowable notAsp = default(Flowable);
				// Asp is called as a procedure with no arguments, and its result is inverted into
				// notAsp, so a non-FALSE Asp makes the whole check FALSE.
				if (env.lookupVariable(ParserSymbols.Asp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE)
				{
					Flowable falseValue = Globals.FALSE;
					notAsp = falseValue;
				}
				else
				{
					notAsp = Globals.TRUE;
				}
				if (notAsp.getHead() != Globals.FALSE)
				{
					Flowable targetAtLeast = env.lookupVariable(ParserSymbols.TargetFrameworkAtLeast);
					Compound net6Args = default(Compound);
					// The (Net6Tag) argument list is built on first use and kept in the static
					// UsingsCompoundSlot4, so later calls from any instance reuse that Compound.
					if (UsingDefaultsTable.UsingsCompoundSlot4 != null)
					{
						net6Args = UsingDefaultsTable.UsingsCompoundSlot4;
					}
					else
					{
						net6Args = new Compound(UsingDefaultsTable.Net6Tag, Compound.nil);
						UsingDefaultsTable.UsingsCompoundSlot4 = net6Args;
					}
					result = targetAtLeast.apply(net6Args, null, globals);
				}
				else
				{
					result = Globals.FALSE;
				}
			}
			else
			{
				result = Globals.FALSE;
			}
			return result;
		}
		
		/// <summary>
		/// Entry point of the else-if rewrite. The first argument is bound as Expr, and the rest
		/// must split as a Cases1 segment, a first case clause, a Cases2 segment, a second case
		/// clause, a Cases3 segment and a final else clause wrapping an if form. An empty argument
		/// list fails at once.
		/// </summary>
		public Flowable MatchElseIf(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Expr, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchElseIfLeading(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries every split of the remaining list into a Cases1 prefix followed by a first case
		/// clause. On the first split that matches, the nested stream is interleaved with a promise
		/// (label 33) that restarts at exp.cdr, so further splits are computed only on demand.
		/// Example: for (A B C) with only B a matching case, A fails, Cases1 grows to (A), B
		/// matches; forcing the promise later tries C with Cases1 (A B).
		/// </summary>
		public Flowable MatchElseIfLeading(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Frame before the Cases1 binding, kept for the promise so the resumed search creates
			// and binds its own segment.
			Frame frame = cframe;
			Flowable nestedstreams = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Cases1, seg));
		    while (exp != Compound.nil)
		    {
				if ( ((nestedstreams = MatchElseIfFirstCase(exp, cframe, env, globals)) != KStream.theEmptyStream) )
				{
					return nestedstreams.interleave(new GenericPromise(this, 33, exp, iseg, frame, env, globals));
				}
				exp = exp.cdr;
				// Moving the end of the same seg object updates the Cases1 binding already in
				// cframe, so the next attempt sees the prefix extended by one element.
				seg.setEnd(exp);
		    }
			// Last attempt, with the segment covering every element; MatchElseIfFirstCase needs an
			// element, so this yields the empty stream.
			return MatchElseIfFirstCase(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp as the first case clause, then for each resulting frame
		/// continues through label 32 with the elements after it.
		/// </summary>
		public Flowable MatchElseIfFirstCase(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchElseIfFirstCaseClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 32, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the Cases2 split search at exp; reached through label 32 with the frame from the
		/// first case.
		/// </summary>
		public Flowable MatchElseIfMiddleStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchElseIfMiddle(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same lazy split search as MatchElseIfLeading, binding Cases2 before a second case clause
		/// and resuming through label 31.
		/// </summary>
		public Flowable MatchElseIfMiddle(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable nestedstreams = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Cases2, seg));
		    while (exp != Compound.nil)
		    {
				if ( ((nestedstreams = MatchElseIfSecondCase(exp, cframe, env, globals)) != KStream.theEmptyStream) )
				{
					return nestedstreams.interleave(new GenericPromise(this, 31, exp, iseg, frame, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
		    }
			return MatchElseIfSecondCase(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the second case clause at exp, then continues through label 30 with the elements
		/// after it as the Cases3 search.
		/// </summary>
		public Flowable MatchElseIfSecondCase(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchElseIfSecondCaseClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 30, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElseIfRestStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchElseIfRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Cases3 as the prefix before the final element. MatchElseIfLast accepts only a
		/// one-element remainder, so the only split that succeeds leaves exactly the else clause;
		/// label 29 resumes the scan after it.
		/// </summary>
		public Flowable MatchElseIfRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable nestedstreams = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Cases3, seg));
		    while (exp != Compound.nil)
		    {
				if ( ((nestedstreams = MatchElseIfLast(exp, cframe, env, globals)) != KStream.theEmptyStream) )
				{
					return nestedstreams.interleave(new GenericPromise(this, 29, exp, iseg, frame, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
		    }
			return MatchElseIfLast(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts only a list of exactly one element, the else clause; each frame from it is
		/// filtered through label 28, which evaluates EvalElseIfTypeSwitch under that frame.
		/// </summary>
		public Flowable MatchElseIfLast(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchElseIfElseClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls TypeSwitch on a two-element list: Expr, and the result of Segment applied to
		/// Cases1 followed by a rebuilt clause (CaseKeyword (TypeofIs CaseExpr Type) Seq...) and
		/// then Cases2.
		/// </summary>
		public Flowable EvalElseIfTypeSwitch(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.TypeSwitch).apply(env.lookupVariable(ParserSymbols.Expr).crossCons(env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.Cases1).crossAppend(env.lookupVariable(ParserSymbols.CaseKeyword).apply(env.lookupVariable(ParserSymbols.TypeofIs).apply(env.lookupVariable(ParserSymbols.CaseExpr).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Seq).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Cases2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matches the shape (ElseKeyword (SeqKeyword (IfKeyword Predicate IfSeq ElseIfs...
		/// Else))), in which each of the two outer wrappers takes exactly one argument.
		/// </summary>
		public Flowable MatchElseIfElseClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchElseIfElseKeyword(exp, cframe, env, globals);
		}
		public Flowable MatchElseIfElseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is treated as a form headed by ElseKeyword and cast to Compound so
			// its arguments can be reached through cdr.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ElseKeyword)) != null)
			{
				return MatchElseIfElseArgs(((Compound)exp) .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElseIfElseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is allowed; zero or several make the match fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchElseIfSeqKeyword(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElseIfSeqKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword)) != null)
			{
				return MatchElseIfSeqArgs(((Compound)exp) .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElseIfSeqArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchElseIfIfKeyword(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElseIfIfKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IfKeyword)) != null)
			{
				return MatchElseIfIfArgs(((Compound)exp) .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least two arguments, bound as Predicate and then IfSeq; whatever follows them
		/// is split into ElseIfs and Else.
		/// </summary>
		public Flowable MatchElseIfIfArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Predicate, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.IfSeq, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchElseIfBranches(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Splits what follows IfSeq into an ElseIfs segment and a final Else element, resuming
		/// through label 26. Example: for (E1 E2 X) the first two attempts fail, and at (X) ElseIfs
		/// becomes (E1 E2) and Else becomes X; an empty remainder fails.
		/// </summary>
		public Flowable MatchElseIfBranches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable nestedstreams = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.ElseIfs, seg));
		    while (exp != Compound.nil)
		    {
				if ( ((nestedstreams = BindElseIfElse(exp, cframe, env, globals)) != KStream.theEmptyStream) )
				{
					return nestedstreams.interleave(new GenericPromise(this, 26, exp, iseg, frame, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
		    }
			return BindElseIfElse(exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the single remaining element as Else and returns the frame itself as the result;
		/// any other length gives the empty stream.
		/// </summary>
		public Flowable BindElseIfElse(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Else, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a second case clause, keeps the frames that pass EvalElseIfSecondCaseCheck
		/// (label 24), then binds the whole clause as Case2 (label 25); the check therefore runs
		/// before Case2 is in the frame.
		/// </summary>
		public Flowable MatchElseIfSecondCaseClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable checkedFrames = null;
			Flowable matched = MatchElseIfSecondCaseForm(exp, cframe, env, globals);
			checkedFrames = matched.flatmap(new GenericInternalFunction(this, 24, env, globals));
			Flowable current = checkedFrames;
			return current.flatmap(new GenericInternalFunction(this, 25, exp, env, globals));
		}
		public Flowable BindElseIfSecondCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Case2, exp));
			return cframe;
		}
		/// <summary>
		/// Yields FALSE when CaseExpr2 is IsEqual to CaseExpr; otherwise yields whatever CanDiscard
		/// returns when called with no arguments. Example: tests on x then x fail here, while tests
		/// on x then y go on to CanDiscard.
		/// </summary>
		public Flowable EvalElseIfSecondCaseCheck(Environment env, Globals globals)
		{
			Flowable notEqual = default(Flowable);
			if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.CaseExpr2).crossCons(env.lookupVariable(ParserSymbols.CaseExpr).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				Flowable falseValue = Globals.FALSE;
				notEqual = falseValue;
			}
			else
			{
				notEqual = Globals.TRUE;
			}
			if (notEqual.getHead() == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return env.lookupVariable(ParserSymbols.CanDiscard).apply(Compound.nil, null, globals);
			}
		}
		public Flowable MatchElseIfSecondCaseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchElseIfSecondCaseKeyword(exp, cframe, env, globals);
		}
		public Flowable MatchElseIfSecondCaseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CaseKeyword)) != null)
			{
				return MatchElseIfSecondCaseArgs(((Compound)exp) .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The case's first argument must be a TypeofIs test; label 22 then binds all remaining
		/// arguments as Seq2.
		/// </summary>
		public Flowable MatchElseIfSecondCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchElseIfSecondCaseTest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElseIfSecondCaseBodyStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindElseIfSecondCaseBody(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Seq2 runs from exp to the end of the list, so a case with no body still matches, with an
		/// empty Seq2.
		/// </summary>
		public Flowable BindElseIfSecondCaseBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Seq2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The case's first argument must be a form headed by TypeofIs.
		/// </summary>
		public Flowable MatchElseIfSecondCaseTest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeofIs)) != null)
			{
				return BindElseIfSecondCaseTest(((Compound)exp) .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The TypeofIs form must have exactly two arguments, bound as CaseExpr2 then Type2;
		/// CaseExpr2 is not compared with Expr here.
		/// </summary>
		public Flowable BindElseIfSecondCaseTest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.CaseExpr2, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.Type2, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a first case clause and binds the whole clause as Case1 through label 21; unlike
		/// the second case, no check filters it.
		/// </summary>
		public Flowable MatchElseIfFirstCaseClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matched = null;
			matched = MatchElseIfFirstCaseKeyword(exp, cframe, env, globals);
			Flowable current = matched;
			return current.flatmap(new GenericInternalFunction(this, 21, exp, env, globals));
		}
		public Flowable BindElseIfFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Case1, exp));
			return cframe;
		}
		public Flowable MatchElseIfFirstCaseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CaseKeyword)) != null)
			{
				return MatchElseIfFirstCaseArgs(((Compound)exp) .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 20 binds every argument after the TypeofIs test as Seq1.
		/// </summary>
		public Flowable MatchElseIfFirstCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchElseIfFirstCaseTest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElseIfFirstCaseBodyStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindElseIfFirstCaseBody(exp, exp, cframe, env, globals);
		}
		public Flowable BindElseIfFirstCaseBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Seq1, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The first case's first argument must also be a form headed by TypeofIs.
		/// </summary>
		public Flowable MatchElseIfFirstCaseTest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeofIs)) != null)
			{
				return BindElseIfFirstCaseTest(((Compound)exp) .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two TypeofIs arguments are required, bound as CaseExpr and Type1.
		/// </summary>
		public Flowable BindElseIfFirstCaseTest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.CaseExpr, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.Type1, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies SelectCase to Expr, Cases1, Case1, Cases2, Cases3 and a new else clause. The
		/// second case clause is left out of the case list; its test (TypeofIs CaseExpr2 Type2) and
		/// body Seq2 become an ElseIf branch placed after the original ElseIfs and before Else,
		/// inside the (ElseKeyword (SeqKeyword (IfKeyword Predicate IfSeq ...))) wrapper. Segments
		/// are spliced with crossAppend and single values added with crossCons.
		/// </summary>
		public Flowable BuildElseIf(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.SelectCase).apply(env.lookupVariable(ParserSymbols.Expr).crossCons(env.lookupVariable(ParserSymbols.Cases1).crossAppend(env.lookupVariable(ParserSymbols.Case1).crossCons(env.lookupVariable(ParserSymbols.Cases2).crossAppend(env.lookupVariable(ParserSymbols.Cases3).crossAppend(env.lookupVariable(ParserSymbols.ElseKeyword).apply(env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.IfKeyword).apply(env.lookupVariable(ParserSymbols.Predicate).crossCons(env.lookupVariable(ParserSymbols.IfSeq).crossCons(env.lookupVariable(ParserSymbols.ElseIfs).crossAppend(env.lookupVariable(ParserSymbols.ElseIf).apply(env.lookupVariable(ParserSymbols.TypeofIs).apply(env.lookupVariable(ParserSymbols.CaseExpr2).crossCons(env.lookupVariable(ParserSymbols.Type2).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Seq2).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Else).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals);
		}
		/// <summary>
		/// Entry point of the else-default rewrite. It uses the same Expr, Cases1, first case,
		/// Cases2, second case, Cases3 split as MatchElseIf, but the final element may be any
		/// (ElseKeyword body...) clause.
		/// </summary>
		public Flowable MatchElseDefault(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Expr, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchElseDefaultLeading(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Lazy split search for the Cases1 prefix, resumed through label 18, working as
		/// MatchElseIfLeading does.
		/// </summary>
		public Flowable MatchElseDefaultLeading(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable nestedstreams = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Cases1, seg));
		    while (exp != Compound.nil)
		    {
				if ( ((nestedstreams = MatchElseDefaultFirstCase(exp, cframe, env, globals)) != KStream.theEmptyStream) )
				{
					return nestedstreams.interleave(new GenericPromise(this, 18, exp, iseg, frame, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
		    }
			return MatchElseDefaultFirstCase(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 17 continues with the elements after the matched first case.
		/// </summary>
		public Flowable MatchElseDefaultFirstCase(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchElseDefaultFirstCaseClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElseDefaultMiddleStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchElseDefaultMiddle(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split search for the Cases2 prefix, resumed through label 16.
		/// </summary>
		public Flowable MatchElseDefaultMiddle(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable nestedstreams = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Cases2, seg));
		    while (exp != Compound.nil)
		    {
				if ( ((nestedstreams = MatchElseDefaultSecondCase(exp, cframe, env, globals)) != KStream.theEmptyStream) )
				{
					return nestedstreams.interleave(new GenericPromise(this, 16, exp, iseg, frame, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
		    }
			return MatchElseDefaultSecondCase(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 15 continues with the Cases3 search on the elements after the second case.
		/// </summary>
		public Flowable MatchElseDefaultSecondCase(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchElseDefaultSecondCaseClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElseDefaultRestStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchElseDefaultRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split search for Cases3, resumed through label 14; only the split leaving the final
		/// element can succeed.
		/// </summary>
		public Flowable MatchElseDefaultRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable nestedstreams = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Cases3, seg));
		    while (exp != Compound.nil)
		    {
				if ( ((nestedstreams = MatchElseDefaultLast(exp, cframe, env, globals)) != KStream.theEmptyStream) )
				{
					return nestedstreams.interleave(new GenericPromise(this, 14, exp, iseg, frame, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
		    }
			return MatchElseDefaultLast(exp, cframe, env, globals);
		}
		/// <summary>
		/// Exactly one element must remain, and it must match the else clause.
		/// </summary>
		public Flowable MatchElseDefaultLast(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchElseDefaultElse(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the else clause, keeps frames for which EvalElseDefaultTypeSwitch is not FALSE
		/// (label 12), then binds the whole clause as Default (label 13) so the builder can reuse
		/// it unchanged.
		/// </summary>
		public Flowable MatchElseDefaultElse(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable checkedFrames = null;
			Flowable matched = MatchElseDefaultElseClause(exp, cframe, env, globals);
			checkedFrames = matched.flatmap(new GenericInternalFunction(this, 12, env, globals));
			Flowable current = checkedFrames;
			return current.flatmap(new GenericInternalFunction(this, 13, exp, env, globals));
		}
		public Flowable BindElseDefaultDefault(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Default, exp));
			return cframe;
		}
		/// <summary>
		/// Builds the same TypeSwitch call as EvalElseIfTypeSwitch, from Expr, Cases1, a rebuilt
		/// case clause and Cases2.
		/// </summary>
		public Flowable EvalElseDefaultTypeSwitch(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.TypeSwitch).apply(env.lookupVariable(ParserSymbols.Expr).crossCons(env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.Cases1).crossAppend(env.lookupVariable(ParserSymbols.CaseKeyword).apply(env.lookupVariable(ParserSymbols.TypeofIs).apply(env.lookupVariable(ParserSymbols.CaseExpr).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Seq).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Cases2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable MatchElseDefaultElseClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchElseDefaultElseKeyword(exp, cframe, env, globals);
		}
		/// <summary>
		/// Any number of arguments may follow ElseKeyword; they go on as the Seq3 body.
		/// </summary>
		public Flowable MatchElseDefaultElseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ElseKeyword)) != null)
			{
				return MatchElseDefaultElseBodyStart(((Compound)exp) .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElseDefaultElseBodyStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindElseDefaultElseBody(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Seq3 runs from exp to the end of the list and may be empty.
		/// </summary>
		public Flowable BindElseDefaultElseBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Seq3, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Second case clause for the else-default rule: shape match, then
		/// EvalElseDefaultSecondCaseCheck through label 9, then the Case2 binding through label 10.
		/// </summary>
		public Flowable MatchElseDefaultSecondCaseClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable checkedFrames = null;
			Flowable matched = MatchElseDefaultSecondCaseForm(exp, cframe, env, globals);
			checkedFrames = matched.flatmap(new GenericInternalFunction(this, 9, env, globals));
			Flowable current = checkedFrames;
			return current.flatmap(new GenericInternalFunction(this, 10, exp, env, globals));
		}
		public Flowable BindElseDefaultSecondCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Case2, exp));
			return cframe;
		}
		/// <summary>
		/// Same test as EvalElseIfSecondCaseCheck: FALSE when CaseExpr2 equals CaseExpr, otherwise
		/// the result of calling CanDiscard.
		/// </summary>
		public Flowable EvalElseDefaultSecondCaseCheck(Environment env, Globals globals)
		{
			Flowable notEqual = default(Flowable);
			if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.CaseExpr2).crossCons(env.lookupVariable(ParserSymbols.CaseExpr).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				Flowable falseValue = Globals.FALSE;
				notEqual = falseValue;
			}
			else
			{
				notEqual = Globals.TRUE;
			}
			if (notEqual.getHead() == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return env.lookupVariable(ParserSymbols.CanDiscard).apply(Compound.nil, null, globals);
			}
		}
		public Flowable MatchElseDefaultSecondCaseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchElseDefaultSecondCaseKeyword(exp, cframe, env, globals);
		}
		public Flowable MatchElseDefaultSecondCaseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CaseKeyword)) != null)
			{
				return MatchElseDefaultSecondCaseArgs(((Compound)exp) .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 7 binds the arguments after the TypeofIs test as Seq2.
		/// </summary>
		public Flowable MatchElseDefaultSecondCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchElseDefaultSecondCaseTest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElseDefaultSecondCaseBodyStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindElseDefaultSecondCaseBody(exp, exp, cframe, env, globals);
		}
		public Flowable BindElseDefaultSecondCaseBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Seq2, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchElseDefaultSecondCaseTest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeofIs)) != null)
			{
				return BindElseDefaultSecondCaseTest(((Compound)exp) .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two TypeofIs arguments are required, bound as CaseExpr2 and Type2.
		/// </summary>
		public Flowable BindElseDefaultSecondCaseTest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.CaseExpr2, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.Type2, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First case clause for the else-default rule, bound whole as Case1 through label 6 with
		/// no extra check.
		/// </summary>
		public Flowable MatchElseDefaultFirstCaseClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matched = null;
			matched = MatchElseDefaultFirstCaseKeyword(exp, cframe, env, globals);
			Flowable current = matched;
			return current.flatmap(new GenericInternalFunction(this, 6, exp, env, globals));
		}
		public Flowable BindElseDefaultFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Case1, exp));
			return cframe;
		}
		public Flowable MatchElseDefaultFirstCaseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CaseKeyword)) != null)
			{
				return MatchElseDefaultFirstCaseArgs(((Compound)exp) .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 5 binds the arguments after the test as Seq1.
		/// </summary>
		public Flowable MatchElseDefaultFirstCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchElseDefaultFirstCaseTest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElseDefaultFirstCaseBodyStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindElseDefaultFirstCaseBody(exp, exp, cframe, env, globals);
		}
		public Flowable BindElseDefaultFirstCaseBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Seq1, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchElseDefaultFirstCaseTest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeofIs)) != null)
			{
				return BindElseDefaultFirstCaseTest(((Compound)exp) .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two TypeofIs arguments are required, bound as CaseExpr and Type1; any other count fails.
		/// </summary>
		public Flowable BindElseDefaultFirstCaseTest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.CaseExpr, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.Type1, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rebuilds the select with the second case removed from the case list and the original
		/// else clause pushed down. The new else is (ElseKeyword (SeqKeyword (IfKeyword (TypeofIs
		/// CaseExpr2 Type2) Seq2... Default))), so the old else clause becomes the last element of
		/// the if built from the second case.
		/// </summary>
		public Flowable BuildElseDefault(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.SelectCase).apply(env.lookupVariable(ParserSymbols.Expr).crossCons(env.lookupVariable(ParserSymbols.Cases1).crossAppend(env.lookupVariable(ParserSymbols.Case1).crossCons(env.lookupVariable(ParserSymbols.Cases2).crossAppend(env.lookupVariable(ParserSymbols.Cases3).crossAppend(env.lookupVariable(ParserSymbols.ElseKeyword).apply(env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.IfKeyword).apply(env.lookupVariable(ParserSymbols.TypeofIs).apply(env.lookupVariable(ParserSymbols.CaseExpr2).crossCons(env.lookupVariable(ParserSymbols.Type2).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Seq2).crossAppend(env.lookupVariable(ParserSymbols.Default).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals);
		}
		/// <summary>
		/// Entry point of the type-of-case rewrite. It binds Expr, then looks in the rest for a
		/// clause (CaseKeyword (TypeofIs Expr Type) body...), with Cases1 before it and Cases2
		/// after it.
		/// </summary>
		public Flowable MatchTypeOfCase(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Expr, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchTypeOfCaseLeading(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Lazy split search for the Cases1 prefix; label 3 resumes it after each success, so every
		/// matching case in the list can yield its own frame.
		/// </summary>
		public Flowable MatchTypeOfCaseLeading(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable nestedstreams = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Cases1, seg));
		    while (exp != Compound.nil)
		    {
				if ( ((nestedstreams = MatchTypeOfCaseItem(exp, cframe, env, globals)) != KStream.theEmptyStream) )
				{
					return nestedstreams.interleave(new GenericPromise(this, 3, exp, iseg, frame, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
		    }
			return MatchTypeOfCaseItem(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the case clause at exp; label 2 then binds all elements after it as Cases2.
		/// </summary>
		public Flowable MatchTypeOfCaseItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchTypeOfCaseKeyword(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTypeOfCaseTrailing(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTypeOfCaseTrailing(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Cases2 takes the whole tail after the matched case, possibly empty, so no further split
		/// search is needed.
		/// </summary>
		public Flowable BindTypeOfCaseTrailing(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Cases2, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchTypeOfCaseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CaseKeyword)) != null)
			{
				return MatchTypeOfCaseArgs(((Compound)exp) .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 1 binds the arguments after the TypeofIs test as Seq.
		/// </summary>
		public Flowable MatchTypeOfCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchTypeOfCaseTest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTypeOfCaseBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTypeOfCaseBody(exp, exp, cframe, env, globals);
		}
		public Flowable BindTypeOfCaseBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Seq, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The case's first argument must be a form headed by TypeofIs.
		/// </summary>
		public Flowable MatchTypeOfCaseTest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeofIs)) != null)
			{
				return MatchTypeOfCaseTestArgs(((Compound)exp) .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first TypeofIs argument must be equalp to the value bound as Expr, so only tests on
		/// the select's own expression match. Exactly one more argument must follow; it is bound as
		/// Type, and the frame must pass CheckTypeOfCaseDiscard.
		/// </summary>
		public Flowable MatchTypeOfCaseTestArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && cframe.getBinding(ParserSymbols.Expr).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckTypeOfCaseDiscard(BindTypeOfCaseType(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Filters a match by CanDiscard, evaluated in env extended with the matched frame. An
		/// empty result or a single FALSE drops the match, a single non-FALSE value keeps it, and a
		/// longer stream is flatmapped through label 0, keeping the frame once for each non-FALSE
		/// value.
		/// </summary>
		public Flowable CheckTypeOfCaseDiscard(Flowable matchresult, Environment env, Globals globals)
		{
			// The match already failed, so CanDiscard is not called.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable bodyresult = null;
			bodyresult = EvalTypeOfCaseDiscard(env.adjoin((Frame) matchresult), globals);
			if (bodyresult == KStream.theEmptyStream)
			{
				bodyresult = KStream.theEmptyStream;
			}
			else if (bodyresult.isSingletonStream())
			{
				if (bodyresult != Globals.FALSE)
				{
					bodyresult = matchresult;
				}
				else
				{
					bodyresult = KStream.theEmptyStream;
				}
			}
			else
			{
				bodyresult = bodyresult.flatmap(new GenericInternalFunction(this, 0, matchresult));
			}
			return bodyresult;
		}
		/// <summary>
		/// CanDiscard is called with no arguments; its value decides the filter.
		/// </summary>
		public Flowable EvalTypeOfCaseDiscard(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.CanDiscard).apply(Compound.nil, null, globals);
		}
		public Flowable BindTypeOfCaseType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type, exp));
			return cframe;
		}
		/// <summary>
		/// Rebuilds the select with the matched case replaced. When TargetFrameworkAtLeast on
		/// (Net5Tag) gives FALSE, the case becomes (CaseKeyword (TypeDiscard Type) Seq...);
		/// otherwise it becomes (CaseKeyword Type Seq...). Cases1 stays before it and Cases2 after
		/// it.
		/// </summary>
		public Flowable BuildTypeOfCase(Environment env, Globals globals)
		{
			Flowable selectCase = env.lookupVariable(ParserSymbols.SelectCase);
			Flowable expr = env.lookupVariable(ParserSymbols.Expr);
			Flowable cases = env.lookupVariable(ParserSymbols.Cases1);
			Flowable targetAtLeast = env.lookupVariable(ParserSymbols.TargetFrameworkAtLeast);
			Compound net5Args = default(Compound);
			// The (Net5Tag) argument list is created once and cached in the static
			// UsingsCompoundSlot2 for later calls.
			if (UsingDefaultsTable.UsingsCompoundSlot2 != null)
			{
				net5Args = UsingDefaultsTable.UsingsCompoundSlot2;
			}
			else
			{
				net5Args = new Compound(UsingDefaultsTable.Net5Tag, Compound.nil);
				UsingDefaultsTable.UsingsCompoundSlot2 = net5Args;
			}
			Flowable typedCase = targetAtLeast.apply(net5Args, null, globals).getHead() == Globals.FALSE ? env.lookupVariable(ParserSymbols.CaseKeyword).apply(env.lookupVariable(ParserSymbols.TypeDiscard).apply(env.lookupVariable(ParserSymbols.Type).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.Seq).crossAppend(Compound.nil)), null, globals) : env.lookupVariable(ParserSymbols.CaseKeyword).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Seq).crossAppend(Compound.nil)), null, globals);
			return selectCase.apply(expr.crossCons(cases.crossAppend(typedCase.crossCons(env.lookupVariable(ParserSymbols.Cases2).crossAppend(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created above. label picks the step, state holds the values captured at creation in the
		/// order they were passed, and arg is the stream element being processed. Promise labels
		/// (33, 31, 29, 26, 18, 16, 14, 3) receive the list position where the split scan stopped
		/// and resume at its cdr.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 34: 
					// Used when apply builds from every match: the frame is adjoined to this
					// closure's own env, kept in the static InternalFunction.addjoinresult, and
					// passed to BuildElseIf.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildElseIf(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 33: 
					result = MatchElseIfLeading(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 32: 
					result = MatchElseIfMiddleStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 31: 
					result = MatchElseIfMiddle(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 30: 
					result = MatchElseIfRestStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 29: 
					result = MatchElseIfRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				// Filter step for the else-if else clause: evaluates the type-switch check under
				// the frame in arg. An empty result drops the frame, a single value keeps it
				// unless FALSE, and a multi-value stream is flatmapped through label 27 with the
				// frame captured.
				case 28: 
					Flowable elseIfTypeSwitch = null;
					elseIfTypeSwitch = EvalElseIfTypeSwitch(((Environment)state[0]).adjoin((Frame) arg), (Globals)state[1]);
					if (elseIfTypeSwitch == KStream.theEmptyStream)
					{
						result = KStream.theEmptyStream;
						break;
					}
					else if (elseIfTypeSwitch.isSingletonStream())
					{
						if (elseIfTypeSwitch != Globals.FALSE)
						{
							return arg;
						}
						result = KStream.theEmptyStream;
						break;
					}
					else
					{
						return elseIfTypeSwitch.flatmap(new GenericInternalFunction(this, 27, arg));
					}
				// Keeps the captured frame in state[0] for each non-FALSE check value and drops it
				// for FALSE.
				case 27: 
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
						break;
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 26: 
					result = MatchElseIfBranches(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 25: 
					result = BindElseIfSecondCase((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Same keep-or-drop filter as label 28, applied to the second-case check of the
				// else-if rule.
				case 24: 
					Flowable elseIfCaseCheck = null;
					elseIfCaseCheck = EvalElseIfSecondCaseCheck(((Environment)state[0]).adjoin((Frame) arg), (Globals)state[1]);
					if (elseIfCaseCheck == KStream.theEmptyStream)
					{
						result = KStream.theEmptyStream;
						break;
					}
					else if (elseIfCaseCheck.isSingletonStream())
					{
						if (elseIfCaseCheck != Globals.FALSE)
						{
							return arg;
						}
						result = KStream.theEmptyStream;
						break;
					}
					else
					{
						return elseIfCaseCheck.flatmap(new GenericInternalFunction(this, 23, arg));
					}
				// Keeps the captured frame for each non-FALSE value of the second-case check.
				case 23: 
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
						break;
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 22: 
					result = MatchElseIfSecondCaseBodyStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 21: 
					result = BindElseIfFirstCase((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 20: 
					result = MatchElseIfFirstCaseBodyStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 19: 
					// Builder step for every else-default match, in the same way as label 34.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildElseDefault(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 18: 
					result = MatchElseDefaultLeading(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 17: 
					result = MatchElseDefaultMiddleStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 16: 
					result = MatchElseDefaultMiddle(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 15: 
					result = MatchElseDefaultRestStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 14: 
					result = MatchElseDefaultRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 13: 
					result = BindElseDefaultDefault((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Filter on EvalElseDefaultTypeSwitch for the else-default else clause, with label
				// 11 handling multi-value results.
				case 12: 
					Flowable elseDefaultTypeSwitch = null;
					elseDefaultTypeSwitch = EvalElseDefaultTypeSwitch(((Environment)state[0]).adjoin((Frame) arg), (Globals)state[1]);
					if (elseDefaultTypeSwitch == KStream.theEmptyStream)
					{
						result = KStream.theEmptyStream;
						break;
					}
					else if (elseDefaultTypeSwitch.isSingletonStream())
					{
						if (elseDefaultTypeSwitch != Globals.FALSE)
						{
							return arg;
						}
						result = KStream.theEmptyStream;
						break;
					}
					else
					{
						return elseDefaultTypeSwitch.flatmap(new GenericInternalFunction(this, 11, arg));
					}
				// Keeps the captured frame for each non-FALSE type-switch value.
				case 11: 
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
						break;
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 10: 
					result = BindElseDefaultSecondCase((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Filter on the else-default second-case check, with label 8 handling multi-value
				// results.
				case 9: 
					Flowable elseDefaultCaseCheck = null;
					elseDefaultCaseCheck = EvalElseDefaultSecondCaseCheck(((Environment)state[0]).adjoin((Frame) arg), (Globals)state[1]);
					if (elseDefaultCaseCheck == KStream.theEmptyStream)
					{
						result = KStream.theEmptyStream;
						break;
					}
					else if (elseDefaultCaseCheck.isSingletonStream())
					{
						if (elseDefaultCaseCheck != Globals.FALSE)
						{
							return arg;
						}
						result = KStream.theEmptyStream;
						break;
					}
					else
					{
						return elseDefaultCaseCheck.flatmap(new GenericInternalFunction(this, 8, arg));
					}
				// Keeps the captured frame for each non-FALSE second-case check value.
				case 8: 
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
						break;
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 7: 
					result = MatchElseDefaultSecondCaseBodyStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6: 
					result = BindElseDefaultFirstCase((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5: 
					result = MatchElseDefaultFirstCaseBodyStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4: 
					// Builder step for every type-of-case match, in the same way as label 34.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildTypeOfCase(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3: 
					result = MatchTypeOfCaseLeading(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 2: 
					result = MatchTypeOfCaseTrailing((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1: 
					result = MatchTypeOfCaseBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Continuation of CheckTypeOfCaseDiscard: keeps the matched frame for each
				// non-FALSE CanDiscard value.
				case 0: 
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
						break;
					}
					else
					{
						return KStream.theEmptyStream;
					}
			}
			return result;
		}
		/// <summary>
		/// Selects the rule apply runs: 0 type-of-case, 1 else-default, 2 else-if, 3 the
		/// parameterless check.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; apply and the continuations get Globals from their
		/// own arguments or captured state.
		/// </summary>
		public NumberStream(int cid, Environment env, Globals globals):base( env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. When a match exists and exp is not
		/// CallXOperator, only the first frame (getHead) is built into one result; when exp is
		/// CallXOperator, every frame is flatmapped through builder label 34, 19 or 4. With no
		/// match, CallXOperator gets the empty stream, a SymbolAtom exp is returned unchanged, and
		/// any other exp raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable disjoint = null;
			switch(closureid)
			{
				case 3: 
					// Rule 3 takes no arguments; a non-empty args list counts as no match.
					if (args == Compound.nil)
					{
						// The empty frame PairFrame.nil serves as the match, so the check runs in
						// env with no added bindings.
						disjoint = PairFrame.nil;
						result = IsCSharpNet6Target(env.adjoin((Frame) disjoint.getHead()), globals);
					}
					else
					{
						disjoint = KStream.theEmptyStream;
					}
					break;
				case 2: 
					disjoint = MatchElseIf(args, env, globals);
					if (disjoint != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.CallXOperator)
						{
							result = BuildElseIf(env.adjoin((Frame) disjoint.getHead()), globals);
						}
						else
						{
							result = disjoint.flatmap(new GenericInternalFunction(this, 34, globals));
						}
					}
					break;
				case 1: 
					disjoint = MatchElseDefault(args, env, globals);
					if (disjoint != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.CallXOperator)
						{
							result = BuildElseDefault(env.adjoin((Frame) disjoint.getHead()), globals);
						}
						else
						{
							result = disjoint.flatmap(new GenericInternalFunction(this, 19, globals));
						}
					}
					break;
				case 0: 
					disjoint = MatchTypeOfCase(args, env, globals);
					if (disjoint != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.CallXOperator)
						{
							result = BuildTypeOfCase(env.adjoin((Frame) disjoint.getHead()), globals);
						}
						else
						{
							result = disjoint.flatmap(new GenericInternalFunction(this, 4, globals));
						}
					}
					break;
			}
			// Shared no-match path for every rule, including rule 3 called with arguments.
			if (disjoint == KStream.theEmptyStream)
			{
				if (exp != ParserSymbols.CallXOperator)
				{
					// A symbol in exp is handed back as the result.
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Copies the rule choice into a closure over another environment; globals is passed as
		/// null because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new NumberStream(closureid, env, null);
		}
	}
}
