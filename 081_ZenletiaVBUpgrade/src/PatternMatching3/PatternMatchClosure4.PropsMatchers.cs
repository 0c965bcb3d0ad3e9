/*
 * Matches rule expressions by chaining methods. Each method tests one part of the input and
 * returns a binding frame, a stream of frames, or the shared empty stream when nothing matches.
 * Fixed shapes are checked with WfeHelper.wfeFunctorCheckExpression and with equalp against atoms
 * in SexpressionAtomTable. Runs of elements of varying length are bound as SegmentAtom values that
 * start empty and grow by one element per step, and each success is interleaved with a deferred
 * GenericPromise. Height matching binds LetterF, and width matching reads that binding, so the
 * frame must hold a LetterF segment before any width check runs.
 */
using System.Collections;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Hashtable = System.Collections.Hashtable;

namespace Zenletia.VBUpgrade.PatternMatching3
{
	public partial class PatternMatchClosure4 : ClosureAtom
	{
		/// <summary>
		/// Succeeds only when exp is a list of exactly one element; that element is then matched as
		/// an IdMarker form. A nil list and any list of two or more elements both give the empty
		/// stream.
		/// </summary>
		public Flowable MatchDateComboArguments( Compound exp, Frame cframe, Environment env, Globals globals)
		{
		if(!( ( ( exp==Compound.nil )||( exp.cdr!=Compound.nil ) ) ))
		return MatchDateComboMarker( exp.car, cframe, env, globals)  ;
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
		}
 
		/// <summary>
		/// wfeFunctorCheckExpression returns non-null when exp has IdMarker as its functor. The
		/// result is then treated as a Compound, and its arguments (cdr) are passed on to the name
		/// check.
		/// </summary>
		public Flowable MatchDateComboMarker(  Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		if(( ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ParserSymbols.IdMarker))!=null )))
		return MatchDateComboName( ((Compound)(object)exp).cdr, cframe, env, globals)  ;
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
		}
 
		/// <summary>
		/// Returns the unchanged frame as the single result when the arguments are exactly one atom
		/// equal to SSDateComboName, for example (SSDateComboName). An empty argument list or any
		/// extra argument fails.
		/// </summary>
		public Flowable MatchDateComboName(  Compound exp, Frame cframe, Environment env, Globals globals)
		{
		if(((( exp!=Compound.nil )&&( exp.cdr==Compound.nil ) )&&( exp.car.equalp( (Sexp)SexpressionAtomTable.SSDateComboName))))
		return cframe  ;
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
		}
 
		/// <summary>
		/// Same shape test as MatchDateComboMarker, but it hands the arguments to the
		/// calendar-widgets name check.
		/// </summary>
		public Flowable MatchCalendarWidgetsMarker(  Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		if(( ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ParserSymbols.IdMarker))!=null )))
		return MatchCalendarWidgetsName( ((Compound)(object)exp).cdr, cframe, env, globals)  ;
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
		}
 
		/// <summary>
		/// Accepts exactly one argument equal to SSCalendarWidgetsName and returns the frame
		/// unchanged.
		/// </summary>
		public Flowable MatchCalendarWidgetsName(  Compound exp, Frame cframe, Environment env, Globals globals)
		{
		if(((( exp!=Compound.nil )&&( exp.cdr==Compound.nil ) )&&( exp.car.equalp( (Sexp)SexpressionAtomTable.SSCalendarWidgetsName))))
		return cframe  ;
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
		}
 
		/// <summary>
		/// Builds the argument list Type, Name, the result of applying VbProp to (FormatName
		/// DateFormatText), and then the elements of Props. VbObjectMarker is applied to that list.
		/// Every value is read from env, so the matching must already have bound them.
		/// </summary>
		public Flowable BuildDateFormatObject( Environment env, Globals globals)
		{
		Flowable objectMarker = env.lookupVariable(ParserSymbols.VbObjectMarker)  ;
		Flowable typeValue = env.lookupVariable(ParserSymbols.Type)  ;
		Flowable nameValue = env.lookupVariable(ParserSymbols.Name)  ;
		Flowable propValue = env.lookupVariable(ParserSymbols.VbProp)  ;
		// The (FormatName DateFormatText) list is built on the first call and stored in the shared
		// table, so later calls reuse that same compound.
		Compound formatArgs = SexpressionAtomTable.UnsetCompound17  ;
		if( formatArgs == null )
		{
			formatArgs = new Compound((Sexp)SexpressionAtomTable.FormatName, new Compound((Sexp)SexpressionAtomTable.DateFormatText, (Compound)Compound.nil))  ;
			SexpressionAtomTable.UnsetCompound17 = formatArgs  ;
		}

		// crossCons and crossAppend work on Flowable values, so each element may be a stream. The
		// innermost crossAppend with nil turns Props into the tail of the argument list.
		return objectMarker.apply(typeValue.crossCons(nameValue.crossCons(propValue.apply(formatArgs, (Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend( (Flowable)Compound.nil)))), (Flowable)null, globals);
		}
 
		/// <summary>
		/// Evaluates the first element from an empty PairFrame and threads each resulting frame
		/// through two continuations; the second one carries the rest of the list (exp.cdr). An
		/// empty exp yields no frames.
		/// </summary>
		public Flowable ApplyRule( Compound exp, Environment env, Globals globals)
		{
		Frame initial = PairFrame.nil  ;
		if(( (exp!=Compound.nil) ))
		return EvaluateExpression(exp.car, initial, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,exp.cdr, env, globals))  ;
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
		}
 
		/// <summary>
		/// Binds Name to the first element, then matches the remaining elements as the Props1
		/// segment. An empty list fails before any binding is made.
		/// </summary>
		public Flowable BindNameThenMatchProps1(  Compound exp, Frame cframe, Environment env, Globals globals)
		{
		if(( (exp!=Compound.nil) ))
		{
			cframe = cframe.addBinding(new Binding( ParserSymbols.Name, exp.car)) ;
			exp = exp.cdr  ;
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
		return MatchProps1Segment(exp, exp, cframe, env, globals)  ;
		}
 
		/// <summary>
		/// Tries the Props1 segment from shortest to longest. The SegmentAtom is bound once, and
		/// its end is then advanced in place, so the bound value grows with each failed attempt. On
		/// the first non-empty result, the loop returns that result interleaved with a promise that
		/// holds the current position, the segment start and the frame from before the binding.
		/// </summary>
		public Flowable MatchProps1Segment(  Compound exp,  Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		 Frame initial = cframe  ;
		 Flowable result = null  ;
		 SegmentAtom segment = new SegmentAtom(iseg, exp)  ;
		cframe = cframe.addBinding(new Binding(ParserSymbols.Props1, segment))  ;
		while(( (exp!=Compound.nil) ))
		{
			if(( ((result = MatchProps1Element(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ))
			return result.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this,9,exp, iseg, initial, env, globals))  ;
			exp = exp.cdr  ;
			segment.setEnd(exp)  ;
		}
		// Runs only when every position up to the end failed; with exp now nil, MatchProps1Element
		// returns the empty stream.
		return MatchProps1Element(exp, cframe, env, globals)  ;
		}
 
		/// <summary>
		/// Matches the first element after the segment as a height property, then continues with
		/// the rest of the list through the continuation.
		/// </summary>
		public Flowable MatchProps1Element(  Compound exp, Frame cframe, Environment env, Globals globals)
		{
		if(( (exp!=Compound.nil )))
		return MatchHeightProperty(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,exp.cdr, env, globals))  ;
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
		}
 
		public Flowable MatchProps2(  Compound exp, Frame cframe, Environment env, Globals globals)
		{
		return MatchProps2Segment(exp, exp, cframe, env, globals)  ;
		}
 
		/// <summary>
		/// Same shortest-first segment search as MatchProps1Segment, binding Props2 and matching
		/// width properties after it.
		/// </summary>
		public Flowable MatchProps2Segment(  Compound exp,  Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		 Frame initial = cframe  ;
		 Flowable result = null  ;
		 SegmentAtom segment = new SegmentAtom(iseg, exp)  ;
		cframe = cframe.addBinding(new Binding(ParserSymbols.Props2, segment))  ;
		while(( (exp!=Compound.nil) ))
		{
			if(( ((result = MatchProps2Element(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ))
			return result.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,exp, iseg, initial, env, globals))  ;
			exp = exp.cdr  ;
			segment.setEnd(exp)  ;
		}
		return MatchProps2Element(exp, cframe, env, globals)  ;
		}
 
		/// <summary>
		/// Matches the element after the Props2 segment as a width property. A nil list fails.
		/// </summary>
		public Flowable MatchProps2Element(  Compound exp, Frame cframe, Environment env, Globals globals)
		{
		if(( (exp!=Compound.nil )))
		return MatchWidthProperty(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,exp.cdr, env, globals))  ;
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
		}
 
		/// <summary>
		/// Props3 takes every remaining element, so this step always succeeds with one frame.
		/// </summary>
		public Flowable MatchProps3(  Compound exp, Frame cframe, Environment env, Globals globals)
		{
		return BindProps3Segment(exp, exp, cframe, env, globals)  ;
		}
 
		public Flowable BindProps3Segment(  Compound exp,  Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		// The segment spans from exp to the end of the list. If exp is nil the segment is empty,
		// and the match still succeeds.
		return cframe = cframe.addBinding(new Binding(ParserSymbols.Props3, (new SegmentAtom(exp, (Compound)Compound.nil))))  ;
		}
 
		/// <summary>
		/// Accepts a VbProp form and passes its arguments on to the Width check; any other shape
		/// gives the empty stream.
		/// </summary>
		public Flowable MatchWidthProperty(  Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		if(( (( ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ParserSymbols.VbProp)) == null) ? false : true ))))
		{
			return MatchWidthArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals)  ;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
		}
		}
 
		/// <summary>
		/// The first argument must equal WidthName. The arguments after it are then split by the
		/// Width segment search.
		/// </summary>
		public Flowable MatchWidthArguments(  Compound exp, Frame cframe, Environment env, Globals globals)
		{
		if((( exp!=Compound.nil )&&( exp.car.equalp( (Sexp)SexpressionAtomTable.WidthName))))
		{
			exp = exp.cdr  ;
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
		return MatchWidthSegment(exp, exp, cframe, env, globals)  ;
		}
 
		/// <summary>
		/// Binds Width as a growing segment, as in MatchProps1Segment. Each candidate split sends
		/// the rest of the list to the LetterF comparison.
		/// </summary>
		public Flowable MatchWidthSegment(  Compound exp,  Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		 Frame initial = cframe  ;
		 Flowable result = null  ;
		 SegmentAtom segment = new SegmentAtom(iseg, exp)  ;
		cframe = cframe.addBinding(new Binding(ParserSymbols.Width, segment))  ;
		while(( (exp!=Compound.nil) ))
		{
			if(( ((result = MatchWidthElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ))
			return result.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this,5,exp, iseg, initial, env, globals))  ;
			exp = exp.cdr  ;
			segment.setEnd(exp)  ;
		}
		return MatchWidthElement(exp, cframe, env, globals)  ;
		}
 
		public Flowable MatchWidthElement(  Compound exp, Frame cframe, Environment env, Globals globals)
		{
		return MatchLetterFPrefix(exp, cframe, env, globals)  ;
		}
 
		/// <summary>
		/// Reads the LetterF segment that height matching bound earlier and walks from its start to
		/// its end, requiring each element of exp to be equal in order. The list must then end. For
		/// example, LetterF = (a b) matches exp (a b) but not (a c) or (a b c).
		/// </summary>
		public Flowable MatchLetterFPrefix(  Compound exp, Frame cframe, Environment env, Globals globals)
		{
		 Compound end = null  ;
		 Compound start = null  ;

		Sexp bound = cframe.getBinding(ParserSymbols.LetterF).firstValue();
		if(((bound is SegmentAtom) ))
		{
			SegmentAtom lseg = (SegmentAtom)bound  ;
			end = lseg.getEnd()  ;
			start = lseg.getStart()  ;
		}
		else
		throw  new System.Exception("Matcher evaluation error #3055: Invalid binding of segment")  ;
		while(( (end!=start )))
		{
			if(( (exp==Compound.nil)||( !exp.car.equalp(start.car) ) ))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
			start = start.cdr  ;
			exp = exp.cdr  ;
		}
		return MatchEndOfList(exp, cframe, env, globals)  ;
		}
 
		/// <summary>
		/// Succeeds only on the empty list, so the trailing width arguments must be used up
		/// exactly.
		/// </summary>
		public Flowable MatchEndOfList(  Compound exp, Frame cframe, Environment env, Globals globals)
		{
		if(( (( exp==Compound.nil) ? true : false  )))
		return cframe  ;
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
		}
 
		/// <summary>
		/// Accepts a VbProp form and passes its arguments on to the Height check.
		/// </summary>
		public Flowable MatchHeightProperty(  Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		if(( (( ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ParserSymbols.VbProp)) == null) ? false : true ))))
		{
			return MatchHeightArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals)  ;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
		}
		}
 
		/// <summary>
		/// The first argument must equal HeightName; the rest goes to the Height segment search.
		/// </summary>
		public Flowable MatchHeightArguments(  Compound exp, Frame cframe, Environment env, Globals globals)
		{
		if((( exp!=Compound.nil )&&( exp.car.equalp( (Sexp)SexpressionAtomTable.HeightName))))
		{
			exp = exp.cdr  ;
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ;
		return MatchHeightSegment(exp, exp, cframe, env, globals)  ;
		}
 
		/// <summary>
		/// Because MatchHeightElement always succeeds, the first pass returns at once. It yields an
		/// empty Height segment with LetterF holding all the rest: for (HeightName a b), Height =
		/// () and LetterF = (a b). With no arguments after HeightName, the loop is skipped and both
		/// segments end up empty.
		/// </summary>
		public Flowable MatchHeightSegment(  Compound exp,  Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		 Frame initial = cframe  ;
		 Flowable result = null  ;
		 SegmentAtom segment = new SegmentAtom(iseg, exp)  ;
		cframe = cframe.addBinding(new Binding(ParserSymbols.Height, segment))  ;
		while(( (exp!=Compound.nil) ))
		{
			if(( ((result = MatchHeightElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ))
			return result.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,exp, iseg, initial, env, globals))  ;
			exp = exp.cdr  ;
			segment.setEnd(exp)  ;
		}
		return MatchHeightElement(exp, cframe, env, globals)  ;
		}
 
		/// <summary>
		/// Binds LetterF to everything from exp to the end of the list. This binding never fails.
		/// </summary>
		public Flowable MatchHeightElement(  Compound exp, Frame cframe, Environment env, Globals globals)
		{
		return BindLetterFSegment(exp, exp, cframe, env, globals)  ;
		}
 
		public Flowable BindLetterFSegment(  Compound exp,  Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		return cframe = cframe.addBinding(new Binding(ParserSymbols.LetterF, (new SegmentAtom(exp, (Compound)Compound.nil))))  ;
		}
 
		/// <summary>
		/// Gets an executable for IsFeatureOn from the SwitchableFeatureManager value and applies
		/// it to a one-element list that holds the SwFeatureCalendarWidgets value.
		/// </summary>
		public Flowable IsCalendarWidgetsFeatureOn(  Environment env, Globals globals)
		{
		return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.IsFeatureOn,env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureCalendarWidgets).crossCons( (Flowable)Compound.nil), (Flowable)null, globals);
		}
 
		/// <summary>
		/// Delegates to EvaluateThenFlatMap with the same frame and environment.
		/// </summary>
		public Flowable EvaluateExpression(  Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		return EvaluateThenFlatMap(exp, cframe, env, globals)  ;
		}
	}

}
