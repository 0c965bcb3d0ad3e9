/*
 * Implements four match-and-build rules over parsed VB syntax trees, and closureid picks which one
 * apply runs. Each rule first matches its argument list into a binding frame; failure is signalled
 * by returning KStream.theEmptyStream. apply then adjoins the frame to the captured environment
 * and builds a replacement tree from constructor closures looked up in that environment.
 * Multi-step matches pass partial frames through flatmap/interleave continuations that re-enter
 * through call by an integer label. Shared argument lists are cached in static Literals fields on
 * first use.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
	/// <summary>
	/// A closure whose rule is fixed by closureid. The environment given to the base constructor is
	/// the one each rule adjoins its match frame to, and getcopy rebinds it.
	/// </summary>
	[Serializable]
	public class  ListStream : ClosureAtom
	{
	/// <summary>
	/// Selects the rule in apply: 0 rewrites a sub declaration that has a cancel parameter, 1 and 2
	/// convert event parameters, and 3 converts cast arguments. getcopy carries it over unchanged.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// globals is not used here, so getcopy can pass null.
	/// </summary>
	public ListStream(int cid, Environment env, Globals globals):  base (env)
		{
			closureid = cid;
		}
	/// <summary>
	/// Succeeds only on exactly two arguments, binding them to EventParamName and Args in a fresh
	/// frame. Any other count returns the empty stream, which apply treats as no match.
	/// </summary>
	public Flowable BindCastArgsFormals( Compound exp, Environment env, Globals globals) {
		Frame nframe = PairFrame.nil;

		if ( exp.Length() == 2) {
			nframe = nframe.addBinding(new Binding(Symbols.EventParamName, ((Flowable)exp.car)));
			exp = exp.cdr;
			nframe = nframe.addBinding(new Binding(Symbols.Args, ((Flowable)exp.car)));
			exp = exp.cdr;
			return nframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable EvalCastArgs( Environment env, Globals globals) {
		return ConvertCastArgs(env, globals);
	}
	/// <summary>
	/// Args must hold a segment of exactly three VbArg forms of three parts each. The first binds
	/// F1/ControlType/Control, the second F2/XType/Operand and the third F3/YType/Y. On success the
	/// result is a segment of three definitions; otherwise it is an empty segment.
	/// </summary>
	public Flowable ConvertCastArgs( Environment env, Globals globals) {
		// Only the first value of the Args stream is matched.
		Sexp exp = (env.lookupVariable(Symbols.Args)).getHead();
		Flowable workframe = null;
		Frame matchresult = PairFrame.nil;

		// Only the head of the match stream is used, so only the first successful frame shapes the
		// output.
		if ( (workframe = MatchArgSegment(exp, matchresult, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)workframe.getHead());
					Flowable def = env.lookupVariable(Symbols.Def);
					Flowable id = env.lookupVariable(Symbols.Id);
					Flowable dot = env.lookupVariable(Symbols.Dot);
					Compound typeargs, senderargs, xargs, yargs;

					// Caches the one-element argument list in a static field the first time, so
					// later calls reuse the same Compound. The same pattern recurs below.
					if ((typeargs = Literals.m134054) == null) Literals.m134054 = typeargs = new Compound(Literals.z1134053, Compound.nil);
					if ((senderargs = Literals.m133976) == null) Literals.m133976 = senderargs = new Compound(Literals.m132730, Compound.nil);
					// Builds def(Control, Constructor(typeargs), Cast(id(sender), id(typeargs))),
					// which declares Control with the constructed type and initialises it from a
					// cast of the sender.
					Flowable control = def.apply(env.lookupVariable(Symbols.Control).crossCons(env.lookupVariable(Symbols.Constructor).apply(typeargs, null, globals).crossCons(env.lookupVariable(Symbols.Cast).apply(id.apply(senderargs, null, globals).crossCons(id.apply(typeargs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);

					if ((xargs = Literals.z1134057) == null) Literals.z1134057 = xargs = new Compound(Literals.m134056, Compound.nil);
					// Builds def(Operand, Single(), Dot(id(EventParamName), id(xargs))), which
					// defines Operand from a member of the event parameter.
					Flowable xcoord = def.apply(env.lookupVariable(Symbols.Operand).crossCons(env.lookupVariable(Symbols.Single).apply(Compound.nil, null, globals).crossCons(dot.apply(id.apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), null, globals).crossCons(id.apply(xargs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);

					if ((yargs = Literals.z1134059) == null) Literals.z1134059 = yargs = new Compound(Literals.m134058, Compound.nil);
					// Same shape as xcoord, but binds Y from the member named by yargs.
					Flowable ycoord = def.apply(env.lookupVariable(Symbols.Y).crossCons(env.lookupVariable(Symbols.Single).apply(Compound.nil, null, globals).crossCons(dot.apply(id.apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), null, globals).crossCons(id.apply(yargs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);

					// Output order is control, x, y, matching the three definitions above.
					return (env.lookupVariable(Symbols.Segment).apply(control.crossCons(xcoord.crossCons(ycoord.crossCons(Compound.nil))), null, globals));
			}
			else {
				// On failure an empty Segment is still returned, so the caller gets a value rather
				// than the empty stream.
				matchresult = PairFrame.nil;
				env = env.adjoin((Frame)matchresult.getHead());
				return (env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals));
			}
	}
	/// <summary>
	/// Only a SegmentAtom can match; its contents are handed to the three-step argument matcher.
	/// </summary>
	public Flowable MatchArgSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (exp is SegmentAtom) {
			return MatchFirstArg(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches the first VbArg, then flatmaps each resulting frame through call label 5, which
	/// matches the rest with MatchSecondArg. No length check happens here; MatchThirdArg enforces
	/// the total.
	/// </summary>
	public Flowable MatchFirstArg(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp == Compound.nil)) {
			return ((MatchFirstVbArg(exp.car, cframe,env, globals))            .flatmap(
                             new GenericInternalFunction(this,      5, new object [] { exp.cdr, env, globals })));
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same as MatchFirstArg for the second element, continuing through call label 4 into
	/// MatchThirdArg.
	/// </summary>
	public Flowable MatchSecondArg(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp == Compound.nil)) {
			return ((MatchSecondVbArg(exp.car, cframe,env, globals))            .flatmap(
                             new GenericInternalFunction(this,      4, new object [] { exp.cdr, env, globals })));
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Requires exactly one element left. With four VbArgs in the segment, the remaining list here
	/// has a non-nil cdr, so the whole match fails.
	/// </summary>
	public Flowable MatchThirdArg(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp == Compound.nil || (exp.cdr != Compound.nil))) {
			return ((MatchThirdVbArg(exp.car, cframe,env, globals)));
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// A non-null result from wfeFunctorCheckExpression is treated as a Compound headed by VbArg,
	/// and its cdr holds the parts.
	/// </summary>
	public Flowable MatchThirdVbArg(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)Symbols.VbArg)))!= null) {
			return BindThirdArgParts(((Compound)exp).cdr, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Needs exactly three parts. Bindings are added to the frame built by the earlier steps, so a
	/// full match ends with all nine names bound.
	/// </summary>
	public Flowable BindThirdArgParts(Compound exp, Frame cframe, Environment env, Globals globals) {
		if ( exp.Length() == 3) {
			cframe = cframe.addBinding(new Binding(Symbols.F3, ((Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.YType, ((Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.Y, ((Flowable)exp.car)));
			exp = exp.cdr;

			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSecondVbArg(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)Symbols.VbArg)))!= null) {
			return BindSecondArgParts(((Compound)exp).cdr, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Needs exactly three parts, bound as F2, XType and Operand; any other count fails the whole
	/// argument match.
	/// </summary>
	public Flowable BindSecondArgParts(Compound exp, Frame cframe, Environment env, Globals globals) {
		if ( exp.Length() == 3) {
			cframe = cframe.addBinding(new Binding(Symbols.F2, ((Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.XType, ((Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.Operand, ((Flowable)exp.car)));
			exp = exp.cdr;

			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchFirstVbArg(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)Symbols.VbArg)))!= null) {
			return BindFirstArgParts(((Compound)exp).cdr, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Needs exactly three parts, bound as F1, ControlType and Control, starting from the empty
	/// frame passed down from ConvertCastArgs.
	/// </summary>
	public Flowable BindFirstArgParts(Compound exp, Frame cframe, Environment env, Globals globals) {
		if ( exp.Length() == 3) {
			cframe = cframe.addBinding(new Binding(Symbols.F1, ((Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.ControlType, ((Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.Control, ((Flowable)exp.car)));
			exp = exp.cdr;

			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The condition holds only for a list of exactly one element, which is bound as SubDecl.
	/// </summary>
	public Flowable BindCancelEventFormals(Compound exp, Environment env, Globals globals) {
		Frame nframe = PairFrame.nil;

		if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
				{
					nframe = nframe.addBinding(new Binding(Symbols.SubDecl, ((Flowable)exp.car)));

					return nframe;
				}
				else {
					return KStream.theEmptyStream;
				}
	}
	/// <summary>
	/// Builds a segment of two VbArg entries, each VbArg(FALSE, Constructor(x), name). The types
	/// come from the NewEventSenderArg and NewEventArgs variables. It then passes that segment and
	/// SubDecl to ChangeRubyEventParamsToCancelWfcEvents.
	/// </summary>
	public Flowable ConvertCancelEventArgs( Environment env, Globals globals) {
		return (env.lookupVariable(Symbols.ChangeRubyEventParamsToCancelWfcEvents).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.VbArg).apply(Globals.FALSE.crossCons(env.lookupVariable(Symbols.Constructor).apply(env.lookupVariable(Symbols.NewEventSenderArg).crossCons(Compound.nil), null, globals).crossCons(Literals.m132730.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.VbArg).apply(Globals.FALSE.crossCons(env.lookupVariable(Symbols.Constructor).apply(env.lookupVariable(Symbols.NewEventArgs).crossCons(Compound.nil), null, globals).crossCons(Literals.m132664.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.SubDecl).crossCons(Compound.nil)), null, globals));
	}
	/// <summary>
	/// Same one-argument check as BindCancelEventFormals.
	/// </summary>
	public Flowable BindEventFormals( Compound exp, Environment env, Globals globals) {
		Frame nframe = PairFrame.nil;

		if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
				{
					nframe = nframe.addBinding(new Binding(Symbols.SubDecl, ((Flowable)exp.car)));

					return nframe;
				}
				else {
					return KStream.theEmptyStream;
				}
	}
	/// <summary>
	/// Same output shape as ConvertCancelEventArgs, but the two constructor lists come from cached
	/// literals rather than variables, and the result goes through
	/// ChangeRubyEventParamsToWfcEvents.
	/// </summary>
	public Flowable ConvertEventArgs( Environment env, Globals globals) {
		Flowable subs = env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents);
		Flowable mconcat = env.lookupVariable(Symbols.Segment);
		Flowable newvarstream = env.lookupVariable(Symbols.VbArg);
		BooleanAtom flistmode = Globals.FALSE;
		Flowable putcdrs = env.lookupVariable(Symbols.Constructor);
		Compound flistcons;
		Compound eargscons;


		if ((flistcons = Literals.z1132729) == null) Literals.z1132729 = flistcons = new Compound(Literals.m132728, Compound.nil);
		Flowable senderarg = newvarstream.apply(flistmode.crossCons(putcdrs.apply(flistcons, null, globals).crossCons(Literals.m132730.crossCons(Compound.nil))), null, globals);
		if ((eargscons = Literals.z1133105) == null) Literals.z1133105 = eargscons = new Compound(Literals.z1132103, Compound.nil);
		return (subs.apply(mconcat.apply(senderarg.crossCons(newvarstream.apply(flistmode.crossCons(putcdrs.apply(eargscons, null, globals).crossCons(Literals.m132664.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.SubDecl).crossCons(Compound.nil)), null, globals));
	}
	/// <summary>
	/// Needs exactly two arguments. The first is bound as NewArgList and the second must be a
	/// VbSubDecl form. For example, (a) fails at the second check because nothing remains, and (a b
	/// c) fails because b has a successor.
	/// </summary>
	public Flowable BindCancelSubFormals( Compound exp, Environment env, Globals globals) {
		Frame wflag = PairFrame.nil;

		if (!(exp==Compound.nil))
				{
					wflag = wflag.addBinding(new Binding(Symbols.NewArgList, ((Flowable)exp.car)));
					exp = exp.cdr;
				}
				else {
					return KStream.theEmptyStream;
				}
		if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
				{
					return MatchVbSubDecl(exp.car, wflag, env, globals);
				}
				else {
					return KStream.theEmptyStream;
				}
	}
	/// <summary>
	/// A non-null result means the expression is a VbSubDecl form; its cdr is the list of
	/// declaration parts.
	/// </summary>
	public Flowable MatchVbSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)Symbols.VbSubDecl)))!= null) {
			return BindVbSubDeclParts(((Compound)exp).cdr, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The declaration must have Modifiers, Type and MethodName, then a parameter segment, then
	/// exactly three more parts (checked in BindVbSubDeclTail): seven parts in all.
	/// </summary>
	public Flowable BindVbSubDeclParts(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp==Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(Symbols.Modifiers, ((Flowable)exp.car)));
					exp = exp.cdr;
				}
				else {
					return KStream.theEmptyStream;
				}
		if (!(exp==Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(Symbols.Type, ((Flowable)exp.car)));
					exp = exp.cdr;
				}
				else {
					return KStream.theEmptyStream;
				}
		if (!(exp==Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(Symbols.MethodName, ((Flowable)exp.car)));
					exp = exp.cdr;
				}
				else {
					return KStream.theEmptyStream;
				}
		if (!(exp==Compound.nil)) {
			// Each frame from the parameter match continues through call label 2, which binds the
			// last three parts.
			return ((MatchParamSegment(exp.car, cframe,env, globals))            .flatmap(
                             new GenericInternalFunction(this,      2, new object [] { exp.cdr, env, globals })));
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Exactly three parts must remain, bound as Imps, Body and Handles; RewriteCancelSub reuses
	/// Imps and Handles unchanged.
	/// </summary>
	public Flowable BindVbSubDeclTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		if ( exp.Length() == 3) {
			cframe = cframe.addBinding(new Binding(Symbols.Imps, ((Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.Body, ((Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.Handles, ((Flowable)exp.car)));
			exp = exp.cdr;

			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The parameter list must be a segment; a plain list fails here.
	/// </summary>
	public Flowable MatchParamSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (exp is SegmentAtom) {
			return MatchSingleParam(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The segment must hold exactly one element, and that element must be a VbArg.
	/// </summary>
	public Flowable MatchSingleParam(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp == Compound.nil || (exp.cdr != Compound.nil))) {
			return MatchParamVbArg(exp.car, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchParamVbArg(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)Symbols.VbArg)))!= null) {
			return MatchParamProps(((Compound)exp).cdr, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The part list is passed twice: once as the scan position and once as the start of the Props
	/// segment.
	/// </summary>
	public Flowable MatchParamProps(Compound exp, Frame cframe, Environment env, Globals globals) {
		return (ScanProps(exp,exp,cframe, env, globals));
	}
	/// <summary>
	/// Scans every position of the VbArg parts for a Cancel element. MatchCancelProp only accepts a
	/// one-element tail, so only the last part can match. For parts (a b c), positions (a b c) and
	/// (b c) fail, and (c) binds Cancel to c if it passes the string test. After the loop the nil
	/// call yields the empty stream, which is also the result for an empty list.
	/// </summary>
	public Flowable ScanProps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame nc = cframe;
		Flowable matches = null;
		// sa starts as an empty segment at iseg. setEnd keeps its end at the current scan
		// position.
		SegmentAtom sa = new SegmentAtom(iseg, exp);

		cframe = cframe.addBinding(new Binding(Symbols.Props, sa));
		while (exp != Compound.nil) {
			if ((matches = MatchCancelProp(exp, cframe, env, globals))
					 != KStream.theEmptyStream)
					return ((matches)
                     		.interleave(new GenericPromise(this,       1, new object [] { exp, iseg, nc, env, globals })));
			exp = exp.cdr;
			sa.setEnd(exp);
		}
		return MatchCancelProp(exp, cframe, env, globals);
	}
	/// <summary>
	/// The test passes only for a non-empty list with no second element, so Cancel is always the
	/// last part of the VbArg.
	/// </summary>
	public Flowable MatchCancelProp(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp == Compound.nil || (exp.cdr != Compound.nil))) {
			return FilterCancelProp(BindCancel(exp.car, cframe, env, globals), env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Evaluates the string test with the candidate frame adjoined. An empty result drops the
	/// match. A single non-FALSE value keeps the frame. A multi-valued result flatmaps through call
	/// label 0, which keeps the frame once for each non-FALSE value.
	/// </summary>
	public Flowable FilterCancelProp(Flowable matchresult, Environment env, Globals globals) {
		if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
		Flowable isscop = null;

		if ((isscop = ((IsCancelString(env.adjoin((Frame)matchresult), globals)))) == KStream.theEmptyStream)
				{
					isscop = KStream.theEmptyStream;
				}
				else if (isscop.isSingletonStream())
				{
					if (isscop != Globals.FALSE) isscop = matchresult;
					else isscop = KStream.theEmptyStream;
				}
				else isscop = isscop.flatmap(
  		                             new GenericInternalFunction(this, 0, new object [] { matchresult }));
		return isscop;
	}
	/// <summary>
	/// Applies StringQuery to the bound Cancel element; a FALSE result rejects the match.
	/// </summary>
	public Flowable IsCancelString(Environment env, Globals globals) {
		return (env.lookupVariable(Symbols.StringQuery).apply(env.lookupVariable(Symbols.Cancel).crossCons(Compound.nil), null, globals));
	}
	public Flowable BindCancel(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(Symbols.Cancel, ((Flowable)exp)));

		return cframe;
	}
	/// <summary>
	/// Builds the rewritten sub. It declares Cancel as Long and a local built from the sender, and
	/// guards calls on that local being non-Nothing. It copies the cancel property of e into
	/// Cancel, then runs the original body. Afterwards it invokes the local with Cancel and writes
	/// Cancel back into e. Two side effects run first.
	/// </summary>
	public Flowable RewriteCancelSub( Environment env, Globals globals) {
		// forceAllSolutions runs the lazy AddScrollHandler call now, so registering MethodName
		// does not depend on anyone consuming the result.
		env.lookupVariable(Symbols.AddScrollHandler).apply(env.lookupVariable(Symbols.MethodName).crossCons(Compound.nil), null, globals).forceAllSolutions();

		// failflag becomes TRUE exactly when GenerateCSharp is FALSE. In that case the
		// different-behaviour EWI is logged for MethodName; when generating C#, nothing is logged.
		Flowable failflag = (env.lookupVariable(Symbols.GenerateCSharp).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;

		if (failflag.getHead() != Globals.FALSE) failflag = env.lookupVariable(Symbols.LogDifferentBehaviorEwi).apply(Literals.z1133967.crossCons(env.lookupVariable(Symbols.MethodName).crossCons(Compound.nil)), null, globals);
		else failflag = Globals.TRUE;
		// Forces the logging call; in the C# case this just forces TRUE.
		failflag.forceAllSolutions();

		Flowable mconcat = env.lookupVariable(Symbols.Segment);
		Flowable deflist = env.lookupVariable(Symbols.DefList);
		Flowable def = env.lookupVariable(Symbols.Def);
		Flowable id = env.lookupVariable(Symbols.Id);
		Flowable dot = env.lookupVariable(Symbols.Dot);
		Flowable funcall = env.lookupVariable(Symbols.FunCall);
		Flowable putcdrs = env.lookupVariable(Symbols.Constructor);
		Flowable seq = env.lookupVariable(Symbols.Seq);
		Flowable ifstmt = env.lookupVariable(Symbols.If);
		Flowable assign = env.lookupVariable(Symbols.Assign);
		Flowable istype = env.lookupVariable(Symbols.IsType);
		Flowable blankline = env.lookupVariable(Symbols.BlankLine);
		Flowable cancel = env.lookupVariable(Symbols.Cancel);
		Flowable body = env.lookupVariable(Symbols.Body);
		Compound ctorargs, memberargs, senderargs, localargs, handlerargs, eargs, canceltype, cancelprop, blankargs, invokeargs, casttype, ctypeargs;

		if ((ctorargs = Literals.z1133973) == null) Literals.z1133973 = ctorargs = new Compound(Literals.m133972, Compound.nil);
		if ((memberargs = Literals.z1133975) == null) Literals.z1133975 = memberargs = new Compound(Literals.m133974, Compound.nil);
		if ((senderargs = Literals.m133976) == null) Literals.m133976 = senderargs = new Compound(Literals.m132730, Compound.nil);
		if ((localargs = Literals.m133980) == null) Literals.m133980 = localargs = new Compound(Literals.z1133971, Compound.nil);
		if ((handlerargs = Literals.m133984) == null) Literals.m133984 = handlerargs = new Compound(Literals.z1133983, Compound.nil);
		if ((eargs = Literals.z1132665) == null) Literals.z1132665 = eargs = new Compound(Literals.m132664, Compound.nil);
		if ((canceltype = Literals.z1133987) == null) Literals.z1133987 = canceltype = new Compound(Literals.m133986, Compound.nil);
		if ((cancelprop = Literals.m133990) == null) Literals.m133990 = cancelprop = new Compound(Literals.m132604, Compound.nil);
		if ((blankargs = Literals.m133994) == null) Literals.m133994 = blankargs = new Compound(Literals.z1133001, Compound.nil);
		if ((invokeargs = Literals.m133996) == null) Literals.m133996 = invokeargs = new Compound(Literals.z1133995, Compound.nil);

		// DefList of an empty modifier segment and one definition of Cancel with type Long and a
		// literal initialiser.
		Flowable canceldecl = deflist.apply(mconcat.apply(Compound.nil, null, globals).crossCons(mconcat.apply(def.apply(cancel.crossCons(env.lookupVariable(Symbols.Long).apply(Compound.nil, null, globals).crossCons(Literals.z1132011.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);

		// Declares the local named by z1133971 with the ctorargs type, initialised by calling a
		// ctorargs member with the sender.
		Flowable localdecl = deflist.apply(mconcat.apply(Compound.nil, null, globals).crossCons(mconcat.apply(def.apply(Literals.z1133971.crossCons(putcdrs.apply(ctorargs, null, globals).crossCons(funcall.apply(dot.apply(id.apply(ctorargs, null, globals).crossCons(id.apply(memberargs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(id.apply(senderargs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);

		Flowable localset;
		// Builds the non-Nothing test for the local in one of two forms chosen by GenerateCSharp:
		// Diamond(local, Nothing) or Not(VbIs(local, Nothing)).
		if (env.lookupVariable(Symbols.GenerateCSharp).getHead() != Globals.FALSE)
			localset = env.lookupVariable(Symbols.Diamond).apply(id.apply(localargs, null, globals).crossCons(env.lookupVariable(Symbols.Nothing).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		else
			localset = env.lookupVariable(Symbols.Not).apply(env.lookupVariable(Symbols.VbIs).apply(id.apply(localargs, null, globals).crossCons(env.lookupVariable(Symbols.Nothing).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);

		// Calls the handler member on the local with (sender, e), guarded by the non-Nothing test.
		Flowable handlercall = ifstmt.apply(localset.crossCons(seq.apply(funcall.apply(dot.apply(id.apply(localargs, null, globals).crossCons(id.apply(handlerargs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(id.apply(senderargs, null, globals).crossCons(id.apply(eargs, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);

		// Type test that e is of the cancel type; it guards both copies between Cancel and e.
		Flowable eventtest = istype.apply(id.apply(eargs, null, globals).crossCons(putcdrs.apply(canceltype, null, globals).crossCons(Compound.nil)), null, globals);
		Flowable cancelref = id.apply(cancel.crossCons(Compound.nil), null, globals);

		Flowable cancelvalue;
		if (env.lookupVariable(Symbols.GenerateCSharp).getHead() != Globals.FALSE) {
			if ((casttype = Literals.m133992) == null) Literals.m133992 = casttype = new Compound(Literals.z1133991, Compound.nil);
			// C# form: reads the cancel property from e cast to the cancel type.
			cancelvalue = dot.apply(env.lookupVariable(Symbols.Cast).apply(id.apply(eargs, null, globals).crossCons(putcdrs.apply(casttype, null, globals).crossCons(putcdrs.apply(canceltype, null, globals).crossCons(Compound.nil))), null, globals).crossCons(id.apply(cancelprop, null, globals).crossCons(Compound.nil)), null, globals);
		}
		else {
			if ((ctypeargs = Literals.z1133989) == null) Literals.z1133989 = ctypeargs = new Compound(Literals.m133988, Compound.nil);
			// VB form: reads the property from a conversion function applied to e and the cancel
			// type.
			cancelvalue = dot.apply(funcall.apply(id.apply(ctypeargs, null, globals).crossCons(id.apply(eargs, null, globals).crossCons(putcdrs.apply(canceltype, null, globals).crossCons(Compound.nil))), null, globals).crossCons(id.apply(cancelprop, null, globals).crossCons(Compound.nil)), null, globals);
		}

		// Before the body: if e has the cancel type, Cancel = the property value.
		Flowable cancelinit = ifstmt.apply(eventtest.crossCons(seq.apply(assign.apply(cancelref.crossCons(cancelvalue.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);

		// Two separate blank-line nodes frame the original body.
		Flowable blankbefore = blankline.apply(blankargs, null, globals);
		Flowable blankafter = blankline.apply(blankargs, null, globals);

		// The guard, type test and property access are built again, so each occurrence in the
		// output tree gets its own node.
		if (env.lookupVariable(Symbols.GenerateCSharp).getHead() != Globals.FALSE)
			localset = env.lookupVariable(Symbols.Diamond).apply(id.apply(localargs, null, globals).crossCons(env.lookupVariable(Symbols.Nothing).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		else
			localset = env.lookupVariable(Symbols.Not).apply(env.lookupVariable(Symbols.VbIs).apply(id.apply(localargs, null, globals).crossCons(env.lookupVariable(Symbols.Nothing).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);

		// Calls the invoke member on the local with (sender, e, Cancel), guarded the same way as
		// handlercall.
		Flowable invokecall = ifstmt.apply(localset.crossCons(seq.apply(funcall.apply(dot.apply(id.apply(localargs, null, globals).crossCons(id.apply(invokeargs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(id.apply(senderargs, null, globals).crossCons(id.apply(eargs, null, globals).crossCons(id.apply(cancel.crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);

		eventtest = istype.apply(id.apply(eargs, null, globals).crossCons(putcdrs.apply(canceltype, null, globals).crossCons(Compound.nil)), null, globals);

		if (env.lookupVariable(Symbols.GenerateCSharp).getHead() != Globals.FALSE) {
			if ((casttype = Literals.m133992) == null) Literals.m133992 = casttype = new Compound(Literals.z1133991, Compound.nil);
			cancelvalue = dot.apply(env.lookupVariable(Symbols.Cast).apply(id.apply(eargs, null, globals).crossCons(putcdrs.apply(casttype, null, globals).crossCons(putcdrs.apply(canceltype, null, globals).crossCons(Compound.nil))), null, globals).crossCons(id.apply(cancelprop, null, globals).crossCons(Compound.nil)), null, globals);
		}
		else {
			if ((ctypeargs = Literals.z1133989) == null) Literals.z1133989 = ctypeargs = new Compound(Literals.m133988, Compound.nil);
			cancelvalue = dot.apply(funcall.apply(id.apply(ctypeargs, null, globals).crossCons(id.apply(eargs, null, globals).crossCons(putcdrs.apply(canceltype, null, globals).crossCons(Compound.nil))), null, globals).crossCons(id.apply(cancelprop, null, globals).crossCons(Compound.nil)), null, globals);
		}

		// After the body the assignment is reversed: the property is set from Cancel.
		Flowable cancelresult = ifstmt.apply(eventtest.crossCons(seq.apply(assign.apply(cancelvalue.crossCons(id.apply(cancel.crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);

		// Rebuilds the VbSubDecl with NewArgList in place of the matched parameters. The body is
		// spliced in by crossAppend between blank lines, and the seven statements surround it in a
		// fixed order.
		return env.lookupVariable(Symbols.VbSubDecl).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.NewArgList).crossCons(env.lookupVariable(Symbols.Imps).crossCons(seq.apply(canceldecl.crossCons(localdecl.crossCons(handlercall.crossCons(cancelinit.crossCons(blankbefore.crossCons(body.crossAppend(blankafter.crossCons(invokecall.crossCons(cancelresult.crossCons(Compound.nil))))))))), null, globals).crossCons(env.lookupVariable(Symbols.Handles).crossCons(Compound.nil))))))), null, globals);
	}

	/// <summary>
	/// Continuation dispatcher. Labels 5, 4 and 2 continue the staged matches with arg as the frame
	/// so far. Label 3 runs the rewrite for a lazily matched frame. Label 1 resumes ScanProps.
	/// Label 0 filters string-test values.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;

		switch (label) {
		case 5:
			result = MatchSecondArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 4:
			result = MatchThirdArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 3:
			// Adjoins the frame to the closure's own env field, not to state; only globals is
			// carried in state.
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			result = RewriteCancelSub(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 2:
			result = BindVbSubDeclTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 1:
			// Resumes at the element after the one just tried, with the original segment start and
			// the frame without Props.
			result = ScanProps(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 0:
			// arg is one value of the string test; FALSE drops the stored match frame.
			if (arg != Globals.FALSE)
				result = (Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		}

		return result;
	}

	/// <summary>
	/// Binds formals for the selected rule, then builds the result from the first match frame
	/// adjoined to the captured env.
	/// </summary>
	public override Flowable apply( Compound args, Flowable exp, Globals globals ){
		Flowable resultExp = null;
		Flowable workframe = null;

		switch (closureid) {
		case 3:
			if ((workframe = BindCastArgsFormals(args, env, globals))
					!=  KStream.theEmptyStream)
					resultExp = EvalCastArgs(env.adjoin((Frame)workframe.getHead()), globals);
			break;
		case 2:
			if ((workframe = BindCancelEventFormals(args, env, globals))
					!=  KStream.theEmptyStream)
					resultExp = ConvertCancelEventArgs(env.adjoin((Frame)workframe.getHead()), globals);
			break;
		case 1:
			if ((workframe = BindEventFormals(args, env, globals))
					!=  KStream.theEmptyStream)
					resultExp = ConvertEventArgs(env.adjoin((Frame)workframe.getHead()), globals);
			break;
		case 0:
			if ((workframe = BindCancelSubFormals(args, env, globals))
					 !=  KStream.theEmptyStream)
					if (exp != Symbols.CallXOperator)
						resultExp = RewriteCancelSub(env.adjoin((Frame)workframe.getHead()), globals);
					else
						resultExp = ((workframe)
                 	    		.flatmap(
                              new GenericInternalFunction(this, 3, new object [] { globals })));
			break;
		}

		// When no rule matched: under CallXOperator the result is the empty stream, a symbol exp
		// is returned as is, and anything else throws OutOfTheLanguageException.
		if (workframe == KStream.theEmptyStream) {
			if (exp == Symbols.CallXOperator)
				resultExp = KStream.theEmptyStream;
			else
				if (exp is SymbolAtom)
					resultExp = exp;
				else
					throw new OutOfTheLanguageException(exp);
		}

		return resultExp;

	}

	/// <summary>
	/// Copies this rule, keeping closureid but capturing the given environment.
	/// </summary>
	public override ClosureAtom getcopy(Environment env){
		return new ListStream(closureid, env, null);
	}

	}
}
