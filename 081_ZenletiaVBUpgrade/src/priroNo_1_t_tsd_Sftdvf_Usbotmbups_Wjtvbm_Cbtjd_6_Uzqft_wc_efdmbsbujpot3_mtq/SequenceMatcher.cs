/*
 * Searches the argument list of a z182923 form for an element form with functor z183227, trying
 * every position from the start. At each match it binds z182363 to the segment before the element,
 * z183679 to the element's arguments and m82346 to the tail after it. MatchSegmentAt walks the
 * list, MatchElements matches one position and chains the rest binding through flatmap, and a
 * GenericPromise carries the search on from the next position. The values stored in the promise
 * and the internal function must stay in the order that call reads them back by label. The
 * constructor registers the instance under z184169.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq {
	
	[System.Serializable()]
	public class SequenceMatcher : Property {
		
		public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182923)))
				return MatchSequenceArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSequenceArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSegmentAt(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchSegmentAt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			// nframe keeps the frame from before the z182363 binding, so the promise restarts
			// later positions from it and does not carry this position's segment binding.
			Frame nframe = cframe;
			Flowable retval = null;
			SegmentAtom atom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(
				new Binding(SymbolCatalog.z182363, 
				            atom));
			
			// For (a (elem x) b), position a fails and the segment end moves on; at ((elem x) b)
			// the element matches, x is bound under z183679 and (b) under m82346, and the promise
			// later resumes from (b).
			while (exp != Compound.nil) {
				retval = MatchElements(exp, cframe, env, globals);
				if (retval != KStream.theEmptyStream) {
					// Results found at this position come first, interleaved with the search at
					// later positions instead of waiting for it.
					return retval.interleave(
						new GenericPromise(this, 1, 
						                   exp, 
						                   iseg, 
						                   nframe, env, globals));
				}
				// we continue now
				exp = exp.cdr;
				// The segment atom bound above now ends at the new position, so the prefix grows
				// by one element per step.
				atom.setEnd(exp);
			}
			
			// The loop ends only when exp is nil, and MatchElements returns the empty stream for
			// nil.
			return  MatchElements(exp, cframe, env, globals);
		}
		
		public Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			if (exp != Compound.nil) {
				// Each frame from the element match goes to call with label 0, which binds the
				// tail exp.cdr under m82346.
				return MatchElementFunctor(exp.car, cframe, env, globals)
					.flatmap(
						new GenericInternalFunction(this, 0,
						                            exp.cdr,
						                            env, globals)
						);
			} else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			cframe = cframe.addBinding(
				new Binding(SymbolCatalog.m82346, 
				            new SegmentAtom(exp, Compound.nil)));
			
			return cframe;
		}
		
		public Flowable MatchElementFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z183227)))
				return MatchElementArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchElementArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindElement(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindElement(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			cframe = cframe.addBinding(
				new Binding(SymbolCatalog.z183679, 
				            new SegmentAtom(exp, Compound.nil)));
			
			return cframe;
		}
		
		public override Flowable call(int label, object[] state, Sexp arg) {
			
			Flowable retval = null;
			switch (label) {
				case 1:
					// state holds exp, iseg, the frame from before the segment binding, env and
					// globals, in that order; taking cdr moves the search one element past the
					// last match.
					retval = MatchSegmentAt(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
				
				case 0:
					// arg is the frame produced by the element match, and state holds the tail,
					// env and globals.
					retval = MatchRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			
			return retval;
		}
		
		public SequenceMatcher(Environment e, Globals g) {
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.z184169;
			this.env.defineVariable(SymbolCatalog.z184169, this);
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
			
			Flowable retval = null;
			Frame frame = PairFrame.nil;
			
			if (!AMHelper.isType(SymbolCatalog.z182263, exp, env, globals))
				return KStream.theEmptyStream;
			
			if (MatchSequenceFunctor(exp, frame, env, globals) != KStream.theEmptyStream)
				return KStream.theEmptyStream;
			retval = frame;
			return retval;
		}
	}
}
