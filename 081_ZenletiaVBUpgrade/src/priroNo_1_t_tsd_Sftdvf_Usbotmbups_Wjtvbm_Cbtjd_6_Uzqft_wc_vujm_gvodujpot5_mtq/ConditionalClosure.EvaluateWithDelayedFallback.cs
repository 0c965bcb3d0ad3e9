/*
 * Runs one of several compiled routines as a callable closure and continues asynchronous steps for
 * them. apply picks a routine by closureid, binds the incoming arguments into a frame, adjoins
 * that frame to the closure's environment and runs the routine; if binding yields the empty stream
 * it falls back on exp. Later steps go through call, which a GenericInternalFunction invokes with
 * a label and a saved state array. The layout of that array must match the casts in call for that
 * label. EvaluateWithDelayedFallback, for example, saves label 0 with {env, globals}, so each
 * result of its delayed call lands in EvaluateConstantCondition.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;

	public partial class ConditionalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Passes a concrete condition value straight back; only the Globals.FALSE object triggers
		/// a call to the delayed alternative, whose results are then checked again.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithDelayedFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The condition must already be a concrete value; a symbolic one stops evaluation with
			// an exception instead of producing a stream.
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// This is a reference comparison, so only the shared Globals.FALSE instance takes the
			// fallback path.
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable d_1;
				// Looks up the procedures bound to ApplySymbol and DelayedSymbol in env at call
				// time and applies the first to a two-item list (the DelayedSymbol value, then
				// SuccessFrame), with no expression passed as exp.
				d_1 = env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.DelayedSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.SuccessFrame).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				ConditionalClosure this_1 = this;
				// Label 0 routes each item of d_1 back through call to EvaluateConstantCondition;
				// the state order env, globals matches the casts call makes for that label.
				int label_1 = 0;
				object[] state_1 = new object[]{env, globals};
				// flatmap joins the streams produced for each item of d_1 into one result.
				return d_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this_1, label_1, state_1));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation for label 0. It applies the same symbolic check as
		/// EvaluateWithDelayedFallback but never falls back again, so any non-symbolic value is
		/// returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation dispatcher: GenericInternalFunction calls back here with the label and
		/// state it was built with, and the matching method receives those values plus the stream
		/// item arg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Labels 2 to 13 share one layout: state[0] is a Compound, state[1] the Environment,
			// state[2] the Globals, and arg must be a Frame, or the cast throws
			// InvalidCastException.
			if (label == 13)
			{
				return BuildSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
			}
			if (label == 12)
			{
				return BindWholeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
			}
			if (label == 11)
			{
				return EvaluateRemainder((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
			}
			if (label == 10)
			{
				return EvaluateSegmentCall((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
			}
			if (label == 9)
			{
				return MatchSegment2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
			}
			if (label == 8)
			{
				return BindAlternativeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
			}
			if (label == 7)
			{
				return ResolveSegmentMatch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
			}
			if (label == 6)
			{
				return ContinueSegmentMatch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
			}
			if (label == 5)
			{
				return MatchSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
			}
			if (label == 4)
			{
				return BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
			}
			if (label == 3)
			{
				return EvaluateSequenceTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
			}
			if (label == 2)
			{
				return BindSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
			}
			// Labels 0 and 1 use a two-item state of environment then globals, and take arg as a
			// plain Sexp.
			if (label == 1)
			{
				return EvaluateWithDelayedFallback(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
			}
			if (label == 0)
			{
				return EvaluateConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
			}
			// A label outside 0 to 13 yields null rather than a stream.
			return default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		}
		/// <summary>
		/// Selects which routine apply runs; getcopy carries it into copies so a copy keeps the
		/// same behaviour.
		/// </summary>
		public int closureid = (int) 0;
		/// <summary>
		/// Only env reaches the base class; the closure keeps no reference to globals.
		/// </summary>
		public ConditionalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// For a known closureid, binds args with that id's binder; a non-empty result means the
		/// binding succeeded, and its head frame extends env for the routine. For example,
		/// closureid 2 calls BindPairArguments, then Run on the extended environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_exp_1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable restarg_1 = null;
			// The ids are mutually exclusive, so at most one of these four blocks runs.
			if (closureid == 3)
			{
				restarg_1 = ExtractArgumentFrame(args, env, globals);
				if (restarg_1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Only the first frame of the binding stream is used; later frames are ignored
					// here.
					new_exp_1 = Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) restarg_1.getHead()), globals);
				}
			}
			if (closureid == 2)
			{
				restarg_1 = BindPairArguments(args, env, globals);
				if (restarg_1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					new_exp_1 = Run(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) restarg_1.getHead()), globals);
				}
			}
			if (closureid == 1)
			{
				restarg_1 = BindConditionArguments(args, env, globals);
				if (restarg_1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					new_exp_1 = EvaluateCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) restarg_1.getHead()), globals);
				}
			}
			if (closureid == 0)
			{
				restarg_1 = BindSingleArgument(args, env, globals);
				if (restarg_1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					new_exp_1 = EvaluateNegation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) restarg_1.getHead()), globals);
				}
			}
			// Binding failed to produce a frame, so the result depends on exp instead of on a
			// routine.
			if (restarg_1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The end marker means there is nothing left to evaluate, so the empty stream is
				// returned.
				if (exp == SymbolCatalog.EndMarker)
				{
					new_exp_1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbol is returned unevaluated as the result.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						new_exp_1 = exp;
					}
					else
					{
						// Any other expression cannot be handled here and is reported with the
						// exception.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return new_exp_1;
		}
		/// <summary>
		/// Rebinds the same routine to a different environment; the copy is built with null
		/// globals, which the constructor does not keep anyway.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.ConditionalClosure(closureid, env, null);
		}
	}

}
