/*
 * Two closure types take a numeric case id, check that a call got exactly one argument, bind it,
 * and then hand a fixed two-element list to an executor fetched from the environment. apply
 * dispatches on closureid to one MatchCaseN/EvaluateCaseN pair. The match step returns either a
 * frame or the empty stream, and only a frame leads to evaluation in an environment extended with
 * it. Each evaluate step builds its list once and caches it in a field of UpgradeMarker, so every
 * later call from any instance reuses that object. When matching fails, apply falls back on its
 * exp argument: the no-match symbol yields the empty stream, any other symbol is returned as-is,
 * and anything else throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.Closures14
{
	/// <summary>
	/// Closure with four cases (ids 0 to 3) that share one argument shape; the id fixed at
	/// construction picks the case for every call to apply.
	/// </summary>
	[Serializable()]
	public class SequenceClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts args only when it is a one-element list, and returns a new frame that binds
		/// WellKnownSymbols.BoundArgument to that element. Any other shape gives
		/// KStream.theEmptyStream, which apply reads as a failed match. The frame comes back
		/// through the Flowable return type, so apply must test for the empty stream before
		/// treating the result as a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty frame; only the value returned by addBinding is kept and
			// returned.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: args (a) passes, since it is not nil and its cdr is nil. args () fails the
			// first test, and (a b) fails because its cdr is (b). The nil test comes first, and &&
			// skips the cdr read for the empty list.
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The element is cast to Flowable, so a car that is not a Flowable throws
				// InvalidCastException here instead of failing the match.
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.BoundArgument, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return f;
			}
			else
			{
				// apply compares against this exact instance by reference, so any other empty
				// value returned here would be taken as a successful match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end else
		} //end evaluation
		/// <summary>
		/// Runs the body for case 3. It passes WellKnownSymbols.ExecutingMatcher and the value of
		/// MatchContextSymbol to MUtils.the_sexecuting to get an executor, then applies that
		/// executor to the list (PrinterHelper PrinterPrpsEnvB4). env is the closure environment
		/// that apply has already extended with the frame from MatchCase3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluation = null;
			// The executor depends on the environment passed in, so it is fetched on every call
			// and never cached, unlike the list below.
			evaluation = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.ExecutingMatcher, env.lookupVariable(WellKnownSymbols.MatchContextSymbol));
			// The list is memoized in a field of UpgradeMarker, and null means it has not been
			// built yet. The (object) cast makes the test a reference check, so it bypasses any ==
			// operator the type may define.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) UpgradeMarker.PendingCompound068);
			if ((object) sentence == null)
			{
				// Builds (PrinterHelper PrinterPrpsEnvB4) as two nested Compound cells ending in
				// Compound.nil. Storing it means every later call, on any instance, reuses this
				// same list object.
				sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterHelper), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterPrpsEnvB4), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				UpgradeMarker.PendingCompound068 = sentence;
			} // end if
			// exp is passed as null, so the executor gets no fallback expression; whatever this
			// apply returns becomes the closure's result unchanged.
			evaluation = evaluation.apply(sentence, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			return evaluation;
		} //end evaluation
		/// <summary>
		/// Same one-argument test and binding as MatchCase3; case 2 differs only in its evaluate
		/// step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.BoundArgument, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return f;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end else
		} //end evaluation
		/// <summary>
		/// Case 2 body: same steps as case 3, but its list is (PrinterHelper PrinterPrpsEnv9),
		/// cached in PendingCompound069.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluation = null;
			evaluation = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.ExecutingMatcher, env.lookupVariable(WellKnownSymbols.MatchContextSymbol));
			// Each case has its own cache field, so the lists of different cases never overwrite
			// one another.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) UpgradeMarker.PendingCompound069);
			if ((object) sentence == null)
			{
				sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterHelper), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterPrpsEnv9), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				UpgradeMarker.PendingCompound069 = sentence;
			} // end if
			evaluation = evaluation.apply(sentence, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			return evaluation;
		} //end evaluation
		/// <summary>
		/// Same one-argument test and binding as the other match methods, used when closureid is 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.BoundArgument, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return f;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end else
		} //end evaluation
		/// <summary>
		/// Case 1 body, with the list (PrinterHelper PrinterPrpsEnv14) cached in
		/// PendingCompound070.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluation = null;
			evaluation = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.ExecutingMatcher, env.lookupVariable(WellKnownSymbols.MatchContextSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) UpgradeMarker.PendingCompound070);
			if ((object) sentence == null)
			{
				sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterHelper), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterPrpsEnv14), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				UpgradeMarker.PendingCompound070 = sentence;
			} // end if
			evaluation = evaluation.apply(sentence, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			return evaluation;
		} //end evaluation
		/// <summary>
		/// Same match test, used when closureid is 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.BoundArgument, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return f;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end else
		} //end evaluation
		/// <summary>
		/// Case 0 body, with the list (PrinterHelper PrinterPrpsEnv12) cached in
		/// PendingCompound071.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluation = null;
			evaluation = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.ExecutingMatcher, env.lookupVariable(WellKnownSymbols.MatchContextSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) UpgradeMarker.PendingCompound071);
			if ((object) sentence == null)
			{
				sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterHelper), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterPrpsEnv12), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				UpgradeMarker.PendingCompound071 = sentence;
			} // end if
			evaluation = evaluation.apply(sentence, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			return evaluation;
		} //end evaluation
		/// <summary>
		/// Selects the case apply runs. Only the values 0 to 3 reach a match method, and getcopy
		/// copies the value unchanged.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env reaches the base class and cid is stored. globals is taken but not kept, so
		/// getcopy can pass null for it.
		/// </summary>
		public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args against the case chosen by closureid and, on success, evaluates that case
		/// in env extended with the new frame. On failure, exp decides the result. Example:
		/// closureid 1 with args (x) binds x and runs EvaluateCase1; with args (x y) and a symbol S
		/// as exp, apply returns S.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluation = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable existFlag = null;
			// An id outside 0 to 3 matches no case and leaves existFlag and evaluation null. null
			// is not theEmptyStream, so the fallback below is skipped and apply returns null.
			switch (closureid)
			{
				case 3: 
					existFlag = MatchCase3(args, env, globals);
					// The reference comparison detects the failure sentinel; any other value is
					// the frame produced by the match method.
					if ((object) existFlag != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// The head of the match result is cast to Frame before adjoin, and the
						// cast throws InvalidCastException if that head is not a Frame.
						evaluation = EvaluateCase3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) existFlag.getHead())), globals);
					} //end if
					break;
				// Cases 2, 1 and 0 repeat the same match-then-evaluate steps with their own
				// methods.
				case 2: 
					existFlag = MatchCase2(args, env, globals);
					if ((object) existFlag != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						evaluation = EvaluateCase2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) existFlag.getHead())), globals);
					} //end if
					break;
				case 1: 
					existFlag = MatchCase1(args, env, globals);
					if ((object) existFlag != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						evaluation = EvaluateCase1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) existFlag.getHead())), globals);
					} //end if
					break;
				case 0: 
					existFlag = MatchCase0(args, env, globals);
					if ((object) existFlag != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						evaluation = EvaluateCase0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) existFlag.getHead())), globals);
					} //end if
					break;
			} //end switch
			// Reached after a failed match only. evaluation is still null here, and one of the
			// branches below either sets it or throws.
			if ( existFlag == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The no-match symbol asks for an empty result, so the empty stream is returned
				// instead of an error.
				if ( exp == WellKnownSymbols.NoMatchSymbol)
				{
					evaluation = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol is passed back unchanged; for example, exp S gives S.
					if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						evaluation = exp;
					}
					else
					{
						// A non-symbol exp ends the call with OutOfTheLanguageException carrying
						// exp. A null exp also fails the is test and lands here.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					} //end if
				} //end else
			} // end if
			// After a successful match this is the value from the evaluate step; after a failed
			// match it is the empty stream or exp.
			return evaluation;
		} //end apply
		
		/// <summary>
		/// Copies the closure into another environment and keeps the case id. The copy shares the
		/// same cached lists, so it differs only in the environment it evaluates in.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SequenceClosure(closureid, env, null);
		}
	} // end  SequenceClosure
	/// <summary>
	/// Same structure and fallback as SequenceClosure, but with its own four cached lists
	/// (PendingCompound072 to 075) and different second elements, so the same id selects a
	/// different list here.
	/// </summary>
	[Serializable()]
	public class SequenceClosureAlt : ClosureAtom
	{
		/// <summary>
		/// One-element-list test, identical to the match methods of SequenceClosure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.BoundArgument, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return f;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end else
		} //end evaluation
		/// <summary>
		/// Case 3 body, applying the executor to (PrinterHelper PrinterPrpsEnv11) cached in
		/// PendingCompound072.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluation = null;
			evaluation = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.ExecutingMatcher, env.lookupVariable(WellKnownSymbols.MatchContextSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) UpgradeMarker.PendingCompound072);
			if ((object) sentence == null)
			{
				// Built on the first call and then shared by every SequenceClosureAlt instance
				// through UpgradeMarker.
				sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterHelper), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterPrpsEnv11), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				UpgradeMarker.PendingCompound072 = sentence;
			} // end if
			evaluation = evaluation.apply(sentence, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			return evaluation;
		} //end evaluation
		/// <summary>
		/// Same match test, used for case 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.BoundArgument, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return f;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end else
		} //end evaluation
		/// <summary>
		/// Case 2 body with (PrinterHelper PrinterPrpsEnv10), cached in PendingCompound073.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluation = null;
			evaluation = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.ExecutingMatcher, env.lookupVariable(WellKnownSymbols.MatchContextSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) UpgradeMarker.PendingCompound073);
			if ((object) sentence == null)
			{
				sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterHelper), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterPrpsEnv10), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				UpgradeMarker.PendingCompound073 = sentence;
			} // end if
			evaluation = evaluation.apply(sentence, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			return evaluation;
		} //end evaluation
		/// <summary>
		/// Same match test, used for case 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.BoundArgument, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return f;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end else
		} //end evaluation
		/// <summary>
		/// Case 1 body with (PrinterHelper PrinterPrpsDSheet), cached in PendingCompound074.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluation = null;
			evaluation = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.ExecutingMatcher, env.lookupVariable(WellKnownSymbols.MatchContextSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) UpgradeMarker.PendingCompound074);
			if ((object) sentence == null)
			{
				sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterHelper), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterPrpsDSheet), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				UpgradeMarker.PendingCompound074 = sentence;
			} // end if
			evaluation = evaluation.apply(sentence, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			return evaluation;
		} //end evaluation
		/// <summary>
		/// Same match test, used for case 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.BoundArgument, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return f;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end else
		} //end evaluation
		/// <summary>
		/// Case 0 body with (PrinterHelper PrinterPrpsCSheet), cached in PendingCompound075.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluation = null;
			evaluation = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.ExecutingMatcher, env.lookupVariable(WellKnownSymbols.MatchContextSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) UpgradeMarker.PendingCompound075);
			if ((object) sentence == null)
			{
				sentence = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterHelper), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.PrinterPrpsCSheet), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				UpgradeMarker.PendingCompound075 = sentence;
			} // end if
			evaluation = evaluation.apply(sentence, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			return evaluation;
		} //end evaluation
		/// <summary>
		/// Case selector with the same range as in SequenceClosure; only 0 to 3 reach a match
		/// method.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Stores cid and hands env to the base class; globals is not kept.
		/// </summary>
		public SequenceClosureAlt(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Same dispatch and fallback as SequenceClosure.apply, routed to this class's case methods
		/// and cached lists.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluation = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable existFlag = null;
			// An id outside 0 to 3 leaves existFlag null, skips the fallback and makes apply
			// return null.
			switch (closureid)
			{
				case 3: 
					existFlag = MatchCase3(args, env, globals);
					if ((object) existFlag != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						evaluation = EvaluateCase3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) existFlag.getHead())), globals);
					} //end if
					break;
				case 2: 
					existFlag = MatchCase2(args, env, globals);
					if ((object) existFlag != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						evaluation = EvaluateCase2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) existFlag.getHead())), globals);
					} //end if
					break;
				case 1: 
					existFlag = MatchCase1(args, env, globals);
					if ((object) existFlag != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						evaluation = EvaluateCase1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) existFlag.getHead())), globals);
					} //end if
					break;
				case 0: 
					existFlag = MatchCase0(args, env, globals);
					if ((object) existFlag != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						evaluation = EvaluateCase0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) existFlag.getHead())), globals);
					} //end if
					break;
			} //end switch
			// Fallback after a failed match: the no-match symbol gives the empty stream, any other
			// symbol is returned, and any other exp throws OutOfTheLanguageException.
			if ( existFlag == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ( exp == WellKnownSymbols.NoMatchSymbol)
				{
					evaluation = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						evaluation = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					} //end if
				} //end else
			} // end if
			return evaluation;
		} //end apply
		
		/// <summary>
		/// Copy with the same case id in a new environment; passing null for globals has no effect
		/// because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SequenceClosureAlt(closureid, env, null);
		}
	} // end  SequenceClosureAlt
}
