/*
 * Computes pixel sizes from a twips value for the Kablok evaluator, as one closure whose closureid
 * picks one of four behaviours in apply. Ids 3 and 1 take exactly one argument, bind it to Twips
 * in a fresh frame, and keep the match only when IsNull reports false for it. They then return
 * Ceiling(Twips / (Code1440 / pixels-per-inch)), using the vertical setting for id 3 and the
 * horizontal one for id 1. Ids 2 and 0 bind the same single argument without that check, run Wc
 * over a Segment of the vertical or horizontal template for its effects, and return Twips. Lazy
 * continuations come back through call, whose labels 0–3 pair with these steps, and every path
 * evaluates inside the closure's captured env.
 */
using System;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using utils = Zenletia.Kablok.Runtime.utils;
using exceptions = Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	/// <summary>
	/// Serializable closure atom; closureid, set at construction and carried over by getcopy, is
	/// its only own state.
	/// </summary>
	[Serializable()]
	public class TwipsToPixelsClosure : atoms.ClosureAtom
	{
		/// <summary>
		/// Matching step for closureid 3. Exactly one argument is required: nil or a list of two or
		/// more gives the empty stream, which apply treats as no match. Otherwise the element is
		/// bound to Twips and passed on to the IsNull check.
		/// </summary>
		public 			streams.Flowable ExpandFirstTerm(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
{
			environments.Frame edf_frame = environments.PairFrame.nil;
			if (!((exp == compounds.Compound.nil) || (exp.cdr != compounds.Compound.nil)))
{
				return ContinueWithFirstMatch(BindFirstArgument(exp.car, edf_frame, env, globals), env, globals);
}
			else
{
				return streams.KStream.theEmptyStream;
}
}
			/// <summary>
			/// Keeps the frame only if CheckNotPresent, evaluated in env extended by that frame,
			/// yields something other than FALSE. A single FALSE drops the match as the empty
			/// stream. A multi-valued result is flat-mapped through call label 2, which keeps the
			/// frame once for each value that is not FALSE.
			/// </summary>
			public 			streams.Flowable ContinueWithFirstMatch(streams.Flowable edf_matchresult, environments.Environment env, evaluator.Globals globals)
{
				streams.Flowable retVal = default(streams.Flowable);
				bool UpgradeHelpers_DB_Helpers_Helper1 = edf_matchresult != streams.KStream.theEmptyStream;
				if (! UpgradeHelpers_DB_Helpers_Helper1)
{
					return streams.KStream.theEmptyStream;
}
				else
{
					retVal = null;
					// The cast works because BindFirstArgument returns a Frame, which is also a
					// Flowable.
					retVal = CheckNotPresent(env.adjoin(((environments.Frame) edf_matchresult)), globals);
					UpgradeHelpers_DB_Helpers_Helper1 = retVal != streams.KStream.theEmptyStream;
					if (! UpgradeHelpers_DB_Helpers_Helper1)
{
						retVal = streams.KStream.theEmptyStream;
}
					else
{
						UpgradeHelpers_DB_Helpers_Helper1 = ! retVal.isSingletonStream();
						if (! UpgradeHelpers_DB_Helpers_Helper1)
{
							UpgradeHelpers_DB_Helpers_Helper1 = retVal == evaluator.Globals.FALSE;
							if (! UpgradeHelpers_DB_Helpers_Helper1)
{
								retVal = edf_matchresult;
}
							else
{
								retVal = streams.KStream.theEmptyStream;
}
}
						else
{
							// state[0] carries the frame so that call label 2 can return it for
							// each accepted value.
							retVal = retVal.flatmap(new utils.GenericInternalFunction(this, 2, new object[] {edf_matchresult}));
}
}
					return retVal;
}
}
				        /// <summary>
				        /// Negates IsNull applied to Twips. If IsNull's first result is anything
				        /// but FALSE, this yields FALSE; otherwise TRUE. A null Twips therefore
				        /// rejects the match.
				        /// </summary>
				        public 			streams.Flowable CheckNotPresent(environments.Environment env, evaluator.Globals globals)
{
				streams.Flowable result;
				if ((object) env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Twips).crossCons((streams.Flowable) compounds.Compound.nil), (streams.Flowable) null, globals).getHead() != (object) evaluator.Globals.FALSE)
{
					result = evaluator.Globals.FALSE;
}
				else
{
					result = evaluator.Globals.TRUE;
}
				return result;
}
   /// <summary>
   /// Extends cframe with Twips bound to exp as given; the argument is not evaluated here but
   /// later, by Eval in the build step.
   /// </summary>
   public 			streams.Flowable BindFirstArgument(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
{
				cframe = cframe.addBinding(new environments.Binding(Symbols.Twips, (streams.Flowable) exp));
				return cframe;
}
				/// <summary>
				/// Evaluates Twips against env.optimize(), then divides it by (Code1440 /
				/// PixelsPerInchVertical) and rounds up with Ceiling. For example, if that divisor
				/// came to 15, 100 twips would give 6.67 and then 7. All four operators are looked
				/// up in env, so their meaning comes from the environment.
				/// </summary>
				public 			streams.Flowable BuildFirstResult(environments.Environment env, evaluator.Globals globals)
{
				return env.lookupVariable(Symbols.Ceiling).apply(
					env.lookupVariable(Symbols.SlashSymbol).apply(
						env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Twips).crossCons(((sexpressions.Sexp) env.optimize()).crossCons((streams.Flowable) compounds.Compound.nil)), (streams.Flowable) null, globals)
							.crossCons(env.lookupVariable(Symbols.SlashSymbol).apply(((sexpressions.Sexp) UpgradeSymbols.Code1440).crossCons(env.lookupVariable(Symbols.PixelsPerInchVertical).crossCons((streams.Flowable) compounds.Compound.nil)), (streams.Flowable) null, globals)
								.crossCons((streams.Flowable) compounds.Compound.nil)),
						(streams.Flowable) null, globals)
						.crossCons((streams.Flowable) compounds.Compound.nil),
					(streams.Flowable) null, globals);
}
	/// <summary>
	/// Same one-argument rule as ExpandFirstTerm but with no IsNull check, so a null argument still
	/// matches.
	/// </summary>
	public 			streams.Flowable MakeFirstFrame(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
{
				environments.Frame edf_frame = environments.PairFrame.nil;
				if (!((exp == compounds.Compound.nil) || (exp.cdr != compounds.Compound.nil)))
{
					edf_frame = edf_frame.addBinding(new environments.Binding(Symbols.Twips, (streams.Flowable) exp.car));
					return edf_frame;
}
				else
{
					return streams.KStream.theEmptyStream;
}
}
				        /// <summary>
				        /// forceAllSolutions drains the Wc stream so that all of its effects run
				        /// before returning. Its results are discarded, and the raw Twips binding
				        /// is returned.
				        /// </summary>
				        public 			streams.Flowable ForceFirstThenReturn(environments.Environment env, evaluator.Globals globals)
{
				env.lookupVariable(Symbols.Wc).apply(
					env.lookupVariable(Symbols.Segment).apply(((sexpressions.Sexp) UpgradeSymbols.MapVerticalTwipsTemplate).crossCons(env.lookupVariable(Symbols.Twips).crossCons((streams.Flowable) compounds.Compound.nil)), (streams.Flowable) null, globals)
						.crossCons((streams.Flowable) compounds.Compound.nil),
					(streams.Flowable) null, globals).forceAllSolutions();
				return env.lookupVariable(Symbols.Twips);
}
		/// <summary>
		/// Horizontal counterpart of ExpandFirstTerm, used by closureid 1.
		/// </summary>
		public 			streams.Flowable ExpandSecondTerm(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
{
			environments.Frame edf_frame = environments.PairFrame.nil;
			if (!((exp == compounds.Compound.nil) || (exp.cdr != compounds.Compound.nil)))
{
				return ContinueWithSecondMatch(BindSecondArgument(exp.car, edf_frame, env, globals), env, globals);
}
			else
{
				return streams.KStream.theEmptyStream;
}
}
			/// <summary>
			/// Same filtering as ContinueWithFirstMatch, except that multi-valued check results go
			/// through call label 0.
			/// </summary>
			public 			streams.Flowable ContinueWithSecondMatch(streams.Flowable edf_matchresult, environments.Environment env, evaluator.Globals globals)
{
				streams.Flowable retVal = default(streams.Flowable);
				bool UpgradeHelpers_DB_Helpers_Helper1 = edf_matchresult != streams.KStream.theEmptyStream;
				if (! UpgradeHelpers_DB_Helpers_Helper1)
{
					return streams.KStream.theEmptyStream;
}
				else
{
					retVal = null;
					retVal = CheckNotUnified(env.adjoin(((environments.Frame) edf_matchresult)), globals);
					UpgradeHelpers_DB_Helpers_Helper1 = retVal != streams.KStream.theEmptyStream;
					if (! UpgradeHelpers_DB_Helpers_Helper1)
{
						retVal = streams.KStream.theEmptyStream;
}
					else
{
						UpgradeHelpers_DB_Helpers_Helper1 = ! retVal.isSingletonStream();
						if (! UpgradeHelpers_DB_Helpers_Helper1)
{
							UpgradeHelpers_DB_Helpers_Helper1 = retVal == evaluator.Globals.FALSE;
							if (! UpgradeHelpers_DB_Helpers_Helper1)
{
								retVal = edf_matchresult;
}
							else
{
								retVal = streams.KStream.theEmptyStream;
}
}
						else
{
							retVal = retVal.flatmap(new utils.GenericInternalFunction(this, 0, new object[] {edf_matchresult}));
}
}
					return retVal;
}
}
				        /// <summary>
				        /// Same test as CheckNotPresent: it gives TRUE only when IsNull of Twips
				        /// yields FALSE.
				        /// </summary>
				        public 			streams.Flowable CheckNotUnified(environments.Environment env, evaluator.Globals globals)
{
				streams.Flowable result;
				if ((object) env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Twips).crossCons((streams.Flowable) compounds.Compound.nil), (streams.Flowable) null, globals).getHead() != (object) evaluator.Globals.FALSE)
{
					result = evaluator.Globals.FALSE;
}
				else
{
					result = evaluator.Globals.TRUE;
}
				return result;
}
   public 			streams.Flowable BindSecondArgument(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
{
				cframe = cframe.addBinding(new environments.Binding(Symbols.Twips, (streams.Flowable) exp));
				return cframe;
}
				/// <summary>
				/// Same formula as BuildFirstResult, but the divisor uses PixelsPerInchHorizontal.
				/// </summary>
				public 			streams.Flowable BuildSecondResult(environments.Environment env, evaluator.Globals globals)
{
				return env.lookupVariable(Symbols.Ceiling).apply(
					env.lookupVariable(Symbols.SlashSymbol).apply(
						env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Twips).crossCons(((sexpressions.Sexp) env.optimize()).crossCons((streams.Flowable) compounds.Compound.nil)), (streams.Flowable) null, globals)
							.crossCons(env.lookupVariable(Symbols.SlashSymbol).apply(((sexpressions.Sexp) UpgradeSymbols.Code1440).crossCons(env.lookupVariable(Symbols.PixelsPerInchHorizontal).crossCons((streams.Flowable) compounds.Compound.nil)), (streams.Flowable) null, globals)
								.crossCons((streams.Flowable) compounds.Compound.nil)),
						(streams.Flowable) null, globals)
						.crossCons((streams.Flowable) compounds.Compound.nil),
					(streams.Flowable) null, globals);
}
	/// <summary>
	/// Matching step for closureid 0: one argument bound to Twips, with no null check.
	/// </summary>
	public 			streams.Flowable MakeSecondFrame(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
{
				environments.Frame edf_frame = environments.PairFrame.nil;
				if (!((exp == compounds.Compound.nil) || (exp.cdr != compounds.Compound.nil)))
{
					edf_frame = edf_frame.addBinding(new environments.Binding(Symbols.Twips, (streams.Flowable) exp.car));
					return edf_frame;
}
				else
{
					return streams.KStream.theEmptyStream;
}
}
				        /// <summary>
				        /// Drains Wc over a Segment of the horizontal template, then returns the
				        /// Twips binding.
				        /// </summary>
				        public 			streams.Flowable ForceSecondThenReturn(environments.Environment env, evaluator.Globals globals)
{
				env.lookupVariable(Symbols.Wc).apply(
					env.lookupVariable(Symbols.Segment).apply(((sexpressions.Sexp) UpgradeSymbols.MapHorizontalTwipsTemplate).crossCons(env.lookupVariable(Symbols.Twips).crossCons((streams.Flowable) compounds.Compound.nil)), (streams.Flowable) null, globals)
						.crossCons((streams.Flowable) compounds.Compound.nil),
					(streams.Flowable) null, globals).forceAllSolutions();
				return env.lookupVariable(Symbols.Twips);
}
/// <summary>
/// Continuation entry used by GenericInternalFunction. Labels 3 and 1 build a result for each frame
/// produced on apply's CallXOperator path, with state[0] holding the Globals. Labels 2 and 0 filter
/// check values, with state[0] holding the frame. Any other label returns null.
/// </summary>
public override streams.Flowable call(int label, object[] state, sexpressions.Sexp arg)
{
	streams.Flowable result = null;
	switch (label)
	{
		case 3:
			// The extended environment is passed through the static InternalFunction.addjoinresult
			// field, which every internal function shares, and is read back at once.
			streams.InternalFunction.addjoinresult = env.adjoin((environments.Frame)(object) arg.getHead());
			result = BuildFirstResult(streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
			break;
		case 2:
			// Any value other than FALSE keeps the frame; FALSE removes it by returning the empty
			// stream.
			if ((object) arg != (object) evaluator.Globals.FALSE)
			{
				result = (streams.Flowable) state[0];
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			break;
		case 1:
			streams.InternalFunction.addjoinresult = env.adjoin((environments.Frame)(object) arg.getHead());
			result = BuildSecondResult(streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
			break;
		case 0:
			if ((object) arg != (object) evaluator.Globals.FALSE)
			{
				result = (streams.Flowable) state[0];
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			break;
	}
	return result;
}
			/// <summary>
			/// Chooses the branch in apply; a value outside 0–3 matches no case there.
			/// </summary>
			public int closureid = 0;

/// <summary>
/// The globals argument is not stored; only env, through the base class, and the id are kept.
/// </summary>
public TwipsToPixelsClosure(int cid, environments.Environment env, evaluator.Globals globals) : base(env)
{
    this.closureid = cid;
}
/// <summary>
/// For ids 3 and 1, a CallXOperator exp yields results for every matching frame lazily through
/// flatmap. Any other exp builds the result from the first frame only, at once. Ids 2 and 0 do not
/// look at exp when the argument matches.
/// </summary>
public override streams.Flowable apply(compounds.Compound args, streams.Flowable exp, evaluator.Globals globals)
{
	streams.Flowable retval = null;
	streams.Flowable matchResult = null;
	switch (closureid)
	{
		case 3:
			matchResult = ExpandFirstTerm(args, env, globals);
			if ((object) matchResult != (object) streams.KStream.theEmptyStream)
			{
				// Identity comparison, so only that exact symbol object selects the lazy path.
				if ((object) exp != (object) Symbols.CallXOperator)
				{
					retval = BuildFirstResult(env.adjoin((environments.Frame)(object) matchResult.getHead()), globals);
				}
				else
				{
					retval = matchResult.flatmap(new utils.GenericInternalFunction(this, 3, new object[] {globals}));
				}
			}
			break;
		case 2:
			matchResult = MakeFirstFrame(args, env, globals);
			if ((object) matchResult != (object) streams.KStream.theEmptyStream)
			{
				retval = ForceFirstThenReturn(env.adjoin((environments.Frame)(object) matchResult.getHead()), globals);
			}
			break;
		case 1:
			matchResult = ExpandSecondTerm(args, env, globals);
			if ((object) matchResult != (object) streams.KStream.theEmptyStream)
			{
				if ((object) exp != (object) Symbols.CallXOperator)
				{
					retval = BuildSecondResult(env.adjoin((environments.Frame)(object) matchResult.getHead()), globals);
				}
				else
				{
					retval = matchResult.flatmap(new utils.GenericInternalFunction(this, 1, new object[] {globals}));
				}
			}
			break;
		case 0:
			matchResult = MakeSecondFrame(args, env, globals);
			if ((object) matchResult != (object) streams.KStream.theEmptyStream)
			{
				retval = ForceSecondThenReturn(env.adjoin((environments.Frame)(object) matchResult.getHead()), globals);
			}
			break;
	}
	// No match: CallXOperator gives the empty stream (failure), a SymbolAtom exp is returned
	// unchanged, and anything else throws OutOfTheLanguageException. With an id outside 0–3,
	// matchResult stays null, this block is skipped, and null is returned.
	if ((object) matchResult == (object) streams.KStream.theEmptyStream)
	{
		if ((object) exp == (object) Symbols.CallXOperator)
		{
			retval = streams.KStream.theEmptyStream;
		}
		else if ((object) exp is atoms.SymbolAtom)
		{
			retval = exp;
		}
		else
		{
			throw new exceptions.OutOfTheLanguageException(exp);
		}
	}
	return retval;
}
/// <summary>
/// The copy keeps the closureid but captures the given env. Passing null globals has no effect
/// because the constructor ignores that argument.
/// </summary>
public override atoms.ClosureAtom getcopy(environments.Environment env)
{
    return new TwipsToPixelsClosure(this.closureid, env, null);
}
}
}
