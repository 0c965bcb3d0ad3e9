/*
 * Pattern-matching and fallback steps for an alternative query, driven as streams of results
 * (Flowable). The Try* methods each take the value of a previous step. A symbolic value is
 * rejected, a FALSE value triggers the next lookup or match through the environment's apply or
 * match procedure, and any other value is passed on unchanged. The Match* chains check the shape
 * of an expression step by step. The Scan* methods walk a list, looking for elements headed by the
 * alternative functor, and yield frames of bindings that later steps read. The first and second
 * variants are the same apart from the continuation numbers they pass on.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

public partial class AlternativeQueryAtom : ClosureAtom
{

            /// <summary>
            /// Rejects a value still symbolic after evaluation. On FALSE it applies the procedure
            /// bound to ApplySymbol to the two-element list (target, FirstKeyword), and flatmaps
            /// the resulting stream through a continuation that carries env and globals. Any
            /// non-FALSE value is returned as this step's result.
            /// </summary>
            public  Flowable TryFirstKeyword( Sexp arg,  Environment env,  Globals globals)
				{
            if ((arg.symbolicP()))
                throw new UnknownErrorException("Condition not reducible to constant");
            if ((arg == Globals.FALSE))
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(
				env.lookupVariable(SymbolCatalog.TargetSymbol).crossCons(
				Keywords.FirstKeyword.crossCons(
				Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,14,new Object[]{env,
				globals}));
            return arg;
				}

						/// <summary>
						/// Same as TryFirstKeyword, but the applied list is (target, SecondKeyword)
						/// and the flatmap continuation is built with a different index.
						/// </summary>
						public  Flowable TrySecondKeyword( Sexp arg,  Environment env,  Globals globals)
				{
            if ((arg.symbolicP()))
                throw new UnknownErrorException("Condition not reducible to constant");
            if ((arg == Globals.FALSE))
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(
				env.lookupVariable(SymbolCatalog.TargetSymbol).crossCons(
				Keywords.SecondKeyword.crossCons(
				Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,13,new Object[]{env,
				globals}));
            return arg;
				}

						/// <summary>
						/// On FALSE it calls the procedure bound to MatchSymbol with (target, first
						/// pattern), both looked up in env, rather than applying a keyword. The
						/// match results are flatmapped through the continuation.
						/// </summary>
						public  Flowable TryFirstPattern( Sexp arg,  Environment env,  Globals globals)
				{
            if ((arg.symbolicP()))
                throw new UnknownErrorException("Condition not reducible to constant");
            if ((arg == Globals.FALSE))
                return env.lookupVariable(SymbolCatalog.MatchSymbol).apply(
				env.lookupVariable(SymbolCatalog.TargetSymbol).crossCons(
				env.lookupVariable(SymbolCatalog.FirstPatternSymbol).crossCons(
				Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,12,new Object[]{env,
				globals}));
            return arg;
				}

						/// <summary>
						/// Final check on a first-pattern result. A symbolic value throws. FALSE
						/// and any other value are both returned as they are, so this step only
						/// enforces the non-symbolic rule.
						/// </summary>
						public  Flowable ReturnFirstResult( Sexp arg,  Environment env,  Globals globals)
				{
            if ((arg.symbolicP()))
                throw new UnknownErrorException("Condition not reducible to constant");
            if ((arg == Globals.FALSE))
                return Globals.FALSE;
            return arg;
				}

						/// <summary>
						/// Mirrors TryFirstPattern for the pattern bound to SecondPatternSymbol,
						/// with its own continuation index.
						/// </summary>
						public  Flowable TrySecondPattern( Sexp arg,  Environment env,  Globals globals)
				{
            if ((arg.symbolicP()))
                throw new UnknownErrorException("Condition not reducible to constant");
            if ((arg == Globals.FALSE))
                return env.lookupVariable(SymbolCatalog.MatchSymbol).apply(
				env.lookupVariable(SymbolCatalog.TargetSymbol).crossCons(
				env.lookupVariable(SymbolCatalog.SecondPatternSymbol).crossCons(
				Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,10,new Object[]{env,
				globals}));
            return arg;
				}

						/// <summary>
						/// Same as ReturnFirstResult: throws on symbolic input and otherwise
						/// returns the value unchanged.
						/// </summary>
						public  Flowable ReturnSecondResult( Sexp arg,  Environment env,  Globals globals)
				{
            if ((arg.symbolicP()))
                throw new UnknownErrorException("Condition not reducible to constant");
            if ((arg == Globals.FALSE))
                return Globals.FALSE;
            return arg;
				}

						/// <summary>
						/// Matching starts from an empty PairFrame. The expression must be a list
						/// of exactly one element, and that element is handed on with the fresh
						/// frame. An empty list or a longer list yields the empty stream, meaning
						/// no match.
						/// </summary>
						public  Flowable MatchFirstPattern( Compound exp,  Environment env,  Globals globals)
				{
            var nframe = PairFrame.nil;
            {
				if ((exp != Compound.nil && exp.cdr == Compound.nil))
					return this.MatchFirstSegment(exp.car,nframe,env,globals);
				else
					return KStream.theEmptyStream;
				}
				}

						/// <summary>
						/// Only a SegmentAtom can match here. Its segment contents are unpacked as
						/// a list for the body check, and anything else fails with the empty
						/// stream.
						/// </summary>
						public  Flowable MatchFirstSegment( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
				{
            if ((exp is SegmentAtom))
                return this.MatchFirstSegmentBody((((SegmentAtom)exp)).segmentValue(),
				cframe,env,globals);
            return KStream.theEmptyStream;
				}

						/// <summary>
						/// The segment must hold exactly one element, which must itself be a
						/// segment (checked next). This gives two levels of segment nesting around
						/// the list that is scanned.
						/// </summary>
						public  Flowable MatchFirstSegmentBody( Compound exp,  Frame cframe,  Environment env,  Globals globals)
				{
            {
				if ((exp != Compound.nil && exp.cdr == Compound.nil))
					return this.MatchFirstInnerSegment(exp.car,cframe,env,globals);
				else
					return KStream.theEmptyStream;
				}
				}

						public  Flowable MatchFirstInnerSegment( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
				{
            if ((exp is SegmentAtom))
                return this.MatchFirstInnerSegmentBody((((SegmentAtom)exp)).segmentValue(),
				cframe,env,globals);
            return KStream.theEmptyStream;
				}

						/// <summary>
						/// The scan starts with both the cursor and the segment start at the head
						/// of the inner list.
						/// </summary>
						public  Flowable MatchFirstInnerSegmentBody( Compound exp,  Frame cframe,  Environment env,  Globals globals)
				{
            return this.ScanFirstSegment(exp, exp, cframe, env, globals);
				}

						/// <summary>
						/// Tries each position of the list in turn, looking for an element that
						/// matches the alternative functor.
						/// </summary>
						public  Flowable ScanFirstSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
				{
            // Keeps the frame as it was before the iteration binding, so the deferred promise can
            // rebuild its scan from the original frame.
            var fframe = cframe;
            Flowable res = null;
            // The segment runs from iseg to the current cursor exp. At the first position it is
            // empty, because start and end are the same.
            SegmentAtom ise = new SegmentAtom(iseg,exp);
            // The frame is bound to this same SegmentAtom object, so each later setEnd call also
            // changes what the binding shows.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.IterationSegmentSymbol,(Flowable)ise));
            while ((exp != Compound.nil)) {
            // On the first position that gives a non-empty stream, those results are returned
            // interleaved with a promise. The promise holds the current position, iseg and the
            // original frame, so results from later positions can be produced lazily.
            if (((res = this.MatchFirstElement(exp, cframe, env, globals)) != KStream.theEmptyStream))
                return res.interleave((Forzable)
				(new GenericPromise(this,8,new Object[]{exp,
				iseg,fframe,env,
				globals})));
            exp=exp.cdr;
            // The segment end advances with the cursor. For a list (a b c) where a fails, the
            // segment now spans just (a) and the cursor is at (b c).
            ise.setEnd(exp);
            }; // End While
            // Reached only when the cursor has hit nil, so this call returns the empty stream.
            return this.MatchFirstElement(exp, cframe, env, globals);
				}

						/// <summary>
						/// Matches the head element as a functor call. Each frame it produces is
						/// flatmapped with a continuation holding the tail exp.cdr, so the
						/// remainder can be bound afterwards.
						/// </summary>
						public  Flowable MatchFirstElement( Compound exp,  Frame cframe,  Environment env,  Globals globals)
				{
            if ((exp != Compound.nil))
                return this.MatchFirstFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,7,new Object[]{exp.cdr,
				env,globals}));
            return KStream.theEmptyStream;
				}

						public  Flowable BindFirstRest( Compound exp,  Frame cframe,  Environment env,  Globals globals)
				{
            return this.BindFirstRestSegment(exp, exp, cframe, env, globals);
				}

						/// <summary>
						/// Binds RestSymbol to a segment covering the whole tail from exp to the
						/// end of the list. The extended frame is returned as the result.
						/// </summary>
						public  Flowable BindFirstRestSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
				{
            return cframe.addBinding(new Binding(SymbolCatalog.RestSymbol,
			   (Flowable)new SegmentAtom(exp,Compound.nil)));
				}

						public  Flowable MatchFirstFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
				{
            // The helper returns null when exp is not a form headed by AlternativeFunctorSymbol.
            // On success its return is cast to Compound, and its cdr (the arguments) is matched.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AlternativeFunctorSymbol)) != null))
                return this.MatchFirstArguments((((Compound)exp)).cdr,cframe,env,
				globals);
            return KStream.theEmptyStream;
				}

						public  Flowable MatchFirstArguments( Compound exp,  Frame cframe,  Environment env,  Globals globals)
				{
            return this.BindFirstArguments(exp, exp, cframe, env, globals);
				}

						/// <summary>
						/// Binds ArgumentsSymbol to a segment spanning every argument after the
						/// functor, with nothing else checked.
						/// </summary>
						public  Flowable BindFirstArguments( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
				{
            return cframe.addBinding(new Binding(SymbolCatalog.ArgumentsSymbol,
			   (Flowable)new SegmentAtom(exp,Compound.nil)));
				}

						/// <summary>
						/// Constant TRUE, returned once the first pattern has matched.
						/// </summary>
						public  Flowable FirstPatternSucceeded( Environment env,  Globals globals)
				{
            return Globals.TRUE;
				}

						/// <summary>
						/// Second-pattern entry. It differs from the first in that the one-element
						/// segment's contents are scanned directly, with no inner segment level.
						/// </summary>
						public  Flowable MatchSecondPattern( Compound exp,  Environment env,  Globals globals)
				{
            var nframe = PairFrame.nil;
            {
				if ((exp != Compound.nil && exp.cdr == Compound.nil))
					return this.MatchSecondSegment(exp.car,nframe,env,globals);
				else
					return KStream.theEmptyStream;
				}
				}

						public  Flowable MatchSecondSegment( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
				{
            if ((exp is SegmentAtom))
                return this.MatchSecondSegmentBody((((SegmentAtom)exp)).segmentValue(),
				cframe,env,globals);
            return KStream.theEmptyStream;
				}

						public  Flowable MatchSecondSegmentBody( Compound exp,  Frame cframe,  Environment env,  Globals globals)
				{
            return this.ScanSecondSegment(exp, exp, cframe, env, globals);
				}

						/// <summary>
						/// Same scanning logic as ScanFirstSegment, with its own promise index for
						/// the deferred later positions.
						/// </summary>
						public  Flowable ScanSecondSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
				{
            var fframe = cframe;
            Flowable res = null;
            SegmentAtom ise = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.IterationSegmentSymbol,(Flowable)ise));
            while ((exp != Compound.nil)) {
            if (((res = this.MatchSecondElement(exp, cframe, env, globals)) != KStream.theEmptyStream))
                return res.interleave((Forzable)
				(new GenericPromise(this,5,new Object[]{exp,
				iseg,fframe,env,
				globals})));
            exp=exp.cdr;
            ise.setEnd(exp);
            }; // End While
            return this.MatchSecondElement(exp, cframe, env, globals);
				}

						/// <summary>
						/// Like MatchFirstElement, but flatmapped through the second-pattern
						/// continuation.
						/// </summary>
						public  Flowable MatchSecondElement( Compound exp,  Frame cframe,  Environment env,  Globals globals)
				{
            if ((exp != Compound.nil))
                return this.MatchSecondFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,4,new Object[]{exp.cdr,
				env,globals}));
            return KStream.theEmptyStream;
				}

						public  Flowable BindSecondRest( Compound exp,  Frame cframe,  Environment env,  Globals globals)
				{
            return this.BindSecondRestSegment(exp, exp, cframe, env, globals);
				}

						/// <summary>
						/// Binds RestSymbol to the tail, as in the first-pattern chain.
						/// </summary>
						public  Flowable BindSecondRestSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
				{
            return cframe.addBinding(new Binding(SymbolCatalog.RestSymbol,
			   (Flowable)new SegmentAtom(exp,Compound.nil)));
				}

						/// <summary>
						/// Uses the same alternative-functor check as the first chain, so both
						/// patterns look for the same functor.
						/// </summary>
						public  Flowable MatchSecondFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
				{
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AlternativeFunctorSymbol)) != null))
                return this.MatchSecondArguments((((Compound)exp)).cdr,cframe,env,
				globals);
            return KStream.theEmptyStream;
				}

						public  Flowable MatchSecondArguments( Compound exp,  Frame cframe,  Environment env,  Globals globals)
				{
            return this.BindSecondArguments(exp, exp, cframe, env, globals);
				}

						/// <summary>
						/// Binds ArgumentsSymbol to all functor arguments for the second pattern.
						/// </summary>
						public  Flowable BindSecondArguments( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
				{
            return cframe.addBinding(new Binding(SymbolCatalog.ArgumentsSymbol,
			   (Flowable)new SegmentAtom(exp,Compound.nil)));
				}

						public  Flowable SecondPatternSucceeded( Environment env,  Globals globals)
				{
            return Globals.TRUE;
				}

						/// <summary>
						/// Succeeds with an empty frame, one with no bindings, only when the
						/// expression is a one-element list. Its content is not inspected.
						/// </summary>
						public  Flowable MatchEmptyPattern( Compound exp,  Environment env,  Globals globals)
				{
            var frame = PairFrame.nil;
            {
				if ((exp != Compound.nil && exp.cdr == Compound.nil))
					return frame;
				else
					return KStream.theEmptyStream;
				}
				}

						/// <summary>
						/// FALSE result used when the empty pattern does not apply.
						/// </summary>
						public  Flowable EmptyPatternFailed( Environment env,  Globals globals)
				{
            return Globals.FALSE;
				}

						/// <summary>
						/// For a one-element list, binds ValueSymbol to that element in a new
						/// frame. Otherwise the empty stream signals no match.
						/// </summary>
						public  Flowable BindValuePattern( Compound exp,  Environment env,  Globals globals)
				{
            Frame frame = PairFrame.nil;
            {
				if ((exp != Compound.nil && exp.cdr == Compound.nil))
					{
				frame=frame.addBinding(new Binding(SymbolCatalog.ValueSymbol,(Flowable)exp.car));
				return frame;
				}
				else
				return KStream.theEmptyStream;
				}
				}

						/// <summary>
						/// Entry point: evaluation is delegated entirely to Evaluate with the same
						/// environment and globals.
						/// </summary>
						public  Flowable Execute( Environment env,  Globals globals)
				{
            return this.Evaluate(env, globals);
				}
}
}
