/*
 * Implements a closure whose apply runs one of four bodies chosen by closureid, each taking
 * exactly one argument that it binds to Exp and then matches against a call form headed by
 * CallKeyword or FuncallKeyword. Matching is built from lazily chained streams of Frames: a step
 * returns a Frame for one match or KStream.theEmptyStream for none, alternatives are joined with
 * interleave, and later steps are reached through flatmap or a deferred promise. Those deferred
 * steps re-enter the class through call, which dispatches on an integer label to the method that
 * resumes the match with saved state. Bodies 0, 2 and 3 rebuild the call's parameters as a
 * New/Constructor/Param expression and pass Exp and that result to ChangeCallEventParams. Body 1
 * splits a string operand at an underscore and returns a string built from the part before it.
 * When the argument count is wrong, apply instead returns an empty stream, returns the passed
 * symbol, or throws.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
	/// <summary>
	/// Each instance holds one closureid and the Environment given to the ClosureAtom base, and the
	/// matching methods read no instance field. One instance can therefore serve several pending
	/// continuations at once.
	/// </summary>
	[System.Serializable]
	public class NondeterministicClosure: ClosureAtom
	{
		/// <summary>
		/// Succeeds only for an argument list of exactly one element; an empty list, or one with a
		/// second element, yields the empty stream. For (x) it returns a fresh Frame binding Exp to
		/// x, which apply adjoins to the closure's environment before running body 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Compound.nil || !(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Exp, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body 3 computes the replacement parameter expression, stores it in env as NewParams,
		/// then applies ChangeCallEventParams to the two-element list (Exp NewParams). If the call
		/// form did not match, NewParams holds Compound.nil and is still passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.NewParams, EvaluateBindingList(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matches Exp's value against (call-keyword f p . rest). On success it returns New applied
		/// to a two-element list: Constructor applied to the cached one-element compound holding
		/// CellValueEventArgsTypeName, and ParamKeyword applied to (p ZeroValue), where p is the
		/// operand bound to Param. Only the first solution's frame is used, and with no match it
		/// returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolTable2.Exp).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_ = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((env_ = EvaluateOperand(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
				// Adjoining the first matching frame makes Param, FunctionRef and Rest visible to
				// the lookups on the next line.
				env = env.adjoin((Frame) env_.getHead());
				// EventCompoundSlot37 is built on first use and reused afterwards through the null
				// check, so later calls share the same one-element list.
				return env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot37 ?? (CachedCompounds.EventCompoundSlot37 = new Compound(CachedCompounds.CellValueEventArgsTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(env.lookupVariable(SymbolTable2.Param).crossCons(CachedCompounds.ZeroValue.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			env_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Compound.nil;
		}
		
		/// <summary>
		/// Requires wfeCheckExpression to return non-null, and the returned value is then treated
		/// as a Compound; otherwise there is no match. EvaluateOperandList walks the accepted list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = WfeHelper.wfeCheckExpression(exp)) != null))
			{
				return EvaluateOperandList((Compound) exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty list fails. Otherwise the head element must be a call keyword, so
		/// EvaluateWithAlternatives yields zero, one or two frames. Each resulting frame is fed,
		/// through flatmap and label 10 of call, to BindPairOperands together with the tail. For
		/// (call f p q), the tail (f p q) is bound inside the frame that matched call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Compound.nil)))
			{
				return this.EvaluateWithAlternatives(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds FunctionRef to the first tail element and Param to the second, then passes
		/// whatever remains to BuildSegmentFrame as Rest. A tail of fewer than two elements yields
		/// the empty stream. For example, (f p q r) gives FunctionRef=f, Param=p and Rest=(q r),
		/// while (f) fails at the second check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool env_ = (exp == Compound.nil);
			if (!env_)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.FunctionRef, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			env_ = (exp == Compound.nil);
			if (!env_)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Param, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BuildSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a SegmentAtom that starts at exp and ends at Compound.nil, which is the
		/// whole remaining list and may be empty. The result is a Frame, so this step cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Produces the ways exp can match the head of the call form. The CallKeyword test runs
		/// here, and the FuncallKeyword test is deferred in a GenericPromise with label 9, which
		/// call resolves to MatchesElseMarker. The two streams are merged with interleave. Neither
		/// test changes the frame, so each match yields the incoming frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// fframe keeps the incoming frame for the deferred alternative.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_ = null;
			cframe_ = this.MatchesDefaultMarker(exp, cframe, env, globals);
			return cframe_.interleave(new GenericPromise(this, 9, new object[] {exp, fframe, env, globals}));
		}
		
		/// <summary>
		/// Accepts exp when it equals FuncallKeyword, either directly or as the inner expression of
		/// a typed expression. It returns the incoming frame unchanged on success and the empty
		/// stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesElseMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolTable2.FuncallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword)))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Counterpart of MatchesElseMarker for CallKeyword, with the same plain-or-typed test, so
		/// either keyword can head the call form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesDefaultMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolTable2.CallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword)))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Applies the same one-argument check as BindSingleItem, here for body 2. Exactly one
		/// element binds Exp to it; anything else sends apply down its non-matching path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Compound.nil || !(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Exp, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body 2 works like EvaluateSingleBinding, but NewParams comes from
		/// ComputeAdjoinedOperands, whose constructor call is built from CellEventArgsTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAllSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.NewParams, ComputeAdjoinedOperands(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Performs the same match and construction as EvaluateBindingList, using its own
		/// continuation labels 7 and 8 and the cached EventCompoundSlot38. The result is New
		/// applied to (Constructor of (CellEventArgsTypeName), ParamKeyword of (p ZeroValue)), or
		/// Compound.nil when Exp is not a matching call form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeAdjoinedOperands(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolTable2.Exp).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_ = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((env_ = this.EvaluateCheckedOperand(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
				// Only the first frame of the match stream is adjoined; any later solutions are
				// ignored.
				env = env.adjoin((Frame) env_.getHead());
				// EventCompoundSlot38 is filled on first use and reused afterwards, in the same
				// way as slot 37.
				return env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot38 ?? (CachedCompounds.EventCompoundSlot38 = new Compound(CachedCompounds.CellEventArgsTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(env.lookupVariable(SymbolTable2.Param).crossCons(CachedCompounds.ZeroValue.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			env_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Compound.nil;
		}
		
		/// <summary>
		/// Entry point for the body-2 match, applying the same shape check as EvaluateOperand
		/// before the list walk.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = WfeHelper.wfeCheckExpression(exp)) != null))
			{
				return EvaluateOperandSequence((Compound) exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The head must match a call keyword through EvaluateCarPromise. Label 8 then continues
		/// each resulting frame in BindTwoOperands with the tail, and an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Compound.nil)))
			{
				return this.EvaluateCarPromise(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds in the same way as BindPairOperands: FunctionRef and Param take the first two tail
		/// elements and the rest becomes Rest. A tail with fewer than two elements fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool env_ = (exp == Compound.nil);
			if (!env_)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.FunctionRef, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			env_ = (exp == Compound.nil);
			if (!env_)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Param, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BuildOperandSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to the whole remaining list as a segment; this step cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOperandSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Runs the CallKeyword test now and defers the FuncallKeyword test under label 7, merging
		/// the two with interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCarPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_ = null;
			cframe_ = this.MatchesDefaultKeyword(exp, cframe, env, globals);
			return cframe_.interleave(new GenericPromise(this, 7, new object[] {exp, fframe, env, globals}));
		}
		
		/// <summary>
		/// FuncallKeyword test, accepting either the plain keyword or a typed expression wrapping
		/// it; it returns the incoming frame or the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesElseKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolTable2.FuncallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword)))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// CallKeyword test with the same plain-or-typed rule as MatchesElseKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesDefaultKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolTable2.CallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword)))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// One-argument check for body 1, binding Exp to the single argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Compound.nil || !(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Exp, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body 1 first sets ObjectName to the cached default ObjectNameName and then runs
		/// ExpandBody. ExpandBody overwrites ObjectName only when Exp matches and its event name
		/// splits at an underscore. Whatever ObjectName holds afterwards is returned, so an
		/// unmatched argument still yields the default rather than the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLetBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.ObjectName, CachedCompounds.ObjectNameName)).forceAllSolutions();
			// ExpandBody is forced for its effect on ObjectName, and its own return value is
			// discarded.
			this.ExpandBody(env, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.ObjectName);
		}
		
		/// <summary>
		/// Matches Exp against (call-keyword (IdKeyword name) . rest), binding EventName to name,
		/// and hands the adjoined environment to SetResultVariable. With no match it returns
		/// Compound.nil, and ObjectName keeps its default.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolTable2.Exp).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_ = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((env_ = this.EvaluateCheckedExpression(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) env_.getHead());
				return this.SetResultVariable(env, globals);
			}
			env_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Compound.nil;
		}
		
		/// <summary>
		/// Takes the value bound to EventName, which must be a StringAtom, and splits its
		/// characters so that CtrlName is the part before an underscore and the part after it
		/// contains no further underscore. On success ObjectName is set to String applied to
		/// CtrlName. For example, a_b_c gives CtrlName a_b, and a string with no underscore leaves
		/// ObjectName unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetResultVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// EventName is read here, before the adjoin below rebinds EventName to the segment
			// after the underscore.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolTable2.EventName).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_ = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((env_ = this.EvaluateStringAtom(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) env_.getHead());
				// setVariable replaces the default stored by ExpandLetBindings, and only the first
				// split found, taken from the head of the stream, is used.
				return env.setVariable(SymbolTable2.ObjectName, env.lookupVariable(SymbolTable2.String).apply(env.lookupVariable(SymbolTable2.CtrlName).crossAppend(Compound.nil), null, globals));
			}
			env_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Compound.nil;
		}
		
		/// <summary>
		/// Values that are not strings fail. A StringAtom is turned into its character list so the
		/// split can match it element by element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is StringAtom))
			{
				return this.ExpandCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the split with both the CtrlName segment start and the scan position at the first
		/// character.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateCharSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches for the underscore that ends CtrlName. CtrlName is bound to a SegmentAtom
		/// starting at iseg, whose end moves forward with setEnd after each rejected position, so
		/// at a candidate it covers exactly the characters before it. SkipKeyword tries the split
		/// at each candidate. The first success is returned interleaved with a label-6 promise that
		/// resumes the search one character later. Trace for a_b_c: position 1 fails because b_c
		/// still contains an underscore, and position 3 succeeds with CtrlName a_b and EventName c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_ = null;
			// The SegmentAtom stored in the frame is the same object that setEnd later extends, so
			// the binding follows each extension. A resumed search builds a new one, which leaves
			// an already returned match unchanged.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom env_ = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.CtrlName, env_));
			while (!((exp == Compound.nil)))
			{
				if (!((cframe_ = this.SkipKeyword(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					// Label 6 restarts EvaluateCharSegments just after this position, keeping the
					// original start iseg and the frame from before the CtrlName binding, so any
					// later split appears as a further solution.
					return cframe_.interleave(new GenericPromise(this, 6, new object[] {exp, iseg, fframe, env, globals}));
				}
				exp = exp.cdr;
				env_.setEnd(exp);
			}
			// This is reached with exp at the end of the list, where SkipKeyword fails, so a
			// string without an underscore yields the empty stream.
			return this.SkipKeyword(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the current character to equal UnderscoreChar. That character is consumed, and
		/// the remaining characters go to EvaluateSequence as the candidate EventName. An empty
		/// list, or any other character, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Compound.nil || !exp.car.equalp(CachedCompounds.UnderscoreChar))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.EvaluateSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds EventName to a SegmentAtom over the remaining characters and accepts only if none
		/// of them is an underscore, extending the segment's end as it goes. An underscore stops
		/// the scan with a non-empty rest, so ReturnIfEmpty fails. An empty rest is accepted, so
		/// ab_ gives CtrlName ab and an empty EventName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_ = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cframe_ = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.EventName, cframe_));
			while (!((exp == Compound.nil))) {
				// Each character is checked against fframe, the frame threaded through these
				// checks, while the frame returned at the end is cframe, which carries the
				// EventName binding.
				if (!((env_ = this.EvaluateUnlessKeyword(exp.car, fframe, env, globals)) == KStream.theEmptyStream)) {
					exp = exp.cdr;
					// A single-frame result is kept in fframe and the loop continues. Otherwise
					// the remaining characters are matched once per frame through label 5.
					if (env_.isSingletonStream())
					{
						fframe = (Frame) env_.getHead();
					}
					else
					{
						return env_.flatmap(new GenericInternalFunction(this, 5, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					// exp still points at the underscore here, so ReturnIfEmpty fails.
					return this.ReturnIfEmpty(exp, cframe, env, globals);
				}
				cframe_.setEnd(exp);
			}
			// The loop ends only at the end of the list, so this returns cframe.
			return this.ReturnIfEmpty(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Negated test: it succeeds with the incoming frame when exp is not UnderscoreChar and
		/// fails when it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnlessKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((this.MatchesKeyword(exp, cframe, env, globals) == KStream.theEmptyStream)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the whole character list has been consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Plain equality test against UnderscoreChar; unlike the keyword tests, it has no
		/// typed-expression case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(CachedCompounds.UnderscoreChar)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Entry point for the body-1 match; exp must pass wfeCheckExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = WfeHelper.wfeCheckExpression(exp)) != null))
			{
				return this.EvaluateOperandChain((Compound) exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The head must be a call keyword, with label 2 holding the deferred FuncallKeyword test.
		/// Each matching frame continues in EvaluateOperandTail with the tail through label 4, and
		/// an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Compound.nil)))
			{
				return this.EvaluateHeadPromise(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first tail element must be an IdKeyword form with exactly one argument, which
		/// ExtractFunctorArguments binds to EventName. Label 3 then binds everything after it as
		/// Rest, and an empty tail fails. For example, (call (IdKeyword "x") y z) gives EventName
		/// "x" and Rest (y z).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Compound.nil)))
			{
				return this.ExtractFunctorArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Forwards the remaining tail so BuildOperandFrame can bind it whole as Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BuildOperandFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to the whole remaining list as a segment; this step cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts exp only when wfeFunctorCheckExpression with IdKeyword returns non-null. The cdr
		/// of the accepted compound, which is its argument list, goes to BindLastArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.IdKeyword)) != null))
			{
				return this.BindLastArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument is required, and it is bound to EventName; this is the value
		/// SetResultVariable later reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Compound.nil || !(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.EventName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Offers the same head alternatives as EvaluateWithAlternatives, deferring the
		/// FuncallKeyword test under label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_ = null;
			cframe_ = this.MatchesDefaultKeywordAlt(exp, cframe, env, globals);
			return cframe_.interleave(new GenericPromise(this, 2, new object[] {exp, fframe, env, globals}));
		}
		
		/// <summary>
		/// FuncallKeyword test for body 1, accepting the plain keyword or a typed expression
		/// wrapping it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesElseKeywordAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolTable2.FuncallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword)))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// CallKeyword test for body 1; it returns the incoming frame unchanged on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesDefaultKeywordAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolTable2.CallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword)))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// One-argument check for body 0, binding Exp to the single argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Compound.nil || !(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Exp, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body 0 takes NewParams from ComposeExpressions and passes it with Exp to
		/// ChangeCallEventParams, as bodies 2 and 3 do.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandComposeBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.NewParams, ComposeExpressions(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matches (call-keyword f start offset newLocation approx . rest) and builds New applied
		/// to (Constructor of (UnboundGetRelativeBookmarkEventArgsTypeName), ParamKeyword of four
		/// values). Unlike the other bodies, each operand is first passed to Eval together with
		/// env.optimize() cast to Sexp. The order is StartLocationParam, OffsetParam,
		/// NewLocationParam, ApproximatePositionParam, so ParamKeyword receives a four-element
		/// list. No match yields Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeExpressions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolTable2.Exp).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_ = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((env_ = this.EvaluateCheckedComposition(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) env_.getHead());
				// env.optimize() is called separately for each of the four Eval calls, and
				// EventCompoundSlot39 is cached on first use like the other slots.
				return env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot39 ?? (CachedCompounds.EventCompoundSlot39 = new Compound(CachedCompounds.UnboundGetRelativeBookmarkEventArgsTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(env.lookupVariable(SymbolTable2.Eval).apply(env.lookupVariable(SymbolTable2.StartLocationParam).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.Eval).apply(env.lookupVariable(SymbolTable2.OffsetParam).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.Eval).apply(env.lookupVariable(SymbolTable2.NewLocationParam).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.Eval).apply(env.lookupVariable(SymbolTable2.ApproximatePositionParam).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			env_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Compound.nil;
		}
		
		/// <summary>
		/// Entry point for the body-0 match; exp must pass wfeCheckExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedComposition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = WfeHelper.wfeCheckExpression(exp)) != null))
			{
				return this.EvaluateComposition((Compound) exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The head must match a call keyword, with the FuncallKeyword test deferred under label 0.
		/// Each matching frame continues in BindFourOperands with the tail through label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateComposition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Compound.nil)))
			{
				return this.EvaluateFirstPromise(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds five leading tail elements in order: FunctionRef, StartLocationParam, OffsetParam,
		/// NewLocationParam and ApproximatePositionParam; the rest becomes Rest. A shorter tail
		/// fails at the first missing element. For example, (f a b c) fails at the fifth check
		/// because no value is left for ApproximatePositionParam.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool env_ = (exp == Compound.nil);
			if (!env_)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.FunctionRef, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			env_ = (exp == Compound.nil);
			if (!env_)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.StartLocationParam, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			env_ = (exp == Compound.nil);
			if (!env_)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.OffsetParam, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			env_ = (exp == Compound.nil);
			if (!env_)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.NewLocationParam, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			env_ = (exp == Compound.nil);
			if (!env_)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ApproximatePositionParam, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BuildFourOperandFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to whatever follows the five operands, possibly an empty list; this step
		/// cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFourOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Runs the CallKeyword test now and defers the FuncallKeyword test under label 0, merging
		/// the two with interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_ = null;
			cframe_ = this.MatchesDefaultKeywordFirst(exp, cframe, env, globals);
			return cframe_.interleave(new GenericPromise(this, 0, new object[] {exp, fframe, env, globals}));
		}
		
		/// <summary>
		/// FuncallKeyword test for body 0; it returns the incoming frame or the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesElseKeywordFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolTable2.FuncallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword)))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// CallKeyword test for body 0, accepting the plain keyword or a typed expression wrapping
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesDefaultKeywordFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolTable2.CallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword)))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Dispatches the GenericPromise and GenericInternalFunction continuations created above.
		/// Promise labels 0, 2, 6, 7 and 9 take every argument, including the frame, from state.
		/// Function labels 1, 3, 4, 5, 8 and 10 take the frame from arg, the element produced by
		/// the stream being flatmapped, and the rest from state. Each state layout must match what
		/// its creation site stores; for example, label 10 expects {tail, env, globals}. A label
		/// not listed returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rflite = null;
			switch (label)
			{
				case 10:
					
					rflite = this.BindPairOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 9:
					
					rflite = this.MatchesElseMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 8:
					
					rflite = this.BindTwoOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 7:
					
					rflite = this.MatchesElseKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 6:
					
					// Label 6 resumes the character search after the position that already
					// produced a split, keeping the original segment start.
					rflite = this.EvaluateCharSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 5:
					
					rflite = this.EvaluateSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 4:
					
					rflite = this.EvaluateOperandTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					
					rflite = this.BindOperandSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					
					rflite = this.MatchesElseKeywordAlt((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 1:
					
					rflite = this.BindFourOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					
					rflite = this.MatchesElseKeywordFirst((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
			}
			return rflite;
		}//method call
		
		/// <summary>
		/// Selects which of the four bodies apply runs (0 to 3), and getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Stores cid as closureid and passes env to the ClosureAtom base.
		/// </summary>
		public NondeterministicClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Runs the body chosen by closureid on args. Each body first requires exactly one argument
		/// and, on success, runs with the closure's environment extended by the frame binding Exp.
		/// If that arity check fails, exp decides the result: the CallXOperator symbol gives the
		/// empty stream, any other SymbolAtom is returned as is, and anything else raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			switch (this.closureid) 
			{
				case 3:

					cframe = BindSingleItem(args, env, globals);
					if (!(cframe == KStream.theEmptyStream))
					{
						result = EvaluateSingleBinding(env.adjoin((Frame) cframe.getHead()), globals);
					}
					break;
				case 2:

					cframe = BindFirstSymbol(args, env, globals);
					if (!(cframe == KStream.theEmptyStream))
					{
						result = this.ExpandAllSolutions(env.adjoin((Frame) cframe.getHead()), globals);
					}
					break;
				case 1:

					cframe = this.BindSymbolArgument(args, env, globals);
					if (!(cframe == KStream.theEmptyStream))
					{
						result = this.ExpandLetBindings(env.adjoin((Frame) cframe.getHead()), globals);
					}
					break;
				case 0:

					cframe = this.BindHeadSymbol(args, env, globals);
					if (!(cframe == KStream.theEmptyStream))
					{
						result = this.ExpandComposeBindings(env.adjoin((Frame) cframe.getHead()), globals);
					}
					break;
			}
			// cframe is the empty stream here only when a one-argument check failed; a successful
			// check leaves it as the binding frame.
			if (cframe == KStream.theEmptyStream)
			{
				// exp is compared by reference with CallXOperator.
				if ((exp == SymbolTable2.CallXOperator))
				{
					result = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Rebinds the same body to another environment, passing null for globals.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new NondeterministicClosure(this.closureid, env, null);
		}
	} //end class NondeterministicClosure
} //end namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
