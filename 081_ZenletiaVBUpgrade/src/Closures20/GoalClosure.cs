/*
 * Rewrites four kinds of VB argument forms, with closureid choosing the rule in apply: rule 3
 * turns a null string constant reference into Nothing, rule 2 turns AmpNull or AmpNothing into a
 * zero forced to a type, rule 1 turns a by-value zero, AmpNull or AmpNothing into a zero pointer,
 * and rule 0 gives an expression a handle and a pointer temporary. Each rule first matches the
 * argument list with Match methods that return either KStream.theEmptyStream or a stream of
 * binding frames. It then runs an Eval method in the closure environment extended with a frame.
 * Steps that branch or run later are stored as GenericPromise and GenericInternalFunction objects
 * that carry a label and a state array, and call maps each label back to a matching, filtering or
 * evaluation method. When nothing matches, apply returns an empty stream to a Callxoperator
 * caller, returns a symbol unchanged, and throws for anything else.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// Serializable closure whose rule depends on closureid; the environment given to the base
	/// class is the one every Eval step extends.
	/// </summary>
	[Serializable()]
	public class GoalClosure : ClosureAtom
	{
		#region Fields Declaration
		/// <summary>
		/// Selects the rule apply runs, 0 to 3; any other value leaves unification_result null, so
		/// apply skips the failure branch and returns null.
		/// </summary>
		public int closureid = 0;
		#endregion

		#region Methods Declaration
		/// <summary>
		/// globals is accepted but not kept; only the id is stored here and env goes to the base
		/// constructor.
		/// </summary>
		public GoalClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}

		// Closure 3: a null string constant passed by reference becomes Nothing
		public Flowable MatchNullStringArgs(Compound exp, Environment env, Globals globals) {
			// Matching starts from an empty frame; an empty argument list, or a first element that
			// is not of type VbStringFromDeclare, fails with the empty stream.
			Frame frame = PairFrame.nil;
			if ( exp == Compound.nil )
				return KStream.theEmptyStream;
			if ( !AMHelper.isType(UpgradeSymbols.VbStringFromDeclare, exp.car, env, globals) )
				return KStream.theEmptyStream;
			// The type element binds nothing; the remaining arguments become both the current
			// position and the segment start.
			exp = exp.cdr;
			return MatchNullStringSegment(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Binds Type2Opt to a segment from iseg to the current position, then steps one element at
		/// a time until the remainder is a single element that MatchNullStringLast accepts.
		/// Example: for remainder (a b r), the tries at (a b r) and (b r) fail because more than
		/// one element is left, the end moves to (r), and if r matches, Type2Opt spans a and b.
		/// </summary>
		public Flowable MatchNullStringSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame initial_frame = cframe;
			Flowable match_result = null;
			// The same SegmentAtom object sits in cframe, so each setEnd below changes the span
			// seen through that binding.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2Opt, (Flowable)segment));
			while ( exp != Compound.nil )
			{
				match_result = MatchNullStringLast(exp, cframe, env, globals);
				if ( match_result != KStream.theEmptyStream )
				{
					// Further alternatives come later through label 14, which restarts after exp
					// from initial_frame with a new segment, so those results do not share this
					// segment.
					GenericPromise promise_interleave = new GenericPromise(this, 14, new object[]{ exp, iseg, initial_frame, env, globals } );
					return match_result.interleave(promise_interleave);
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached only once the list is used up; MatchNullStringLast rejects nil, so this
			// yields the empty stream.
			return MatchNullStringLast(exp, cframe, env, globals);
		}

		/// <summary>
		/// Exactly one element must remain; it must be an identifier reference, and the frame must
		/// then pass the null string test.
		/// </summary>
		public Flowable MatchNullStringLast(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ( exp == Compound.nil || exp.cdr != Compound.nil )
				return KStream.theEmptyStream;
			return CheckNullStringCondition(MatchNullStringReference(exp.car, cframe, env, globals), env, globals);
		}

		/// <summary>
		/// Keeps the frame only where IsRefTo, evaluated with the frame's bindings, gives a
		/// non-FALSE value. A single condition value decides at once; a longer condition stream is
		/// flatmapped through label 13, which yields the frame once for each non-FALSE value.
		/// </summary>
		public Flowable CheckNullStringCondition(Flowable matchresult, Environment env, Globals globals) {
			if ( matchresult == KStream.theEmptyStream )
				return KStream.theEmptyStream;
			Flowable condition = EvalNullStringCondition(env.adjoin((Frame)matchresult), globals);
			if ( condition == KStream.theEmptyStream )
				return KStream.theEmptyStream;
			if ( condition.isSingletonStream() )
			{
				if ( condition == Globals.FALSE )
					return KStream.theEmptyStream;
				return matchresult;
			}
			GenericInternalFunction ifun_procedure = new GenericInternalFunction(this, 13, new object[]{ matchresult } );
			return condition.flatmap( ifun_procedure );
		}

		public Flowable EvalNullStringCondition(Environment env, Globals globals) {
			// Calls IsRefTo with two arguments, the bound Ref value and NullStringConstantName,
			// built with crossCons onto an empty list.
			return env.lookupVariable(UpgradeSymbols.IsRefTo).apply(env.lookupVariable(UpgradeSymbols.Ref).crossCons(((Sexp)VbNameTable.NullStringConstantName).crossCons((Flowable)Compound.nil)), null, globals);
		}

		public Flowable MatchNullStringReference(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Fails unless exp is of type VbIdReference; on success the frame gains Ref bound to
			// exp and is itself returned as the match result.
			if ( !AMHelper.isType(UpgradeSymbols.VbIdReference, exp, env, globals) )
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Ref, (Flowable)exp));
			return cframe;
		}

		public Flowable EvalNullString(Environment env, Globals globals) {
			// The rewrite is the result of calling KeywordNothing with no arguments.
			return env.lookupVariable(UpgradeSymbols.KeywordNothing).apply((Compound)Compound.nil, null, globals);
		}

		// Closure 2: a null or Nothing value becomes a zero of the forced type
		public Flowable MatchForceTypeArgs(Compound exp, Environment env, Globals globals) {
			// The first argument must be an AmpAny form with no arguments; each frame from that
			// match goes on through label 11 into MatchForceTypeRest with the remaining arguments.
			Frame frame = PairFrame.nil;
			if ( exp == Compound.nil )
				return KStream.theEmptyStream;
			Flowable marker_match = MatchForceTypeAmpAny(exp.car, frame, env, globals);
			GenericInternalFunction ifun_procedure = new GenericInternalFunction(this, 11, new object[]{ exp.cdr, env, globals } );
			return marker_match.flatmap( ifun_procedure );
		}

		public Flowable MatchForceTypeRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ( exp == Compound.nil )
				return KStream.theEmptyStream;
			// Type2 takes the second argument as it stands; exactly one more argument must follow,
			// or the match fails.
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2, (Flowable)exp.car));
			exp = exp.cdr;
			if ( exp == Compound.nil || exp.cdr != Compound.nil )
				return KStream.theEmptyStream;
			return MatchForceTypeValue(exp.car, cframe, env, globals);
		}

		public Flowable MatchForceTypeValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The value may be an AmpNull or an AmpNothing form: AmpNull is tested now, the
			// AmpNothing test is deferred through label 10, and the two result streams are
			// interleaved.
			Flowable interleave_promise = MatchForceTypeAmpNull(exp, cframe, env, globals);
			GenericPromise promise_interleave = new GenericPromise(this, 10, new object[]{ exp, cframe, env, globals } );
			return interleave_promise.interleave(promise_interleave);
		}

		public Flowable MatchForceTypeNothingAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchForceTypeAmpNothing(exp, cframe, env, globals);
		}

		public Flowable MatchForceTypeAmpNothing(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null result from wfeFunctorCheckExpression fails the match; otherwise the cdr of
			// the returned compound is checked by the End method.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpNothing);
			if ( exp == null )
				return KStream.theEmptyStream;
			return MatchForceTypeAmpNothingEnd(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchForceTypeAmpNothingEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Each End method accepts only a form with nothing after its functor and returns the
			// frame unchanged.
			if ( exp == Compound.nil )
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable MatchForceTypeAmpNull(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpNull);
			if ( exp == null )
				return KStream.theEmptyStream;
			return MatchForceTypeAmpNullEnd(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchForceTypeAmpNullEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ( exp == Compound.nil )
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable MatchForceTypeAmpAny(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpAny);
			if ( exp == null )
				return KStream.theEmptyStream;
			return MatchForceTypeAmpAnyEnd(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchForceTypeAmpAnyEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ( exp == Compound.nil )
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable EvalForceType(Environment env, Globals globals) {
			// Calls ForceType with three arguments: the result of calling AmpAny with none, the
			// bound Type2 value, and IntegerZero.
			return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.AmpAny).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Type2).crossCons(((Sexp)VbNameTable.IntegerZero).crossCons((Flowable)Compound.nil))), null, globals);
		}

		// Closure 1: a zero, null or Nothing value passed by value becomes a zero pointer
		public Flowable MatchAsAnyZeroArgs(Compound exp, Environment env, Globals globals) {
			// Matching runs in three stages over streams: the AmpAny marker on the first argument,
			// the UpgradingSpecialNativeMethod check through label 5, then the remaining arguments
			// through label 8. A failure at any stage leaves no frame for the next one.
			Frame frame = PairFrame.nil;
			if ( exp == Compound.nil )
				return KStream.theEmptyStream;
			Flowable marker_match = MatchAsAnyZeroMarker(exp.car, frame, env, globals);
			GenericInternalFunction condition_procedure = new GenericInternalFunction(this, 5, new object[]{ env, globals } );
			Flowable condition_match = marker_match.flatmap( condition_procedure );
			GenericInternalFunction ifun_procedure = new GenericInternalFunction(this, 8, new object[]{ exp.cdr, env, globals } );
			return condition_match.flatmap( ifun_procedure );
		}

		public Flowable MatchAsAnyZeroRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ( exp == Compound.nil )
				return KStream.theEmptyStream;
			// Type2 binds the second argument; the third and last must be an AmpParamByval form.
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2, (Flowable)exp.car));
			exp = exp.cdr;
			if ( exp == Compound.nil || exp.cdr != Compound.nil )
				return KStream.theEmptyStream;
			return MatchAsAnyZeroByval(exp.car, cframe, env, globals);
		}

		public Flowable MatchAsAnyZeroByval(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpParamByval);
			if ( exp == null )
				return KStream.theEmptyStream;
			return MatchAsAnyZeroByvalArgs(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchAsAnyZeroByvalArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The by-value form must wrap exactly one value.
			if ( exp == Compound.nil || exp.cdr != Compound.nil )
				return KStream.theEmptyStream;
			return MatchAsAnyZeroValue(exp.car, cframe, env, globals);
		}

		public Flowable MatchAsAnyZeroValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Three value forms are accepted: IntegerZero now, then AmpNull through label 7 and
			// AmpNothing through label 6, each deferred and interleaved with the earlier results.
			Flowable interleave_promise = MatchAsAnyZeroInteger(exp, cframe, env, globals);
			GenericPromise promise_interleave = new GenericPromise(this, 7, new object[]{ exp, cframe, env, globals } );
			return interleave_promise.interleave(promise_interleave);
		}

		public Flowable MatchAsAnyZeroNothingAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchAsAnyZeroAmpNothing(exp, cframe, env, globals);
		}

		public Flowable MatchAsAnyZeroNullAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchAsAnyZeroAmpNull(exp, cframe, env, globals);
		}

		public Flowable MatchAsAnyZeroInteger(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Compared with equalp against IntegerZero; a match adds no binding to the frame.
			if ( !exp.equalp((Sexp)VbNameTable.IntegerZero) )
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchAsAnyZeroAmpNothing(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpNothing);
			if ( exp == null )
				return KStream.theEmptyStream;
			return MatchAsAnyZeroAmpNothingEnd(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchAsAnyZeroAmpNothingEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ( exp == Compound.nil )
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable MatchAsAnyZeroAmpNull(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpNull);
			if ( exp == null )
				return KStream.theEmptyStream;
			return MatchAsAnyZeroAmpNullEnd(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchAsAnyZeroAmpNullEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ( exp == Compound.nil )
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable CheckAsAnyZeroCondition(Environment env, Globals globals) {
			// The variable's value itself is the condition stream; label 5 treats FALSE as failure
			// and any other value as success.
			return env.lookupVariable(UpgradeSymbols.UpgradingSpecialNativeMethod);
		}

		public Flowable MatchAsAnyZeroMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchAsAnyZeroAmpAny(exp, cframe, env, globals);
		}

		public Flowable MatchAsAnyZeroAmpAny(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpAny);
			if ( exp == null )
				return KStream.theEmptyStream;
			return MatchAsAnyZeroAmpAnyEnd(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchAsAnyZeroAmpAnyEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ( exp == Compound.nil )
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable EvalAsAnyZero(Environment env, Globals globals) {
			Flowable result;
			// Only the head of GeneratesCs is tested; any value but FALSE takes the path that
			// declares a pointer temporary, otherwise the result is the identifier IntPtrZeroName.
			if ( env.lookupVariable(UpgradeSymbols.GeneratesCs).getHead() != Globals.FALSE )
			{
				result = EvalAsAnyZeroCs(env, globals);
			}
			else
			{
				Flowable id_procedure = env.lookupVariable(UpgradeSymbols.KeywordId);
				// The one-element argument list is built once and kept in CompoundSlot38, which
				// EvalAsAnyZeroCs also reads, so later calls pass the same list object.
				Compound zero_args = VbNameTable.CompoundSlot38;
				if ( zero_args == null )
				{
					zero_args = new Compound((Sexp)VbNameTable.IntPtrZeroName, (Compound)Compound.nil);
					VbNameTable.CompoundSlot38 = zero_args;
				}
				result = id_procedure.apply(zero_args, null, globals);
			}
			return result;
		}

		public Flowable EvalAsAnyZeroCs(Environment env, Globals globals) {
			// The order matters: the temporary's name is defined before it is looked up below, and
			// its declaring statement is added before Result refers to it. forceAllSolutions
			// drives each call's result stream at once, so the work is done here and not when a
			// consumer reads the result.
			Flowable new_var_procedure = env.lookupVariable(UpgradeSymbols.GetNewVarName);
			Compound ptr_args = VbNameTable.CompoundSlot39;
			if ( ptr_args == null )
			{
				ptr_args = new Compound((Sexp)VbNameTable.TmpPtrName, (Compound)Compound.nil);
				VbNameTable.CompoundSlot39 = ptr_args;
			}
			((Sexp)env.defineVariable(UpgradeSymbols.TmpVariableIntptrName, new_var_procedure.apply(ptr_args, null, globals))).forceAllSolutions();

			// AddPreStats is obtained from the StatementsControl value through
			// MUtils.the_sexecuting and is given a one-element list holding a Def statement.
			Flowable add_pre_stats = MUtils.the_sexecuting(UpgradeSymbols.AddPreStats, env.lookupVariable(UpgradeSymbols.StatementsControl));
			Flowable def_procedure = env.lookupVariable(UpgradeSymbols.KeywordDef);
			Flowable tmp_intptr = env.lookupVariable(UpgradeSymbols.TmpVariableIntptrName);
			Flowable constructor_procedure = env.lookupVariable(UpgradeSymbols.KeywordConstructor);
			Compound type_args = VbNameTable.CompoundSlot37;
			if ( type_args == null )
			{
				type_args = new Compound((Sexp)VbNameTable.IntPtrType, (Compound)Compound.nil);
				VbNameTable.CompoundSlot37 = type_args;
			}
			Flowable intptr_type = constructor_procedure.apply(type_args, null, globals);
			Flowable id_procedure = env.lookupVariable(UpgradeSymbols.KeywordId);
			Compound zero_args = VbNameTable.CompoundSlot38;
			if ( zero_args == null )
			{
				zero_args = new Compound((Sexp)VbNameTable.IntPtrZeroName, (Compound)Compound.nil);
				VbNameTable.CompoundSlot38 = zero_args;
			}
			// The Def statement declares the temporary with the type KeywordConstructor builds
			// from IntPtrType and the initial value KeywordId builds from IntPtrZeroName; slots 37
			// and 38 cache those argument lists.
			add_pre_stats.apply(def_procedure.apply(tmp_intptr.crossCons(intptr_type.crossCons(id_procedure.apply(zero_args, null, globals).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil), null, globals).forceAllSolutions();

			((Sexp)env.defineVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.KeywordId).apply(env.lookupVariable(UpgradeSymbols.TmpVariableIntptrName).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			// The rewrite is an identifier for the new temporary, read back through Result.
			return env.lookupVariable(UpgradeSymbols.Result);
		}

		// Closure 0: an expression passed as any gets a handle and a pointer temporary
		public Flowable MatchAsAnyHandleArgs(Compound exp, Environment env, Globals globals) {
			// Same three-stage flow as the zero-pointer rule, using label 1 for the condition and
			// label 2 for the rest.
			Frame frame = PairFrame.nil;
			if ( exp == Compound.nil )
				return KStream.theEmptyStream;
			Flowable marker_match = MatchAsAnyHandleMarker(exp.car, frame, env, globals);
			GenericInternalFunction condition_procedure = new GenericInternalFunction(this, 1, new object[]{ env, globals } );
			Flowable condition_match = marker_match.flatmap( condition_procedure );
			GenericInternalFunction ifun_procedure = new GenericInternalFunction(this, 2, new object[]{ exp.cdr, env, globals } );
			return condition_match.flatmap( ifun_procedure );
		}

		public Flowable MatchAsAnyHandleRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly two arguments must follow the marker: the first binds SourceType and the
			// second Expr, and neither form is checked.
			if ( exp.Length() != 2 )
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expr, (Flowable)exp.car));
			return cframe;
		}

		public Flowable CheckAsAnyHandleCondition(Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.UpgradingSpecialNativeMethod);
		}

		public Flowable MatchAsAnyHandleMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchAsAnyHandleAmpAny(exp, cframe, env, globals);
		}

		public Flowable MatchAsAnyHandleAmpAny(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpAny);
			if ( exp == null )
				return KStream.theEmptyStream;
			return MatchAsAnyHandleAmpAnyEnd(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchAsAnyHandleAmpAnyEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ( exp == Compound.nil )
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds RefExpression to Expr as returned by GetExpressionWithoutSecondaryEffects, then
		/// defines two fresh names, one requested with HandleWord and one with TmpPtrName, and
		/// returns an identifier for the pointer name.
		/// </summary>
		public Flowable EvalAsAnyHandle(Environment env, Globals globals) {
			((Sexp)env.defineVariable(UpgradeSymbols.RefExpression, env.lookupVariable(UpgradeSymbols.GetExpressionWithoutSecondaryEffects).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();

			Flowable new_var_procedure = env.lookupVariable(UpgradeSymbols.GetNewVarName);
			Compound handle_args = VbNameTable.CompoundSlot40;
			if ( handle_args == null )
			{
				handle_args = new Compound((Sexp)VbNameTable.HandleWord, (Compound)Compound.nil);
				VbNameTable.CompoundSlot40 = handle_args;
			}
			((Sexp)env.defineVariable(UpgradeSymbols.TmpVariableHandleName, new_var_procedure.apply(handle_args, null, globals))).forceAllSolutions();

			// Slot 39 is shared with EvalAsAnyZeroCs, so both rules ask GetNewVarName with the
			// same cached list.
			new_var_procedure = env.lookupVariable(UpgradeSymbols.GetNewVarName);
			Compound ptr_args = VbNameTable.CompoundSlot39;
			if ( ptr_args == null )
			{
				ptr_args = new Compound((Sexp)VbNameTable.TmpPtrName, (Compound)Compound.nil);
				VbNameTable.CompoundSlot39 = ptr_args;
			}
			((Sexp)env.defineVariable(UpgradeSymbols.TmpVariableIntptrName, new_var_procedure.apply(ptr_args, null, globals))).forceAllSolutions();

			// AddHandleIntptrForAsAnyParam gets five arguments in this order: SourceType, Expr,
			// RefExpression, the handle name and the pointer name; it needs both names defined
			// first.
			env.lookupVariable(UpgradeSymbols.AddHandleIntptrForAsAnyParam).apply(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(env.lookupVariable(UpgradeSymbols.Expr).crossCons(env.lookupVariable(UpgradeSymbols.RefExpression).crossCons(env.lookupVariable(UpgradeSymbols.TmpVariableHandleName).crossCons(env.lookupVariable(UpgradeSymbols.TmpVariableIntptrName).crossCons((Flowable)Compound.nil))))), null, globals).forceAllSolutions();

			((Sexp)env.defineVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.KeywordId).apply(env.lookupVariable(UpgradeSymbols.TmpVariableIntptrName).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			// Result holds the identifier built from the pointer temporary's name.
			return env.lookupVariable(UpgradeSymbols.Result);
		}

		/// <summary>
		/// Resumes deferred work by label: state holds the values captured when the promise or
		/// function was made, and arg is the current stream element. Labels 15, 12, 9 and 3
		/// evaluate a rule body; 14, 11, 10, 8, 7, 6 and 2 continue matching; 13, 5, 4, 1 and 0
		/// filter frames by a condition.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			Flowable condition = null;
			switch ( label )
			{
				case (int)15:
					// The body is evaluated in this closure's env extended with the element's
					// frame, passed through the shared InternalFunction.addjoinresult field.
					InternalFunction.addjoinresult = env.adjoin((Frame)((Flowable)arg.getHead()));
					result = EvalNullString(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case (int)14:
					result = MatchNullStringSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
				case (int)13:
					// Per condition value: FALSE drops the frame, anything else yields the frame
					// saved in state[0].
					if ( arg == Globals.FALSE )
						return KStream.theEmptyStream;
					result = (Flowable)state[0];
				break;
				case (int)12:
					InternalFunction.addjoinresult = env.adjoin((Frame)((Flowable)arg.getHead()));
					result = EvalForceType(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case (int)11:
					result = MatchForceTypeRest((Compound)state[0], (Frame)((Flowable)arg), (Environment)state[1], (Globals)state[2]);
				break;
				case (int)10:
					result = MatchForceTypeNothingAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
				case (int)9:
					InternalFunction.addjoinresult = env.adjoin((Frame)((Flowable)arg.getHead()));
					result = EvalAsAnyZero(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case (int)8:
					result = MatchAsAnyZeroRest((Compound)state[0], (Frame)((Flowable)arg), (Environment)state[1], (Globals)state[2]);
				break;
				case (int)7:
					Flowable interleave_promise = MatchAsAnyZeroNullAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					// Label 7 tests AmpNull and defers the AmpNothing test to label 6, so the
					// three value forms come from a chain of interleaves.
					GenericPromise promise_interleave = new GenericPromise(this, 6, new object[]{ state[0], state[1], state[2], state[3] } );
					result = interleave_promise.interleave(promise_interleave);
				break;
				case (int)6:
					result = MatchAsAnyZeroNothingAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
				case (int)5:
					// The condition is read with the matched frame's bindings: an empty stream
					// fails, a single value decides at once, and several values are flatmapped
					// through label 4 so the frame appears once per non-FALSE value.
					condition = CheckAsAnyZeroCondition(((Environment)state[0]).adjoin((Frame)((Flowable)arg)), (Globals)state[1]);
					if ( condition == KStream.theEmptyStream )
					{
						result = KStream.theEmptyStream;
					}
					else if ( condition.isSingletonStream() )
					{
						if ( condition != Globals.FALSE )
							return arg;
						result = KStream.theEmptyStream;
					}
					else
					{
						GenericInternalFunction ifun_procedure = new GenericInternalFunction(this, 4, new object[]{ arg } );
						return condition.flatmap( ifun_procedure );
					}
				break;
				case (int)4:
					if ( arg == Globals.FALSE )
						return KStream.theEmptyStream;
					result = (Flowable)state[0];
				break;
				case (int)3:
					InternalFunction.addjoinresult = env.adjoin((Frame)((Flowable)arg.getHead()));
					result = EvalAsAnyHandle(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case (int)2:
					result = MatchAsAnyHandleRest((Compound)state[0], (Frame)((Flowable)arg), (Environment)state[1], (Globals)state[2]);
				break;
				case (int)1:
					// Same condition handling as label 5, with label 0 filtering when there are
					// several condition values.
					condition = CheckAsAnyHandleCondition(((Environment)state[0]).adjoin((Frame)((Flowable)arg)), (Globals)state[1]);
					if ( condition == KStream.theEmptyStream )
					{
						result = KStream.theEmptyStream;
					}
					else if ( condition.isSingletonStream() )
					{
						if ( condition != Globals.FALSE )
							return arg;
						result = KStream.theEmptyStream;
					}
					else
					{
						GenericInternalFunction ifun_procedure = new GenericInternalFunction(this, 0, new object[]{ arg } );
						return condition.flatmap( ifun_procedure );
					}
				break;
				case (int)0:
					if ( arg == Globals.FALSE )
						return KStream.theEmptyStream;
					result = (Flowable)state[0];
				break;
			}
			return result;
		}

		/// <summary>
		/// Runs the rule chosen by closureid on args. For a Callxoperator exp, the whole frame
		/// stream is flatmapped, so every match is evaluated lazily; for any other exp only the
		/// head of the match stream is used and its body is evaluated at once.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {

			Flowable result = null;
			Flowable unification_result = null;
			switch ( closureid )
			{
				case (int)3:
					unification_result = MatchNullStringArgs(args, this.env, globals);
					if ( unification_result != KStream.theEmptyStream  )
					{
						if ( exp != (Sexp)UpgradeSymbols.Callxoperator  )
						{
							result = EvalNullString(env.adjoin((Frame)((Flowable)unification_result.getHead())), globals);
						}
						else
						{
							Flowable result_signal = unification_result;
							GenericInternalFunction ifun_procedure = new GenericInternalFunction(this, 15, new object[]{globals} );
							result = result_signal.flatmap( ifun_procedure );
						}
					}
				break;
				case (int)2:
					unification_result = MatchForceTypeArgs(args, this.env, globals);
					if ( unification_result != KStream.theEmptyStream  )
					{
						if ( exp != (Sexp)UpgradeSymbols.Callxoperator  )
						{
							result = EvalForceType(env.adjoin((Frame)((Flowable)unification_result.getHead())), globals);
						}
						else
						{
							Flowable result_signal = unification_result;
							GenericInternalFunction ifun_procedure = new GenericInternalFunction(this, 12, new object[]{globals} );
							result = result_signal.flatmap( ifun_procedure );
						}
					}
				break;
				case (int)1:
					unification_result = MatchAsAnyZeroArgs(args, this.env, globals);
					if ( unification_result != KStream.theEmptyStream  )
					{
						if ( exp != (Sexp)UpgradeSymbols.Callxoperator  )
						{
							result = EvalAsAnyZero(env.adjoin((Frame)((Flowable)unification_result.getHead())), globals);
						}
						else
						{
							Flowable result_signal = unification_result;
							GenericInternalFunction ifun_procedure = new GenericInternalFunction(this, 9, new object[]{globals} );
							result = result_signal.flatmap( ifun_procedure );
						}
					}
				break;
				case (int)0:
					unification_result = MatchAsAnyHandleArgs(args, this.env, globals);
					if ( unification_result != KStream.theEmptyStream  )
					{
						if ( exp != (Sexp)UpgradeSymbols.Callxoperator  )
						{
							result = EvalAsAnyHandle(env.adjoin((Frame)((Flowable)unification_result.getHead())), globals);
						}
						else
						{
							Flowable result_signal = unification_result;
							GenericInternalFunction ifun_procedure = new GenericInternalFunction(this, 3, new object[]{globals} );
							result = result_signal.flatmap( ifun_procedure );
						}
					}
				break;
			}

			// On a failed match, a Callxoperator caller gets the empty stream, a symbol exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if ( unification_result == KStream.theEmptyStream  )
			{
				if ( exp == (Sexp)UpgradeSymbols.Callxoperator  )
				{
					result = KStream.theEmptyStream;
				}
				else if ( exp is SymbolAtom  )
				{
					result = exp;
				}
				else
					throw new OutOfTheLanguageException( exp );
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the rule id but binds to the given environment; null is passed for
			// globals, which the constructor does not keep.
			return new GoalClosure(closureid, env, null);
		}
		#endregion
	}
}
