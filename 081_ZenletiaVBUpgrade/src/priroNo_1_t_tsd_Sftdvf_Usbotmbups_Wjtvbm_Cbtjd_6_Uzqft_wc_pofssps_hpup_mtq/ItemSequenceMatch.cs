/*
 * Matches a pattern expression against six alternative forms, each recognised by its own functor
 * symbol, and returns a lazy stream of binding frames. smatch starts from an empty PairFrame and
 * calls MatchItems. MatchItems tries the leading form first and chains the rest through
 * GenericPromise labels 4 down to 0, which call handles, so the order is leading, fixed, trailing,
 * binding, single, empty. Each form yields either the incoming frame, sometimes extended by one
 * binding, or the empty stream. The leading, fixed, trailing and empty forms match only a bare
 * functor with no arguments.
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
	public class ItemSequenceMatch : Property
	{

		/// <summary>
		/// Every alternative gets the same expression and starting frame. The leading form runs at
		/// once, while all later alternatives are deferred behind the promise that is interleaved
		/// with its result.
		/// </summary>
		public Flowable MatchItems( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			Frame zfinalframe = cframe;
			Flowable allresults = null
			;
			allresults = MatchLeadingForm(exp,cframe,env,globals);
			// Label 4 in call runs the fixed form and chains label 3, and so on down to 0. call
			// casts the state array back as exp, frame, env, globals, so it must keep that order.
			return allresults.interleave(new GenericPromise(this,4,
				new object[] {exp,zfinalframe,env,globals}
			))
			;
		}
		public Flowable MatchEmptyCase( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			return MatchEmptyForm(exp,cframe,env,globals);
		}
		public Flowable MatchSingleCase( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			return MatchSingleForm(exp,cframe,env,globals);
		}
		public Flowable MatchBindingCase( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			return MatchBindingForm(exp,cframe,env,globals);
		}
		public Flowable MatchTrailingCase( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			return MatchTrailingForm(exp,cframe,env,globals);
		}
		public Flowable MatchFixedCase( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			return MatchFixedForm(exp,cframe,env,globals);
		}
		/// <summary>
		/// A form not headed by m91400 yields no results. Otherwise MatchEmptyEnd accepts only an
		/// empty argument list, so m91400 alone succeeds and m91400 followed by x fails; the fixed,
		/// trailing and leading forms below follow the same pattern with their own symbols.
		/// </summary>
		public Flowable MatchEmptyForm( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// A non-null result means the functor matched, and the returned expression is then
			// treated as a Compound whose cdr is the argument list.
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m91400))) {
				return MatchEmptyEnd(((Compound)exp).cdr,cframe,env,globals)
				;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyEnd( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if(exp == Compound.nil) {
				// The frame itself is returned as the single result, with no new binding added.
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleForm( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z191397))) {
				return BindSingleElement(((Compound)exp).cdr,cframe,env,globals)
				;
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindSingleElement( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// Exactly one argument is required: for z191397 followed by x, the frame gains m91394
			// bound to x. Zero arguments, or two or more, give the empty stream.
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(Symbols.m91394,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchBindingForm( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z191393))) {
				return ExpandRestSegment(((Compound)exp).cdr,cframe,env,globals)
				;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandRestSegment( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return BindRestSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindRestSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			// Binds m91390 to a segment from the first argument up to nil, so any count of
			// arguments matches, including none, in which case the segment is empty.
			cframe = cframe.addBinding(new Binding(Symbols.m91390,new SegmentAtom(exp,Compound.nil)));

			return cframe;
		}
		public Flowable MatchTrailingForm( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m91388))) {
				return MatchTrailingEnd(((Compound)exp).cdr,cframe,env,globals)
				;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchTrailingEnd( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if(exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFixedForm( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z191385))) {
				return MatchFixedEnd(((Compound)exp).cdr,cframe,env,globals)
				;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFixedEnd( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if(exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchLeadingForm( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m91382))) {
				return MatchLeadingEnd(((Compound)exp).cdr,cframe,env,globals)
				;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchLeadingEnd( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if(exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation entry for the promises built in MatchItems and in each case below. Each
		/// label runs one alternative and interleaves its result with the promise for the next
		/// lower label.
		/// </summary>
		public override Flowable call( int label, object[] state, Sexp arg )
		{
			Flowable zvresult = null
			;
			switch(label) {
				case 4 : {
					return MatchFixedCase((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,3,
						new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}
					))
					;
				}
				case 3 : {
					return MatchTrailingCase((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,2,
						new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}
					))
					;
				}
				case 2 : {
					return MatchBindingCase((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,1,
						new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}
					))
					;
				}
				case 1 : {
					return MatchSingleCase((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,0,
						new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}
					))
					;
				}
				// The empty form is the last alternative, so no further promise is chained.
				case 0 : {
					return MatchEmptyCase((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
					;
				}
			}
			// Any label outside 0 to 4 falls through and returns null.
			return zvresult;
		}
		public ItemSequenceMatch( Environment environment ,Globals globals ) : base() {
			this.env = environment;
			// Registers under m91414, the same symbol TypedSegmentMatch uses; both are kept,
			// and whichever constructor runs later is tried first.
			this.globals = globals; this.type = Symbols.m91414;
			this.env.defineVariable(Symbols.m91414,this);
		}
		/// <summary>
		/// Matching starts from PairFrame.nil, so every binding in a result frame comes from this
		/// matcher.
		/// </summary>
		public override Flowable smatch( Sexp exp, Environment env, Globals globals )
		{
			Flowable bresult = null;
			PairFrame start = PairFrame.nil
			;
			bresult = MatchItems( exp, start, env, globals)
			;
			return bresult;
		}
	}
}
