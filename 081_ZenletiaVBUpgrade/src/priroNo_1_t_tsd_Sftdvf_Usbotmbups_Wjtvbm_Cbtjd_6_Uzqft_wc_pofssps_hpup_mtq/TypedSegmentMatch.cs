/*
 * Matches a form headed by m91434 whose arguments split into three parts: a leading segment of any
 * elements, one element of type m91414, and a tail in which every element is of type m91418.
 * MatchSegments tries each split point and binds z191431 to the skipped prefix. MatchTypedItem
 * checks the pivot element, and MatchRemainingSegments checks the tail and binds it to z191421.
 * Further split points are deferred through a GenericPromise, and element checks that return
 * several frames go through a GenericInternalFunction; both reach call, with labels 1 and 0.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.VBUpgrade.Reports;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq
{	
	[Serializable]
	public class TypedSegmentMatch : Property
	{

		public Flowable MatchForm( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m91434))) {
				return MatchSequence(((Compound)exp).cdr,cframe,env,globals)
				;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSequence( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return MatchSegments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// iseg marks where the prefix starts and stays fixed, while exp is the split point being
		/// tried. For arguments a b c, the prefix is tried as empty, then as a, then as a b, with
		/// the pivot at a, b and c in turn.
		/// </summary>
		public Flowable MatchSegments( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			Frame zorigenvenzframe = cframe;
			Flowable bresult = null;
			SegmentAtom zv_segment = new SegmentAtom(iseg,exp);
			// setEnd below moves the end of this same SegmentAtom each time the split point
			// advances.
			cframe = cframe.addBinding(new Binding(Symbols.z191431,zv_segment));
			while(exp != Compound.nil) {
				if(KStream.theEmptyStream != (bresult = MatchTypedItem(exp,cframe,env,globals)))
				{
					// At the first split point with results, the remaining split points are
					// deferred. Label 1 resumes at the next element with the original frame, which
					// lacks this call's z191431 binding, so each resumed split binds its own
					// prefix.
					return bresult.interleave(new GenericPromise(this,1,
						new object[] {exp,iseg,zorigenvenzframe,env,globals}
					))
					;
				}
				exp = exp.cdr;
				zv_segment.setEnd(exp);
			}
			// This line is reached only with exp at nil, where MatchTypedItem yields the empty
			// stream. So a split after the last element never matches, and an empty argument list
			// has no results.
			return MatchTypedItem(exp,cframe,env,globals);
		}
		public Flowable MatchTypedItem( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if(exp != Compound.nil) {
				// m91414 is also the symbol both matcher constructors register under.
				if(!AMHelper.isType(Symbols.m91414,exp.car,env,globals)) {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr
				;
			}
			else {
				return KStream.theEmptyStream;
			}
			return MatchRemainingSegments(exp,exp,cframe,env,globals);
		}
		public Flowable MatchRemainingSegments( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			Flowable head = null
			;
			Frame zorigenvenzframe = cframe;
			SegmentAtom zv_segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.z191421,zv_segment));
			while(exp != Compound.nil) {
				// Element checks use the frame without the z191421 binding. When a check gives a
				// single result, that frame replaces it for the next element.
				if(KStream.theEmptyStream != (head = MatchTypeAtom(exp.car,zorigenvenzframe,env,globals)))
				{
					exp = exp.cdr
					;
					if(head.isSingletonStream()) {
						zorigenvenzframe = (Frame)head.getHead()
						;
					}
					else {
						// When a check yields several frames, label 0 continues the tail walk from
						// the next element once per frame, rebinding z191421 from iseg.
						return head.flatmap(new GenericInternalFunction(this,0,
							new object[] {exp,iseg,env,globals}
						))
						;
					}
				}
				else {
					// exp is not nil here, so a failed element check ends this branch with the
					// empty stream.
					return MatchEnd(exp,cframe,env,globals);
				}
				zv_segment.setEnd(exp);
			}
			// Every tail element passed, so the result is cframe, which carries the z191421
			// segment now spanning the whole tail.
			return MatchEnd(exp,cframe,env,globals);
		}
		public Flowable MatchTypeAtom( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if(!AMHelper.isType(Symbols.m91418,exp,env,globals)) {
				return KStream.theEmptyStream;
			}
			return cframe
			;
		}
		public Flowable MatchEnd( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if(exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public override Flowable call( int label, object[] state, Sexp arg )
		{
			Flowable zvresult = null
			;
			switch(label) {
				case 1 : {
					zvresult = MatchSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4])
					;
					break;
				}
				case 0 : {
					zvresult = MatchRemainingSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3])
					;
					break;
				}
			}
			return zvresult;
		}
		public TypedSegmentMatch( Environment environment ,Globals globals ) : base() {
			this.env = environment;
			this.globals = globals; this.type = Symbols.m91414;
			this.env.defineVariable(Symbols.m91414,this);
		}
		/// <summary>
		/// Starts from an empty PairFrame, so result frames hold only this matcher's bindings.
		/// </summary>
		public override Flowable smatch( Sexp exp, Environment env, Globals globals )
		{
			Flowable bresult = null;
			PairFrame start = PairFrame.nil
			;
			bresult = MatchForm( exp, start, env, globals)
			;
			return bresult;
		}
	}
}
