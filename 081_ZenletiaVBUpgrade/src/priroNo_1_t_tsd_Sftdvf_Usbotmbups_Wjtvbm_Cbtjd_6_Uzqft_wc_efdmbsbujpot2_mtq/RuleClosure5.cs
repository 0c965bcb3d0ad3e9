/*
 * Implements a set of rule closures, picked by closureid, that read and update variables in the
 * closure's environment. apply binds the argument list into a fresh frame in a way that depends on
 * the id, then runs one body method in env adjoined with that frame. If the arguments do not fit,
 * the call expression decides whether apply returns, rejects or throws. One body copies two
 * arguments into IsSetFlag and InitValue, which the EvaluateAnd test later reads. Another works
 * out IsReference from a symbol table type and passes it to SetInitializationValue. Segment
 * matching can yield several frames, and call resumes the sequence matcher once for each.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
	/// <summary>
	/// A closure atom whose behaviour is fixed by closureid; getcopy keeps that id when the closure
	/// is rebound to another environment.
	/// </summary>
	[System.Serializable]
	public class RuleClosure5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns the current value of the ArrayName variable as the result; nothing is computed
		/// or changed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCurrent ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable(UpgradeSymbols.ArrayName);
		}//End of method EvaluateCurrent

		/// <summary>
		/// Short-circuit conjunction of four tests: IsNull on InitValue, HasSolutions on ArraySize,
		/// then IsEmptySegment on IsRedim and on IsNew. As soon as one test gives FALSE, the result
		/// is FALSE and the later tests are not run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAnd ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if((env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.InitValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				if((HasSolutions(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					result = ((env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsRedim).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsNew).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
				else
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			return result;
		}//End of method EvaluateAnd

		/// <summary>
		/// Starts from an empty frame and asks MatchSegment whether ArraySize matches. Any
		/// non-empty stream counts as success, so only TRUE or FALSE comes back and the frames are
		/// dropped. Example: a segment whose two elements both equal MinusOneValue gives TRUE. If
		/// the second element is anything else, or ArraySize is not a segment, it gives FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolutions ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp s = env.lookupVariable(UpgradeSymbols.ArraySize).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((continuation = MatchSegment(s, f0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}

			continuation = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}//End of method HasSolutions

		/// <summary>
		/// Only a SegmentAtom can match. Its element list is passed to MatchCompound with the
		/// caller's frame, and any other expression gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
			{
				return MatchCompound (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//End of method MatchSegment

		/// <summary>
		/// Starts the sequence match with the full list serving both as the remaining elements and
		/// as iseg; iseg is carried unchanged through resumptions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return MatchSequence(exp, exp, cframe, env, globals);
		}//End of method MatchCompound

		/// <summary>
		/// Walks the list one element at a time, and each element must pass MatchLiteral under the
		/// current frame. While each match yields exactly one frame, the loop goes on in place.
		/// When a match yields several, the rest of the walk is deferred through flatmap to call
		/// label 0. A failing element ends in MatchEnd with a non-nil rest, which gives the empty
		/// stream. An empty list matches at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = cframe;
			while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if((continuation = MatchLiteral(exp.car, f, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The tail is advanced before branching so that a deferred continuation
					// captures only the elements still to be matched.
					exp = exp.cdr;
					// A singleton stream holds its one frame as its head, and that frame is used
					// for the next element.
					if(((bool) continuation.isSingletonStream()))
					{
						f = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)continuation.getHead();
					}
					else
					{
						// The order of the state array (rest, iseg, env, globals) must match the
						// casts in call label 0; each produced frame arrives there as arg.
						return continuation.flatmap(new GenericInternalFunction (this, 0, new object[] { exp, iseg, env, globals }));
					}
				}
				else
					return MatchEnd(exp, cframe, env, globals);

			}

			// The whole list matched, so MatchEnd sees nil and returns the frame passed in as
			// cframe as the only solution.
			return MatchEnd(exp, cframe, env, globals);
		}//End of method MatchSequence

		/// <summary>
		/// Compares the element with VbLiteralAtoms.MinusOneValue using equalp. On equality it
		/// returns the frame unchanged as a single solution, otherwise the empty stream; it adds no
		/// bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteral ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if(!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).equalp(VbLiteralAtoms.MinusOneValue))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return cframe;
		}//End of method MatchLiteral

		/// <summary>
		/// Succeeds with the given frame only when no elements remain; leftover elements mean
		/// matching stopped before the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//End of method MatchEnd

		/// <summary>
		/// Accepts an argument list of exactly one element and returns a new frame that binds Value
		/// to it. An empty list or a longer one gives the empty stream, which apply treats as a
		/// call that does not fit.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(((bool) (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (bool) (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				f0 = f0.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Value, exp.car));
				return f0;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//End of method BindSingle

		/// <summary>
		/// Defines IsReference as the TRUE or FALSE answer from ExecuteQuery. forceAllSolutions
		/// runs that definition before the lookup on the next line reads the variable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAssert ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.IsReference, ExecuteQuery(env, globals))).forceAllSolutions();
			// crossCons onto nil builds the argument list (Value IsReference) in that order for
			// SetInitializationValue, and its result is returned.
			return env.lookupVariable(UpgradeSymbols.SetInitializationValue).apply(env.lookupVariable(UpgradeSymbols.Value).crossCons(env.lookupVariable(UpgradeSymbols.IsReference).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}//End of method ExecuteAssert

		/// <summary>
		/// Answers whether the type found for Value through SymbolTableMap passes the
		/// VbTypeToNotScalar type test. Only the first result of the lookup is examined, and the
		/// match frames are not kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// the_sexecuting returns an object built from GetType and the SymbolTableMap value.
			// Its apply is called with the one-element list (Value), and getHead takes the first
			// result.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp s = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((continuation = MatchType(s, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}

			continuation = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}//End of method ExecuteQuery

		/// <summary>
		/// Delegates to AMHelper.isType with VbTypeToNotScalar. On success the frame passes through
		/// unchanged; otherwise the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbTypeToNotScalar, expr, env, globals))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return cframe;
		}//End of method MatchType

		/// <summary>
		/// Accepts exactly two arguments, binding the first to Value and the second to IsSet in a
		/// fresh frame. Any other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp.Length() == 2))
			{
				f0 = f0.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Value, exp.car));
				exp = exp.cdr;
				f0 = f0.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IsSet, exp.car));
				exp = exp.cdr;
				return f0;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//End of method BindPair

		/// <summary>
		/// Copies IsSet into IsSetFlag and Value into InitValue with setVariable, whereas
		/// ExecuteAssert uses defineVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRule ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// forceAllSolutions makes this assignment take effect before the second one runs; the
			// second assignment's result is what apply returns.
			env.setVariable(UpgradeSymbols.IsSetFlag, env.lookupVariable(UpgradeSymbols.IsSet)).forceAllSolutions();
			return env.setVariable(UpgradeSymbols.InitValue, env.lookupVariable(UpgradeSymbols.Value));
		}//End of method AddRule

		/// <summary>
		/// Resumption entry for continuations created in MatchSequence. Label 0 is the only label
		/// handled; any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch((int) label)
			{
				case (int) 0:
					// state[0] is the remaining list, state[1] is iseg, and state[2] and state[3]
					// are the environment and globals. arg is one frame from the stream being
					// flatmapped.
					result = MatchSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			}

			return result;
		}//End of method call

		/// <summary>
		/// Stores cid as closureid, which picks the body that apply runs. The environment goes to
		/// the base ClosureAtom and is the env that apply later extends.
		/// </summary>
		public RuleClosure5 (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		}

		/// <summary>
		/// apply dispatches the values 0 to 3. Any other value leaves both continuation and result
		/// null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Binds args according to closureid and runs the matching body in env adjoined with the
		/// new frame. When the arguments do not fit, continuation is the empty stream and exp
		/// decides the outcome. CallXOperator gives the empty stream, a SymbolAtom is returned
		/// itself, and anything else throws.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = null;
			switch(closureid)
			{
				// Id 3 takes no arguments; an empty frame is adjoined and the ArrayName value is
				// returned.
				case 3:
					if((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						continuation = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = EvaluateCurrent (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)continuation.getHead()), globals);
					}
					else
					{
						continuation = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

					break;
				// Id 2 also takes no arguments and returns the result of the EvaluateAnd test.
				case 2:
					if((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						continuation = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = EvaluateAnd (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)continuation.getHead()), globals);
					}
					else
					{
						continuation = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

					break;
				// Id 1 takes exactly one argument, bound as Value, and runs ExecuteAssert.
				case 1:
					continuation = BindSingle ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, env, globals);
					if(((object) continuation != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ExecuteAssert (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)continuation.getHead()), globals);
					}

					break;
				// Id 0 takes exactly two arguments, bound as Value and IsSet, and runs AddRule.
				case 0:
					continuation = BindPair ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, env, globals);
					if(((object) continuation != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = AddRule (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)continuation.getHead()), globals);
					}

					break;
			}

			// With each id, a successful argument match leaves continuation holding a frame, so
			// the body's result stands. Example: id 0 called with three arguments fails in
			// BindPair, and a SymbolAtom exp is then returned as it is.
			if((continuation == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if((exp == UpgradeSymbols.CallXOperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(((bool) (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)))
					{
						result = exp;
					}
					else
					{
						// Reached only when the arguments do not fit and exp is neither
						// CallXOperator nor a SymbolAtom.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException (exp);
					}

				}

			}

			return result;
		}//End of method apply

		/// <summary>
		/// Builds a new closure with the same closureid bound to the given environment; globals is
		/// passed to the constructor as null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure5 (closureid, env, null);
		}//End of method getcopy

	}//End of class RuleClosure5

}//End of namespace
