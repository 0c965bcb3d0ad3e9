/*
 * Matches a single segment argument whose last element must pass the VbArgument type test, and
 * yields either the elements before it or that last element. apply picks the path by closureid: 1
 * runs ProcessHeadSegment and reads Before, 0 runs ProcessHeadTyped and reads LastArg. The
 * Interleave methods walk each suffix of the segment, binding Before to a SegmentAtom whose end
 * moves with the walk. Each matching frame is interleaved with a GenericPromise that later
 * re-enters call with label 2 or 0 to continue from the next suffix. Labels 3 and 1 are flatmap
 * continuations that turn each frame into a looked-up value.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh3_mtq
{
	/// <summary>
	/// Result frames are adjoined to the env captured through the ClosureAtom base before Before or
	/// LastArg is looked up.
	/// </summary>
	[System.Serializable]
	public class SegmentJoinClosure:ClosureAtom {
		/// <summary>
		/// For labels 3 and 1, arg carries a frame as its head, and Before or LastArg is looked up
		/// in env extended by that frame. Labels 2 and 0 restart the segment or typed walk one
		/// suffix further on, unpacking the five state values in the order the Interleave methods
		/// packed them.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			switch (label) {
				case 3: {
					// The adjoined environment is first stored in a static field on
					// InternalFunction and then passed to the lookup.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					ret=LookupSegmentBinding(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
				case 2: {
					// state[0] is the suffix that just matched, so its cdr is the next split
					// point. state[2] is the frame from before Before was bound, so the resumed
					// walk adds a fresh binding.
					ret=InterleaveSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				}
				case 1: {
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					ret=LookupTypedBinding(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
				case 0: {
					ret=InterleaveTypedSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				}
			}
			return ret;
		}
		/// <summary>
		/// globals is not stored: apply receives it on each call, and getcopy passes null here.
		/// </summary>
		public SegmentJoinClosure(int cid, Environment env, Globals globals):base(env) {
			this.closureid=cid;
		}
		public int closureid = 0;
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Flowable ret = null;
			Flowable ret2 = null;
			switch (this.closureid) {
				case 1: {
					ret2=ProcessHeadSegment(args,this.env,globals);
					// Without CallXOperator, only the first matching frame is used and a single
					// lookup result is returned. With CallXOperator, every frame is mapped through
					// call, which yields a stream of all results.
					if((ret2 != KStream.theEmptyStream)) {
						if((exp != SymbolNames.CallXOperator)) {
							ret=LookupSegmentBinding(env.adjoin((Frame)ret2.getHead()),globals);
						}
						else {
							ret=ret2.flatmap(new GenericInternalFunction(this, 3, new object [ 1 ] {(Object)(Globals)globals}));
						}
					}
				break;
				}
				case 0: {
					ret2=ProcessHeadTyped(args,this.env,globals);
					if((ret2 != KStream.theEmptyStream)) {
						if((exp != SymbolNames.CallXOperator)) {
							ret=LookupTypedBinding(env.adjoin((Frame)ret2.getHead()),globals);
						}
						else {
							ret=ret2.flatmap(new GenericInternalFunction(this, 1, new object [ 1 ] {(Object)(Globals)globals}));
						}
					}
				break;
				}
			}
			// On no match, CallXOperator gives the empty stream and a SymbolAtom exp is returned
			// unchanged. Anything else raises OutOfTheLanguageException.
			if((ret2 == KStream.theEmptyStream)) {
				if((exp == SymbolNames.CallXOperator)) {
					ret=KStream.theEmptyStream;
				}
				else if((exp is SymbolAtom)) {
					ret=exp;
				}
				else {
					throw (new OutOfTheLanguageException(exp));
				}
			}
			return ret;
		}
		/// <summary>
		/// Reads Before, the SegmentAtom bound during the walk, from an environment that already
		/// holds the matched frame.
		/// </summary>
		public Flowable LookupSegmentBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.Before);
		}
		public Flowable ProcessHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The argument list must hold exactly one element; an empty list, or one with two or
			// more elements, gives no match.
			if(((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				return KStream.theEmptyStream;
			}
			return ProcessSegmentItem(exp.car,frame,env,globals);
		}
		public Flowable ProcessSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any element other than a SegmentAtom gives no match.
			if((exp is SegmentAtom)) {
				return ProcessSegments(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// exp is the current suffix and iseg is the segment start. Example: in (a b c) where only
		/// c passes the test, (a b c) and (b c) fail because their cdr is not nil. The end then
		/// moves to (c), which passes, so Before covers a b. The promise resumes at nil and yields
		/// nothing more.
		/// </summary>
		public Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame temp = cframe;
			Flowable ret = null;
			// setEnd below mutates this atom in place, so the frame's Before binding sees each new
			// end until a match returns.
			SegmentAtom _s = new SegmentAtom(iseg,exp);
			{
				cframe=cframe.addBinding(new Binding(SymbolNames.Before,_s));
				while((exp != Compound.nil))
				{
					if(((ret=CheckSingleTypedElement(exp,cframe,env,globals)) != KStream.theEmptyStream)) {
						// Returning before the next setEnd keeps the matched frame's Before fixed.
						// The promise carries temp, not cframe, so the resumed walk builds a new
						// SegmentAtom instead of extending this one.
						return ret.interleave(new GenericPromise(this, 2, new object [ 5 ] {(Object)(Compound)exp,(Object)(Compound)iseg,(Object)(Frame)(temp),(Object)(Environment)env,(Object)(Globals)globals}));
					}
					exp=exp.cdr;
					_s.setEnd(exp);
				}
			}
			// Reached only with exp at nil, where the check always fails, so the walk ends with
			// the empty stream.
			return CheckSingleTypedElement(exp,cframe,env,globals);
		}
		public Flowable CheckSingleTypedElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only for a one-element suffix whose element passes the type test. The frame
			// is returned unchanged, so this path binds only Before.
			if((((exp == Compound.nil) || (exp.cdr != Compound.nil)) || !(AMHelper.isType(SymbolNames.VbArgument,exp.car,env,globals)))) {
				return KStream.theEmptyStream;
			}else {
			}
			return cframe;
		}
		public Flowable ProcessSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Start and end both begin at the segment head, so Before starts empty.
			return InterleaveSegments(exp,exp,cframe,env,globals);
		}
		public Flowable ProcessHeadTyped(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				return KStream.theEmptyStream;
			}
			return ProcessTypedItem(exp.car,frame,env,globals);
		}
		public Flowable ProcessTypedItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp is SegmentAtom)) {
				return ProcessTypedSegments(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}else {
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// This is the same walk as InterleaveSegments, but it uses BindTypedElement and resumes
		/// through label 0, so each yielded frame also carries LastArg.
		/// </summary>
		public Flowable InterleaveTypedSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame temp = cframe;
			Flowable ret = null;
			SegmentAtom _s = new SegmentAtom(iseg,exp);
			{
				cframe=cframe.addBinding(new Binding(SymbolNames.Before,_s));
				while((exp != Compound.nil))
				{
					if(((ret=BindTypedElement(exp,cframe,env,globals)) != KStream.theEmptyStream)) {
						return ret.interleave(new GenericPromise(this, 0, new object [ 5 ] {(Object)(Compound)exp,(Object)(Compound)iseg,(Object)(Frame)(temp),(Object)(Environment)env,(Object)(Globals)globals}));
					}
					exp=exp.cdr;
					_s.setEnd(exp);
				}
			}
			return BindTypedElement(exp,cframe,env,globals);
		}
		public Flowable BindTypedElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((((exp == Compound.nil) || (exp.cdr != Compound.nil)) || !(AMHelper.isType(SymbolNames.VbArgument,exp.car,env,globals)))) {
				return KStream.theEmptyStream;
			}else {
				// LookupTypedBinding reads this binding back.
				cframe=cframe.addBinding(new Binding(SymbolNames.LastArg,exp.car));
			}
			return cframe;
		}
		public Flowable ProcessTypedSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveTypedSegments(exp,exp,cframe,env,globals);
		}
		public Flowable LookupTypedBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.LastArg);
		}
		/// <summary>
		/// The copy keeps closureid, so it follows the same path over the new env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SegmentJoinClosure(closureid,env,null);
		}
	}
}
