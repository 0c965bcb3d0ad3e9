/*
 * Implements four pattern-matching rewrite rules as one closure type, and the closureid chosen at
 * construction selects which rule apply runs. Each rule pairs a Match method with an Apply method.
 * The Match method checks the shape of the argument list and binds its elements in a fresh frame.
 * The Apply method runs in the environment extended by that frame and builds a segment of
 * correction and local-variable forms by calling functions looked up from that environment. A
 * failed match is signalled by returning KStream.theEmptyStream, which apply turns into a fallback
 * result or an exception. The Apply methods share lazily built argument lists stored on
 * CompoundCache.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq
{
	[Serializable()]
	public class RecordsetEventParameterRules : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Rule 3 pattern: accepts exactly two arguments, binding the first to SenderName and the
		/// second to Args. For example (s a) yields a frame with SenderName=s and Args=a, while a
		/// list of one or three elements yields the empty stream. The frame is returned as a
		/// Flowable, and apply casts its head back to Frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWillChangeFieldParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Length must be exactly 2, so a longer list is rejected rather than having its extra
			// elements ignored.
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SenderName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				// The empty stream is the no-match sentinel that apply compares by reference.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 3 body: applies Segment to the correction elements followed by a single
		/// ArgToLocalVar declaration for the string array reached through Args. Every helper is
		/// fetched from env at call time, so these names must be bound in the closure's environment
		/// or in a parent of it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWillChangeFieldParameters(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(Symbols.Segment);
			// The correction call receives (SenderName Args); its result is spliced in with
			// crossAppend rather than consed on as a single element.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable correction = env.lookupVariable(Symbols.AdoCommonWillChangeFieldParameterCorrection).apply(env.lookupVariable(Symbols.SenderName).crossCons(env.lookupVariable(Symbols.Args).crossCons(Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argToLocalVar = env.lookupVariable(Symbols.ArgToLocalVar);
			// The segment reference comes from SegmentRef called with (StringArraySegmentIndex
			// Args), with the cached index atom as the first argument.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentRef = env.lookupVariable(Symbols.SegmentRef).apply(((Sexp) CompoundCache.StringArraySegmentIndex).crossCons(env.lookupVariable(Symbols.Args).crossCons(Compound.nil)), null, globals);
			// The declared type is ColonArray applied to (Dimensions() ColonString()), and each
			// inner helper is called with no arguments.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arrayType = env.lookupVariable(Symbols.ColonArray).apply(env.lookupVariable(Symbols.Dimensions).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.ColonString).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonId = env.lookupVariable(Symbols.ColonId);
            // The one-element list (StringArrayIdAtom) is built on first use and stored on
            // CompoundCache, so later calls from any instance reuse the same Compound instead of
            // allocating a new one.
            Compound idArgs;
            if (CompoundCache.StringArrayIdArgs != null) idArgs = CompoundCache.StringArrayIdArgs;
            else {
                idArgs = new Compound((Sexp)CompoundCache.StringArrayIdAtom, Compound.nil);
                CompoundCache.StringArrayIdArgs = idArgs;
            }
			// ArgToLocalVar gets four arguments in order: segment reference, type, ColonId result
			// and Globals.FALSE. That form is consed onto nil and appended after the correction,
			// so Segment is called with the correction elements followed by the declaration.
			return segment.apply(correction.crossAppend(argToLocalVar.apply(segmentRef.crossCons(arrayType.crossCons(colonId.apply(idArgs, null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Rule 2 pattern, the same shape as the rule 3 pattern: exactly two arguments, bound to
		/// SenderName and Args.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongObjectArrayParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SenderName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 2 body: like rule 3 but emits two declarations after the correction. The first is a
		/// Long local taken from the first segment of Args, and the second is an Object array local
		/// taken from the segment at ObjectArraySegmentIndex. It uses the common params correction
		/// instead of the WillChangeField one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLongObjectArrayParameters(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(Symbols.Segment);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable correction = env.lookupVariable(Symbols.AdoCommonRecordsetEventsCommonParamsCorrection).apply(env.lookupVariable(Symbols.SenderName).crossCons(env.lookupVariable(Symbols.Args).crossCons(Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argToLocalVar = env.lookupVariable(Symbols.ArgToLocalVar);
			// SegmentFirst(Args) supplies the source for the Long local, which is the first
			// declaration in the output.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstSegment = env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.Args).crossCons(Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable longType = env.lookupVariable(Symbols.ColonLong).apply(Compound.nil, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonId = env.lookupVariable(Symbols.ColonId);
            Compound longIdArgs;
            if (CompoundCache.LongIdArgs != null) longIdArgs = CompoundCache.LongIdArgs;
            else {
                longIdArgs = new Compound((Sexp)CompoundCache.LongIdAtom, Compound.nil);
                CompoundCache.LongIdArgs = longIdArgs;
            }
            // The first declaration uses LongIdArgs, cached the same way as the other id lists,
            // and FALSE is again the fourth argument.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstLocal = argToLocalVar.apply(firstSegment.crossCons(longType.crossCons(colonId.apply(longIdArgs, null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil)))), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arrayArgToLocalVar = env.lookupVariable(Symbols.ArgToLocalVar);
			// The source of the second declaration is SegmentRef called with
			// (ObjectArraySegmentIndex Args).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentRef = env.lookupVariable(Symbols.SegmentRef).apply(((Sexp) CompoundCache.ObjectArraySegmentIndex).crossCons(env.lookupVariable(Symbols.Args).crossCons(Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arrayType = env.lookupVariable(Symbols.ColonArray).apply(env.lookupVariable(Symbols.Dimensions).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.ColonObject).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arrayColonId = env.lookupVariable(Symbols.ColonId);
            Compound arrayIdArgs;
            if (CompoundCache.ObjectArrayIdArgs != null) arrayIdArgs = CompoundCache.ObjectArrayIdArgs;
            else {
                arrayIdArgs = new Compound((Sexp)CompoundCache.ObjectArrayIdAtom, Compound.nil);
                CompoundCache.ObjectArrayIdArgs = arrayIdArgs;
            }
			// Segment is applied to the list (correction elements..., Long declaration, Object
			// array declaration), keeping that order.
			return segment.apply(correction.crossAppend(firstLocal.crossCons(arrayArgToLocalVar.apply(segmentRef.crossCons(arrayType.crossCons(arrayColonId.apply(arrayIdArgs, null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Rule 1 pattern: accepts exactly one argument and binds it to Args; no SenderName is
		/// bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test reads "not (list is nil, or list has a second element)", that is, a non-nil
			// list whose cdr is nil. For example (a) matches, while () and (a b) yield the empty
			// stream. The nil check comes first, so exp.cdr is never read on the empty list.
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)? true : ((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 1 body: emits the correction for Args followed by one SetLocalValueToEventArgs form
		/// applied to the first segment of Args and its id.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySetLocalValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(Symbols.Segment);
			// Unlike the other rules, this correction takes only Args, because this rule binds no
			// SenderName.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable correction = env.lookupVariable(Symbols.AdoCommonRecordsetEventsCommonSetLocalValueToEventArgs).apply(env.lookupVariable(Symbols.Args).crossCons(Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable setLocalValue = env.lookupVariable(Symbols.SetLocalValueToEventArgs);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstSegment = env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.Args).crossCons(Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonId = env.lookupVariable(Symbols.ColonId);
            Compound idArgs;
            if (CompoundCache.FirstArgIdArgs != null) idArgs = CompoundCache.FirstArgIdArgs;
            else {
                idArgs = new Compound((Sexp)CompoundCache.FirstArgIdAtom, Compound.nil);
                CompoundCache.FirstArgIdArgs = idArgs;
            }
			// SetLocalValueToEventArgs receives two arguments, the first segment and the ColonId
			// result, with neither the type nor the FALSE flag that ArgToLocalVar takes.
			return segment.apply(correction.crossAppend(setLocalValue.apply(firstSegment.crossCons(colonId.apply(idArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Rule 0 pattern, the same two-argument shape as rules 2 and 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBooleanParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SenderName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 0 body: matches the Long part of rule 2, but the local is typed by ColonBoolean and
		/// there is no array declaration.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBooleanParameter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(Symbols.Segment);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable correction = env.lookupVariable(Symbols.AdoCommonRecordsetEventsCommonParamsCorrection).apply(env.lookupVariable(Symbols.SenderName).crossCons(env.lookupVariable(Symbols.Args).crossCons(Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argToLocalVar = env.lookupVariable(Symbols.ArgToLocalVar);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstSegment = env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.Args).crossCons(Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable booleanType = env.lookupVariable(Symbols.ColonBoolean).apply(Compound.nil, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonId = env.lookupVariable(Symbols.ColonId);
            Compound idArgs;
            // FirstArgIdArgs is the same cached list that ApplySetLocalValue uses, so both rules
            // pass the identical Compound to ColonId.
            if (CompoundCache.FirstArgIdArgs != null) idArgs = CompoundCache.FirstArgIdArgs;
            else {
                idArgs = new Compound((Sexp)CompoundCache.FirstArgIdAtom, Compound.nil);
                CompoundCache.FirstArgIdArgs = idArgs;
            }
			// Segment receives the correction elements followed by one ArgToLocalVar(first
			// segment, Boolean type, id, FALSE) form.
			return segment.apply(correction.crossAppend(argToLocalVar.apply(firstSegment.crossCons(booleanType.crossCons(colonId.apply(idArgs, null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Selects the rule that apply runs: 0 boolean, 1 single argument, 2 Long plus Object
		/// array, 3 WillChangeField. Any other value matches no case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// cid chooses the rule, and env becomes the defining environment that each rule body
		/// extends.
		/// </summary>
		public RecordsetEventParameterRules(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. On a match, the body runs in env adjoined
		/// with the match frame, and its result is returned. On a mismatch, exp decides the result:
		/// CallXOperator gives the empty stream, any other SymbolAtom is returned unchanged, and
		/// anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = (Flowable) null;
			bool tobool;
			// If closureid is outside 0 to 3, no case runs and bindings stays null. The mismatch
			// check below is then false, since null is not the sentinel, and apply returns null.
			switch (closureid)
			{
				case 3 :
				{
					bindings = MatchWillChangeFieldParameters(args, env, globals);
					// This is a reference comparison against the sentinel, so only that exact
					// object means no match.
					tobool = ((object) bindings != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (tobool)
					{
						// The environment returned by adjoin is the one in which the body looks up
						// SenderName and Args, so the frame must come from the matching Match
						// call.
						result = ApplyWillChangeFieldParameters(env.adjoin(((Frame) (object) bindings.getHead())), globals);
					}
					break;
				}
				case 2 :
				{
					bindings = MatchLongObjectArrayParameters(args, env, globals);
					tobool = ((object) bindings != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (tobool)
					{
						result = ApplyLongObjectArrayParameters(env.adjoin(((Frame) (object) bindings.getHead())), globals);
					}
					break;
				}
				case 1 :
				{
					bindings = MatchSingleArgument(args, env, globals);
					tobool = ((object) bindings != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (tobool)
					{
						result = ApplySetLocalValue(env.adjoin(((Frame) (object) bindings.getHead())), globals);
					}
					break;
				}
				case 0 :
				{
					bindings = MatchBooleanParameters(args, env, globals);
					tobool = ((object) bindings != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (tobool)
					{
						result = ApplyBooleanParameter(env.adjoin(((Frame) (object) bindings.getHead())), globals);
					}
					break;
				}
			}
			// Runs after every case and is true only when the chosen rule's pattern failed.
			tobool = ((object) bindings == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (tobool)
			{
				// A CallXOperator exp turns a failed match into the empty stream instead of an
				// error.
				tobool = ((object) exp == (object) Symbols.CallXOperator);
				if (tobool)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbol exp is handed back as the result; for example, mismatched args with
					// exp a SymbolAtom s return s.
					tobool = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (tobool)
					{
						result = exp;
					}
					else
					{
						// Any other exp, including null, throws with exp attached.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Copies the closure with the same closureid bound to a different environment; globals is
		/// passed as null.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RecordsetEventParameterRules(this.closureid, env, null);
		}
	}
}
