/*
 * Matches s-expression forms against a fixed nested pattern and returns streams of binding frames:
 * one frame per successful match, and the empty stream when there is no match. EvaluateBindingForm
 * is the outer entry. It accepts a form headed by AmpNew and binds its first three arguments, in
 * order, to TypeSymbol, NameSymbol and Size. It then matches the fourth argument through the AmpOr
 * matcher, interleaved with a deferred alternative, and flatmaps the remaining tail onward. Most
 * other matchers share one shape: a functor check strips the head, a list walker matches the first
 * element and flatmaps over the tail, and a single-element check binds or tests the one argument.
 * The frame is threaded forward at each step, so a binding is visible only in frames built after
 * the point where it was added.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using UseMethodMatch = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using Zenletia.VBUpgrade.Maps;
using System;
namespace Zenletia.VBUpgrade.Maps
{
	public partial class SSDataWidgets_B_ISSStyleSet_Font:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// A null result from wfeFunctorCheckExpression means the head is not AmpNew, so the form
		/// yields no frames. Otherwise the checked expression is treated as a Compound, and only
		/// its cdr, the argument list, is matched further. For example, (AmpNew t n s x) passes (t
		/// n s x) on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpNew))!=null) { return BindThreeThenFlatMap(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// The three leading arguments are bound exactly as they appear, with each car cast to
		/// Flowable rather than evaluated. cframe is reassigned after every addBinding, so each
		/// later binding and the fourth-element match see the earlier ones. A list that runs out
		/// before the fourth element gives the empty stream even if some bindings were made. For
		/// example, (t n s) binds TypeSymbol and NameSymbol, binds Size, then fails. Each frame
		/// produced for the fourth element goes, together with the tail after it, env and globals,
		/// to internal function 10 on this object.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeThenFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { bool isNil;  isNil=(object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; if (!(isNil)) { cframe=cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.TypeSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp=exp.cdr; } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } isNil=(object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; if (!(isNil)) { cframe=cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.NameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp=exp.cdr; } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } isNil=(object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; if (!(isNil)) { cframe=cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Size,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp=exp.cdr; } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } isNil=(object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; if (!(isNil)) { Zenletia.Kablok.Runtime.evaluator.streams.Flowable results=InterleaveWithPromise(exp.car,cframe,env,globals); return results.flatmap(new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,new  Object[]{exp.cdr, env, globals})); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// The whole argument list is passed as both the segment start and iseg, so the segment
		/// covers everything from here to the end.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFromSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return BindSegmentAtom2(exp,exp,cframe,env,globals); }
		/// <summary>
		/// Binds Rest to a SegmentAtom that runs from exp to nil, meaning the entire remaining
		/// list. No check can fail here, so the extended frame is always returned as the single
		/// match; an empty list binds an empty segment. The assignment expression's value, the new
		/// frame, is the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe=cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Rest,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
		/// <summary>
		/// startFrame keeps the frame exactly as it was passed in. The promise is built from the
		/// same expression and that frame, so the alternative under index 9 starts from the same
		/// bindings as the AmpOr match. interleave merges the frames from ExpandFunctorForm with
		/// those of the promise instead of appending one stream after the other.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;  startFrame=cframe; Zenletia.Kablok.Runtime.evaluator.streams.Flowable results=null; results=ExpandFunctorForm(exp,cframe,env,globals); Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=results; return stream.interleave(new  Zenletia.Kablok.Runtime.utils.GenericPromise(this,9,new  Object[]{exp, startFrame, env, globals})); }
		/// <summary>
		/// Delegates unchanged, so a match here means the whole expression is captured by
		/// BindWholeSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return BindWholeSegment(exp,cframe,env,globals); }
		/// <summary>
		/// The expression must pass wfeCheckExpression; a null result gives the empty stream. A
		/// non-null result is cast to Compound and bound as a whole, from its first cell onward,
		/// with no head symbol stripped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((object)(sexp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(sexp))!=null) { Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segment=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)sexp; return BindRestSegment(segment,segment,cframe,env,globals); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// Binds PropOptions to a SegmentAtom spanning exp to nil and returns the extended frame as
		/// the only match; nothing here can reject the input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe=cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.PropOptions,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
		/// <summary>
		/// Accepts only forms headed by AmpOr, and passes the arguments after the head on. For
		/// example, (AmpOr a b) leads to PropOptions bound to the segment (a b); any other head
		/// gives no frames. This is the matcher InterleaveWithPromise applies to the fourth
		/// argument of the AmpNew form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpOr))!=null) { return BindFormSegmentStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// As at BindFromSegmentStart, the list is both start and iseg, so the segment takes every
		/// AmpOr argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return BindFormSegment(exp,exp,cframe,env,globals); }
		/// <summary>
		/// Binds PropOptions to the full argument segment through to nil and returns that frame. An
		/// AmpOr form with no arguments still matches, binding an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe=cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.PropOptions,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
		/// <summary>
		/// Accepts only AmpDot-headed forms and hands their argument list to ChainArguments; any
		/// other head yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot))!=null) { return ChainArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// An empty argument list gives the empty stream, so a bare (AmpDot) never matches here.
		/// The first argument is matched as an AmpCall form. Each frame that match yields is
		/// passed, with the remaining arguments, env and globals, to internal function 8, which
		/// continues matching from that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) { Zenletia.Kablok.Runtime.evaluator.streams.Flowable results=EvaluateListOperand(exp.car,cframe,env,globals); return results.flatmap(new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new  Object[]{exp.cdr, env, globals})); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// The condition holds only for a list of exactly one element, that is, a non-nil list
		/// whose cdr is nil. For (x), Font is bound to x unevaluated and the frame is returned.
		/// Both () and (x y) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) { cframe=cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Font,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); return cframe; } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// Accepts only AmpCall-headed forms, and matches their arguments as a list; other heads
		/// produce no frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpCall))!=null) { return ChainOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// Same chaining pattern as ChainArguments. The first AmpCall argument must match
		/// ExpandOperandList, that is, an AmpDot form. Frames from that match flow into internal
		/// function 7 with the rest of the arguments, and an empty argument list yields nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) { Zenletia.Kablok.Runtime.evaluator.streams.Flowable results=ExpandOperandList(exp.car,cframe,env,globals); return results.flatmap(new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,new  Object[]{exp.cdr, env, globals})); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// Requires exactly one element. The lone element must then be an AmpParamList form; zero
		/// or several elements give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) { return ExpandSingleArgument(exp.car,cframe,env,globals); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// Checks the AmpParamList head and passes its arguments to BindSingleValue, so the
		/// parameter list itself must hold exactly one item to match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpParamList))!=null) { return BindSingleValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// Exactly one element is required, as in BindSingleArgument2, but here the element is
		/// bound to Index. For example, (AmpParamList i) ends with Index bound to i.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) { cframe=cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Index,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); return cframe; } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// This second AmpDot matcher sits inside an AmpCall argument. It walks its arguments
		/// through FlatMapOperands, and a non-AmpDot form gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot))!=null) { return FlatMapOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// The first argument is matched as another AmpDot form. Each resulting frame, together
		/// with the tail, env and globals, goes to internal function 6; an empty list never
		/// matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) { Zenletia.Kablok.Runtime.evaluator.streams.Flowable results=ExpandEqualityArguments(exp.car,cframe,env,globals); return results.flatmap(new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new  Object[]{exp.cdr, env, globals})); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// Only a one-element list proceeds, and that element must be an AmpId form checked by
		/// ExpandOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) { return ExpandOperand(exp.car,cframe,env,globals); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// Checks the AmpId head, then requires its arguments to be exactly the guard symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpId))!=null) { return CheckEqualityGuard(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// Unlike the other single-element checks, this adds no binding and returns cframe
		/// unchanged. It succeeds only when the list has exactly one element and that element
		/// equalp CachedForms.GuardSymbol. The comparison uses equalp on the element, whereas the
		/// nil tests compare references. (AmpId g) matches when g equalp the guard; (AmpId), (AmpId
		/// g h) and any other lone symbol give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEqualityGuard(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.GuardSymbol))) { return cframe; } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// A third AmpDot level: its arguments are walked by FlatMapEquality. A different head
		/// gives no frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandEqualityArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot))!=null) { return FlatMapEquality(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// The first argument is matched by FilterFunctorArguments. Each frame it yields, along
		/// with the remaining arguments, env and globals, is passed to internal function 5. An
		/// argument-less AmpDot form fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapEquality(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) { Zenletia.Kablok.Runtime.evaluator.streams.Flowable results=FilterFunctorArguments(exp.car,cframe,env,globals); return results.flatmap(new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new  Object[]{exp.cdr, env, globals})); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// Requires a one-element list, whose single element is then matched as an AmpId form by
		/// ExpandEqualityForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchEquality(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) { return ExpandEqualityForm(exp.car,cframe,env,globals); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
		/// <summary>
		/// Accepts only AmpId-headed forms and passes their argument list, without the head, to
		/// MatchLoneSymbol; any other head yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandEqualityForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpId))!=null) { return MatchLoneSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals); } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } }
	}
}
