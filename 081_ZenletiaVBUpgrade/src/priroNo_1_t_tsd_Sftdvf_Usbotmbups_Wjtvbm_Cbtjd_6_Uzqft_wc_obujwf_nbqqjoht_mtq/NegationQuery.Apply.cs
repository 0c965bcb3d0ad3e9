/*
 * Runs a pattern-matching closure. apply picks one of four bodies by closureid, matches the call
 * arguments into a stream of binding frames, and evaluates that body in the closure's environment
 * extended with a frame. Work that must resume later is packed as a GenericInternalFunction
 * holding this object, a numeric label and a state array, and handed to flatmap, as apply itself
 * does. When that continuation fires, call unpacks the array by position and goes on in the method
 * for that label, so the label and the array layout must agree at both ends. Several cases pass a
 * value through the static InternalFunction.addjoinresult, which is written and then read back at
 * once.
 */
using System;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using parser = Zenletia.Kablok.Runtime.parser;
using exceptions = Zenletia.Kablok.Runtime.exceptions;
using utils = Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	public partial class NegationQuery : parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Selects which of the four bodies apply runs. getcopy passes it through unchanged, so a
		/// copy runs the same body with a different environment. Values outside 0 to 3 match no
		/// case in apply.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored. The environment goes to the ClosureAtom base, and
		/// each body receives its Globals when apply is called instead.
		/// </summary>
		public NegationQuery(int cid, evaluator.environments.Environment env, evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Resumes a suspended step: label picks the case, state holds the values captured when the
		/// continuation was built, and arg is the element the stream is delivering, usually a
		/// binding frame or a value to test. The casts are positional, so a state array of the
		/// wrong shape fails here with an InvalidCastException.
		/// </summary>
		public override evaluator.streams.Flowable call(int label, Object[] state, parser.sexpressions.Sexp arg)
		{
			#region switch
			evaluator.streams.Flowable result = null;
			// Each label from 0 to 47 has exactly one case, so the order of cases does not matter;
			// any other label matches nothing and call returns null.
			switch(label)
			{
				case 47:
					// Labels 47, 29 and 19 are the per-frame continuations apply builds for
					// CallXOperatorAtom. The head of arg is taken as a frame and adjoined to this
					// closure's own env rather than an env from state, and the body runs with the
					// Globals stored in state[0]; for 47 that body is EvaluateClause.
					evaluator.streams.InternalFunction.addjoinresult = env.adjoin((evaluator.environments.Frame)(object) arg.getHead());
					result = EvaluateClause(evaluator.streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
				case 45:
					// Three-slot layout shared by the matcher cases that take a frame: state is
					// pattern compound, environment, globals, and arg supplies the frame built so
					// far.
					result = MatchClauseSegment((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 46:
					// Five-slot layout: arg is ignored and matching continues from state[0].cdr,
					// so state[0] must be the list position just handled, and this step moves one
					// element forward. Here the frame is taken from state[2], not from arg.
					result = MatchClauseSequence(((parser.sexpressions.compounds.Compound) state[0]).cdr,(parser.sexpressions.compounds.Compound)(state[1]),(evaluator.environments.Frame)(state[2]),(evaluator.environments.Environment)(state[3]),(evaluator.Globals)(state[4]));
					break;
				case 43:
					result = MatchOperandSegment((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 44:
					result = MatchOperandSequence(((parser.sexpressions.compounds.Compound) state[0]).cdr,(parser.sexpressions.compounds.Compound)(state[1]),(evaluator.environments.Frame)(state[2]),(evaluator.environments.Environment)(state[3]),(evaluator.Globals)(state[4]));
					break;
				case 41:
					result = MatchOperandEntry((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 42:
					result = BindOperandValue((parser.sexpressions.Sexp)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 39:
					result = MatchOperandPattern((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 40:
					result = BindOperand((parser.sexpressions.Sexp)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				// Labels 38, 30, 22, 10, 1 and 0 all filter the same way. Any value other than the
				// FALSE singleton, compared by reference, lets the stream captured in state[0]
				// through, while FALSE returns the empty stream at once. For example, a test
				// answering FALSE removes that candidate from the results.
				case 38:
					if ((Object)arg != (Object)evaluator.Globals.FALSE)
					{
						result = (evaluator.streams.Flowable) state[0];
					}
					else
					{
						return evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 37:
					result = BindFirstItem((parser.sexpressions.Sexp)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 36:
					result = MatchSegmentLoop(((parser.sexpressions.compounds.Compound) state[0]).cdr,(parser.sexpressions.compounds.Compound)(state[1]),(evaluator.environments.Frame)(state[2]),(evaluator.environments.Environment)(state[3]),(evaluator.Globals)(state[4]));
					break;
				case 35:
					result = MatchSegmentsInterleaved((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 34:
					result = InterleaveSegmentLoop(((parser.sexpressions.compounds.Compound) state[0]).cdr,(parser.sexpressions.compounds.Compound)(state[1]),(evaluator.environments.Frame)(state[2]),(evaluator.environments.Environment)(state[3]),(evaluator.Globals)(state[4]));
					break;
				case 33:
					result = MatchInterleavedSegment((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 31:
					result = MatchSingleOperand((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 32:
					result = BindRemainder((parser.sexpressions.Sexp)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 30:
					if ((Object)arg != (Object)evaluator.Globals.FALSE)
					{
						result = (evaluator.streams.Flowable) state[0];
					}
					else
					{
						return evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 29:
					evaluator.streams.InternalFunction.addjoinresult = env.adjoin((evaluator.environments.Frame)(object) arg.getHead());
					result = DefineSolutions(evaluator.streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
				case 27:
					result = MatchSegmentEntry((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 28:
					result = MatchSegmentSequence2(((parser.sexpressions.compounds.Compound) state[0]).cdr,(parser.sexpressions.compounds.Compound)(state[1]),(evaluator.environments.Frame)(state[2]),(evaluator.environments.Environment)(state[3]),(evaluator.Globals)(state[4]));
					break;
				case 25:
					// Labels 25 and 32 both reach BindRemainder, but 25 casts state[0] to Compound
					// while 32 casts it only to Sexp, so 25 throws on a pattern that is not a
					// compound.
					result = BindRemainder((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 26:
					result = MatchSegmentTail(((parser.sexpressions.compounds.Compound) state[0]).cdr,(parser.sexpressions.compounds.Compound)(state[1]),(evaluator.environments.Frame)(state[2]),(evaluator.environments.Environment)(state[3]),(evaluator.Globals)(state[4]));
					break;
				case 24:
					result = BindNamedSegment((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 23:
					evaluator.streams.Flowable newstream = null;
					// Label 23 runs the predicate with the frame arg adjoined to the environment
					// held in state[0], then reduces its answer stream to either that frame or
					// nothing.
					newstream = ApplyPredicate(((evaluator.environments.Environment) state[0]).adjoin((evaluator.environments.Frame)(object)(arg)),(evaluator.Globals)(state[1]));
					// An empty answer stream means the predicate produced no value, so the frame
					// is dropped.
					if ((Object)newstream == (Object)evaluator.streams.KStream.theEmptyStream)
					{
						result = evaluator.streams.KStream.theEmptyStream;
					}
					else if (newstream.isSingletonStream())
					{
						// A single answer is compared by reference with FALSE itself; only that
						// exact object rejects the frame.
						if ((Object)newstream == (Object)evaluator.Globals.FALSE)
						{
							result = evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							// Any other single answer accepts the frame, which is returned
							// unchanged so later steps keep its bindings.
							return arg;
						}
					}
					else
					{
						// With several answers, each one is filtered through label 22. Label 22
						// yields the frame arg for non-FALSE values and drops FALSE ones.
						return newstream.flatmap(new utils.GenericInternalFunction(this, 22, new object[] { arg }));
					}
					break;
				case 22:
					if ((Object)arg != (Object)evaluator.Globals.FALSE)
					{
						result = (evaluator.streams.Flowable) state[0];
					}
					else
					{
						return evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 21:
					result = MatchHeadSequence(((parser.sexpressions.compounds.Compound) state[0]).cdr,(parser.sexpressions.compounds.Compound)(state[1]),(evaluator.environments.Frame)(state[2]),(evaluator.environments.Environment)(state[3]),(evaluator.Globals)(state[4]));
					break;
				case 20:
					result = MatchWholeSegment((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 19:
					evaluator.streams.InternalFunction.addjoinresult = env.adjoin((evaluator.environments.Frame)(object) arg.getHead());
					result = EvaluateElement(evaluator.streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
				case 17:
					result = MatchRestSegments((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 18:
					result = MatchSegmentSequence(((parser.sexpressions.compounds.Compound) state[0]).cdr,(parser.sexpressions.compounds.Compound)(state[1]),(evaluator.environments.Frame)(state[2]),(evaluator.environments.Environment)(state[3]),(evaluator.Globals)(state[4]));
					break;
				case 15:
					result = BindLooseSegment((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 16:
					result = MatchRestLoop(((parser.sexpressions.compounds.Compound) state[0]).cdr,(parser.sexpressions.compounds.Compound)(state[1]),(evaluator.environments.Frame)(state[2]),(evaluator.environments.Environment)(state[3]),(evaluator.Globals)(state[4]));
					break;
				case 14:
					result = BindValueFrame((parser.sexpressions.Sexp)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 13:
					result = MatchRemainingSegment((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 11:
					result = MatchSingleElementPattern((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 12:
					result = BindSexpValue((parser.sexpressions.Sexp)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 10:
					if ((Object)arg != (Object)evaluator.Globals.FALSE)
					{
						result = (evaluator.streams.Flowable) state[0];
					}
					else
					{
						return evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 9:
					result = BindCurrentSegment((parser.sexpressions.Sexp)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 8:
					result = MatchSegmentRun(((parser.sexpressions.compounds.Compound) state[0]).cdr,(parser.sexpressions.compounds.Compound)(state[1]),(evaluator.environments.Frame)(state[2]),(evaluator.environments.Environment)(state[3]),(evaluator.Globals)(state[4]));
					break;
				case 7:
					result = MatchSegmentRunAlternate((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 5:
					result = MatchRunSegment((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 6:
					result = MatchSegmentRunWithEnd(((parser.sexpressions.compounds.Compound) state[0]).cdr,(parser.sexpressions.compounds.Compound)(state[1]),(evaluator.environments.Frame)(state[2]),(evaluator.environments.Environment)(state[3]),(evaluator.Globals)(state[4]));
					break;
				case 4:
					result = BindElement((parser.sexpressions.Sexp)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 2:
					result = MatchRepeatedEntry((parser.sexpressions.compounds.Compound)(state[0]),(evaluator.environments.Frame)(object)(arg),(evaluator.environments.Environment)(state[1]),(evaluator.Globals)(state[2]));
					break;
				case 3:
					result = MatchRepeatedSegment(((parser.sexpressions.compounds.Compound) state[0]).cdr,(parser.sexpressions.compounds.Compound)(state[1]),(evaluator.environments.Frame)(state[2]),(evaluator.environments.Environment)(state[3]),(evaluator.Globals)(state[4]));
					break;
				case 1:
					if ((Object)arg != (Object)evaluator.Globals.FALSE)
					{
						result = (evaluator.streams.Flowable) state[0];
					}
					else
					{
						return evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					if ((Object)arg != (Object)evaluator.Globals.FALSE)
					{
						result = (evaluator.streams.Flowable) state[0];
					}
					else
					{
						return evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			#endregion
			return result;
		}
		
		public override parser.sexpressions.atoms.ClosureAtom getcopy(evaluator.environments.Environment env)
		{
			// The copy keeps the body selector but binds to the given env. globals is passed as
			// null because the constructor does not keep it.
			return new NegationQuery(closureid, env, null);
		}
		/// <summary>
		/// Entry point for a call. The matcher for the chosen body turns args into a stream of
		/// frames; if that stream is not empty, the body runs in env extended with a frame. When
		/// exp is CallXOperatorAtom every frame is used through flatmap; otherwise only the first
		/// frame is used.
		/// </summary>
		public override evaluator.streams.Flowable apply(parser.sexpressions.compounds.Compound args, evaluator.streams.Flowable exp, evaluator.Globals globals)
		{
			#region switch
			evaluator.streams.Flowable result = null;
			evaluator.streams.Flowable argst = null;
			switch(closureid)
			{
				// Body 0 has no CallXOperatorAtom branch, so EvaluateQuery only ever sees the
				// first matched frame.
				case 0:
					argst = MatchQueryArguments(args, env, globals);
					if ((Object)argst != (Object)evaluator.streams.KStream.theEmptyStream)
					{
						result = EvaluateQuery(((evaluator.environments.Environment) env).adjoin((evaluator.environments.Frame)(object) argst.getHead()), globals);
					}
					break;
				case 1:
					argst = MatchSingleElement(args, env, globals);
					if ((Object)argst != (Object)evaluator.streams.KStream.theEmptyStream)
					{
						// A reference comparison with CallXOperatorAtom chooses between one
						// solution and all of them. For example, if MatchSingleElement yields
						// three frames, the plain path evaluates with the first only, while the
						// CallXOperatorAtom path maps label 19 over all three and flattens the
						// three result streams into one.
						if ((Object)exp != (Object)Symbols.CallXOperatorAtom)
						{
							result = EvaluateElement(((evaluator.environments.Environment) env).adjoin((evaluator.environments.Frame)(object) argst.getHead()), globals);
						}
						else
						{
							// The one-element array matches label 19, which reads globals from
							// state[0] and adjoins each frame to this instance's env.
							result = argst.flatmap(new utils.GenericInternalFunction(this, 19, new object[] { globals }));
						}
					}
					break;
				case 2:
					argst = MatchTopLevel(args, env, globals);
					if ((Object)argst != (Object)evaluator.streams.KStream.theEmptyStream)
					{
						if ((Object)exp != (Object)Symbols.CallXOperatorAtom)
						{
							result = DefineSolutions(((evaluator.environments.Environment) env).adjoin((evaluator.environments.Frame)(object) argst.getHead()), globals);
						}
						else
						{
							result = argst.flatmap(new utils.GenericInternalFunction(this, 29, new object[] { globals }));
						}
					}
					break;
				case 3:
					argst = MatchClauseArguments(args, env, globals);
					if ((Object)argst != (Object)evaluator.streams.KStream.theEmptyStream)
					{
						if ((Object)exp != (Object)Symbols.CallXOperatorAtom)
						{
							result = EvaluateClause(((evaluator.environments.Environment) env).adjoin((evaluator.environments.Frame)(object) argst.getHead()), globals);
						}
						else
						{
							result = argst.flatmap(new utils.GenericInternalFunction(this, 47, new object[] { globals }));
						}
					}
					break;
			}
			#endregion
			// With no match the outcome depends on exp, not on the body. An unknown closureid
			// leaves argst null, skips this block and returns null.
			if ((Object)argst == (Object)evaluator.streams.KStream.theEmptyStream)
			{
				// When all solutions were asked for, a failed match just means an empty result
				// stream.
				if ((Object)exp == (Object)Symbols.CallXOperatorAtom)
				{
					result = evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol exp is handed back unchanged as the result.
					result = exp;
				}
				else
				{
					// Any other exp after a failed match raises OutOfTheLanguageException carrying
					// that exp.
					throw new exceptions.OutOfTheLanguageException(exp);
				}
			}
			// result is now the body's stream, the empty stream, exp itself, or null for an
			// unknown closureid.
			return result;
		}
	}
	
}
