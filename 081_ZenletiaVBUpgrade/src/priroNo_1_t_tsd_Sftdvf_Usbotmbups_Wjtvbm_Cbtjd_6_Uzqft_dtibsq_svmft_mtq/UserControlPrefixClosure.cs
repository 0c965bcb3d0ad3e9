/*
 * Implements four rewrite rules, chosen by closureid, that compute a name prefix from an argument
 * list. Each rule first matches the arguments into a Frame of bindings, or into
 * KStream.theEmptyStream on a mismatch, and then evaluates its result in the closure environment
 * adjoined with that frame. Rules 1 and 0 search a segment argument for an epair form at every
 * start position, lazily, through GenericPromise and GenericInternalFunction continuations that
 * come back through call with integer labels and state arrays. When exp is SymbolCallXOperator
 * those two rules yield results for every match; otherwise only the first match is used.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
	[Serializable]
	public class UserControlPrefixClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule apply runs: 3 prefix/namespace, 2 single name, 1 element with segment,
		/// 0 user control.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is ignored; env goes to the base class and is the environment that apply and
		/// call adjoin frames to.
		/// </summary>
		public UserControlPrefixClosure (int cid, Environment env,Globals globals) : base(env)
		{
			closureid = cid;
		}
		public Flowable MatchPrefixNamespace ( Compound exp, Environment env,Globals globals)
		{
			// Two arguments bind Prefix to the first and Namespace to the second; any other length
			// is a mismatch.
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2){
				cframe = cframe.addBinding ( new Binding ( SymbolCatalog.SymbolPrefix, (Flowable)exp.car )) ;
				exp = exp.cdr;
				cframe = cframe.addBinding ( new Binding ( SymbolCatalog.SymbolNamespace, (Flowable)exp.car )) ;
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnPrefix ( Environment env,Globals globals)
		{
			// Looks Prefix up in the adjoined environment, so rule 3 returns its first argument
			// unchanged.
			return env.lookupVariable(SymbolCatalog.SymbolPrefix);
		}
		public Flowable MatchSingleElementName ( Compound exp, Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Matches only a one-element list; nil or two or more elements fail.
			if((exp == Compound.nil ||  exp.cdr != Compound.nil)){
				return KStream.theEmptyStream;
			} else {
				cframe = cframe.addBinding ( new Binding ( SymbolCatalog.SymbolElementName, (Flowable)exp.car )) ;
				return cframe;
			}
		}
		public Flowable ReturnEmptyAtom ( Environment env,Globals globals)
		{
			// Rule 2's result ignores the bound ElementName.
			return AtomLiterals.EmptyAtom;
		}
		/// <summary>
		/// Needs exactly three arguments: the element name, bound as ElementName, a second value
		/// skipped unchecked, and a final SegmentAtom whose contents are searched.
		/// </summary>
		public Flowable MatchElementWithSegment ( Compound exp, Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool flag = (exp == Compound.nil);
			if((! flag)){
				cframe = cframe.addBinding ( new Binding ( SymbolCatalog.SymbolElementName, (Flowable)exp.car )) ;
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			flag = (exp == Compound.nil);
			if((! flag)){
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// The segment must be the last argument.
			flag = (exp == Compound.nil || exp.cdr != Compound.nil);
			if((! flag)){
				return MatchElementSegment(exp.car,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementSegment ( Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			// A third argument that is not a SegmentAtom is a mismatch.
			if(exp is SegmentAtom){
				return MatchElementSegmentValue(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementSegmentValue ( Compound exp, Frame cframe, Environment env,Globals globals)
		{
			return ScanElementSegment(exp , exp,cframe,env,globals);
		}
		/// <summary>
		/// S0 is bound to a SegmentAtom running from iseg up to the current position, and setEnd
		/// mutates that same object, so S0 grows as the scan moves on. The first nonempty match is
		/// returned interleaved with promise label 4, which rescans from the next position using
		/// cframe_old and a fresh S0, so later matches are only computed on demand. Example: for (a
		/// (epair x p) b) position a fails, S0 grows to (a), and the next position matches with
		/// S0=(a), S1=(b).
		/// </summary>
		public Flowable ScanElementSegment ( Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals)
		{
			Frame cframe_old = cframe;
			Flowable ret = null;
			SegmentAtom seg = new SegmentAtom (iseg,exp);
			cframe = cframe.addBinding ( new Binding ( SymbolCatalog.SymbolS0, (Flowable)seg ));
			while (exp != Compound.nil) {if((ret = MatchElementPairs(exp, cframe, env, globals)) != KStream.theEmptyStream){return ret.interleave(new GenericPromise(this,4, exp , iseg , cframe_old , env , globals));
}exp = exp.cdr;
				seg.setEnd(exp); }
			// exp is nil here, so this yields the empty stream and ends the scan.
			return MatchElementPairs(exp, cframe, env, globals);
		}
		public Flowable MatchElementPairs ( Compound exp, Frame cframe, Environment env,Globals globals)
		{
			// Each frame from matching the head as an epair goes to label 3, which binds S1 to the
			// elements after it.
			if(exp != Compound.nil){
				return MatchElementEpair(exp.car,cframe,env,globals)
.flatmap(new GenericInternalFunction(this, 3, exp.cdr , env , globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindElementRest ( Compound exp, Frame cframe, Environment env,Globals globals)
		{
			return BindElementRestSegment(exp , exp,cframe,env,globals);
		}
		public Flowable BindElementRestSegment ( Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals)
		{
			// S1 spans from exp to the end of the list, so with S0 and the epair it covers the
			// whole segment.
			return cframe = cframe.addBinding ( new Binding(SymbolCatalog.SymbolS1 , new SegmentAtom (exp , Compound.nil)));
		}
		public Flowable MatchElementEpair ( Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			// A non-null result from the check is treated as a Compound whose cdr is the epair's
			// body.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolEpair)) != null){
				return MatchElementEpairBody(((Compound)exp).cdr,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementEpairBody ( Compound exp, Frame cframe, Environment env,Globals globals)
		{
			if(exp.Length() == 2){
				// The epair's first element must equalp the ElementName bound from argument one;
				// its second becomes NewPrefix.
				if((! cframe.getBinding(SymbolCatalog.SymbolElementName).firstValue().equalp(exp.car))){
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding ( new Binding ( SymbolCatalog.SymbolNewPrefix, (Flowable)exp.car ));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BuildElementPrefix ( Environment env,Globals globals)
		{
			// Applies whatever StringAppend is bound to in env to the list (NewPrefix, DotAtom),
			// giving the new prefix followed by the dot atom.
			return env.lookupVariable(SymbolCatalog.SymbolStringAppend).apply(env.lookupVariable(SymbolCatalog.SymbolNewPrefix).crossCons(((Sexp)AtomLiterals.DotAtom).crossCons(Compound.nil))
, null , globals);
		}
		/// <summary>
		/// Same shape as MatchElementWithSegment, except that the second argument must equalp
		/// UserControlAtom.
		/// </summary>
		public Flowable MatchUserControl ( Compound exp, Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool flag = (exp == Compound.nil);
			if((! flag)){
				cframe = cframe.addBinding ( new Binding ( SymbolCatalog.SymbolElementName, (Flowable)exp.car )) ;
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			flag = (exp == Compound.nil || ! exp.car.equalp(AtomLiterals.UserControlAtom));
			if((! flag)){
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			flag = (exp == Compound.nil || exp.cdr != Compound.nil);
			if((! flag)){
				return MatchUserControlSegment(exp.car,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchUserControlSegment ( Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			if(exp is SegmentAtom){
				return MatchUserControlSegmentValue(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchUserControlSegmentValue ( Compound exp, Frame cframe, Environment env,Globals globals)
		{
			return ScanUserControlSegment(exp , exp,cframe,env,globals);
		}
		public Flowable ScanUserControlSegment ( Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals)
		{
			Frame cframe_old = cframe;
			Flowable ret = null;
			SegmentAtom seg = new SegmentAtom (iseg,exp);
			cframe = cframe.addBinding ( new Binding ( SymbolCatalog.SymbolS0, (Flowable)seg ));
			while (exp != Compound.nil) {if((ret = MatchUserControlPairs(exp, cframe, env, globals)) != KStream.theEmptyStream){return ret.interleave(new GenericPromise(this,1, exp , iseg , cframe_old , env , globals));
}exp = exp.cdr;
				seg.setEnd(exp); }
			return MatchUserControlPairs(exp, cframe, env, globals);
		}
		public Flowable MatchUserControlPairs ( Compound exp, Frame cframe, Environment env,Globals globals)
		{
			if(exp != Compound.nil){
				return MatchUserControlEpair(exp.car,cframe,env,globals)
.flatmap(new GenericInternalFunction(this, 0, exp.cdr , env , globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindUserControlRest ( Compound exp, Frame cframe, Environment env,Globals globals)		{
			return BindUserControlRestSegment(exp , exp,cframe,env,globals);
		}
		public Flowable BindUserControlRestSegment ( Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals)
		{
			return cframe = cframe.addBinding ( new Binding(SymbolCatalog.SymbolS1 , new SegmentAtom (exp , Compound.nil)));
		}
		public Flowable MatchUserControlEpair ( Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolEpair)) != null){
				return MatchUserControlEpairBody(((Compound)exp).cdr,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchUserControlEpairBody ( Compound exp, Frame cframe, Environment env,Globals globals)
		{
			if(exp.Length() == 2){
				// Unlike the element rule, the epair head is compared with the fixed
				// GeneralUserControlAtom, not with the bound name.
				if((! exp.car.equalp(AtomLiterals.GeneralUserControlAtom))){
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding ( new Binding ( SymbolCatalog.SymbolNewPrefix, (Flowable)exp.car ));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BuildUserControlPrefix ( Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolStringAppend).apply(env.lookupVariable(SymbolCatalog.SymbolNewPrefix).crossCons(((Sexp)AtomLiterals.DotAtom).crossCons(Compound.nil))
, null , globals);
		}

		/// <summary>
		/// Runs the matcher for closureid, then builds the result from the match frame; exp is
		/// SymbolCallXOperator when a stream of results is wanted.
		/// </summary>
		public override Flowable apply ( Compound args , Flowable exp , Globals globals )
		{
			Flowable ret = null;
			Flowable check = null;
			switch (closureid) {
			case 3: check = MatchPrefixNamespace ( args , env , globals );
if ( check != KStream.theEmptyStream ) {
					// Only the head frame of the match result is used.
					ret = ReturnPrefix ( env.adjoin((Frame)check.getHead() ), globals);
				}
				break;
			case 2: check = MatchSingleElementName ( args , env , globals );
if ( check != KStream.theEmptyStream ) {
					ret = ReturnEmptyAtom ( env.adjoin((Frame)check.getHead() ), globals);
				}
				break;
			case 1: check = MatchElementWithSegment ( args , env , globals );
if ( check != KStream.theEmptyStream ) {
					// For SymbolCallXOperator each match frame flows through label 5, building one
					// result per match; otherwise only the first frame is used.
					if(exp != SymbolCatalog.SymbolCallXOperator){ret = BuildElementPrefix(
						env.adjoin((Frame)check.getHead()), globals);} else {
					ret = check.flatmap (new GenericInternalFunction (this,5,globals ));
					}
				}
				break;
			case 0: check = MatchUserControl ( args , env , globals );
if ( check != KStream.theEmptyStream ) {
					if(exp != SymbolCatalog.SymbolCallXOperator){ret = BuildUserControlPrefix (
						env.adjoin((Frame)check.getHead()), globals);} else {
					ret = check.flatmap (new GenericInternalFunction (this,2,globals ));
					}
				}
				break;

			}
			// On a mismatch, SymbolCallXOperator gets the empty stream, a SymbolAtom exp is
			// returned as is, and anything else throws. An id outside 0–3 leaves check null, so
			// this test fails and ret, still null, is returned.
			if(check == KStream.theEmptyStream){
			if(exp == SymbolCatalog.SymbolCallXOperator){ return KStream.theEmptyStream;
			} else if(exp is SymbolAtom){ return exp;}else {
			throw new OutOfTheLanguageException (exp);
			}
			}
			return ret;
		}

		/// <summary>
		/// Resumes continuations created above; each label's state array holds the values passed
		/// when the GenericInternalFunction or GenericPromise was built.
		/// </summary>
		public override Flowable call (int label , object[] state , Sexp arg ) {
			Flowable ret = null;
			switch (label) {
			// The adjoined environment is written to the static InternalFunction.addjoinresult,
			// which every instance shares, before building the prefix.
			case 5: InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead ());
				ret = BuildElementPrefix(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			// Restarts the scan one element past the position of the previous match, with the
			// frame from before S0 was bound.
			case 4: ret = ScanElementSegment(((Compound)state[0]).cdr, (Compound)state[1],(Frame)state[2], (Environment)state[3], (Globals)state[4] );
				break;
			// arg is a frame from an epair match, and state[0] is the list after that epair, which
			// becomes S1.
			case 3: ret = BindElementRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2] );
				break;
			case 2: InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead ());
				ret = BuildUserControlPrefix(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 1: ret = ScanUserControlSegment(((Compound)state[0]).cdr, (Compound)state[1],(Frame)state[2], (Environment)state[3], (Globals)state[4] );
				break;
			case 0: ret = BindUserControlRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2] );
				break;
			}
			return ret;
		}

		/// <summary>
		/// Passing null for globals is harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new UserControlPrefixClosure(closureid , env, null);
		}
	}
}
