/*
 * Implements four rewrite rules over s-expression arguments, and closureid picks which one apply
 * runs. Each rule has a matcher that yields a stream of binding frames, and a body that evaluates
 * a new expression from the bound variables once a frame is adjoined to the closure's environment.
 * Matchers are chains of small methods that return either a frame or KStream.theEmptyStream, so
 * the empty stream means no match. Steps that must run once per frame, or later as an alternative,
 * are packed into GenericInternalFunction or GenericPromise objects that carry this closure, a
 * label and captured values. call takes such a label with its state array and runs the matching
 * step.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Debug = System.Diagnostics.Debug;
namespace Zenletia.VBUpgrade.PatternMatching3
{
[System.Serializable()]
public class PatternMatchClosure3 : ClosureAtom
{
	/// <summary>
	/// Selects the rule that apply runs: 0, 1, 2 or 3. Any other value leaves both locals in apply
	/// null, so apply returns null.
	/// </summary>
	public int closureid;
	/// <summary>
	/// The globals argument is not stored, which is why getcopy can pass null here.
	/// </summary>
	public PatternMatchClosure3(int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
	}
	/// <summary>
	/// Resumes a suspended match step. state holds, in order, the values passed after the label
	/// when the GenericInternalFunction or GenericPromise was built in this file, and arg is the
	/// frame a stream step delivers. The casts must stay in step with those constructor calls:
	/// label 17, for example, comes from MatchSegmentBody, whose promise captured exp, iseg,
	/// lastframe, env and globals as state[0] to state[4].
	/// </summary>
	public override Flowable call(int label, System.Object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
				// Labels 18, 15 and 7 run a rule body once for each matching frame when apply was
				// given Callxoperator. The adjoined environment passes through the static
				// InternalFunction.addjoinresult before it is used.
				case 18:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyAndForce(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					
				// Resumes the S1 search one element further, so the matched element can lie later
				// in the list. It restarts from lastframe, which has no S1 binding yet.
				case 17:
					result = MatchSegmentBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					
				// After an element matched, S2 is bound to the elements that follow it; state[0]
				// is that tail.
				case 16:
					result = MatchSegmentTail((Compound)state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 15:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyRewrite(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					
				// Second stage of rule 1: the first argument has matched, and the remaining
				// arguments are now bound to Name and Props.
				case 14:
					result = BindTermsFrom((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 13:
					result = MatchTermsBody((Compound)state[0], (Compound)state[1], env, (Frame) arg, (Globals) state[2]);
					break;
					
				// Promise from MatchTermsBody. Instead of ending Props here, it takes exp.car into
				// the segment by checking it against the frame captured before the loop, then
				// continues with the rest through label 11.
				case 12:
					Flowable fl1105 = MatchCheckedTerm(((Compound)state[0]).car, (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					result = fl1105.flatmap(new GenericInternalFunction(this, 11, ((Compound)state[0]).cdr, (Compound) state[1], (Globals) state[4]));
					break;
					
				case 11:
					result = MatchTermsBody((Compound)state[0], (Compound)state[1], env, (Frame) arg, (Globals) state[2]);
					break;
					
				// Promise from MatchTermSegment: retries with the Propargs segment one element
				// longer.
				case 10:
					result = MatchTermSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					
				// Binds LetterT to the whole first argument once its inner terms have matched.
				case 9:
					result = BindFrameTerm((Sexp)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				// The rest of the TypeDotMarker arguments must be a single IdMarker term.
				case 8:
					result = MatchSingleTerm((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 7:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyTopRewrite(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					
				// Labels 6 down to 0 mirror labels 14 down to 8 for rule 0. They use the
				// Expression and Top matchers and DataTypeTag where rule 1 uses FormatTypeTag.
				case 6:
					result = BindExpressionHead((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 5:
					result = MatchExpressionBody((Compound)state[0], (Compound)state[1], env, (Frame) arg, (Globals) state[2]);
					break;
					
				case 4:
					Flowable fl1104 = MatchExpressionTerm(((Compound)state[0]).car, (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					result = fl1104.flatmap(new GenericInternalFunction(this, 3, ((Compound)state[0]).cdr, (Compound) state[1], (Globals) state[4]));
					break;
					
				case 3:
					result = MatchExpressionBody((Compound)state[0], (Compound)state[1], env, (Frame) arg, (Globals) state[2]);
					break;
					
				case 2:
					result = MatchSegmentExpression(((Compound)state[0]).cdr, (Compound)state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					
				case 1:
					result = BindTopTerm((Sexp)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 0:
					result = MatchTopList((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
		}
		// An unknown label leaves result null.
		return result;
	}
	
	/// <summary>
	/// Matches args with the rule picked by closureid. With Callxoperator as exp, every matching
	/// frame runs the body and flatmap combines the resulting streams. Otherwise only the head
	/// frame is adjoined to env and the body runs once.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
	Flowable result = null;
		Flowable inputevals = null;
		switch(closureid)
		{
			case 3:
				inputevals = MatchFirstElement(args, env, globals);
				// Emptiness is tested by reference against KStream.theEmptyStream, so every
				// matcher must return that exact instance to signal failure.
				if (inputevals != KStream.theEmptyStream) {
					if (exp != ParserSymbols.Callxoperator) {
						result = ApplyAndForce(env.adjoin((Frame) inputevals.getHead()), globals);
					}else{
						result = inputevals.flatmap(new GenericInternalFunction(this, 18, globals));
					}
				}
				break;
			
			// Rule 2 returns its single argument unchanged: the argument is bound to Result and
			// looked up again. This rule has no Callxoperator branch.
			case 2:
				inputevals = BindFirstArg(args, env, globals);
				if (inputevals != KStream.theEmptyStream) {
					result = ReturnBoundArg(env.adjoin((Frame) inputevals.getHead()), globals);
				}
				break;
			
			case 1:
				inputevals = MatchFirstTerm(args, env, globals);
				if (inputevals != KStream.theEmptyStream) {
					if (exp != ParserSymbols.Callxoperator) {
						result = ApplyRewrite(env.adjoin((Frame) inputevals.getHead()), globals);
					}else{
						result = inputevals.flatmap(new GenericInternalFunction(this, 15, globals));
					}
				}
				break;
			
			case 0:
				inputevals = MatchExpressions(args, env, globals);
				if (inputevals != KStream.theEmptyStream) {
					if (exp != ParserSymbols.Callxoperator) {
						result = ApplyTopRewrite(env.adjoin((Frame) inputevals.getHead()), globals);
					}else{
						result = inputevals.flatmap(new GenericInternalFunction(this, 7, globals));
					}
				}
				break;
		}
		// No match. Under Callxoperator the answer is the empty stream, and a symbol expression
		// evaluates to itself. Anything else cannot be handled by these rules.
		if (inputevals == KStream.theEmptyStream){
			if (exp == ParserSymbols.Callxoperator){
				result = KStream.theEmptyStream;
			}else if (exp is SymbolAtom){
				result = exp;
			}else{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return result;
	}

    /// <summary>
    /// Builds the same rule in a new environment; the constructor ignores globals, so null is
    /// harmless.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
        return new PatternMatchClosure3(closureid, env, null);
    }
	/// <summary>
	/// Rule 3 matcher. args must hold exactly one element, and it must be a SegmentAtom; zero
	/// arguments, or two or more, give no match. Matching starts from the empty PairFrame.
	/// </summary>
	public Flowable MatchFirstElement(Compound exp, Environment env, Globals globals){
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			return MatchElement(exp.car, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// An argument that is not a segment never matches.
	/// </summary>
	public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals){
		if ((exp is SegmentAtom)) {
			return MatchSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The scan starts with an empty S1 prefix: the segment's start and the current position are
	/// both the first element.
	/// </summary>
	public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals){
		return MatchSegmentBody(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Finds an element that has the RubyObject form, binding S1 to the elements before it, R1 to
	/// its arguments and S2 to the elements after it. Example: for (a b (RubyObject x y) c), a and
	/// b fail, so S1 covers (a b), R1 is (x y) and S2 is (c). The label 17 promise can later resume
	/// the search past that element for further solutions.
	/// </summary>
	public Flowable MatchSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		Frame lastframe = cframe;
		Flowable evaluatedelements = null;
		// iteratingsegment spans from iseg up to, but not including, exp, and setEnd widens it in
		// place. Frames already handed out keep their end, because the method returns at the first
		// match and a resumed search builds a new SegmentAtom.
		SegmentAtom iteratingsegment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(ParserSymbols.S1, iteratingsegment));
		
		while(exp != Compound.nil)
		{
			if ((evaluatedelements = MatchRemaining(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				return evaluatedelements.interleave(new GenericPromise(this,17, exp, iseg, lastframe, env, globals));
			}
			exp = exp.cdr;
			iteratingsegment.setEnd(exp);
		}
		// Reached only when the list is used up; with exp nil, MatchRemaining gives the empty
		// stream.
		return MatchRemaining(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches exp.car as a RubyObject form and, for each resulting frame, binds S2 to exp.cdr
	/// through label 16.
	/// </summary>
	public Flowable MatchRemaining(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp != Compound.nil) {
			return MatchFunctorArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, exp.cdr, env, globals));
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals){
		return BindSegmentTail(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// iseg, env and globals are not used; the S2 segment always runs to the end of the list.
	/// </summary>
	public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		return cframe.addBinding(new Binding(ParserSymbols.S2, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// When the check against RubyObject returns a value, the part after its first element becomes
	/// R1. Otherwise the element does not match.
	/// </summary>
	public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) != null) {
			return MatchArgList(((Compound)exp).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchArgList(Compound exp, Frame cframe, Environment env, Globals globals){
		return MatchArgListBody(exp, exp, cframe, env, globals);
	}
	public Flowable MatchArgListBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		return cframe.addBinding(new Binding(ParserSymbols.LetterR1, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Rule 3 body. It first replaces CurrentTabcontrols with the function bound to Segment applied
	/// to the old CurrentTabcontrols followed by VbObjectMarker applied to R1. forceAllSolutions is
	/// called on that result before it is stored.
	/// </summary>
	public Flowable ApplyAndForce(Environment env, Globals globals){
		env.setVariable(ParserSymbols.CurrentTabcontrols, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.CurrentTabcontrols).crossAppend(env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.LetterR1).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
		// Then returns ProcessVsocxlibtabs applied to one argument: Segment applied to S1 followed
		// by S2, that is, the original elements with the matched one left out.
		return env.lookupVariable(ParserSymbols.ProcessVsocxlibtabs).apply(env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.S2).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// Exactly one argument is required. It is bound directly, with no pattern check.
	/// </summary>
	public Flowable BindFirstArg(Compound exp, Environment env, Globals globals){
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.Result, exp.car));
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ReturnBoundArg(Environment env, Globals globals){
		return env.lookupVariable(ParserSymbols.Result);
	}
	/// <summary>
	/// Rule 1 matcher. The first argument must be a TypeDotMarker form whose terms are an IdMarker
	/// form holding only CSTextLibCtlName, then exactly one IdMarker form holding only
	/// SitmEditName. For each frame this gives, label 14 matches the remaining arguments; an empty
	/// args list gives no match.
	/// </summary>
	public Flowable MatchFirstTerm(Compound exp, Environment env, Globals globals){
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil) {
			return MatchOptionalTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Needs at least one more argument: that argument becomes Name and the rest go to Props. With
	/// only the first argument present, the match fails.
	/// </summary>
	public Flowable BindTermsFrom(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp != Compound.nil) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
			exp = exp.cdr;
		}else{
			return KStream.theEmptyStream;
		}
		return MatchTermsBody(exp, exp, env, cframe, globals);
	}
	/// <summary>
	/// Collects the elements from iseg into the Props segment, accepting each one only if
	/// MatchCheckedTerm lets it pass; a rejected element fails the whole match. The end test runs
	/// on lastframe, which carries Props, while the element checks thread cframe1, which does not.
	/// </summary>
	public Flowable MatchTermsBody(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals){
		Flowable evaluatedelements = null;
		Frame lastframe = cframe;
		Flowable cframe1 = cframe;
		SegmentAtom iteratingsegment = new SegmentAtom(iseg, exp);
		lastframe = lastframe.addBinding(new Binding(ParserSymbols.Props, iteratingsegment));
		
		while(exp != Compound.nil)
		{
			// If the segment can end here, those frames are interleaved with a promise (label 12)
			// that tries a longer segment from the frame captured before the loop.
			if ((evaluatedelements = ReturnIfEnd(exp, lastframe, env, globals)) != KStream.theEmptyStream) {
				return evaluatedelements.interleave(new GenericPromise(this,12, exp, iseg, cframe, env, globals));
			}
			if ((cframe1 = MatchCheckedTerm(exp.car, (Frame) cframe1, env, globals)) != KStream.theEmptyStream) {
				exp = exp.cdr;
				// A single frame is unwrapped and the loop continues inline. More than one frame
				// hands the rest of the list to label 13 for each frame.
				if (cframe1.isSingletonStream()) {
					cframe1 = (Frame) cframe1.getHead();
				}else{
					return cframe1.flatmap(new GenericInternalFunction(this, 13, exp, iseg, globals));
				}
			}else{
				return KStream.theEmptyStream;
			}
			// Props now covers every element accepted so far.
			iteratingsegment.setEnd(exp);
		}
		return ReturnIfEnd(exp, lastframe, env, globals);
	}
	/// <summary>
	/// Negated match: the element is rejected when MatchFunctorTerm yields any frame, which needs a
	/// VbProp form led by FormatTypeTag. Otherwise the input frame is returned unchanged, and
	/// bindings made while testing are dropped.
	/// </summary>
	public Flowable MatchCheckedTerm(Sexp exp, Frame cframe, Environment env, Globals globals){
		if (MatchFunctorTerm(exp, cframe, env, globals) != KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable ReturnIfEnd(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp == Compound.nil) {
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchFunctorTerm(Sexp exp, Frame cframe, Environment env, Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null) {
			return MatchTermTail(((Compound)exp).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// FormatTypeTag must come first after VbProp. If Propargs is already bound, the rest must
	/// repeat that segment; otherwise Propargs is bound to the rest.
	/// </summary>
	public Flowable MatchTermTail(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.FormatTypeTag)) {
			exp = exp.cdr;
		}else{
			return KStream.theEmptyStream;
		}
		if (cframe.getValue(ParserSymbols.Propargs) != null) {
			return MatchSegmentTerms(exp, cframe, env, globals);
		}else{
			return MatchTermSegment(exp, exp, cframe, env, globals);
		}
	}
	/// <summary>
	/// Binds Propargs to a segment starting at iseg. Each pass tests whether the segment can end at
	/// exp and, if so, interleaves those frames with a promise (label 10) that tries one element
	/// more. After the loop the segment ends at nil.
	/// </summary>
	public Flowable MatchTermSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		Frame lastframe = cframe;
		Flowable evaluatedelements = null;
		SegmentAtom iteratingsegment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(ParserSymbols.Propargs, iteratingsegment));
		
		while(exp != Compound.nil)
		{
			if ((evaluatedelements = ReturnIfNilTerm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				return evaluatedelements.interleave(new GenericPromise(this,10, exp, iseg, lastframe, env, globals));
			}
			exp = exp.cdr;
			iteratingsegment.setEnd(exp);
		}
		return ReturnIfNilTerm(exp, cframe, env, globals);
	}
	/// <summary>
	/// Compares the list element by element, with equalp, against the segment already bound to
	/// Propargs, then requires the list to be used up. Example: with Propargs bound to (a b), the
	/// list (a b) matches, while (a c) and (a b c) do not. A Propargs value that is not a
	/// SegmentAtom throws.
	/// </summary>
	public Flowable MatchSegmentTerms(Compound exp, Frame cframe, Environment env, Globals globals){
		Compound etail = null;
		Compound fail = null;
		Sexp segmentvalue = cframe.getBinding(ParserSymbols.Propargs).firstValue();
		if ((segmentvalue is SegmentAtom)) {
			SegmentAtom xsegment;
			xsegment = (SegmentAtom)segmentvalue;
			etail = xsegment.getEnd();
			fail = xsegment.getStart();
		}else{
			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
		}
		
		while(fail != etail)
		{
			if (exp != Compound.nil) {
				if (!(exp.car.equalp(fail.car))) {
					return KStream.theEmptyStream;
				}
			}else{
				return KStream.theEmptyStream;
			}
			fail = fail.cdr;
			exp = exp.cdr;
		}
		return ReturnIfNil(exp, cframe, env, globals);
	}
	public Flowable ReturnIfNil(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp == Compound.nil) {
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ReturnIfNilTerm(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp == Compound.nil) {
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches the TypeDotMarker form and, for each frame, binds LetterT to the whole original
	/// expression through label 9.
	/// </summary>
	public Flowable MatchOptionalTerm(Sexp exp, Frame cframe, Environment env, Globals globals){
		Flowable flatbindings = null;
		flatbindings = MatchWfeTerm(exp, cframe, env, globals);
		return flatbindings.flatmap(new GenericInternalFunction(this, 9, exp, env, globals));
	}
	public Flowable BindFrameTerm(Sexp exp, Frame cframe, Environment env, Globals globals){
		cframe = cframe.addBinding(new Binding(ParserSymbols.LetterT, exp));
		return cframe;
	}
	public Flowable MatchWfeTerm(Sexp exp, Frame cframe, Environment env, Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null) {
			return MatchTermList(((Compound)exp).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// An empty TypeDotMarker argument list never matches. Otherwise the first term is checked here
	/// and the rest go to label 8.
	/// </summary>
	public Flowable MatchTermList(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp != Compound.nil) {
			return MatchOneTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			return MatchFunctorSingle(exp.car, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchFunctorSingle(Sexp exp, Frame cframe, Environment env, Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null) {
			return MatchEmptyOrAtom(((Compound)exp).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Only an argument list of exactly one element equal to SitmEditName, compared with equalp,
	/// matches.
	/// </summary>
	public Flowable MatchEmptyOrAtom(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.SitmEditName)) {
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchOneTerm(Sexp exp, Frame cframe, Environment env, Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null) {
			return MatchNilPattern(((Compound)exp).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Only an argument list of exactly one element equal to CSTextLibCtlName matches.
	/// </summary>
	public Flowable MatchNilPattern(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.CSTextLibCtlName)) {
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Rule 1 body. It calls the function bound to VbObjectMarker with LetterT, Name, the result of
	/// calling the VbProp function on (FormatTypeTag LongTimeFormatName), then the Props elements.
	/// The constant argument list is built on first use and kept in
	/// SexpressionAtomTable.UnsetCompound41.
	/// </summary>
	public Flowable ApplyRewrite(Environment env, Globals globals){
		Flowable fnv = env.lookupVariable(ParserSymbols.VbObjectMarker);
		Flowable bnv = env.lookupVariable(ParserSymbols.LetterT);
		Flowable tstv = env.lookupVariable(ParserSymbols.Name);
		Flowable urlv = env.lookupVariable(ParserSymbols.VbProp);
		return fnv.apply(bnv.crossCons(tstv.crossCons(urlv.apply(SexpressionAtomTable.UnsetCompound41 != null ? SexpressionAtomTable.UnsetCompound41 : (SexpressionAtomTable.UnsetCompound41 = new Compound(SexpressionAtomTable.FormatTypeTag, new Compound(SexpressionAtomTable.LongTimeFormatName, Compound.nil)))
, null, globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend(Compound.nil)))), null, globals);
	}
	/// <summary>
	/// Rule 0 matcher, shaped like MatchFirstTerm. The first argument must be a TypeDotMarker form
	/// holding an IdMarker form of CSTextLibCtlName, then one of SidbEditName; label 6 then binds
	/// Name and Props.
	/// </summary>
	public Flowable MatchExpressions(Compound exp, Environment env, Globals globals){
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil) {
			return MatchTopExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindExpressionHead(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp != Compound.nil) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
			exp = exp.cdr;
		}else{
			return KStream.theEmptyStream;
		}
		return MatchExpressionBody(exp, exp, env, cframe, globals);
	}
	/// <summary>
	/// Same segment walk as MatchTermsBody, resumed through labels 4 and 5. It rejects any element
	/// that is a VbProp form led by DataTypeTag.
	/// </summary>
	public Flowable MatchExpressionBody(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals){
		Flowable evaluatedelements = null;
		Frame lastframe = cframe;
		Flowable cframe1 = cframe;
		SegmentAtom iteratingsegment = new SegmentAtom(iseg, exp);
		lastframe = lastframe.addBinding(new Binding(ParserSymbols.Props, iteratingsegment));
		
		while(exp != Compound.nil)
		{
			if ((evaluatedelements = ReturnIfNilExpression(exp, lastframe, env, globals)) != KStream.theEmptyStream) {
				return evaluatedelements.interleave(new GenericPromise(this,4, exp, iseg, cframe, env, globals));
			}
			if ((cframe1 = MatchExpressionTerm(exp.car, (Frame) cframe1, env, globals)) != KStream.theEmptyStream) {
				exp = exp.cdr;
				if (cframe1.isSingletonStream()) {
					cframe1 = (Frame) cframe1.getHead();
				}else{
					return cframe1.flatmap(new GenericInternalFunction(this, 5, exp, iseg, globals));
				}
			}else{
				return KStream.theEmptyStream;
			}
			iteratingsegment.setEnd(exp);
		}
		return ReturnIfNilExpression(exp, lastframe, env, globals);
	}
	/// <summary>
	/// Negated check: the frame is returned unchanged unless the element matches the VbProp
	/// DataTypeTag form.
	/// </summary>
	public Flowable MatchExpressionTerm(Sexp exp, Frame cframe, Environment env, Globals globals){
		if (MatchExpressionFunctor(exp, cframe, env, globals) != KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable ReturnIfNilExpression(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp == Compound.nil) {
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchExpressionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null) {
			return MatchExpressionTail(((Compound)exp).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// DataTypeTag must lead the VbProp arguments. The rest either repeats a bound Propargs or
	/// becomes a new Propargs segment.
	/// </summary>
	public Flowable MatchExpressionTail(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.DataTypeTag)) {
			exp = exp.cdr;
		}else{
			return KStream.theEmptyStream;
		}
		if (cframe.getValue(ParserSymbols.Propargs) != null) {
			return MatchSegmentExpressionBody(exp, cframe, env, globals);
		}else{
			return MatchSegmentExpression(exp, exp, cframe, env, globals);
		}
	}
	/// <summary>
	/// Same as MatchTermSegment, resumed through label 2.
	/// </summary>
	public Flowable MatchSegmentExpression(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		Frame lastframe = cframe;
		Flowable evaluatedelements = null;
		SegmentAtom iteratingsegment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(ParserSymbols.Propargs, iteratingsegment));
		
		while(exp != Compound.nil)
		{
			if ((evaluatedelements = ReturnIfNilCheck(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				return evaluatedelements.interleave(new GenericPromise(this,2, exp, iseg, lastframe, env, globals));
			}
			exp = exp.cdr;
			iteratingsegment.setEnd(exp);
		}
		return ReturnIfNilCheck(exp, cframe, env, globals);
	}
	/// <summary>
	/// Same element-by-element comparison as MatchSegmentTerms.
	/// </summary>
	public Flowable MatchSegmentExpressionBody(Compound exp, Frame cframe, Environment env, Globals globals){
		Compound etail = null;
		Compound fail = null;
		Sexp segmentvalue = cframe.getBinding(ParserSymbols.Propargs).firstValue();
		if ((segmentvalue is SegmentAtom)) {
			SegmentAtom xsegment;
			xsegment = (SegmentAtom)segmentvalue;
			etail = xsegment.getEnd();
			fail = xsegment.getStart();
		}else{
			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
		}
		
		while(fail != etail)
		{
			if (exp != Compound.nil) {
				if (!(exp.car.equalp(fail.car))) {
					return KStream.theEmptyStream;
				}
			}else{
				return KStream.theEmptyStream;
			}
			fail = fail.cdr;
			exp = exp.cdr;
		}
		return ReturnIfNilRest(exp, cframe, env, globals);
	}
	public Flowable ReturnIfNilRest(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp == Compound.nil) {
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ReturnIfNilCheck(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp == Compound.nil) {
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds LetterT to the whole first argument (label 1) once the TypeDotMarker form has matched.
	/// </summary>
	public Flowable MatchTopExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
		Flowable flatbindings = null;
		flatbindings = MatchTopFunctor(exp, cframe, env, globals);
		return flatbindings.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));
	}
	public Flowable BindTopTerm(Sexp exp, Frame cframe, Environment env, Globals globals){
		cframe = cframe.addBinding(new Binding(ParserSymbols.LetterT, exp));
		return cframe;
	}
	public Flowable MatchTopFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null) {
			return MatchTopArgs(((Compound)exp).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The first term is checked by MatchTopTerm, and the rest by MatchTopList through label 0.
	/// </summary>
	public Flowable MatchTopArgs(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp != Compound.nil) {
			return MatchTopTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The remaining TypeDotMarker arguments must be exactly one term, an IdMarker form holding
	/// only SidbEditName.
	/// </summary>
	public Flowable MatchTopList(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			return MatchTopTermFunctor(exp.car, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchTopTermFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null) {
			return MatchTopTail(((Compound)exp).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchTopTail(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.SidbEditName)) {
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchTopTerm(Sexp exp, Frame cframe, Environment env, Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null) {
			return MatchTopSingle(((Compound)exp).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Only an argument list of exactly one element equal to CSTextLibCtlName matches.
	/// </summary>
	public Flowable MatchTopSingle(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.CSTextLibCtlName)) {
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Rule 0 body: same shape as ApplyRewrite, but the inserted VbProp call gets (DataTypeTag
	/// DoubleTypeName), cached in UnsetCompound42.
	/// </summary>
	public Flowable ApplyTopRewrite(Environment env, Globals globals){
		Flowable fnv = env.lookupVariable(ParserSymbols.VbObjectMarker);
		Flowable bnv = env.lookupVariable(ParserSymbols.LetterT);
		Flowable tstv = env.lookupVariable(ParserSymbols.Name);
		Flowable urlv = env.lookupVariable(ParserSymbols.VbProp);
		return fnv.apply(bnv.crossCons(tstv.crossCons(urlv.apply(SexpressionAtomTable.UnsetCompound42 != null ? SexpressionAtomTable.UnsetCompound42 : (SexpressionAtomTable.UnsetCompound42 = new Compound(SexpressionAtomTable.DataTypeTag, new Compound(SexpressionAtomTable.DoubleTypeName, Compound.nil)))
, null, globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend(Compound.nil)))), null, globals);
	}
}
}
