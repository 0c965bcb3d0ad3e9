/*
 * Rewrites an argument list by finding an element whose checked compound starts with a given
 * operator marker, splitting the list around that element, and handing the rebuilt list to an
 * operator looked up in the environment. There are four variants, chosen in apply by closureid,
 * and each has its own chain of methods. The Top and From methods walk the start positions.
 * MatchElementSequence tests one element and binds what follows it, and the element tests bind
 * Func2 and the element's own tail. Matches come back as lazy streams of frames, and later steps
 * are GenericInternalFunction or GenericPromise objects carrying an integer label that call
 * dispatches back to the right method. A matched frame is adjoined to the closure's environment,
 * and the template method reads S1, S2, S3 and Func2 from it to build the result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;

/// <summary>
/// A closure atom whose apply runs one of four matchers selected by closureid. The deferred
/// continuations of those matchers return through call. getcopy rebuilds it for another environment
/// with the same closureid.
/// </summary>
[Serializable]
public class SegmentMatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

            /// <summary>
            /// Entry point of variant A (closureid 3). It passes the whole list as both the current
            /// position and the start of the prefix segment, so the first S1 covers no elements.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return MatchSegmentsFrom(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Tries each start position in turn until one element matches, binding S1 to the part
            /// of the list from iseg up to that position. It returns the first non-empty result
            /// interleaved with a label 16 promise that resumes the search one element further on,
            /// so later matches are computed only when the stream is forced. Example: for (x y z)
            /// where only y matches, x is skipped, S1 then covers x, and the result holds y's frame
            /// plus the pending search from (z). That pending search rebuilds S1 from iseg, so S1
            /// then covers x y.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
				// This is the frame before S1 is added. The retry promise gets it so that each
				// later attempt adds its own S1 rather than a second S1 on top of this one.
				Frame theframe = cframe;
				Flowable conts = null;
				// The segment runs from iseg to exp, so on the first pass of a fresh search it
				// covers no elements.
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				// S1 is bound once, before the loop. Inside the loop only seg's end is moved, and
				// cframe is not rebuilt.
				cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
				while(exp!=Compound.nil){
					conts = MatchElementSequence(exp, cframe, env, globals);
					// The test is by reference, so only the KStream.theEmptyStream object itself
					// counts as "no match at this position".
					if (conts==KStream.theEmptyStream){

						// Steps one element on and moves S1's end to the new position, so S1
						// always ends just before the element being tested.
						exp = exp.cdr;
						seg.setEnd(exp);
						continue;}
					else{ return conts.interleave(new GenericPromise(this,16,exp, iseg, theframe, env, globals));}}
				// Reached only when exp is nil. MatchElementSequence returns theEmptyStream for
				// nil, so an empty list, or one with no matching element, yields no results.
				return MatchElementSequence(exp, cframe, env, globals);}
            /// <summary>
            /// Tests only the head element of exp. Each frame that element produces then goes
            /// through label 15, which binds S2 to the elements after it.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if (exp != Compound.nil) return MatchWfeElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,15,exp.cdr, env, globals)) ; else return KStream.theEmptyStream;}
/// <summary>
/// Continuation of label 15. It forwards the list rest after the matched element as both segment
/// start and position.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return BindRestSegment(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds S2 to a segment from exp to Compound.nil, i.e. the rest of the list; iseg is
            /// not read. The extended frame is returned where a Flowable is expected and stands as
            /// the success result.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            }
            /// <summary>
            /// Runs the element through WfeHelper.wfeCheckExpression. A null result gives
            /// theEmptyStream. Any non-null result is cast to Compound, so this path needs the
            /// checker to return a compound.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return MatchElementCompound((Compound)exp, cframe, env, globals) ; else return KStream.theEmptyStream;}
/// <summary>
/// Looks only at the first item of the element's compound. Each frame that passes the marker test
/// continues at label 14, which binds S3 to the items after that first one. An empty compound gives
/// theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if (exp != Compound.nil) return MatchAlternativeElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,14,exp.cdr, env, globals)) ; else return KStream.theEmptyStream;}
/// <summary>
/// Continuation of label 14. It forwards the compound's remaining items as both segment start and
/// position.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return BindTailSegment(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds S3 to a segment from exp to the end of the compound; iseg is not read.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            }
            /// <summary>
            /// Runs the marker test. For each frame it yields, label 13 binds Func2 to the tested
            /// item itself.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                Flowable result = null;
                return (result = MatchLeadingElement(exp, cframe, env, globals)).flatmap(new GenericInternalFunction(this,13, exp, env, globals));}
/// <summary>
/// Binds Func2 to the item that passed the marker test. The template later looks up Func2 and
/// applies its value to S3's items.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleDatum(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (exp)));
                return cframe;
            }
            /// <summary>
            /// Offers two alternatives on the same frame: the BitXorOperator test now, and the
            /// XorOperator test later through the label 12 promise. interleave merges their
            /// results.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                // cframe is never changed in this method, so both tests receive the same frame.
                Frame theframe = cframe;
                Flowable conts = null;
                conts = CheckOpeningMarker(exp, cframe, env, globals);
				return conts.interleave(new GenericPromise(this,12, exp, theframe, env, globals));}
/// <summary>
/// Succeeds when exp equals Symbols.XorOperator, or is a typed expression whose inner expression
/// equals it. On success it returns the frame unchanged as the result; otherwise it returns
/// theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckClosingMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if (!(exp.equalp(Symbols.XorOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.XorOperator))) return KStream.theEmptyStream; else return cframe;}
/// <summary>
/// Same rule as CheckClosingMarker, but tested against Symbols.BitXorOperator.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOpeningMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if (!(exp.equalp(Symbols.BitXorOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorOperator))) return KStream.theEmptyStream; else return cframe;}
/// <summary>
/// Builds and evaluates the output for one variant A frame, with env already holding that frame.
/// S3's items go to the value of Func2; that result, crossCons'ed with Compound.nil, goes to the
/// value of ParenOperator; the result is crossCons'ed with S2's items and crossAppend'ed after S1;
/// the whole goes to the value of EqualsOperator. Example: (x y z) where y checks to (m p q) gives
/// S1 x, Func2 m, S3 (p q), S2 (z). ParenOperator and EqualsOperator are not bound by these
/// matchers, so their values come from env.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return (env.lookupVariable(Symbols.EqualsOperator).apply((env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil)))), null, globals));}
/// <summary>
/// Entry point of variant B (closureid 2). It works like MatchSegmentsTop but runs the B chain.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsTopB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return MatchSegmentsFromB(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Same start-position search as MatchSegmentsFrom over the B chain. Its retry promise
            /// uses label 10, which call maps back here with the position advanced by one.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsFromB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
				Frame theframe = cframe;
				Flowable conts = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
				while(exp!=Compound.nil){
					conts = MatchElementSequenceB(exp, cframe, env, globals);
					if (conts==KStream.theEmptyStream){
	
						exp = exp.cdr;
						seg.setEnd(exp);
						continue;}
					else{ return conts.interleave(new GenericPromise(this,10,exp, iseg, theframe, env, globals));}}
				return MatchElementSequenceB(exp, cframe, env, globals);}
            /// <summary>
            /// B counterpart of MatchElementSequence. Label 9 binds S2 to the list after the
            /// matched element.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementSequenceB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if (exp != Compound.nil) return MatchWfeElementB(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,9,exp.cdr, env, globals)) ; else return KStream.theEmptyStream;}
/// <summary>
/// Continuation of label 9. It forwards exp as both segment start and position.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestTopB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return BindRestSegmentB(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds S2 from exp to the end of the list and returns the extended frame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            }
            /// <summary>
            /// B counterpart of MatchWfeElement, with the same null check and Compound cast.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeElementB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return MatchElementCompoundB((Compound)exp, cframe, env, globals) ; else return KStream.theEmptyStream;}
/// <summary>
/// B counterpart of MatchElementCompound. Label 8 binds S3 to the compound's items after the first
/// one.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementCompoundB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if (exp != Compound.nil) return MatchAlternativeElementB(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,8,exp.cdr, env, globals)) ; else return KStream.theEmptyStream;}
/// <summary>
/// Continuation of label 8. It forwards exp as both segment start and position.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailTopB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return BindTailSegmentB(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds S3 from exp to the end of the compound.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            }
            /// <summary>
            /// Marker test for variant B. Label 7 then binds Func2 to the matched item.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeElementB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                Flowable result = null;
                return (result = MatchLeadingElementB(exp, cframe, env, globals)).flatmap(new GenericInternalFunction(this,7, exp, env, globals));}
/// <summary>
/// Binds Func2 to the item that passed the B marker test.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleDatumB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (exp)));
                return cframe;
            }
            /// <summary>
            /// Interleaves the BitXorOperator test with a label 6 promise that runs the XorOperator
            /// test on the same frame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingElementB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                Frame theframe = cframe;
                Flowable conts = null;
                conts = CheckOpeningMarkerB(exp, cframe, env, globals);
				return conts.interleave(new GenericPromise(this,6, exp, theframe, env, globals));}
/// <summary>
/// XorOperator test for variant B, with the same rule as CheckClosingMarker.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckClosingMarkerB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if (!(exp.equalp(Symbols.XorOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.XorOperator))) return KStream.theEmptyStream; else return cframe;}
/// <summary>
/// BitXorOperator test for variant B, with the same rule as CheckOpeningMarker.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOpeningMarkerB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if (!(exp.equalp(Symbols.BitXorOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorOperator))) return KStream.theEmptyStream; else return cframe;}
/// <summary>
/// Builds the same list from S1, Func2, S3 and S2 as ExpandSegmentTemplate, but passes it to the
/// value of BitAndOperator instead of EqualsOperator.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentTemplateB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return (env.lookupVariable(Symbols.BitAndOperator).apply((env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil)))), null, globals));}
/// <summary>
/// Entry point of variant C (closureid 1). It starts from PairFrame.nil with an S1 covering no
/// elements.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsTopC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return MatchSegmentsFromC(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Start-position search for variant C. Its retry promise uses label 4.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsFromC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
				Frame theframe = cframe;
				Flowable conts = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
				while(exp!=Compound.nil){
					conts = MatchElementSequenceC(exp, cframe, env, globals);
					if (conts==KStream.theEmptyStream){
	
						exp = exp.cdr;
						seg.setEnd(exp);
						continue;}
					else{ return conts.interleave(new GenericPromise(this,4,exp, iseg, theframe, env, globals));}}
				return MatchElementSequenceC(exp, cframe, env, globals);}
            /// <summary>
            /// C counterpart of MatchElementSequence. Label 3 binds S2 to the list after the
            /// matched element.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementSequenceC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if (exp != Compound.nil) return MatchWfeElementC(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,3,exp.cdr, env, globals)) ; else return KStream.theEmptyStream;}
/// <summary>
/// Continuation of label 3. It forwards exp as both segment start and position.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestTopC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return BindRestSegmentC(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds S2 from exp to the end of the list and returns the extended frame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            }
            /// <summary>
            /// C counterpart of MatchWfeElement, with the same null check and Compound cast.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeElementC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return MatchElementCompoundC((Compound)exp, cframe, env, globals) ; else return KStream.theEmptyStream;}
/// <summary>
/// Unlike variants A and B, the marker test here is inline and has one alternative. It returns
/// either a single frame or theEmptyStream, and needs no continuation labels for Func2 or S3.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementCompoundC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if (exp != Compound.nil){
                    // The first item must equal Symbols.BitOrOperator, or be a typed expression
                    // whose inner expression equals it. On success Func2 is bound to that item and
                    // exp moves past it. Example: a checked compound (m a b) with m equal to
                    // BitOrOperator binds Func2 to m and continues with (a b).
                    if (!exp.car.equalp(Symbols.BitOrOperator) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))) return KStream.theEmptyStream; else { cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,exp.car)); exp = exp.cdr;}}
                else return KStream.theEmptyStream;
                // exp has already moved past the marker, so S3 starts at the second item. A
                // compound holding only the marker gives S3 a segment from Compound.nil to
                // Compound.nil.
                return BindTailSegmentC(exp, exp, cframe, env, globals);}
            /// <summary>
            /// Binds S3 from exp to the end of the compound; iseg is not read.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            }
            /// <summary>
            /// Same list construction as the other templates, passed to the value of
            /// PostDecrementOperator.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentTemplateC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return (env.lookupVariable(Symbols.PostDecrementOperator).apply((env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil)))), null, globals));}
/// <summary>
/// Entry point of variant D (closureid 0).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsTopD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return MatchSegmentsFromD(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Start-position search for variant D. Its retry promise uses label 1.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsFromD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
				Frame theframe = cframe;
				Flowable conts = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
				while(exp!=Compound.nil){
					conts = MatchElementSequenceD(exp, cframe, env, globals);
					if (conts==KStream.theEmptyStream){
	
						exp = exp.cdr;
						seg.setEnd(exp);
						continue;}
					else{ return conts.interleave(new GenericPromise(this,1,exp, iseg, theframe, env, globals));}}
				return MatchElementSequenceD(exp, cframe, env, globals);}
            /// <summary>
            /// D counterpart of MatchElementSequence. Label 0 binds S2 to the list after the
            /// matched element.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementSequenceD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if (exp != Compound.nil) return MatchWfeElementD(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0,exp.cdr, env, globals)) ; else return KStream.theEmptyStream;}
/// <summary>
/// Continuation of label 0. It forwards exp as both segment start and position.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestTopD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return BindRestSegmentD(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds S2 from exp to the end of the list and returns the extended frame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            }
            /// <summary>
            /// D counterpart of MatchWfeElement, with the same null check and Compound cast.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeElementD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return MatchElementCompoundD((Compound)exp, cframe, env, globals) ; else return KStream.theEmptyStream;}
/// <summary>
/// Same inline BitOrOperator test as MatchElementCompoundC. Variants C and D differ only in the
/// operator their templates apply.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementCompoundD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                if (exp != Compound.nil){
                    if (!exp.car.equalp(Symbols.BitOrOperator) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))) return KStream.theEmptyStream; else { cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,exp.car)); exp = exp.cdr;}}
                else return KStream.theEmptyStream;
                return BindTailSegmentD(exp, exp, cframe, env, globals);}
            /// <summary>
            /// Binds S3 from exp to the end of the compound; iseg is not read.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            }
            /// <summary>
            /// Same list construction as the other templates, passed to the value of
            /// PostIncrementOperator.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentTemplateD(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
                return (env.lookupVariable(Symbols.PostIncrementOperator).apply((env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil)))), null, globals));}
/// <summary>
/// Runs the deferred steps of the streams built above, sending each label back to its method. The
/// casts read state in the order the values were passed when each label was created, so changing
/// one side means changing the other. For the binding steps, arg is the stream element cast to
/// Frame. A label with no case leaves result null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Flowable result = null;
		switch (label) 
		{
			// Label 17 handles variant A when apply gets CallXOperator. It adjoins the matched
			// frame to the closure's own env and expands the template. The adjoined environment
			// goes through the shared static field InternalFunction.addjoinresult before use.
			case 17:
				InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result = ExpandSegmentTemplate(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			// Label 16 resumes variant A's search one element after the position saved in
			// state[0]. It keeps the same prefix start and the frame saved before S1 was bound.
			case 16:
				result = MatchSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],	(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			// Label 15 binds S2 to the list rest saved in state[0], on the frame arriving as arg.
			case 15:
				result = BindRestTop(	(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Label 14 binds S3 to the compound rest saved in state[0].
			case 14:
				result = BindTailTop(	(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Label 13 binds Func2 to the marker item saved in state[0].
			case 13:
				result = BindSingleDatum(	(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Label 12 runs the XorOperator test on the item and frame saved in state; arg is not
			// read.
			case 12:
				result = CheckClosingMarker(	(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			// Labels 11 down to 6 repeat labels 17 down to 12 for variant B, in the same order:
			// expand, resume search, S2, S3, Func2, XorOperator test.
			case 11:
				InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result = ExpandSegmentTemplateB(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 10:
				result = MatchSegmentsFromB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],	(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 9:
				result = BindRestTopB(	(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 8:
				result = BindTailTopB(	(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 7:
				result = BindSingleDatumB(	(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 6:
				result = CheckClosingMarkerB(	(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			// Labels 5, 4 and 3 serve variant C: expand, resume search and bind S2. C has no
			// labels for S3, Func2 or marker tests because MatchElementCompoundC does those
			// inline.
			case 5:
				InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result = ExpandSegmentTemplateC(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 4:
				result = MatchSegmentsFromC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],	(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 3:
				result = BindRestTopC(	(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 2, 1 and 0 serve variant D in the same way as labels 5, 4 and 3 serve C.
			case 2:
				InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result = ExpandSegmentTemplateD(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 1:
				result = MatchSegmentsFromD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],	(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 0:
				result = BindRestTopD(	(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
		}
		
		return result;
	}
			/// <summary>
			/// Selects the variant apply runs: 3 for A, 2 for B, 1 for C, 0 for D.
			/// </summary>
			public int closureid = 0;
			/// <summary>
			/// The globals argument is not stored; env is handed to the ClosureAtom base.
			/// </summary>
			public SegmentMatchClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
			{
				closureid=cid;
			}
            /// <summary>
            /// Matches args with the variant selected by closureid and rewrites the result. If exp
            /// is not Symbols.CallXOperator, only the head frame of the match stream is expanded.
            /// If it is, every frame is expanded lazily through label 17, 11, 5 or 2. Both
            /// comparisons, with CallXOperator and with theEmptyStream, are by reference. env in
            /// this method is the closure's own, not a parameter.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
            {
				Flowable result = null;
				Flowable conts = null;
            // A closureid outside 0 to 3 matches no case, so conts and result stay null, the
            // no-match block is skipped, and apply returns null.
            switch (closureid) {
                case 3:
                    conts = MatchSegmentsTop(args, env, globals);
                    // Variant A, whose template applies the value of EqualsOperator.
                    if (conts != KStream.theEmptyStream) if (!(exp == Symbols.CallXOperator)) result = ExpandSegmentTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)conts.getHead()), globals); else result = conts.flatmap(new GenericInternalFunction(this, 17, globals));
                    break;
				// Variant B, whose template applies the value of BitAndOperator.
				case 2:
					conts = MatchSegmentsTopB(args, env, globals);
					if(conts != KStream.theEmptyStream)
						if(!(exp == Symbols.CallXOperator))
							result = ExpandSegmentTemplateB(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)conts.getHead()), globals);
						else
							result = conts.flatmap(new GenericInternalFunction(this,11,globals));
					break;
				// Variant C, whose template applies the value of PostDecrementOperator.
				case 1:
					conts = MatchSegmentsTopC(args, env, globals);
					if(conts != KStream.theEmptyStream)
						if(!(exp == Symbols.CallXOperator))
							result = ExpandSegmentTemplateC(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)conts.getHead()),globals);
						else
							result = conts.flatmap(new GenericInternalFunction(this,5,globals));
					break;
				// Variant D, whose template applies the value of PostIncrementOperator.
				case 0:
					conts = MatchSegmentsTopD(args, env, globals);
					if(conts != KStream.theEmptyStream)
						if(!(exp==Symbols.CallXOperator))
							result = ExpandSegmentTemplateD(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)conts.getHead()),globals);
						else
							result = conts.flatmap(new GenericInternalFunction(this,2,globals));
					break;
				}

                // Entered only when a variant ran and found nothing. With CallXOperator the caller
                // gets theEmptyStream; otherwise a SymbolAtom exp is returned unchanged, and any
                // other exp raises OutOfTheLanguageException.
                if (conts == KStream.theEmptyStream) {
                    if (exp == Symbols.CallXOperator)   result = KStream.theEmptyStream; else
                        if (exp is SymbolAtom) result = exp; else
                            throw new OutOfTheLanguageException(exp);
                }

                return result;
            }

            /// <summary>
            /// Makes a new closure with the same closureid bound to env. The constructor ignores
            /// its globals argument, so null is passed there.
            /// </summary>
            public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            {
                return new SegmentMatchClosure2(closureid, env, null);
            }
}
