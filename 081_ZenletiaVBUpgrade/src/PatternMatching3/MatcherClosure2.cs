/*
 * Implements four rewrite rules as one closure. apply picks a rule by closureid, matches the
 * argument list against that rule's pattern with a chain of small matcher methods, and on success
 * builds a replacement expression from the bindings. Each matcher takes a Frame of bindings and
 * returns either that frame, a stream of frames, or KStream.theEmptyStream for failure;
 * alternatives are produced lazily with flatmap and interleave. Each deferred step is a
 * GenericInternalFunction or GenericPromise carrying this closure, an integer label and a state
 * array, and call dispatches on that label to resume the right method. Rules 0 and 1 append a
 * VbProp(ScrollBarsName Integer0) to a RubyObject of type TypeMarker(RichTextBoxName) that has no
 * ScrollBarsName property, rule 2 adds VbProp(AllowPromptName FALSE) to an
 * MSMaskName/MaskedBoxName object lacking one, and rule 3 rewrites a two-argument TypeDotMarker
 * expression behind a ProcessedAsp test.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.PatternMatching3
{
	/// <summary>
	/// Closure whose rule is selected by closureid (0 to 3 in apply). The defining environment
	/// lives in the base ClosureAtom, and that env field is what continuation labels 6, 13, 20 and
	/// 26 adjoin frames onto and what labels 16 and 18 pass on when they resume.
	/// </summary>
	[System.Serializable()]
	public class MatcherClosure2 : ClosureAtom
	{
		/// <summary>
		/// Entry matcher for rule 3. It accepts exactly one argument, matches it with MatchPattern
		/// from an empty frame, and flatmaps each resulting frame through label 25, which keeps the
		/// frame only if TestNegatedPattern does not yield FALSE. Zero arguments, or two or more,
		/// give the empty stream, which apply turns into its failure handling.
		/// </summary>
		public Flowable EvaluateAlternatives(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				Flowable r0 =  MatchPattern(exp.car, cframe, env, globals);
				MatcherClosure2 i0 = this;
				int i1 = 25;
				// State layout read by label 25: state[0] is the environment the frame is adjoined
				// to, state[1] the globals.
				object[] o0 = new object[2];
				o0[0]=env;
				o0[1]=globals;
				return r0.flatmap(new GenericInternalFunction(i0,i1,o0));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Guard for rule 3, run in an environment that already holds the TypeDot binding. It
		/// applies ProcessedAsp to the TypeDot value through MUtils.the_sexecuting and inverts the
		/// answer: FALSE when that head is anything but FALSE, TRUE only when it is FALSE.
		/// RunQueryCore applies SetProcessedAsp to the same value as its first step, which is the
		/// counterpart of this test.
		/// </summary>
		public Flowable TestNegatedPattern(Environment env, Globals globals)
		{
			if (MUtils.the_sexecuting(ParserSymbols.ProcessedAsp, env.lookupVariable(ParserSymbols.TypeDot)).getHead() != Globals.FALSE)
			{
				Flowable r1 = Globals.FALSE;
				return r1;
			}
			else 
			{
				return  Globals.TRUE;
			}
		}
		/// <summary>
		/// Thin entry used by EvaluateAlternatives; all the work is in MatchPatternCore.
		/// </summary>
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  MatchPatternCore(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches TypeDotMarker with two arguments, binding LetterA and LetterB through
		/// MatchFunctorBody, then flatmaps label 23 so each successful frame also gets TypeDot
		/// bound. exp is stored in state[0] before MatchFunctorBody narrows its own copy of the
		/// parameter, so TypeDot holds the whole compound, not its argument list.
		/// </summary>
		public Flowable MatchPatternCore(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable r0 = null;
			r0=  MatchFunctorBody(exp, cframe, env, globals);
			Flowable r1 = r0;

			MatcherClosure2 i0 = this;
			int i1 = 23;
			object[] o0 = new object[3];
			o0[0]=exp;
			o0[1]=env;
			o0[2]=globals;
			return r1.flatmap(new GenericInternalFunction(i0,i1,o0));
		}
		/// <summary>
		/// Label 23's target: adds TypeDot -&gt; exp and returns the extended frame, which serves
		/// as a one-frame result.
		/// </summary>
		public Flowable BindPatternVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.TypeDot, exp));
			return cframe;
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is treated as a compound headed by the
		/// given marker (TypeDotMarker here); its cdr, the argument list, is matched next. The same
		/// pattern recurs in every matcher below with a different marker.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker))!=null)
			{
				return  BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for exactly two arguments: with (x y) it binds LetterA to x and LetterB to
		/// y. Any other length, including zero, yields the empty stream and no bindings.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.LetterA, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.LetterB, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 3's builder, reached from apply directly or through label 26 once the matched frame
		/// has been adjoined to the environment.
		/// </summary>
		public Flowable RunQuery(Environment env, Globals globals)
		{
			return  RunQueryCore(env, globals);
		}
		/// <summary>
		/// Rewrites the matched TypeDot expression in an environment holding TypeDot, LetterA and
		/// LetterB. Step order matters: SetProcessedAsp runs first, then TypeName is defined from
		/// GetStr, and only then is IsString consulted, so the lookup of TypeName below sees the
		/// value just defined.
		/// </summary>
		public Flowable RunQueryCore(Environment env, Globals globals)
		{
			// The stream returned by the SetProcessedAsp call is forced right away with
			// forceAllSolutions; nothing is kept from it.
			MUtils.the_sexecuting(ParserSymbols.SetProcessedAsp, env.lookupVariable(ParserSymbols.TypeDot)).apply(Compound.nil, null, globals).forceAllSolutions();
			((Sexp) env.defineVariable(ParserSymbols.TypeName, MUtils.the_sexecuting(ParserSymbols.GetStr, env.lookupVariable(ParserSymbols.TypeDot)).apply(Compound.nil, null, globals))).forceAllSolutions();
			// IsString is applied to a one-element list built with crossCons. A FALSE head sends a
			// non-string TypeName down the ExpandSequence path, which inspects LetterB instead.
			if (env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.TypeName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				return  ExpandSequence(env, globals);
			}
			else if (CheckSatisfiable(env, globals).getHead() == Globals.FALSE)
			{
				// Type test failed (the type is neither Variant() nor UnresolvedType()), so
				// NewMarker is applied to the untouched TypeDot expression.
				return env.lookupVariable(ParserSymbols.NewMarker).apply(env.lookupVariable(ParserSymbols.TypeDot).crossCons(Compound.nil), null, globals);
			
			}
			else 
			{
				// Type test passed, so NewMarker wraps StaticCall applied to (LetterA LetterB):
				// the two arguments of TypeDotMarker become the arguments of StaticCall.
				return env.lookupVariable(ParserSymbols.NewMarker).apply(env.lookupVariable(ParserSymbols.StaticCall).apply(env.lookupVariable(ParserSymbols.LetterA).crossCons(env.lookupVariable(ParserSymbols.LetterB).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				
			}
		}
		/// <summary>
		/// Returns TRUE or FALSE as a flowable. GetOnlyType is applied to the TypeDot value, and
		/// its head is matched in InterleaveMatch from an empty frame against two alternatives.
		/// Only whether that stream is the empty stream matters; the frames themselves are
		/// discarded.
		/// </summary>
		public Flowable CheckSatisfiable(Environment env, Globals globals)
		{
			Sexp th0 = env.lookupVariable(ParserSymbols.GetOnlyType).apply(env.lookupVariable(ParserSymbols.TypeDot).crossCons(Compound.nil), null, globals).getHead();
			Flowable it0 = null;
			Frame bt0 = PairFrame.nil;
			if ((it0 =  InterleaveMatch(th0, bt0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return  Globals.TRUE;
			}
			else 
			{
				it0 = PairFrame.nil;
				return  Globals.FALSE;
			}
		}
		/// <summary>
		/// Two alternatives over the same exp. MatchLeadPattern is tried eagerly, and a
		/// GenericPromise with label 22 defers MatchTailPattern with the saved starting frame ic1;
		/// interleave combines the two result streams. A type of (Variant) satisfies the eager
		/// branch and a type of (UnresolvedType) the deferred one.
		/// </summary>
		public Flowable InterleaveMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame ic1 = cframe;
			
			Flowable r0 = null;
			r0=  MatchLeadPattern(exp, cframe, env, globals);
			Flowable r1 = r0;

			MatcherClosure2 i0 = this;
			int i1 = 22;
			object[] o0 = new object[4];
			o0[0]=exp;
			o0[1]=ic1;
			o0[2]=env;
			o0[3]=globals;
			return r1.interleave(new GenericPromise(i0,i1,o0));
		}
		public Flowable MatchTailPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  MatchTailPatternCore(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 22's target: succeeds when exp is UnresolvedType with no arguments and returns the
		/// frame unchanged.
		/// </summary>
		public Flowable MatchTailPatternCore(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.UnresolvedType))!=null)
			{
				return  MatchEndOfInput(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only an empty argument list is accepted, so (UnresolvedType x) fails.
		/// </summary>
		public Flowable MatchEndOfInput(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds when exp is Variant with no arguments; no bindings are added.
		/// </summary>
		public Flowable MatchLeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Variant))!=null)
			{
				return  MatchLeadEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Empty argument list required, so (Variant x) is rejected.
		/// </summary>
		public Flowable MatchLeadEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Path for a non-string TypeName. LetterB must be IdMarker with exactly one argument,
		/// which binds LetterS; then the same type test as CheckSatisfiable chooses between
		/// NewMarker(TypeDot) and NewMarker(StaticCall(LetterA LetterB)). If LetterB has any other
		/// shape, the ThrowKeyword function is applied to a one-element list holding
		/// InvalidTypeDotMessage.
		/// </summary>
		public Flowable ExpandSequence(Environment env, Globals globals)
		{
			Sexp th0 = env.lookupVariable(ParserSymbols.LetterB).getHead();
			Flowable it0 = null;
			Frame bt0 = PairFrame.nil;
			if ((it0 =  MatchSingleVariable(th0, bt0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first frame is adjoined; MatchSingleVariable produces either one frame
				// or the empty stream.
				env = env.adjoin(((Frame) it0.getHead()));
				// CheckSequenceSuccess runs in the extended environment, though it reads only
				// GetOnlyType and TypeDot from it.
				if (CheckSequenceSuccess(env, globals).getHead() == Globals.FALSE)
				{
					return env.lookupVariable(ParserSymbols.NewMarker).apply(env.lookupVariable(ParserSymbols.TypeDot).crossCons(Compound.nil), null, globals);
				
				}
				else 
				{
					return env.lookupVariable(ParserSymbols.NewMarker).apply(env.lookupVariable(ParserSymbols.StaticCall).apply(env.lookupVariable(ParserSymbols.LetterA).crossCons(env.lookupVariable(ParserSymbols.LetterB).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
					
				}
			}
			else 
			{
				it0 = PairFrame.nil;
				env = env.adjoin(((Frame) it0.getHead()));
				
				Flowable r0 = null;
				// ThrowKeyword is looked up in env and applied below; what happens next depends on
				// the function bound to it.
				r0=  env.lookupVariable(ParserSymbols.ThrowKeyword);
				Flowable r1 = r0;

				Compound r2 = null;
				// The argument list (InvalidTypeDotMessage) is built on first use and cached in
				// SexpressionAtomTable.UnsetCompound04, so later calls reuse the same Compound.
				r2= ( SexpressionAtomTable.UnsetCompound04 != null ? SexpressionAtomTable.UnsetCompound04 : SexpressionAtomTable.UnsetCompound04 = new Compound(SexpressionAtomTable.InvalidTypeDotMessage, Compound.nil));
				Compound r3 = r2;

				return r1.apply(r3, null, globals);
			
			}
		}
		/// <summary>
		/// Same test as CheckSatisfiable, routed through InterleaveSequence and label 21: TRUE when
		/// the GetOnlyType head is Variant() or UnresolvedType(), FALSE otherwise.
		/// </summary>
		public Flowable CheckSequenceSuccess(Environment env, Globals globals)
		{
			Sexp th0 = env.lookupVariable(ParserSymbols.GetOnlyType).apply(env.lookupVariable(ParserSymbols.TypeDot).crossCons(Compound.nil), null, globals).getHead();
			Flowable it0 = null;
			Frame bt0 = PairFrame.nil;
			if ((it0 =  InterleaveSequence(th0, bt0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return  Globals.TRUE;
			}
			else 
			{
				it0 = PairFrame.nil;
				return  Globals.FALSE;
			}
		}
		/// <summary>
		/// Mirror of InterleaveMatch: MatchSequenceHead (Variant) runs eagerly and
		/// MatchSequenceStepEntry (UnresolvedType) is deferred through label 21, both starting from
		/// ic1.
		/// </summary>
		public Flowable InterleaveSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame ic1 = cframe;
			Flowable r0 = null;
			r0=  MatchSequenceHead(exp, cframe, env, globals);
			Flowable r1 = r0;

			MatcherClosure2 i0 = this;
			int i1 = 21;
			object[] o0 = new object[4];
			o0[0]=exp;
			o0[1]=ic1;
			o0[2]=env;
			o0[3]=globals;
			return r1.interleave(new GenericPromise(i0,i1,o0));
		}
		public Flowable MatchSequenceStepEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  MatchSequenceStep(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds on UnresolvedType with no arguments.
		/// </summary>
		public Flowable MatchSequenceStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.UnresolvedType))!=null)
			{
				return  MatchSequenceStepEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchSequenceStepEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds on Variant with no arguments.
		/// </summary>
		public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Variant))!=null)
			{
				return  MatchSequenceHeadEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchSequenceHeadEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks that exp is headed by IdMarker and hands its argument list to BindSingleElement.
		/// </summary>
		public Flowable MatchSingleVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker))!=null)
			{
				return  BindSingleElement(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The condition means "not empty and no second element", so exactly one argument is
		/// required. For (IdMarker x) it binds LetterS to x; zero arguments, or two or more, fail.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.LetterS, exp.car));
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry matcher for rule 2. The first argument must be TypeDotMarker(IdMarker(MSMaskName)
		/// IdMarker(MaskedBoxName)), as checked by MatchSegmentRest and label 14, and each frame
		/// that passes is handed, with the remaining arguments, to BindSequenceHead via label 19.
		/// An empty argument list fails at once.
		/// </summary>
		public Flowable MatchVariableSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable r0 =  MatchSegmentRest(exp.car, cframe, env, globals);
				MatcherClosure2 i0 = this;
				int i1 = 19;
				object[] o0 = new object[3];
				// state[0] is the argument list after the first element, so label 19 continues
				// from the second argument.
				o0[0]=exp.cdr;
				o0[1]=env;
				o0[2]=globals;
				return r0.flatmap(new GenericInternalFunction(i0,i1,o0));
			
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the next argument, then lets MatchSegmentLoop take the rest, with both exp
		/// and iseg starting there. For arguments (t n p1 p2), Name is n and the segment starts at
		/// (p1 p2). If nothing follows the first argument, the rule fails.
		/// </summary>
		public Flowable BindSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return  MatchSegmentLoop(exp, exp, env, cframe, globals);
		}
		/// <summary>
		/// Binds Props to a segment from iseg to the current position and walks the remaining
		/// elements. No element may be a VbProp whose first argument is AllowPromptName:
		/// TryMatchSegmentItem inverts that match, and one such element fails the whole match. When
		/// exp reaches nil, MatchSegmentEnd returns cframe1, whose Props segment spans every
		/// element walked.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
		{
			Flowable expr1 = null;
			Frame cframe1 = cframe;
			// cframe2 is the frame without Props, used for the per-element tests; cframe1 is the
			// frame that is returned. It is typed Flowable because it briefly holds a test result
			// before being unwrapped.
			Flowable cframe2 = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe1 = cframe1.addBinding(new Binding(ParserSymbols.Props, seg));
			while (exp != Compound.nil)
			{
				// MatchSegmentEnd succeeds only on nil, and the loop runs only while exp is not
				// nil, so on each pass this test yields the empty stream and control falls through
				// to the element test.
				if ((expr1 =  MatchSegmentEnd(exp, cframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Flowable r0 = null;
					r0=  expr1;
					Flowable r1 = r0;

					MatcherClosure2 i0 = this;
					int i1 = 17;
					object[] o0 = new object[5];
					o0[0]=exp;
					o0[1]=iseg;
					o0[2]=cframe;
					o0[3]=env;
					o0[4]=globals;
					return r1.interleave(new GenericPromise(i0,i1,o0));
				
				}
				// A non-empty result means the element is acceptable, and the result becomes the
				// next cframe2.
				if ((cframe2 =  TryMatchSegmentItem(exp.car, (Frame) cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame is unwrapped and the loop continues. Several frames would
					// each restart MatchSegmentLoop through label 18, with the remaining list and
					// the original iseg.
					if (cframe2.isSingletonStream())
					{
						cframe2 = (Frame) cframe2.getHead();
					}
					else 
					{
						Flowable r0 = null;
						r0=  cframe2;
						Flowable r1 = r0;

						MatcherClosure2 i0 = this;
						int i1 = 18;
						object[] o0 = new object[3];
						o0[0]=exp;
						o0[1]=iseg;
						o0[2]=globals;
						return r1.flatmap(new GenericInternalFunction(i0,i1,o0));
					
					}
				}
				else 
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// setEnd moves the end of the seg object given to the Props binding past the
				// element just accepted. With (p1 p2 p3), the end is (p3) after two accepted
				// elements and nil after three.
				seg.setEnd(exp);
			}
			return  MatchSegmentEnd(exp, cframe1, env, globals);
		}
		/// <summary>
		/// Negation: returns the frame unchanged when MatchSegmentItem fails, and the empty stream
		/// when it succeeds. Any bindings MatchSegmentItem makes, such as Propargs, are dropped
		/// either way.
		/// </summary>
		public Flowable TryMatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((MatchSegmentItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}
		/// <summary>
		/// Succeeds only at the end of the list, returning the frame.
		/// </summary>
		public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Recognises a VbProp-headed compound and matches its argument list in
		/// MatchSegmentItemBody.
		/// </summary>
		public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp))!=null)
			{
				return  MatchSegmentItemBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must equal AllowPromptName. The rest must repeat an existing Propargs
		/// segment exactly (MatchBoundSegment) if the frame already has one bound; otherwise
		/// MatchGreedySegment binds Propargs to it.
		/// </summary>
		public Flowable MatchSegmentItemBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && (exp.car.equalp(SexpressionAtomTable.AllowPromptName)))
			{
				exp = exp.cdr;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (cframe.getValue(ParserSymbols.Propargs) != null)
			{
				return  MatchBoundSegment(exp, cframe, env, globals);
			}
			else 
			{
				return  MatchGreedySegment(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Binds Propargs to a segment starting at iseg. MatchGreedyEnd accepts only nil, so every
		/// test inside the loop fails and the loop runs to the end, leaving Propargs over the whole
		/// remaining list. With (v w), setEnd is called twice and the segment ends at nil.
		/// </summary>
		public Flowable MatchGreedySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ic1 = cframe;
			Flowable expr1 = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Propargs, seg));
			while (exp != Compound.nil)
			{
				if ((expr1 =  MatchGreedyEnd(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Flowable r0 = null;
					r0=  expr1;
					Flowable r1 = r0;

					MatcherClosure2 i0 = this;
					int i1 = 15;
					object[] o0 = new object[5];
					o0[0]=exp;
					o0[1]=iseg;
					o0[2]=ic1;
					o0[3]=env;
					o0[4]=globals;
					return r1.interleave(new GenericPromise(i0,i1,o0));
				
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return  MatchGreedyEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares exp element by element (equalp) with the Propargs segment, walking head from
		/// its start until it is the same object as its end. A mismatch, or running out of exp
		/// first, fails, and afterwards exp must be exhausted. A Propargs value that is not a
		/// SegmentAtom raises error 3055.
		/// </summary>
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound tail = null;
			Compound head = null;
			Sexp obj = cframe.getBinding(ParserSymbols.Propargs).firstValue();
			if (obj is SegmentAtom)
			{
				SegmentAtom iobj1 = (SegmentAtom) obj;
				tail = iobj1.getEnd();
				head = iobj1.getStart();
			}
			else 
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while (head != tail)
			{
				if (exp != Compound.nil)
				{
					if (!(exp.car.equalp(head.car)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else 
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				head = head.cdr;
				exp = exp.cdr;
			}
			return  MatchBoundSegmentEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// After the segment comparison, nothing may remain in exp.
		/// </summary>
		public Flowable MatchBoundSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only on an empty remainder.
		/// </summary>
		public Flowable MatchGreedyEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the TypeDotMarker head of rule 2's first argument and passes its arguments to
		/// MatchSegmentRestLoop.
		/// </summary>
		public Flowable MatchSegmentRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker))!=null)
			{
				return  MatchSegmentRestLoop(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be IdMarker(MSMaskName) (MatchLiteralPart); through label 14 the
		/// remaining arguments go to MatchCompoundPart, which requires exactly one more,
		/// IdMarker(MaskedBoxName). No bindings are added, so a passing frame is the starting
		/// frame.
		/// </summary>
		public Flowable MatchSegmentRestLoop(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable r0 =  MatchLiteralPart(exp.car, cframe, env, globals);
				
				MatcherClosure2 i0 = this;
				int i1 = 14;
				object[] o0 = new object[3];
				o0[0]=exp.cdr;
				o0[1]=env;
				o0[2]=globals;
				return r0.flatmap(new GenericInternalFunction(i0,i1,o0));
			
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one element is allowed: (x) proceeds, while () and (x y) fail.
		/// </summary>
		public Flowable MatchCompoundPart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return  MatchTerminalPart(exp.car, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchTerminalPart(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker))!=null)
			{
				return  MatchTerminalEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds when the argument list is exactly (MaskedBoxName) under equalp; the if
		/// condition is the negation of the three failure cases: empty, too long, or a different
		/// value.
		/// </summary>
		public Flowable MatchTerminalEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(SexpressionAtomTable.MaskedBoxName))))
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchLiteralPart(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker))!=null)
			{
				return  MatchLiteralEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape as MatchTerminalEnd, but the single argument must equal MSMaskName.
		/// </summary>
		public Flowable MatchLiteralEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(SexpressionAtomTable.MSMaskName))))
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 2's result, built in an environment holding Name and Props. VbObjectMarker is
		/// applied to a list of TypeDotMarker(IdMarker(MSMaskName) IdMarker(MaskedBoxName)), Name
		/// and VbProp(AllowPromptName FALSE), followed by the Props value through crossAppend. For
		/// input (t n p1), the new property sits between n and p1.
		/// </summary>
		public Flowable BuildSegmentPattern(Environment env, Globals globals)
		{
			// The constant argument lists for the two IdMarker calls and the VbProp call are
			// created once and cached in SexpressionAtomTable.UnsetCompound07, 06 and 05, so
			// repeated rewrites reuse them.
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.TypeDotMarker).apply(env.lookupVariable(ParserSymbols.IdMarker).apply(SexpressionAtomTable.UnsetCompound07 != null ? SexpressionAtomTable.UnsetCompound07 : SexpressionAtomTable.UnsetCompound07 = new Compound(SexpressionAtomTable.MSMaskName, Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.IdMarker).apply(SexpressionAtomTable.UnsetCompound06 != null ? SexpressionAtomTable.UnsetCompound06 : SexpressionAtomTable.UnsetCompound06 = new Compound(SexpressionAtomTable.MaskedBoxName, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.UnsetCompound05 != null ? SexpressionAtomTable.UnsetCompound05 : SexpressionAtomTable.UnsetCompound05 = new Compound(SexpressionAtomTable.AllowPromptName, new Compound((Sexp) Globals.FALSE, Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Entry matcher for rule 1: starts SegmentMatchLoop with an empty frame and with both exp
		/// and iseg at the first argument.
		/// </summary>
		public Flowable StartSegmentMatch(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return  SegmentMatchLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each split point of the argument list. Prev is bound to the prefix from iseg to
		/// exp, and SegmentMatchEnd tries to match the element at exp followed by Rest. The first
		/// split that succeeds is returned, interleaved with a promise (label 12) that resumes the
		/// search one element further from the saved frame ic1, so later splits are produced
		/// lazily. For (a X b), where only X matches, Prev is (a) and Rest is (b).
		/// </summary>
		public Flowable SegmentMatchLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// ic1 keeps the frame before Prev is added, so each resumed attempt binds a fresh Prev
			// segment instead of adding a second one.
			Frame ic1 = cframe;
			Flowable expr1 = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Prev, seg));
			while (exp != Compound.nil)
			{
				if ((expr1 =  SegmentMatchEnd(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Flowable r0 = null;
					r0=  expr1;
					Flowable r1 = r0;

					MatcherClosure2 i0 = this;
					int i1 = 12;
					object[] o0 = new object[5];
					o0[0]=exp;
					o0[1]=iseg;
					o0[2]=ic1;
					o0[3]=env;
					o0[4]=globals;
					return r1.interleave(new GenericPromise(i0,i1,o0));
				
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// At nil, SegmentMatchEnd yields the empty stream, so a list with no matching element
			// fails.
			return  SegmentMatchEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Per-position step: the element at exp must pass MatchSegmentItemStep, and label 11 then
		/// binds Rest to the elements after it.
		/// </summary>
		public Flowable SegmentMatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable r0 =  MatchSegmentItemStep(exp.car, cframe, env, globals);
				
				MatcherClosure2 i0 = this;
				int i1 = 11;
				object[] o0 = new object[3];
				o0[0]=exp.cdr;
				o0[1]=env;
				o0[2]=globals;
				return r0.flatmap(new GenericInternalFunction(i0,i1,o0));
			
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return  BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a segment from exp to nil, that is, every remaining element. It never
		/// fails, even for an empty remainder.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Requires a RubyObject-headed element, then MatchSegmentItemRest matches its arguments.
		/// </summary>
		public Flowable MatchSegmentItemStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject))!=null)
			{
				return  MatchSegmentItemRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be TypeMarker(RichTextBoxName), matched by MatchPatternHead,
		/// which also binds TrichTextBox; label 10 passes the remaining arguments to
		/// MatchNamedSegment. A RubyObject with no arguments fails.
		/// </summary>
		public Flowable MatchSegmentItemRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable r0 =  MatchPatternHead(exp.car, cframe, env, globals);
				MatcherClosure2 i0 = this;
				int i1 = 10;
				object[] o0 = new object[3];
				o0[0]=exp.cdr;
				o0[1]=env;
				o0[2]=globals;
				return r0.flatmap(new GenericInternalFunction(i0,i1,o0));
			
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds ObjName to the next argument and passes what follows to MatchNamedSegmentLoop as
		/// both exp and iseg; if no argument is left, the match fails.
		/// </summary>
		public Flowable MatchNamedSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.ObjName, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return  MatchNamedSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds LetterS to the property list and requires that none of its elements be a VbProp
		/// whose first argument is ScrollBarsName. Each element is tested against cframe1, the
		/// frame without LetterS. Reaching nil returns cframe, whose LetterS segment spans all the
		/// elements.
		/// </summary>
		public Flowable MatchNamedSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable expr1 = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterS, seg));
			while (exp != Compound.nil)
			{
				if ((expr1 =  TryMatchNamedItem(exp.car, cframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// One frame is unwrapped into cframe1; several would each restart the loop
					// through label 9, with the rest of the list and the original iseg.
					if (expr1.isSingletonStream())
					{
						cframe1 = (Frame) expr1.getHead();
					}
					else 
					{
						Flowable r0 = null;
						r0=  expr1;
						Flowable r1 = r0;

						MatcherClosure2 i0 = this;
						int i1 = 9;
						object[] o0 = new object[4];
						o0[0]=exp;
						o0[1]=iseg;
						o0[2]=env;
						o0[3]=globals;
						return r1.flatmap(new GenericInternalFunction(i0,i1,o0));
					
					}
				}
				else 
				{
					// exp is not nil here, so MatchNamedSegmentEnd returns the empty stream: one
					// ScrollBarsName property anywhere rejects the object.
					return  MatchNamedSegmentEnd(exp, cframe, env, globals);
				}
				seg.setEnd(exp);
			}
			return  MatchNamedSegmentEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Negation like TryMatchSegmentItem: the frame comes back unchanged only when the element
		/// is not a ScrollBarsName VbProp.
		/// </summary>
		public Flowable TryMatchNamedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((MatchNamedItemEntry(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}
		public Flowable MatchNamedSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchNamedItemEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp))!=null)
			{
				return  MatchNamedItemBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must equal ScrollBarsName. The remainder is compared with an existing
		/// LetterR segment if one is bound; otherwise MatchNamedSegmentTail binds it as a new
		/// LetterR segment.
		/// </summary>
		public Flowable MatchNamedItemBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && (exp.car.equalp(SexpressionAtomTable.ScrollBarsName)))
			{
				exp = exp.cdr;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (cframe.getValue(ParserSymbols.LetterR) != null)
			{
				return  MatchBoundNamedSegment(exp, cframe, env, globals);
			}
			else 
			{
				return  MatchNamedSegmentTail(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Same mechanics as MatchGreedySegment, using LetterR: MatchNamedTailEnd accepts only nil,
		/// so LetterR ends up covering the whole remaining list.
		/// </summary>
		public Flowable MatchNamedSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ic1 = cframe;
			Flowable expr1 = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterR, seg));
			while (exp != Compound.nil)
			{
				if ((expr1 =  MatchNamedTailEnd(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Flowable r0 = null;
					r0=  expr1;
					Flowable r1 = r0;

					MatcherClosure2 i0 = this;
					int i1 = 8;
					object[] o0 = new object[5];
					o0[0]=exp;
					o0[1]=iseg;
					o0[2]=ic1;
					o0[3]=env;
					o0[4]=globals;
					return r1.interleave(new GenericPromise(i0,i1,o0));
				
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return  MatchNamedTailEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Same element-wise equalp comparison as MatchBoundSegment, against the LetterR segment;
		/// throws error 3055 if LetterR is not bound to a SegmentAtom.
		/// </summary>
		public Flowable MatchBoundNamedSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound tail = null;
			Compound head = null;
			Sexp obj = cframe.getBinding(ParserSymbols.LetterR).firstValue();
			if (obj is SegmentAtom)
			{
				SegmentAtom iobj1 = (SegmentAtom) obj;
				tail = iobj1.getEnd();
				head = iobj1.getStart();
			}
			else 
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while (head != tail)
			{
				if (exp != Compound.nil)
				{
					if (!(exp.car.equalp(head.car)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else 
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				head = head.cdr;
				exp = exp.cdr;
			}
			return  MatchBoundNamedEnd(exp, cframe, env, globals);
		}
		public Flowable MatchBoundNamedEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchNamedTailEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches TypeMarker(RichTextBoxName) and, through label 7, binds TrichTextBox to the
		/// whole matched element so the builder can reuse it unchanged.
		/// </summary>
		public Flowable MatchPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable expr1 = null;
			expr1 =  MatchPatternHeadBody(exp, cframe, env, globals);
			
			Flowable r0 = null;
			r0=  expr1;
			Flowable r1 = r0;

			MatcherClosure2 i0 = this;
			int i1 = 7;
			object[] o0 = new object[3];
			o0[0]=exp;
			o0[1]=env;
			o0[2]=globals;
			return r1.flatmap(new GenericInternalFunction(i0,i1,o0));
		
		}
		public Flowable BindPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.TrichTextBox, exp));
			return cframe;
		}
		public Flowable MatchPatternHeadBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker))!=null)
			{
				return  MatchPatternHeadEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly (RichTextBoxName) under equalp.
		/// </summary>
		public Flowable MatchPatternHeadEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(SexpressionAtomTable.RichTextBoxName))))
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 1's result: VbObjectUserControl is applied to Prev, followed by one rebuilt
		/// RubyObject and then Rest. The RubyObject receives TrichTextBox, ObjName, the LetterS
		/// properties and a final VbProp(ScrollBarsName Integer0), whose argument list is cached in
		/// UnsetCompound08. For (a X b) with X = RubyObject(ty nm p1), the list becomes (a
		/// RubyObject(ty nm p1 VbProp(ScrollBarsName Integer0)) b).
		/// </summary>
		public Flowable BuildPatternExpression(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.VbObjectUserControl).apply(env.lookupVariable(ParserSymbols.Prev).crossAppend(env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.TrichTextBox).crossCons(env.lookupVariable(ParserSymbols.ObjName).crossCons(env.lookupVariable(ParserSymbols.LetterS).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.UnsetCompound08 != null ? SexpressionAtomTable.UnsetCompound08 : SexpressionAtomTable.UnsetCompound08 = new Compound(SexpressionAtomTable.ScrollBarsName, new Compound(SexpressionAtomTable.Integer0, Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(ParserSymbols.Rest).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry matcher for rule 0; same shape as StartSegmentMatch but with its own chain of
		/// methods.
		/// </summary>
		public Flowable StartPatternMatch(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return  PatternMatchLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as SegmentMatchLoop: label 5 resumes from exp.cdr with ic1, and
		/// PatternMatchStep does the per-position match.
		/// </summary>
		public Flowable PatternMatchLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ic1 = cframe;
			Flowable expr1 = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Prev, seg));
			while (exp != Compound.nil)
			{
				if ((expr1 =  PatternMatchStep(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Flowable r0 = null;
					r0=  expr1;
					Flowable r1 = r0;

					MatcherClosure2 i0 = this;
					int i1 = 5;
					object[] o0 = new object[5];
					o0[0]=exp;
					o0[1]=iseg;
					o0[2]=ic1;
					o0[3]=env;
					o0[4]=globals;
					return r1.interleave(new GenericPromise(i0,i1,o0));
				
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return  PatternMatchStep(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element at exp must pass MatchPatternElement; label 4 then binds Rest through
		/// MatchPatternBody. An empty list fails, so the call after the loop reaches nil cannot
		/// succeed.
		/// </summary>
		public Flowable PatternMatchStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable r0 =  MatchPatternElement(exp.car, cframe, env, globals);
				
				MatcherClosure2 i0 = this;
				int i1 = 4;
				object[] o0 = new object[3];
				o0[0]=exp.cdr;
				o0[1]=env;
				o0[2]=globals;
				return r0.flatmap(new GenericInternalFunction(i0,i1,o0));
			
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchPatternBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return  BindPatternBody(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rest covers every element after the matched one, possibly none.
		/// </summary>
		public Flowable BindPatternBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// RubyObject check for rule 0; the argument list goes to MatchPatternElementRest.
		/// </summary>
		public Flowable MatchPatternElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject))!=null)
			{
				return  MatchPatternElementRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument goes through MatchSimplePattern, which checks
		/// TypeMarker(RichTextBoxName) and binds TrichTextBox; label 3 then sends the remaining
		/// arguments to MatchPatternSingle.
		/// </summary>
		public Flowable MatchPatternElementRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable r0 =  MatchSimplePattern(exp.car, cframe, env, globals);
				MatcherClosure2 i0 = this;
				int i1 = 3;
				object[] o0 = new object[3];
				o0[0]=exp.cdr;
				o0[1]=env;
				o0[2]=globals;
				return r0.flatmap(new GenericInternalFunction(i0,i1,o0));
			
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds ObjName and starts MatchPatternSequence on the remaining properties; with nothing
		/// left, the match fails.
		/// </summary>
		public Flowable MatchPatternSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.ObjName, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return  MatchPatternSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rule 0's copy of MatchNamedSegmentLoop: LetterS spans the properties, each one is tested
		/// by MatchPatternRest against cframe1, and any ScrollBarsName VbProp stops the match.
		/// Label 2 restarts the loop for each frame of a multi-frame result.
		/// </summary>
		public Flowable MatchPatternSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable expr1 = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterS, seg));
			while (exp != Compound.nil)
			{
				if ((expr1 =  MatchPatternRest(exp.car, cframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (expr1.isSingletonStream())
					{
						cframe1 = (Frame) expr1.getHead();
					}
					else 
					{
						Flowable r0 = null;
						r0=  expr1;
						Flowable r1 = r0;

						MatcherClosure2 i0 = this;
						int i1 = 2;
						object[] o0 = new object[4];
						o0[0]=exp;
						o0[1]=iseg;
						o0[2]=env;
						o0[3]=globals;
						return r1.flatmap(new GenericInternalFunction(i0,i1,o0));
					
					}
				}
				else 
				{
					// exp is not nil here, so MatchPatternEnd returns the empty stream and the
					// object is rejected.
					return  MatchPatternEnd(exp, cframe, env, globals);
				}
				seg.setEnd(exp);
			}
			return  MatchPatternEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Negation of MatchPatternAtom: the empty stream when the element is a ScrollBarsName
		/// VbProp, the unchanged frame otherwise.
		/// </summary>
		public Flowable MatchPatternRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((MatchPatternAtom(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}
		public Flowable MatchPatternEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchPatternAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp))!=null)
			{
				return  MatchPatternAtomBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must equal ScrollBarsName; the rest is compared with an existing
		/// LetterR segment, or bound as a new LetterR segment by MatchPatternSegment.
		/// </summary>
		public Flowable MatchPatternAtomBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && (exp.car.equalp(SexpressionAtomTable.ScrollBarsName)))
			{
				exp = exp.cdr;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (cframe.getValue(ParserSymbols.LetterR) != null)
			{
				return  MatchPatternSegmentLoop(exp, cframe, env, globals);
			}
			else 
			{
				return  MatchPatternSegment(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Binds LetterR from iseg. The tail test accepts only nil, so the loop runs to the end and
		/// LetterR spans the remaining arguments.
		/// </summary>
		public Flowable MatchPatternSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ic1 = cframe;
			Flowable expr1 = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterR, seg));
			while (exp != Compound.nil)
			{
				if ((expr1 =  MatchPatternSegmentTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Flowable r0 = null;
					r0=  expr1;
					Flowable r1 = r0;

					MatcherClosure2 i0 = this;
					int i1 = 1;
					object[] o0 = new object[5];
					o0[0]=exp;
					o0[1]=iseg;
					o0[2]=ic1;
					o0[3]=env;
					o0[4]=globals;
					return r1.interleave(new GenericPromise(i0,i1,o0));
				
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return  MatchPatternSegmentTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Element-wise equalp comparison with the LetterR segment; throws error 3055 if LetterR is
		/// not bound to a SegmentAtom.
		/// </summary>
		public Flowable MatchPatternSegmentLoop(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound tail = null;
			Compound head = null;
			Sexp obj = cframe.getBinding(ParserSymbols.LetterR).firstValue();
			if (obj is SegmentAtom)
			{
				SegmentAtom iobj1 = (SegmentAtom) obj;
				tail = iobj1.getEnd();
				head = iobj1.getStart();
			}
			else 
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while (head != tail)
			{
				if (exp != Compound.nil)
				{
					if (!(exp.car.equalp(head.car)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else 
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				head = head.cdr;
				exp = exp.cdr;
			}
			return  MatchPatternSegmentEnd(exp, cframe, env, globals);
		}
		public Flowable MatchPatternSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchPatternSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 0's counterpart of MatchPatternHead: it checks TypeMarker(RichTextBoxName) and
		/// continues through label 0 to bind TrichTextBox to the whole element.
		/// </summary>
		public Flowable MatchSimplePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable expr1 = null;
			expr1 =  MatchSimplePatternBody(exp, cframe, env, globals);
			Flowable r0 = null;
			r0=  expr1;
			Flowable r1 = r0;

			MatcherClosure2 i0 = this;
			int i1 = 0;
			object[] o0 = new object[3];
			o0[0]=exp;
			o0[1]=env;
			o0[2]=globals;
			return r1.flatmap(new GenericInternalFunction(i0,i1,o0));
		
		}
		public Flowable BindSimplePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.TrichTextBox, exp));
			return cframe;
		}
		public Flowable MatchSimplePatternBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker))!=null)
			{
				return  MatchSimpleEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchSimpleEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(SexpressionAtomTable.RichTextBoxName))))
			{
				return cframe;
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 0's result: the same list as BuildPatternExpression, wrapped with VbObjectForm
		/// instead of VbObjectUserControl.
		/// </summary>
		public Flowable BuildSimplePattern(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.VbObjectForm).apply(env.lookupVariable(ParserSymbols.Prev).crossAppend(env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.TrichTextBox).crossCons(env.lookupVariable(ParserSymbols.ObjName).crossCons(env.lookupVariable(ParserSymbols.LetterS).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.UnsetCompound08 != null ? SexpressionAtomTable.UnsetCompound08 : SexpressionAtomTable.UnsetCompound08 = new Compound(SexpressionAtomTable.ScrollBarsName, new Compound(SexpressionAtomTable.Integer0, Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(ParserSymbols.Rest).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher: each label is one resume point created above. state holds the
		/// values captured there, and arg is the frame or value coming out of the stream. Labels
		/// 26, 20, 13 and 6 take arg.getHead() as the frame, adjoin it to this closure's env and
		/// run a rule's builder; most other labels pass arg to the next matcher as its frame. A
		/// label with no case leaves result null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 26:
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult and read back on the next line.
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					result =  RunQuery(InternalFunction.addjoinresult, (Globals) state[ 0]);
					break;
				case 25:
					Flowable expr1 = null;
					// Label 25 filters rule 3's frames: the guard runs with the frame's bindings
					// adjoined to the captured environment.
					expr1 =  TestNegatedPattern(((Environment) state[0]).adjoin(((Frame) arg)), (Globals) state[1]);
					// An empty guard stream drops the frame.
					if (expr1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (expr1.isSingletonStream())
					{
						// A single value that is not FALSE lets the frame through unchanged.
						if (expr1 != Globals.FALSE)
						{
							return arg;
						}
						else 
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else 
					{
						// The multi-valued branch flatmaps over expr1; the frame arg is passed to
						// label 24 in its state.
						Flowable r0 = null;
						r0=  expr1;
						Flowable r1 = r0;

						MatcherClosure2 i0 = this;
						int i1 = 24;
						object[] o0 = new object[1];
						o0[0]=arg;
						return r1.flatmap(new GenericInternalFunction(i0,i1,o0));
					
					}
					break;
				case 24:
					// Label 24 returns the stored frame when arg is not FALSE, and an empty
					// stream otherwise.
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else 
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 23:
					// Label 23: state holds the original TypeDotMarker expression, env and globals
					// captured by MatchPatternCore.
					result =  BindPatternVariable((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 22:
					// Labels 22 and 21 run the deferred second alternatives; their starting frame
					// ic1 comes from state[1], not from arg.
					result =  MatchTailPattern((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 21:
					result =  MatchSequenceStepEntry((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 20:
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					result =  BuildSegmentPattern(InternalFunction.addjoinresult, (Globals) state[ 0]);
					break;
				case 19:
					result =  BindSequenceHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 18:
					// Labels 18 and 16 resume MatchSegmentLoop with the remaining list, the
					// original segment start and the frame from the element test; the environment
					// passed is this closure's env field.
					result =  MatchSegmentLoop((Compound) state[0], (Compound) state[1], env, (Frame) arg, (Globals) state[2]);
					break;
				case 17:
				{
					Flowable r0 = null;
					// Label 17 runs the element test on the car of state[0] against state[2], the
					// frame captured before Props was bound, and continues through label 16 with
					// the rest of the list.
					r0=  TryMatchSegmentItem(((Compound) state[0]).car, (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					Flowable r1 = r0;

					MatcherClosure2 i0 = this;
					int i1 = 16;
					object[] o0 = new object[3];
					o0[0]=((Compound) state[0]).cdr;
					o0[1]=(Compound) state[1];
					o0[2]=(Globals) state[4];
					result = r1.flatmap(new GenericInternalFunction(i0,i1,o0));
				}
					break;
				case 16:
					result =  MatchSegmentLoop((Compound) state[0], (Compound) state[1], env, (Frame) arg, (Globals) state[2]);
					break;
				case 15:
					// Labels 15, 12, 8, 5 and 1 resume a split search one element further: each
					// passes state[0].cdr, keeps iseg and restarts from the saved frame ic1.
					result =  MatchGreedySegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 14:
					// Label 14: state[0] holds rule 2's TypeDotMarker arguments after the first,
					// and arg is the frame that matched IdMarker(MSMaskName).
					result =  MatchCompoundPart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 13:
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					result =  BuildPatternExpression(InternalFunction.addjoinresult, (Globals) state[ 0]);
					break;
				case 12:
					result =  SegmentMatchLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 11:
					// Labels 11 and 4 bind Rest after a matched element; 10 and 3 bind ObjName and
					// enter the property loop; 9 and 2 restart that loop per frame; 7 and 0 bind
					// TrichTextBox.
					result =  MatchSegmentSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10:
					result =  MatchNamedSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 9:
					result =  MatchNamedSegmentLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 8:
					result =  MatchNamedSegmentTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 7:
					result =  BindPatternHead((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					result =  BuildSimplePattern(InternalFunction.addjoinresult, (Globals) state[ 0]);
					break;
				case 5:
					result =  PatternMatchLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 4:
					result =  MatchPatternBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					result =  MatchPatternSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					result =  MatchPatternSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 1:
					result =  MatchPatternSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 0:
					result =  BindSimplePattern((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
		/* @Hint: It is need it, because I am going to copy it! */
		public int closureid = 0;
		/// <summary>
		/// Only cid is stored here, while env goes to ClosureAtom; getcopy passes null for globals.
		/// </summary>
		public MatcherClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. When exp is Callxoperator, each matching
		/// frame is turned into a result lazily by flatmapping the frames through label 26, 20, 13
		/// or 6. Otherwise only the first frame is adjoined to env and the builder runs once. With
		/// no match, Callxoperator gets the empty stream, a SymbolAtom exp is returned as the
		/// result, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable expr1 = null;
			// closureid 3 is the TypeDotMarker rewrite, 2 the MSMaskName/MaskedBoxName rule, 1 the
			// VbObjectUserControl rule and 0 the VbObjectForm rule. Any other id leaves expr1 and
			// result null, so apply returns null.
			switch (closureid)
			{
				case 3:
					expr1 =  EvaluateAlternatives(args, env, globals);
					if (expr1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Any exp other than Callxoperator, including a symbol, takes only the
						// first solution.
						if (exp != ParserSymbols.Callxoperator)
						{
							result =  RunQuery(env.adjoin(((Frame) expr1.getHead())), (Globals) globals);
						}
						else 
						{
							Flowable r0_1 = null;
							r0_1=  expr1;
							Flowable r0_2 = r0_1;

							MatcherClosure2 r0_3 = this;
							int r0_4 = 26;
							object[] r0_5 = new object[1];
							r0_5[0]=(Globals) globals;
							result = r0_2.flatmap(new GenericInternalFunction(r0_3,r0_4,r0_5));
						}
					}
					break;
				case 2:
					expr1 =  MatchVariableSequence(args, env, globals);
					if (expr1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							result =  BuildSegmentPattern(env.adjoin(((Frame) expr1.getHead())), (Globals) globals);
						}
						else 
						{
							Flowable r0_1 = null;
							r0_1=  expr1;
							Flowable r0_2 = r0_1;

							MatcherClosure2 r0_3 = this;
							int r0_4 = 20;
							object[] r0_5 = new object[1];
							r0_5[0]=(Globals) globals;
							result = r0_2.flatmap(new GenericInternalFunction(r0_3,r0_4,r0_5));
						}
					}
					break;
				case 1:
					expr1 =  StartSegmentMatch(args, env, globals);
					if (expr1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							result =  BuildPatternExpression(env.adjoin(((Frame) expr1.getHead())), (Globals) globals);
						}
						else 
						{
							Flowable r0_1 = null;
							r0_1=  expr1;
							Flowable r0_2 = r0_1;

							MatcherClosure2 r0_3 = this;
							int r0_4 = 13;
							object[] r0_5 = new object[1];
							r0_5[0]=(Globals) globals;
							result = r0_2.flatmap(new GenericInternalFunction(r0_3,r0_4,r0_5));
						}
					}
					break;
				case 0:
					expr1 =  StartPatternMatch(args, env, globals);
					if (expr1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							result =  BuildSimplePattern(env.adjoin(((Frame) expr1.getHead())), (Globals) globals);
						}
						else 
						{
							Flowable r0_1 = null;
							r0_1=  expr1;
							Flowable r0_2 =  r0_1;

							MatcherClosure2 r0_3 = this;
							int r0_4 = 6;
							object[] r0_5 = new object[1];
							r0_5[0]=(Globals) globals;
							result = r0_2.flatmap(new GenericInternalFunction(r0_3,r0_4,r0_5));
						}
					}
					break;
			}
			// expr1 is compared by reference with the shared empty-stream instance, the failure
			// signal every matcher above returns.
			if (expr1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.Callxoperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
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
		/// Copies the rule selection into a closure bound to another environment; globals is passed
		/// as null.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatcherClosure2(closureid, env, null);
		}
	}
}
