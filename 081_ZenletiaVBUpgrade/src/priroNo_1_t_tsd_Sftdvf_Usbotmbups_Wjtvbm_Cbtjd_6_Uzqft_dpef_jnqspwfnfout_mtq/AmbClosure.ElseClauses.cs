/*
 * Matches one expression, taken from the environment, against an ordered chain of clause tests and
 * returns the result of the first test that yields a binding frame. Evaluate reads the head of the
 * value bound to AStyle, then calls each test with the nil frame. A test answers either
 * KStream.theEmptyStream for no match, or a stream whose head is a Frame that is adjoined to the
 * environment before the branch's result is looked up. Most branches apply the AmpId function to a
 * one-element list holding a VbNameMappings name, built once and kept in a static PendingCompound
 * field. The alt and deferred tests join an immediate equality check to a GenericPromise
 * alternative through interleave, and the final test binds Other to the expression without
 * checking it.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Tries the clause tests in textual order and stops at the first whose result is not the
		/// empty stream, so an earlier test shadows every later test that would also accept the
		/// same expression. Only the head of a successful stream is used; any further solutions it
		/// could produce are ignored. If every test fails, an OutOfTheLanguageException carrying
		/// MatchCaseText is thrown.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The expression under test is the head of the value bound to AStyle in the incoming
			// environment, and every test below receives this same value.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.AStyle).getHead();
			// Each condition assigns val before comparing it, so inside a branch val holds the
			// stream from that branch's own test.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
			// frame is never reassigned, so every test starts from this nil frame rather than from
			// a frame left by an earlier test.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The comparison is by reference against the shared empty-stream instance, so a test
			// must return exactly KStream.theEmptyStream to signal no match; any other object
			// counts as success.
			if ((val = this.ParseFunctorArguments(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The head of the successful stream is cast to Frame and layered onto the
				// environment. Reassigning the parameter only changes this call's local reference,
				// so the caller's env variable is unchanged.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				// This first branch returns the value bound to Id in the extended environment
				// instead of calling AmpId.
				return env.lookupVariable(SymbolCatalog.Id);
			}
			else if ((val = this.ParseWithPromise36(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				// AmpId is looked up in the environment that already includes the matched frame,
				// and it is applied to a one-element argument list further down.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// The argument list is built lazily: a null field means it has not been built yet,
				// so the first call that reaches this branch creates it and later calls reuse the
				// same Compound instance.
				if (VbNameMappings.PendingCompound43 != null)
				{
					args = VbNameMappings.PendingCompound43;
				}
				else
				{
					// The list has VbOkOnlyName as its only element, with Compound.nil as the
					// tail.
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbOkOnlyName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					// After this store, later calls take the reuse path above instead of
					// allocating a new list.
					VbNameMappings.PendingCompound43 = args;
				}
				// apply is given null as its second argument, and its result is returned directly
				// as Evaluate's result.
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.ParseWithPromise37(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// A ParseWithPromise37 match uses VbOkCancelName through its own slot,
				// PendingCompound42. Each branch needs a separate cache field, because a shared
				// one would hand the first stored name to every later branch.
				if (VbNameMappings.PendingCompound42 != null)
				{
					args = VbNameMappings.PendingCompound42;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbOkCancelName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound42 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.ParseWithPromise38(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// A ParseWithPromise38 match applies AmpId to a list holding
				// VbAbortRetryIgnoreName, cached in PendingCompound41; going down the chain, each
				// cache field number is one lower than the one before.
				if (VbNameMappings.PendingCompound41 != null)
				{
					args = VbNameMappings.PendingCompound41;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbAbortRetryIgnoreName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound41 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.ParseWithPromise39(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// A ParseWithPromise39 match maps to VbYesNoCancelName, cached in
				// PendingCompound40.
				if (VbNameMappings.PendingCompound40 != null)
				{
					args = VbNameMappings.PendingCompound40;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbYesNoCancelName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound40 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.ParseWithPromise40(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// A ParseWithPromise40 match maps to VbYesNoName, cached in PendingCompound39.
				if (VbNameMappings.PendingCompound39 != null)
				{
					args = VbNameMappings.PendingCompound39;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbYesNoName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound39 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.InterleaveBranch41(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// The InterleaveBranch tests continue the chain; InterleaveBranch41 maps to
				// VbRetryCancelName through PendingCompound38, so test numbers and cache numbers
				// do not line up.
				if (VbNameMappings.PendingCompound38 != null)
				{
					args = VbNameMappings.PendingCompound38;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbRetryCancelName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound38 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.InterleaveBranch42(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// An InterleaveBranch42 match maps to VbCriticalName, cached in PendingCompound37.
				if (VbNameMappings.PendingCompound37 != null)
				{
					args = VbNameMappings.PendingCompound37;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbCriticalName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound37 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.InterleaveBranch43(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// An InterleaveBranch43 match maps to VbQuestionName, cached in PendingCompound36.
				if (VbNameMappings.PendingCompound36 != null)
				{
					args = VbNameMappings.PendingCompound36;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbQuestionName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound36 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.InterleaveBranch44(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// An InterleaveBranch44 match maps to VbExclamationName, cached in
				// PendingCompound35.
				if (VbNameMappings.PendingCompound35 != null)
				{
					args = VbNameMappings.PendingCompound35;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbExclamationName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound35 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.InterleaveBranch45(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// An InterleaveBranch45 match maps to VbInformationName, cached in
				// PendingCompound34.
				if (VbNameMappings.PendingCompound34 != null)
				{
					args = VbNameMappings.PendingCompound34;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbInformationName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound34 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.InterleaveBranch46(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// An InterleaveBranch46 match maps to VbDefaultButton1Name, cached in
				// PendingCompound33.
				if (VbNameMappings.PendingCompound33 != null)
				{
					args = VbNameMappings.PendingCompound33;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbDefaultButton1Name, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound33 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.InterleaveBranch47(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// An InterleaveBranch47 match maps to VbDefaultButton2Name, cached in
				// PendingCompound32.
				if (VbNameMappings.PendingCompound32 != null)
				{
					args = VbNameMappings.PendingCompound32;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbDefaultButton2Name, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound32 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.InterleaveBranch48(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// An InterleaveBranch48 match maps to VbDefaultButton3Name, cached in
				// PendingCompound31.
				if (VbNameMappings.PendingCompound31 != null)
				{
					args = VbNameMappings.PendingCompound31;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbDefaultButton3Name, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound31 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.InterleaveBranch49(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// An InterleaveBranch49 match maps to VbDefaultButton4Name, cached in
				// PendingCompound30.
				if (VbNameMappings.PendingCompound30 != null)
				{
					args = VbNameMappings.PendingCompound30;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbDefaultButton4Name, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound30 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.InterleaveBranch50(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// An InterleaveBranch50 match maps to VbMsgBoxSetForegroundName, cached in
				// PendingCompound29.
				if (VbNameMappings.PendingCompound29 != null)
				{
					args = VbNameMappings.PendingCompound29;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbMsgBoxSetForegroundName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound29 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.InterleaveBranch51(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// An InterleaveBranch51 match maps to VbMsgBoxRightName, cached in
				// PendingCompound28.
				if (VbNameMappings.PendingCompound28 != null)
				{
					args = VbNameMappings.PendingCompound28;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbMsgBoxRightName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound28 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.InterleaveBranch52(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// An InterleaveBranch52 match maps to VbMsgBoxRtlReadingName, cached in
				// PendingCompound27.
				if (VbNameMappings.PendingCompound27 != null)
				{
					args = VbNameMappings.PendingCompound27;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbMsgBoxRtlReadingName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound27 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.InterleaveBranch53(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// An InterleaveBranch53 match maps to VbMsgBoxHelpButtonName, cached in
				// PendingCompound26.
				if (VbNameMappings.PendingCompound26 != null)
				{
					args = VbNameMappings.PendingCompound26;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbMsgBoxHelpButtonName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound26 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.EvaluateAltClause(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// EvaluateAltClause's stream joins the ZeroInt equality test with its promised
				// alternative. When that stream is not the empty stream, this branch applies AmpId
				// to a list holding VbApplicationModalName, cached in PendingCompound25.
				if (VbNameMappings.PendingCompound25 != null)
				{
					args = VbNameMappings.PendingCompound25;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbApplicationModalName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound25 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.EvaluateDeferredClause(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable = env.lookupVariable(SymbolCatalog.AmpId);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// EvaluateDeferredClause's stream joins the Value4096Int equality test with its
				// promised alternative. When that stream is not the empty stream, this branch
				// applies AmpId to a list holding VbSystemModalName, cached in PendingCompound24.
				if (VbNameMappings.PendingCompound24 != null)
				{
					args = VbNameMappings.PendingCompound24;
				}
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.VbSystemModalName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound24 = args;
				}
				return lookupVariable.apply(args, null, globals);
			}
			else if ((val = this.BindElseClause(exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// BindElseClause is given PairFrame.nil directly and does not test the expression,
				// so it is the fallback for anything every earlier test rejected.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				// The fallback's result is the expression itself, read back through the Other
				// binding that BindElseClause just added to the adjoined frame.
				return env.lookupVariable(SymbolCatalog.Other);
			}
			else
			{
				// Reached only when the fallback test also returns the empty stream; the exception
				// carries VbNameMappings.MatchCaseText cast to Flowable.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) VbNameMappings.MatchCaseText);
			}
		}
		
		/// <summary>
		/// Accepts any expression: it extends the given frame with a binding of Other to expr and
		/// returns the extended frame, which serves directly as the Flowable result. env and
		/// globals are not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElseClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame returned by addBinding is the one kept and returned, so the binding
			// travels with that returned value.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Other, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
			return cframe;
		}
		
		/// <summary>
		/// Builds one clause's result stream from two sources and joins them with interleave. The
		/// first is MatchClauseKeyword's immediate check of exp against Value4096Int; the second is
		/// a GenericPromise tagged 55 that holds exp, the entry frame, env and globals. Evaluate
		/// uses only the head of the joined stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDeferredClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cframe0 captures the entry frame so it can be placed in the promise's argument
			// array.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
			// The result is either the empty stream or cframe itself; no bindings are added.
			val = this.MatchClauseKeyword(exp, cframe, env, globals);
			// The promise is built with this instance, the tag 55 and the four arguments in the
			// same order as the clause test's parameters. Whatever it produces is merged with val
			// by interleave.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable val0 = val.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 55, new object[]{ exp, cframe0, env, globals }));
			return val0;
		}
		
		/// <summary>
		/// A single equality test: it returns the given frame unchanged when exp is equalp to
		/// VbNameMappings.Value4096Text, and otherwise returns the empty stream. A match adds no
		/// bindings, so it contributes only the frame it was handed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArrowKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// equalp is called on exp itself, so exp must not be null, or this line throws before
			// any comparison takes place.
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.Value4096Text))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Has the same shape as MatchArrowKeyword but compares against Value4096Int.
		/// EvaluateDeferredClause uses it as the immediate half of its stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For example, an exp equalp to Value4096Int yields cframe, which on the path from
			// Evaluate is the nil frame; any other exp yields the empty stream.
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.Value4096Int))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Mirrors EvaluateDeferredClause, with MatchAltClause's ZeroInt check as the immediate
		/// test and a GenericPromise tagged 54 as the deferred alternative, joined by interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The entry frame is captured here so it can go into the promise's argument array.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
			val = this.MatchAltClause(exp, cframe, env, globals);
			// The promise receives the same exp, frame, env and globals as the immediate test, so
			// both halves of the interleaved stream examine the same input.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable val0 = val.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 54, new object[]{ exp, cframe0, env, globals }));
			return val0;
		}
		
		/// <summary>
		/// A single equality test: it returns the given frame unchanged when exp is equalp to
		/// VbNameMappings.ZeroText, and otherwise returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The match uses equalp rather than reference identity, so any expression equalp to
			// ZeroText is accepted.
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.ZeroText))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// The immediate test used by EvaluateAltClause: an exp equalp to ZeroInt yields the frame
		/// passed in, and anything else yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Because cframe is returned as is, a match adds no bindings, and Evaluate adjoins
			// that frame unchanged.
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.ZeroInt))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
	}
}
