/*
 * Matches a functor form whose first argument passes a type test and a guard, binding that
 * argument and the remaining arguments in a frame. smatch starts from an empty PairFrame, and
 * MatchFunctor checks the form against z1241963 before handing the argument list to
 * MatchArguments. MatchTypedArgument type-checks the first argument and binds it under z1241997.
 * ApplyGuard then evaluates the guard in the environment adjoined with that frame. Each frame that
 * survives continues through call label 1, which binds the rest under m241922. Call label 0
 * filters guard values one by one when the guard returns a non-singleton stream.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
    /// <summary>
    /// Property that, when constructed, stores its environment and globals and defines itself in
    /// that environment under m242882.
    /// </summary>
    [Serializable]
	public class TypedFunctorGuardProperty
        : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {
		/// <summary>
		/// Dispatches the continuations created in this class. Label 1 expects state as {tail, env,
		/// globals}, with the matched frame in arg, and binds the tail. Label 0 expects state as
		/// {matchresult} and receives one guard value in arg. Any other label returns null.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 1:
					result = BindRest((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 0:
					// Any value other than Globals.FALSE, compared by reference, accepts the match
					// and returns the captured frame. A guard stream with two non-false values
					// therefore yields the same frame twice.
					if((object)arg!=global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// Besides filling the inherited fields, the constructor defines m242882 in e as this
		/// instance, so constructing the property also registers it in e.
		/// </summary>
		public TypedFunctorGuardProperty(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e, global::Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.m242882;
			this.env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.m242882, this);
		}
		/// <summary>
		/// wfeFunctorCheckExpression is given z1241963, and a null result fails the match. A
		/// non-null result is treated as a Compound, and its cdr (the elements after the head)
		/// becomes the argument list.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp =global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.z1241963)) != null)
			{
				return MatchArguments((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty argument list fails, so the form needs at least one argument. Only the first
		/// argument is type-checked and guarded. For each frame the guard passes, label 1 binds the
		/// rest as a segment without checking its elements.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_flowable;
			if(exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				temp_flowable = this.ApplyGuard(this.MatchTypedArgument((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(global::Zenletia.Kablok.Runtime.evaluator.Globals)globals),(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(global::Zenletia.Kablok.Runtime.evaluator.Globals)globals).flatmap(new GenericInternalFunction(this, 1, new object[] 
							{
							exp.cdr,
							env,
							globals
							}
							));
			}
			else
			{
				temp_flowable = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return temp_flowable;
		}
		/// <summary>
		/// Passes the tail as both exp and iseg to BindRestSegment.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
		/// <summary>
		/// Adds m241922, bound to SegmentAtom(exp, Compound.nil), to cframe and returns the new
		/// frame, which serves directly as the result stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.m241922, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Turns a type-match result into either the same frame or the empty stream, depending on
		/// the guard. A failed type match returns empty before the guard runs, so the guard is only
		/// evaluated when z1241997 has been bound.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyGuard(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_flowable;
			if((object)matchresult==global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			temp_flowable = null;
			// The environment is adjoined with the matched frame, so lookups of z1241997 inside
			// EvaluateGuard find the argument just bound.
			temp_flowable=this.EvaluateGuard((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),(global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			if((object)temp_flowable==global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				temp_flowable=global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				return temp_flowable;
			}
			// The empty-stream check above must come first, because an empty guard result is not a
			// singleton and would otherwise be flatmapped for nothing.
			if(!temp_flowable.isSingletonStream())
			{
				// A non-singleton guard result is filtered lazily through call label 0, one
				// element at a time, with the original frame captured in state.
				temp_flowable=temp_flowable.flatmap(new GenericInternalFunction(this, 0, new object[] 
							{
							matchresult
							}
							));
				return temp_flowable;
			}
			// A singleton guard value is tested by reference against Globals.FALSE; any other
			// value passes and returns the original frame.
			if((object)temp_flowable==global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				temp_flowable=global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				return temp_flowable;
			}
			temp_flowable=matchresult;
			return temp_flowable;
		}
		/// <summary>
		/// Returns Globals.FALSE, without evaluating anything else, when the head of the value
		/// bound to z1242003 is Globals.FALSE. Otherwise it calls MUtils.the_sexecuting with
		/// z1241963's neighbour symbol z1242001 and the value of m242002, and applies the result to
		/// an argument list built by crossCons from the value of z1241997. The value of m242000 is
		/// then applied to an argument list built the same way from that result, and this outer
		/// result is the guard value. Both applications pass null as their second argument.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuard(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((object)env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.z1242003).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.m242000).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.z1242001, env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.m242002)).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.z1241997).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// When AMHelper.isType accepts exp for z1241999, returns cframe with z1241997 bound to exp
		/// itself; otherwise returns the empty stream. ApplyGuard casts a non-empty result to
		/// Frame, so this method must return only a frame or theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.z1241999, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals))
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.z1241997, exp));
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Matching starts from PairFrame.nil, so a successful frame holds the z1241997 binding
		/// from the type test and the m241922 segment binding from BindRestSegment.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			result = MatchFunctor((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			return result;
		}
	}
}
