/*
 * Matches s-expressions against nested patterns and returns streams of binding frames: the empty
 * stream means no match, and a frame is returned directly as a successful result. Lists are walked
 * one element at a time. Each element's frames are flatmapped into a numbered
 * GenericInternalFunction that carries the rest of the list, env and globals, and that numbered
 * function continues the walk. Segment variables are matched by growing a SegmentAtom one cell at
 * a time until the rest of the list matches. The remaining alternatives are then passed to a
 * numbered GenericPromise and interleaved with the frames already found. m268632 uses this
 * machinery as a yes/no test on a value computed from the environment.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using matcher = Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using parser = Zenletia.Kablok.Runtime.parser;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
    public partial class AmbClosure : ClosureAtom
    {
        /// <summary>
        /// A nil list matches with the frame unchanged. For a non-nil list, the first element must
        /// be a Nop form with no arguments, and its frames are flatmapped into function 32 together
        /// with the whole list, env and globals.
        /// </summary>
        public streams.Flowable z1268655(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	if (compounds.Compound.nil!=exp) {
        		streams.Flowable iseg = m268654(exp.car, cframe, env, globals);
        		if (streams.KStream.theEmptyStream!=iseg) {
        			// z1268653 yields the empty stream for any non-nil exp, and exp is non-nil
        			// here, so the interleaved second stream adds no frames and all results come
        			// from the flatmap.
        			return (iseg.flatmap(new GenericInternalFunction(this, 32, new object[] {exp, env, globals}))).interleave((streams.Forzable)(z1268653(exp, cframe, env, globals)));
        		} else {
        			// The head did not match, and since exp is non-nil this call yields the empty
        			// stream, which means no match.
        			return z1268653(exp, cframe, env, globals);
        		}
        	}
        	// This is reached only when exp is nil, and for nil z1268653 returns cframe unchanged.
        	return z1268653(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// This is the element matcher that z1268655 uses for the list head, and it delegates
        /// unchanged to z1268651.
        /// </summary>
        public streams.Flowable m268654(parser.sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	return z1268651(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only on the empty list, returning the frame as is; any leftover elements mean
        /// no match.
        /// </summary>
        public streams.Flowable z1268653(parser.sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	if (compounds.Compound.nil==exp) {
        		return cframe;
        	}
        	return streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// A null from wfeFunctorCheckExpression is treated as no match; otherwise the result is
        /// cast to Compound and only the arguments after the Nop head are checked.
        /// </summary>
        public streams.Flowable z1268651(parser.sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	if (null!=(exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Nop))) {
        		return m268650(((parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        	}
        	return streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires an empty argument list, so a Nop-headed form with no arguments yields cframe,
        /// while one with any argument yields the empty stream.
        /// </summary>
        public streams.Flowable m268650(parser.sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	if (compounds.Compound.nil==exp) {
        		return cframe;
        	}
        	return streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds Nop to exp through z1268647 and interleaves those frames with promise 31. The
        /// promise is given cframeOriginal, the frame from before that binding, rather than the
        /// extended one.
        /// </summary>
        public streams.Flowable z1268645(parser.sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	environments.Frame cframeOriginal = cframe;
        	streams.Flowable p1 = null;
        	p1 = z1268647(exp, cframe, env, globals);
        	return (p1.interleave(new GenericPromise(this, 31, new object[] {exp, cframeOriginal, env, globals})));
        }
        
        public streams.Flowable z1268649(parser.sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	// addBinding returns the extended frame, which is assigned back and returned directly
        	// as the successful result.
        	cframe = cframe.addBinding(new environments.Binding(ParserSymbols.FinallyKeyword, exp));
        	return cframe;
        }
        
        /// <summary>
        /// Binds CatchKeyword to the whole expression and returns the extended frame as the result.
        /// </summary>
        public streams.Flowable m268648(parser.sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	cframe = cframe.addBinding(new environments.Binding(ParserSymbols.CatchKeyword, exp));
        	return cframe;
        }
        
        public streams.Flowable z1268647(parser.sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Nop, exp));
        	return cframe;
        }
        
        /// <summary>
        /// Looks up CaretKeyword in env and applies it, with null as the second argument, to the
        /// value of Sch crossConsed onto nil. The head of the resulting stream becomes bfail.
        /// Matching starts from the empty PairFrame, and the result is TRUE if at least one frame
        /// is produced and FALSE otherwise.
        /// </summary>
        public streams.Flowable m268632(environments.Environment env, Globals globals) {
        	parser.sexpressions.Sexp bfail = (env.lookupVariable(ParserSymbols.CaretKeyword).apply(env.lookupVariable(ParserSymbols.Sch).crossCons(compounds.Compound.nil), null, globals)).getHead();
        	streams.Flowable filtered = null;
        	environments.Frame eFrame = environments.PairFrame.nil;
        	// filtered is only compared with the empty stream; its frames are never inspected.
        	if (streams.KStream.theEmptyStream!=(filtered = m268640(bfail, eFrame, env, globals))) {
        		return Globals.TRUE;
        	}
        	return Globals.FALSE;
        }
        
        /// <summary>
        /// A null from wfeCheckExpression means no match; otherwise the checked value is walked as
        /// a list from its first element.
        /// </summary>
        public streams.Flowable m268640(parser.sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	if (null!=(exp = matcher.WfeHelper.wfeCheckExpression(exp))) {
        		return z1268639((parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
        	}
        	return streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires a non-empty list. The head goes through m268634, and each resulting frame is
        /// flatmapped into function 29 with the tail, env and globals.
        /// </summary>
        public streams.Flowable z1268639(parser.sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	if (compounds.Compound.nil!=exp) {
        		return (m268634(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 29, new object[] {exp.cdr, env, globals})));
        	}
        	return streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds Rest to a segment running from exp to nil, which covers the entire remaining list,
        /// so this always succeeds. For (a b), Rest covers both elements.
        /// </summary>
        public streams.Flowable z1268633(parser.sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	return m268638(exp, exp, cframe, env, globals);
        }
        
        public streams.Flowable m268638(parser.sexpressions.compounds.Compound exp, parser.sexpressions.compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals) {
        	return cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Rest, new atoms.SegmentAtom(exp, compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Binds CatchKeyword to exp through m268636 and interleaves the result with promise 28,
        /// which receives the frame from before that binding.
        /// </summary>
        public streams.Flowable m268634(parser.sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	environments.Frame cframeOriginal = cframe;
        	streams.Flowable p1 = null;
        	p1 = m268636(exp, cframe, env, globals);
        	return (p1.interleave(new GenericPromise(this, 28, new object[] {exp, cframeOriginal, env, globals})));
        }
        
        public streams.Flowable z1268637(parser.sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	cframe = cframe.addBinding(new environments.Binding(ParserSymbols.FinallyKeyword, exp));
        	return cframe;
        }
        
        public streams.Flowable m268636(parser.sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	cframe = cframe.addBinding(new environments.Binding(ParserSymbols.CatchKeyword, exp));
        	return cframe;
        }
        
        /// <summary>
        /// Accepts only a SeqKeyword-headed form and hands its argument list to the segment search
        /// that starts at z1268629.
        /// </summary>
        public streams.Flowable m268630(parser.sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	if (null!=(exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword))) {
        		return z1268629(((parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        	}
        	return streams.KStream.theEmptyStream;
        }
        
        public streams.Flowable z1268629(parser.sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	return m268542(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// seg starts empty, with both its start and end at exp, and is bound into cframe before
        /// the loop. Each failed try steps exp one cell and moves seg's end, so the same seg object
        /// held by the binding grows. For (a b c), seg covers (), then (a), then (a b), then (a b
        /// c) while the rest is tried after each.
        /// </summary>
        public streams.Flowable m268542(parser.sexpressions.compounds.Compound exp, parser.sexpressions.compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals) {
        	environments.Frame cframeOriginal = cframe;
        	streams.Flowable filtered = null;
        	atoms.SegmentAtom seg = new atoms.SegmentAtom(iseg, exp);
        	cframe = cframe.addBinding(new environments.Binding(ParserSymbols.S1, seg));
        	while (compounds.Compound.nil!=exp) {
        		// At the first position where the rest matches, those frames are interleaved with
        		// promise 27. The promise receives the current exp, iseg and the frame without the
        		// segment binding.
        		if (streams.KStream.theEmptyStream!=(filtered = m268620(exp, cframe, env, globals))) {
        			return (filtered.interleave(new GenericPromise(this, 27, new object[] {exp, iseg, cframeOriginal, env, globals})));
        		}
        		exp = exp.cdr;
        		seg.setEnd(exp);
        	}
        	// exp is nil here, and m268620 returns the empty stream for nil, so when no position
        	// matched the result is no match.
        	return m268620(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// At least one element must follow the segment. Its head is matched by m268570, and the
        /// frames pass through function 21 and then function 26 with the tail.
        /// </summary>
        public streams.Flowable m268620(parser.sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	if (compounds.Compound.nil!=exp) {
        		return (m268570(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] {env, globals}))).flatmap(new GenericInternalFunction(this, 26, new object[] {exp.cdr, env, globals}));
        	}
        	return streams.KStream.theEmptyStream;
        }
        
        public streams.Flowable z1268543(parser.sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	return z1268573(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Uses the same segment search as m268542, but binds S2, tests z1268611 at each position
        /// and hands the remaining alternatives to promise 25.
        /// </summary>
        public streams.Flowable z1268573(parser.sexpressions.compounds.Compound exp, parser.sexpressions.compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals) {
        	environments.Frame cframeOriginal = cframe;
        	streams.Flowable filtered = null;
        	atoms.SegmentAtom seg = new atoms.SegmentAtom(iseg, exp);
        	cframe = cframe.addBinding(new environments.Binding(ParserSymbols.S2, seg));
        	while (compounds.Compound.nil!=exp) {
        		if (streams.KStream.theEmptyStream!=(filtered = z1268611(exp, cframe, env, globals))) {
        			return (filtered.interleave(new GenericPromise(this, 25, new object[] {exp, iseg, cframeOriginal, env, globals})));
        		}
        		exp = exp.cdr;
        		seg.setEnd(exp);
        	}
        	// exp is nil here, and z1268611 yields the empty stream for nil.
        	return z1268611(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The element after the segment must be a TryKeyword form, checked by z1268609. Its frames
        /// go into function 24 with the tail.
        /// </summary>
        public streams.Flowable z1268611(parser.sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	if (compounds.Compound.nil!=exp) {
        		return (z1268609(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new object[] {exp.cdr, env, globals})));
        	}
        	return streams.KStream.theEmptyStream;
        }
        
        public streams.Flowable m268574(parser.sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	return m268610(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S5 to everything from exp to nil, so any remainder matches, including an empty
        /// one.
        /// </summary>
        public streams.Flowable m268610(parser.sexpressions.compounds.Compound exp, parser.sexpressions.compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals) {
        	return cframe = cframe.addBinding(new environments.Binding(ParserSymbols.S5, new atoms.SegmentAtom(exp, compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Accepts only a TryKeyword-headed form; its arguments reach the segment search in
        /// z1268575 through m268608.
        /// </summary>
        public streams.Flowable z1268609(parser.sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	if (null!=(exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TryKeyword))) {
        		return m268608(((parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        	}
        	return streams.KStream.theEmptyStream;
        }
        
        public streams.Flowable m268608(parser.sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	return z1268575(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Uses the same segment search again, binding St1, testing z1268599 at each position and
        /// passing the remaining alternatives to promise 23.
        /// </summary>
        public streams.Flowable z1268575(parser.sexpressions.compounds.Compound exp, parser.sexpressions.compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals) {
        	environments.Frame cframeOriginal = cframe;
        	streams.Flowable filtered = null;
        	atoms.SegmentAtom seg = new atoms.SegmentAtom(iseg, exp);
        	cframe = cframe.addBinding(new environments.Binding(ParserSymbols.St1, seg));
        	while (compounds.Compound.nil!=exp) {
        		if (streams.KStream.theEmptyStream!=(filtered = z1268599(exp, cframe, env, globals))) {
        			return (filtered.interleave(new GenericPromise(this, 23, new object[] {exp, iseg, cframeOriginal, env, globals})));
        		}
        		exp = exp.cdr;
        		seg.setEnd(exp);
        	}
        	// exp is nil here, and z1268599 returns the empty stream for nil.
        	return z1268599(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The head element is matched by MatchSchArgs using an EllipsisMatcher over env. The
        /// frames are flatmapped into a SchMatcherInternalFunction for Sch built from the same
        /// element, and then into function 22 with the tail. Each stage gets its own
        /// EllipsisMatcher instance.
        /// </summary>
        public streams.Flowable z1268599(parser.sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	if (compounds.Compound.nil!=exp) {
        		return ((new matcher.MatchSchArgs()).apply(new matcher.SchMatcherFuncList(new EllipsisMatcher(env), null), exp.car, cframe, env, globals).flatmap(new matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new matcher.SchMatcherFuncList(new EllipsisMatcher(env), null), exp.car, env))).flatmap(new GenericInternalFunction(this, 22, new object[] {exp.cdr, env, globals}));
        	}
        	return streams.KStream.theEmptyStream;
        }
        
        public streams.Flowable m268576(parser.sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals) {
        	return m268598(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds St2 to everything from exp to nil, so it matches any remainder; a nil exp gives a
        /// segment from nil to nil.
        /// </summary>
        public streams.Flowable m268598(parser.sexpressions.compounds.Compound exp, parser.sexpressions.compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals) {
        	return cframe = cframe.addBinding(new environments.Binding(ParserSymbols.St2, new atoms.SegmentAtom(exp, compounds.Compound.nil)));
        }
    }
}
