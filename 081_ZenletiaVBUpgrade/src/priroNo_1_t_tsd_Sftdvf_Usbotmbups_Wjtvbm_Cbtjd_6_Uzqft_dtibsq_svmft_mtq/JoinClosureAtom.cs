/*
 * Implements four rewrite rules over lists of modifier forms, and apply picks one by closureid.
 * Rule 3 returns its single argument. Rule 2 matches a segment holding a shared or final form and
 * returns the argument. Rule 1 matches a segment holding a public, friend, global, private or
 * protected form and rebuilds it with a shared form placed after that element. Rule 0 puts a
 * shared form in front of its argument. Matching is written in continuation style: each step
 * returns a Flowable of Frames, sequential steps chain through flatmap with
 * GenericInternalFunction, alternatives chain through interleave with GenericPromise, and both
 * re-enter call with a numeric label and a state array.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.matcher;using Zenletia.Kablok.Runtime;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
/// <summary>
/// Each instance is one rule selected by closureid, evaluated against the env field supplied to the
/// base constructor.
/// </summary>
[Serializable] public class JoinClosureAtom : ClosureAtom {
		/// <summary>
		/// Rule 3's pattern accepts only a one-element args list, binding SymbolX to that element
		/// in a fresh frame. The Frame itself is returned as the one-result Flowable; any other
		/// shape gives the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable BindOperand(Compound exp, Environment env, Globals globals) {
			Frame globalenv = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				globalenv = globalenv.addBinding(new Binding(SymbolCatalog.SymbolX, ((Flowable)(exp.car))));
				return globalenv;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reads SymbolX back, so rule 3 yields its argument unchanged.
		/// </summary>
		public Flowable LookupOperand(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.SymbolX);
		}

		/// <summary>
		/// Rule 2's pattern: exactly one argument, matched starting from the empty frame
		/// PairFrame.nil.
		/// </summary>
		public Flowable EvaluateOperands(Compound exp, Environment env, Globals globals) {
			Frame globalenv = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ChainOperands(exp.car, globalenv, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Every frame produced by the segment scan is passed through label 12, which binds
		/// SymbolModifiers to the whole argument.
		/// </summary>
		public Flowable ChainOperands(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable tmp = null;
			tmp = EvaluateSegment(exp, cframe, env, globals);
			
			return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, exp, env, globals));
		}

		public Flowable ExtendFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolModifiers, exp));
			return cframe;
		}

		/// <summary>
		/// Only a SegmentAtom argument is scanned; any other Sexp gives no frames.
		/// </summary>
		public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(exp is SegmentAtom)
			{
				return EvaluateSegmentBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The scan starts with iseg equal to exp, so the prefix bound to S1 begins at the head of
		/// the list.
		/// </summary>
		public Flowable EvaluateSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			return InterleaveSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches the list for an element that matches, yielding one frame per match, lazily. For
		/// elements a, (shared), b: a fails, so exp advances and S1's end moves past a. (shared)
		/// matches, giving S1 = [a] and S2 = [b]; the promise then resumes the search at [b].
		/// </summary>
		public Flowable InterleaveSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame initframe = cframe;
			Flowable tmp = null;
			// S1 is bound to this one SegmentAtom object, and setEnd mutates it, so the binding
			// already stored in cframe sees each advance.
			SegmentAtom segframe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS1, segframe));
			{
			while (exp!= Compound.nil) {
				if((tmp = EvaluateTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Label 11 restarts at exp.cdr from initframe, which lacks this S1, so each
					// later match builds its own prefix segment.
					return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, exp, iseg, initframe, env, globals));
				}
				else
				{
				exp = exp.cdr;
				// Keeps the prefix ending at the element about to be tried.
				segframe.setEnd(exp);
				        	}
			}
			}
			// Reached only when exp is nil, so EvaluateTail yields the empty stream.
			return EvaluateTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the current element and then, through label 10, binds S2 to the remainder after
		/// it.
		/// </summary>
		public Flowable EvaluateTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!= Compound.nil)
			{
				return InterleaveFrame(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// S2 is the rest of the list from exp up to nil.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Alternatives for one element: the shared form first, then the final form through label
		/// 9.
		/// </summary>
		public Flowable InterleaveFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame initframe = cframe;
			Flowable tmp = null;
			tmp = MatchExpression(exp, cframe, env, globals);
			
			return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, exp, initframe, env, globals));
		}

		public Flowable EvaluateWfeTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchWfeExpression(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts a form headed by the final keyword.
		/// </summary>
		public Flowable MatchWfeExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp subatom;
			if((subatom = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolFinalModifierKeyword)) != null)
			{
				
				return RequireEmptyWfe(((Compound)subatom).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A keyword form that carries arguments does not match; only the argument-less form passes
		/// the frame through.
		/// </summary>
		public Flowable RequireEmptyWfe(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts a form headed by the shared keyword, and only with no arguments.
		/// </summary>
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp subatom;
			if((subatom = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolSharedModifierKeyword)) != null)
			{
				
				return RequireEmptyTail(((Compound)subatom).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable RequireEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Rule 2's result: the whole argument bound in SymbolModifiers.
		/// </summary>
		public Flowable LookupSegmentVariable(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.SymbolModifiers);
		}

		/// <summary>
		/// Rule 1's pattern: exactly one argument, scanned from the empty frame.
		/// </summary>
		public Flowable EvaluateFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame globalenv = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ChainFirstOperand(exp.car, globalenv, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 7 binds SymbolModifiers to the whole argument on every frame found.
		/// </summary>
		public Flowable ChainFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable tmp = null;
			tmp = EvaluateSegmentArg(exp, cframe, env, globals);
			
			return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp, env, globals));
		}

		public Flowable ExtendFrameWithArg(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolModifiers, exp));
			return cframe;
		}

		public Flowable EvaluateSegmentArg(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(exp is SegmentAtom)
			{
				return EvaluateSegmentArgBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateSegmentArgBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			return InterleaveSegmentArgs(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same prefix scan as InterleaveSegment, but each element is tested with EvaluateArgTail,
		/// and label 6 resumes the search after a match.
		/// </summary>
		public Flowable InterleaveSegmentArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame initframe = cframe;
			Flowable tmp = null;
			SegmentAtom segframe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS1, segframe));
			{
			while (exp!= Compound.nil) {
				if((tmp = EvaluateArgTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, exp, iseg, initframe, env, globals));
				}
				else
				{
				exp = exp.cdr;
				segframe.setEnd(exp);
				        	}
			}
			}
			return EvaluateArgTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// After the element matches, label 5 binds S2 to the elements following it.
		/// </summary>
		public Flowable EvaluateArgTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!= Compound.nil)
			{
				return ChainArgument(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateArgSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindArgSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Flowable BindArgSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The matched element is bound to SymbolVisMod through label 4, so ApplyCrossJoin can
		/// re-insert it.
		/// </summary>
		public Flowable ChainArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable tmp = null;
			tmp = InterleaveArgument(exp, cframe, env, globals);
			
			return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp, env, globals));
		}

		public Flowable ExtendFrameWithBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolVisMod, exp));
			return cframe;
		}

		/// <summary>
		/// Tries protected first; labels 3, 2, 1 and 0 then add private, global, friend and public
		/// in that order as interleaved alternatives.
		/// </summary>
		public Flowable InterleaveArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame initframe = cframe;
			Flowable tmp = null;
			tmp = MatchArgument(exp, cframe, env, globals);
			
			return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, exp, initframe, env, globals));
		}

		public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchWfeFirst(exp, cframe, env, globals);
		}

		public Flowable EvaluateFirstSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchWfeSecond(exp, cframe, env, globals);
		}

		public Flowable EvaluateSecondSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchWfeThird(exp, cframe, env, globals);
		}

		public Flowable DispatchSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchWfeFourth(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts an argument-less public form.
		/// </summary>
		public Flowable MatchWfeFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp subatom;
			if((subatom = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolPublicModifierKeyword)) != null)
			{
				
				return RequireEmptyFirst(((Compound)subatom).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable RequireEmptyFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts an argument-less friend form.
		/// </summary>
		public Flowable MatchWfeSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp subatom;
			if((subatom = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolFriendModifierKeyword)) != null)
			{
				
				return RequireEmptySecond(((Compound)subatom).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable RequireEmptySecond(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts an argument-less global form.
		/// </summary>
		public Flowable MatchWfeThird(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp subatom;
			if((subatom = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolGlobalModifierKeyword)) != null)
			{
				
				return RequireEmptyThird(((Compound)subatom).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable RequireEmptyThird(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts an argument-less private form.
		/// </summary>
		public Flowable MatchWfeFourth(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp subatom;
			if((subatom = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolPrivateModifierKeyword)) != null)
			{
				
				return RequireEmptyFourth(((Compound)subatom).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable RequireEmptyFourth(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts an argument-less protected form.
		/// </summary>
		public Flowable MatchArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp subatom;
			if((subatom = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolProtectedModifierKeyword)) != null)
			{
				
				return RequireEmptyArgument(((Compound)subatom).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable RequireEmptyArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds S1 ++ (VisMod . (shared-result . (S2 ++ nil))) with crossAppend and crossCons,
		/// then hands it to the value of SymbolSegment. For a, (public), b this places the value of
		/// applying the shared binding to nil between (public) and b.
		/// </summary>
		public Flowable ApplyCrossJoin(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolS1).crossAppend(env.lookupVariable(SymbolCatalog.SymbolVisMod).crossCons(env.lookupVariable(SymbolCatalog.SymbolSharedModifierKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolS2).crossAppend(Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Rule 0's pattern: exactly one argument, bound to SymbolModifiers.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals) {
			Frame globalenv = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				globalenv = globalenv.addBinding(new Binding(SymbolCatalog.SymbolModifiers, ((Flowable)(exp.car))));
				return globalenv;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyCrossCons(Environment env, Globals globals) {
			// Conses the value of applying the shared binding to nil onto the Modifiers value and
			// passes that list to the value of SymbolSegment.
			return env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolSharedModifierKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolModifiers).crossAppend(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Continuation dispatcher. Flatmap labels (13, 12, 10, 8, 7, 5, 4) receive the previous
		/// step's frame in arg, while promise labels (11, 9, 6, 3, 2, 1, 0) use only state. The
		/// state order follows the order in which the constructing call passed its values.
		/// </summary>
		public override Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Flowable tmp = null;
			switch (label) {
			case 13:
				// The adjoined environment is stored in the shared static
				// InternalFunction.addjoinresult, and then read from it. Each label 13 or 8 call
				// overwrites it.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				return LookupSegmentVariable(InternalFunction.addjoinresult, (Globals)state[0]);
			case 12:
				return ExtendFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 11:
				// Resumes the prefix scan just past the element that matched.
				return InterleaveSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			case 10:
				return EvaluateSegmentList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 9:
				return EvaluateWfeTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
			case 8:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				return ApplyCrossJoin(InternalFunction.addjoinresult, (Globals)state[0]);
			case 7:
				return ExtendFrameWithArg((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 6:
				return InterleaveSegmentArgs(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			case 5:
				return EvaluateArgSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 4:
				return ExtendFrameWithBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 3:
				// Labels 3, 2 and 1 each try one keyword and interleave the next label, so public
				// (label 0) is tried last.
				return DispatchSecond((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
			case 2:
				return EvaluateSecondSexp((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
			case 1:
				return EvaluateFirstSexp((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
			case 0:
				return EvaluateHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
			}
			// Reached only for a label not handled above, returning null.
			return tmp;
		}

		/// <summary>
		/// Selects the rule run by apply; the cases handled are 0 to 3.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is not stored; getcopy passes null for it.
		/// </summary>
		public JoinClosureAtom(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}

		/// <summary>
		/// args holds the call's arguments. exp decides what a failed match returns, and whether
		/// every match or only the first is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable tmp = null;
			switch (closureid) {
			case 3:
				if((tmp = BindOperand(args, env, globals)) != KStream.theEmptyStream)
				{
					// Only the first frame is used; this pattern produces at most one.
					return LookupOperand(env.adjoin((Frame)tmp.getHead()), globals);
				}
				break;
			case 2:
				if((tmp = EvaluateOperands(args, env, globals)) != KStream.theEmptyStream)
				{
					// For an ordinary call, only the first frame of the scan is used. For
					// SymbolCallXOperator, every frame is mapped through label 13, giving one
					// result per match.
					if(exp != SymbolCatalog.SymbolCallXOperator)
					{
						return LookupSegmentVariable(env.adjoin((Frame)tmp.getHead()), globals);
					}
					else
					{
						return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, globals));
					}
				}
				break;
			case 1:
				if((tmp = EvaluateFirstArgument(args, env, globals)) != KStream.theEmptyStream)
				{
					// Same split as rule 2: the first match is rewritten at once, or all matches
					// are rewritten through label 8.
					if(exp != SymbolCatalog.SymbolCallXOperator)
					{
						return ApplyCrossJoin(env.adjoin((Frame)tmp.getHead()), globals);
					}
					else
					{
						return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, globals));
					}
				}
				break;
			case 0:
				if((tmp = BindHeadArgument(args, env, globals)) != KStream.theEmptyStream)
				{
					return ApplyCrossCons(env.adjoin((Frame)tmp.getHead()), globals);
				}
				break;
			}
			// No rule matched: under SymbolCallXOperator the result is an empty stream, a symbol
			// is returned as is, and any other expression raises OutOfTheLanguageException.
			if(tmp == KStream.theEmptyStream)
			{
				if(exp == SymbolCatalog.SymbolCallXOperator)
				{
					return KStream.theEmptyStream; /* if there's no match, the FAIL arm fails*/
				}
				else if(exp is SymbolAtom)
				{
					return exp; /* if there's no match, atom variables are kept intact*/
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return tmp;
		}

		/// <summary>
		/// Keeps the rule choice but binds the copy to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new JoinClosureAtom(closureid, env, null);
		}
	}
}
