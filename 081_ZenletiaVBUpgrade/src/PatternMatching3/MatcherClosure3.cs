/*
 * Rewrites three kinds of parsed s-expression argument lists by pattern matching. Each closure id
 * picks one matcher chain, which turns the argument list into a stream of binding frames, and a
 * paired builder, which reads those bindings from the closure's environment to build the
 * replacement expression. The matcher methods call each other in a fixed chain: each checks one
 * element or one functor and passes along a frame that grows by addBinding. Where several frames
 * can result, the rest of the chain resumes through flatmap or interleave callbacks that land in
 * call with a numeric label and a state array. A failed step returns the shared
 * KStream.theEmptyStream, which callers test by reference. apply then either uses only the first
 * frame or maps the builder over every frame, and on failure returns the input or throws.
 */
using System;

namespace Zenletia.VBUpgrade.PatternMatching3
{
	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid. apply runs the rule for that id, and
	/// call is the single callback target for every deferred step. The labels passed to
	/// GenericInternalFunction and GenericPromise below must therefore stay in step with the cases
	/// in call.
	/// </summary>
	[Serializable]
	public class MatcherClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		//return a stream using finite streams...
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;

			// Each id pairs a matcher over args with the builder that uses its bindings: 0 uses
			// MatchTopLevelList and BuildTopLevelPattern, 1 uses MatchPrefixedList and
			// ApplyRewriteRule, and 2 uses MatchHeadThenRest and ApplyMatchResult.
			switch (closureid) {
				case 2:
					// Matches a list of a Const item with no arguments followed by a single
					// ConstDecl item, and yields frames binding Name and Number (see the chain
					// from MatchHeadThenRest).
					frames = MatchHeadThenRest(args, env, globals);
					// The sentinel is compared by reference, so a matcher must return
					// KStream.theEmptyStream itself, not some other empty stream, for the failure
					// branch below to run.
					if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if (exp != ParserSymbols.Callxoperator) { // * = SUCCEED
							// Only the first frame is used. It is layered onto the closure's
							// environment with adjoin so the builder can look up the matched names
							// next to outer definitions such as Const, ConstDecl and DimList.
							ret = ApplyMatchResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
						} else { // MANY
							Object[] parms = new Object[] {
								globals
							};
							// When exp is Callxoperator every frame is rewritten. flatmap calls
							// back into call with label 13, which adjoins each frame and runs
							// ApplyMatchResult. globals travels in the state array because the
							// callback receives only the frame.
							ret = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, parms));
						}
					}
					break;

                case 1:
					// Matches (Type, string atom, rest...) and yields one frame per space inside
					// the string, each binding Type, S1, S2 and Rest.
					frames = MatchPrefixedList(args, env, globals);
					if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if (exp != ParserSymbols.Callxoperator) { // * = SUCCEED
							// For a string such as "a b c" the head frame is the split at the
							// leftmost space: S1 = "a" and S2 = "b c".
							ret = ApplyRewriteRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
						} else { // MANY
							Object[] parms = new Object[] {
								globals
							};
							// Label 9 in call does the same adjoin-then-build step with
							// ApplyRewriteRule, once for every split.
							ret = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, parms));
						}
					}
					break;

				case 0:
					// Matches (type expression, name, properties...). The first element must take
					// one of two accepted shapes, and no later element may be a VbProp item whose
					// first argument is CheckedName.
					frames = MatchTopLevelList(args, env, globals);
					if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if (exp != ParserSymbols.Callxoperator) { // * = SUCCEED
							ret = BuildTopLevelPattern(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
						} else { // MANY
							Object[] parms = new Object[] {
								globals
							};
							// Label 6 adjoins each frame and calls BuildTopLevelPattern.
							ret = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, parms));
						}
					}
					break;

			}

			// No match. In MANY mode the answer is an empty stream of rewrites. Otherwise a symbol
			// input is returned as is, so the caller sees it unchanged.
			if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp == ParserSymbols.Callxoperator) { // * = SUCCEED
					ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) { // could be symbol
							ret = exp;
					} else { // can't handle it
						// Any other non-matching input in single mode is reported as outside the
						// handled language rather than passed through.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}		
				}
			}

			return ret;
		}

		/// <summary>
		/// Rebinds the same rule to another environment. globals is passed as null because the
		/// constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new MatcherClosure3(closureid, env, null);
		}

		/// <summary>
		/// Chooses the rule that apply runs. getcopy carries it over to each copy.
		/// </summary>
		public int closureid = 0;


		/// <summary>
		/// Only the environment goes to the base class. globals is not stored; it arrives with each
		/// apply call instead.
		/// </summary>
		public  MatcherClosure3 (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		//
		// user-defined (internal) grammar functions
		//


	
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, 
												   Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			// Resumes a suspended matching step. For flatmap callbacks, arg is the frame from the
			// previous step and state holds what that step captured, usually the unmatched rest of
			// the list, env and globals. For promise callbacks (labels 1, 3, 7) arg is not read
			// and state holds everything, including the starting frame. The state indices here
			// must match the order of the parms arrays built at each call site.
			switch(label) {
				case 13:
				// The adjoined environment is stored in the static InternalFunction.addjoinresult
				// before the builder runs. That field is shared by all instances and is
				// overwritten on every pass through labels 13, 9 and 6.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
				case 12:
			// Label 12 continues MatchHeadThenRest; state[0] is the list after the Const item.
			result = MatchSingleItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 11:
			// Label 11 continues MatchPairRest with the ConstDecl arguments after the first one.
			result = BindTwoArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 10:
			// Label 10 continues MatchArgList with the TypeDotMarker arguments after the first
			// one.
			result = MatchSingleArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 9:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = ApplyRewriteRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
				case 8:
			// Label 8 continues MatchPrefixedList with everything after the string, to be bound as
			// Rest.
			result = MatchSegmentFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 7:
			// Label 7 is the deferred alternative of MatchSegmentLoop. It restarts one character
			// past the space where a split was found, keeping the original start iseg and the
			// frame from before S1 was bound, so the next split at a later space is produced.
			result = MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
				case 6:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = BuildTopLevelPattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
				case 5:
			// Label 5 continues MatchTopLevelList with the elements after the type expression.
			result = MatchBoundHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 4:
			// Label 4 resumes MatchSegmentRest on the remaining elements, for one of several
			// frames.
			result = MatchSegmentRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
				case 3:
			// Label 3 is the deferred alternative of MatchRepeatedSegment, restarting one element
			// further with a longer Val segment.
			result = MatchRepeatedSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
				case 2:
			// Label 2 binds the whole first element as TheType once it has matched either shape.
			result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 1:
			// Label 1 is the second alternative in MatchExpressionWithPromise: it tries the
			// TypeDotMarker shape on the same element and the same frame.
			result = MatchFunctorExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
				case 0:
			// Label 0 continues MatchExpressionElements with the arguments after the first.
			result = MatchSingleElementItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}

			return result;
		}


		/// <summary>
		/// Starts the id-2 chain from an empty PairFrame. The first element must pass
		/// MatchFunctorHead, then label 12 requires exactly one more element. An empty list fails
		/// at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadThenRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

		    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Object[] parms = new Object[] {
						   exp.cdr,
						   env,
						   globals
						   };
				return MatchFunctorHead (exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, parms));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only on a one-element list, so trailing items make the whole id-2 match fail.
		/// For example, (x) goes on to MatchFunctorTail(x), while () and (x y) give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchFunctorTail (exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression with ConstDecl is treated as a compound
		/// whose cdr holds the items to match next; null rejects. exp is reassigned to that result,
		/// so the cast below applies to the helper's value, not the original input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp =
		    	Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.ConstDecl)) != null) {
			return MatchPairRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    } else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// The first ConstDecl item goes through MatchFunctorArgs. Label 11 then hands the
		/// remaining items, with each resulting frame, to BindTwoArgs. An empty item list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairRest (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Object[] parms = new Object[] {
						   exp.cdr,
						   env,
						   globals
						   };
				return MatchFunctorArgs (exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, parms));
		    } else {
		    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// Needs exactly two items. The first is bound as Name with no check; the second is bound
		/// as Number only if AMHelper.isType accepts it for RNumber. For (X 5), if 5 passes that
		/// check, the frame gains Name = X and Number = 5. For (X) or (X 5 6) the length test
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgs (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if (exp.Length() == 2) {
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RNumber,exp.car, env, globals)) {
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Number,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			} else {
		    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
		return cframe;
		    } else {
		    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// Requires a TypeDotMarker item and matches its arguments with MatchArgList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp =
		    	Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeDotMarker)) != null) {
			return MatchArgList (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    } else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// The first argument must satisfy MatchOperandFunctor, then label 10 requires exactly one
		/// more argument through MatchSingleArg. An empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgList (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Object[] parms = new Object[] {
						   exp.cdr,
						   env,
						   globals
						   };
				return MatchOperandFunctor (exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, parms));
		    } else {
		    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// Exactly one argument, matched by MatchFunctorOperand; none or several fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchFunctorOperand (exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An IdMarker item whose arguments are checked by MatchNilOrAtomX against ErrObjectName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOperand (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp =
		    	Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.IdMarker)) != null) {
			return MatchNilOrAtomX (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    } else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// Single-element equalp test. (ErrObjectName) passes and returns the incoming frame
		/// unchanged, so this step adds no binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilOrAtomX (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) &&
			(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) &&
			exp.car.equalp(SexpressionAtomTable.ErrObjectName)) {
				return cframe;
			} else {
		    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An IdMarker item whose only argument must be VbaName. Together with MatchFunctorOperand,
		/// the TypeDotMarker item must read as an IdMarker VbaName item followed by an IdMarker
		/// ErrObjectName item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp =
		    	Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.IdMarker)) != null) {
			return MatchAtomOrNil (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    } else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// Same single-element test as MatchNilOrAtomX, against VbaName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomOrNil (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) &&
			(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) &&
			exp.car.equalp(SexpressionAtomTable.VbaName)) {
				return cframe;
			} else {
		    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A Const item whose argument list must be empty, as checked by MatchEmptyList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp =
		    	Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.Const)) != null) {
			return MatchEmptyList (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    } else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// Only a nil argument list passes, and the frame comes back unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyList (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
		    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds the id-2 replacement from the adjoined environment. Read from the inside out:
		/// Number, wrapped in a one-element list, is passed to the procedure that
		/// MUtils.the_sexecuting returns for GetType and SymbolTable. That result, Name and Number
		/// form the argument list for ConstDecl. Const applied to no arguments, followed by that
		/// ConstDecl result, forms the argument list for DimList. Name and Number come from the
		/// match frame; the other names must be defined in the closure's environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult (
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return
			    env.lookupVariable(ParserSymbols.DimList).apply(
		    env.lookupVariable(ParserSymbols.Const).apply((
		    	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
		    		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals).crossCons(
		    env.lookupVariable(ParserSymbols.ConstDecl).apply(
		    Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetType, env.lookupVariable(ParserSymbols.SymbolTable)).apply(
			env.lookupVariable(ParserSymbols.Number).crossCons((
		    	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		    		,null, globals).crossCons(
			env.lookupVariable(ParserSymbols.Name).crossCons(
			env.lookupVariable(ParserSymbols.Number).crossCons((
		    	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
		    		,null, globals).crossCons(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		    		,null, globals);
		}

		
	
		/// <summary>
		/// Starts the id-1 chain. It binds the first element as Type with no check, then requires a
		/// string atom, whose characters go to MatchCharList; label 8 binds whatever follows the
		/// string as Rest. A list with fewer than two elements fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixedList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		    exp = exp.cdr;
	} else {
		    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				Object[] parms = new Object[] {
						   exp.cdr,
						   env,
						   globals
						   };
				return MatchStringAtom (exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, parms));
		    } else {
		    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// Binds Rest to every remaining element, possibly none, so this step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The Rest segment runs from exp to the end of the list. For (T "a b" x y) Rest covers (x
		/// y); for (T "a b") it is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

	}
		/// <summary>
		/// A non-string second element fails. A string is turned into a list with toCharList so the
		/// space search below can work one character at a time.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
			return MatchCharList (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
		    } else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// Starts the split search with S1 empty: the segment start and the current position are
		/// both the first character.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentLoop (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds every way to split the characters at a CharSpace. S1 runs from iseg up to the
		/// current position, and S2 (bound by SkipSeparator) is everything after that space. Each
		/// split is returned at once, interleaved with a label-7 promise that resumes one character
		/// further, so later splits are computed only when the stream is forced. For "a b c" the
		/// frames are S1="a", S2="b c", then S1="a b", S2="c"; a string with no space gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	// colFrame keeps the frame without S1, so the deferred search can bind a fresh, longer
	// segment.
	Zenletia.Kablok.Runtime.evaluator.environments.Frame colFrame = cframe;
	
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable studFrames = null;
	// The same SegmentAtom object is bound into cframe and later stretched with setEnd. The frame
	// returned from this call therefore sees S1 ending where its space was found.
	Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));

		    while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

	    	// Tests whether the current character is a space; success means a split exists here.
	    	studFrames = SkipSeparator (exp, cframe, env, globals);
		if (studFrames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {

				Object[] parms = new Object[] {
						   exp,
						   iseg,
						   colFrame,
						   env,
						   globals
						   };
				return studFrames.interleave(
					new Zenletia.Kablok.Runtime.utils.GenericPromise (this, 7, parms));

		} else {

	// No space here, so the character joins S1 by moving the segment end past it.
	exp = exp.cdr;
	segment.setEnd(exp);

		}

		    }

		// Reached with exp at nil, where SkipSeparator always fails, so running out of characters
		// ends the stream.
		return SkipSeparator (exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when the current character equals SexpressionAtomTable.CharSpace. It
		/// consumes that one character and binds what follows as S2. A trailing space gives an
		/// empty S2: "a " yields S1 = "a" and an empty S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipSeparator (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ||
			!exp.car.equalp(SexpressionAtomTable.CharSpace)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    } else {
	exp = exp.cdr;
		    }
	
		return BindRemainingSegment (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S2 to the segment from exp to the end of the character list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}
		/// <summary>
		/// Builds the id-1 replacement: VbObjectMarker applied to a list with Type at its head,
		/// then StringKeyword applied to the characters of S1, CharUnderscore and the characters of
		/// S2, then the Rest elements spliced in with crossAppend. The separating space is thus
		/// replaced by CharUnderscore. For Type T, "a b" and Rest (x), StringKeyword receives a,
		/// underscore, b, and the final list is T, that result, x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRewriteRule (
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return
			    env.lookupVariable(ParserSymbols.VbObjectMarker).apply(
		    env.lookupVariable(ParserSymbols.Type).crossCons(
		    env.lookupVariable(ParserSymbols.StringKeyword).apply(
			env.lookupVariable(ParserSymbols.S1).crossAppend(
			SexpressionAtomTable.CharUnderscore.crossCons(
			env.lookupVariable(ParserSymbols.S2).crossAppend(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
		    		,null, globals).crossCons(
			env.lookupVariable(ParserSymbols.Rest).crossAppend(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
		    		,null, globals);
		}

	
		/// <summary>
		/// Starts the id-0 chain. MatchExpressionList matches the first element and binds it as
		/// TheType, then label 5 passes the rest to MatchBoundHead. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevelList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Object[] parms = new Object[] {
						   exp.cdr,
						   env,
						   globals
						   };
				return MatchExpressionList (exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, parms));
		    } else {
		    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// Binds the first remaining element as Name with no check, and the rest as Props via
		/// MatchSegmentRest. Nothing after the type expression means failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundHead (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
	} else {
		    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

return MatchSegmentRest (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Props to all elements from exp to the end, but only if none of them satisfies
		/// MatchFunctorBody; the first one that does makes the match fail. For (p1 p2), where
		/// neither is a VbProp item led by CheckedName, the result is the frame with Props = (p1
		/// p2). An empty remainder gives an empty Props.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

	Zenletia.Kablok.Runtime.evaluator.streams.Flowable outterFinite = null;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame colFrame = cframe;
	
	// The segment bound as Props is extended with setEnd as elements are accepted. Since the loop
	// ends successfully only at nil, a frame returned directly from this call has Props reaching
	// the end of the list.
	Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Props,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));

		    while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

	    	// MatchHeadEmpty is a negation: it returns the frame when the element does not match
	    	// MatchFunctorBody, and the empty stream when it does. The test runs against colFrame,
	    	// which lacks the Props binding.
	    	outterFinite = MatchHeadEmpty (exp.car, colFrame, env, globals);
		if (outterFinite != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {

			exp = exp.cdr;
			// With one frame the loop continues in place. With several, each frame resumes the
			// rest of the list through label 4, which binds its own Props segment starting from
			// iseg.
			if (outterFinite.isSingletonStream()) {
				colFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)outterFinite.getHead();
			} else {
					Object[] parms = new Object[] {
						   exp,
						   iseg,
						   env,
						   globals
						   };
				return outterFinite.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, parms));
			}

		} else {
			// exp is still non-nil here, so this always fails: one rejected element rejects the
			// whole list.
			return CheckListEnd (exp, cframe, env, globals);
		}

	// Moves the Props end past the element just accepted.
	segment.setEnd(exp);

		    }

		return CheckListEnd (exp, cframe, env, globals);
		}

		/// <summary>
		/// Inverts MatchFunctorBody. Any bindings a successful MatchFunctorBody would add are
		/// discarded, and the incoming frame is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadEmpty (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	if (MatchFunctorBody (exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		return cframe;
		}

		/// <summary>
		/// Returns the frame only once the whole list has been used up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckListEnd (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

	    if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts a VbProp item whose first argument equals CheckedName, with any arguments after
		/// that. In this file it is reached only through the negated test in MatchHeadEmpty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp =
		    	Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp)) != null) {
			return MatchBodyTail (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    } else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// After CheckedName, the remaining arguments are compared with an existing Val binding in
		/// cframe if there is one; otherwise they are collected as a new Val segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyTail (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

	    if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ||
		!exp.car.equalp(SexpressionAtomTable.CheckedName)) {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    } else {
			exp = exp.cdr;
		    }

	// A null from getValue is taken to mean Val is unbound in this frame.
	if (cframe.getValue(ParserSymbols.Val) != null) 
			return MatchBoundSegment (exp, cframe, env, globals);

		return MatchRepeatedSegment (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Val to the arguments from exp onward. Inside the loop exp is never nil, so
		/// CheckNilResult fails at each step and the segment grows to the end of the list; the
		/// final CheckNilResult at nil then succeeds. For (a b) Val covers (a b); with no arguments
		/// Val is empty and the call still succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedSegment (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

	Zenletia.Kablok.Runtime.evaluator.streams.Flowable outterFinite = null;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame colFrame = cframe;
	
	// The Val segment starts empty and is stretched with setEnd, so the bound value reflects every
	// element walked past.
	Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Val,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));

		    while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

	    		outterFinite = CheckNilResult (exp, cframe, env, globals);
			if (outterFinite != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {

				Object[] parms = new Object[] {
						   exp,
						   iseg,
						   colFrame,
						   env,
						   globals
						   };
				return outterFinite.interleave(
					new Zenletia.Kablok.Runtime.utils.GenericPromise (this, 3, parms));

			} else {

				exp = exp.cdr;
				segment.setEnd(exp);

			}

		    }

		return CheckNilResult (exp, cframe, env, globals);
		}

		/// <summary>
		/// Compares the arguments element by element with a previously bound Val segment using
		/// equalp, then requires that nothing is left over. With Val = (a b): (a b) succeeds, (a c)
		/// fails on the second element, (a) runs out early, and (a b c) fails in CheckNilFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segEnd = null, segStart = null;

	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segment = cframe.getBinding(ParserSymbols.Val).firstValue();

		    if (segment is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom casted =
					(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segment;
				segEnd = casted.getEnd();
				segStart = casted.getStart();
			} else {
				// A Val binding that is not a SegmentAtom is treated as a matcher error and raised
				// as a plain Exception.
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
	
		    // Walks from the segment's start until it reaches its end cell, compared by reference,
		    // so only the cells inside the segment are checked.
		    while (segStart != segEnd) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			    if (!exp.car.equalp(segStart.car)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			    }
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			segStart = segStart.cdr;
			exp = exp.cdr;
		    }

		return CheckNilFrame (exp, cframe, env, globals);
		}

		/// <summary>
		/// Returns the frame only at the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilFrame (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	    if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same end-of-list test as CheckNilFrame, used by MatchRepeatedSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilResult (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	    if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

	
		/// <summary>
		/// Matches the first element in either accepted shape, then label 2 binds it whole as
		/// TheType. The element exp is carried in the state array because the frames do not hold
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionList (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFinite = null;
	innerFinite = MatchExpressionWithPromise (exp, cframe, env, globals);
				Object[] parms = new Object[] {
						   exp,
						   env,
						   globals
						   };
				// Each frame from either alternative gets the same TheType binding, so both shapes
				// feed BuildTopLevelPattern identically.
				return innerFinite.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, parms));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.TheType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
		return cframe;
		}

		/// <summary>
		/// Tries two shapes for one element. A TypeMarker item whose only argument is DtPickerName
		/// is tried directly. A TypeDotMarker item with IdMarker MSComCtl2Name and IdMarker
		/// DtPickerName arguments is tried through a label-1 promise. interleave merges their
		/// frames, so the second alternative is evaluated only when the stream is consumed past
		/// what the first yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionWithPromise (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	// colFrame saves the incoming frame so the second alternative starts from the same bindings.
	Zenletia.Kablok.Runtime.evaluator.environments.Frame colFrame = cframe;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable finite = null;
	finite = MatchPatternHead (exp, cframe, env, globals);
				Object[] parms = new Object[] {
						   exp,
						   colFrame,
						   env,
						   globals
						   };
				return finite.interleave(
					new Zenletia.Kablok.Runtime.utils.GenericPromise (this, 1, parms));
		}

		/// <summary>
		/// Entry point for the second alternative; it forwards unchanged to MatchFunctorCheck.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorCheck (exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires a TypeDotMarker item and matches its arguments with MatchExpressionElements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCheck (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp =
		    	Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeDotMarker)) != null) {
			return MatchExpressionElements (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    } else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// The first argument goes to MatchFunctorItem, then label 0 requires exactly one more
		/// argument. An empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionElements (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Object[] parms = new Object[] {
						   exp.cdr,
						   env,
						   globals
						   };
				return MatchFunctorItem (exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, parms));
			} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Exactly one remaining argument, matched by MatchFunctorPattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElementItem (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchFunctorPattern (exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// An IdMarker item whose only argument must be DtPickerName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPattern (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp =
		    	Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.IdMarker)) != null) {
			return MatchEndMarker (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    } else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Single-element equalp test against DtPickerName; the frame is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarker (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) &&
			(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) &&
			exp.car.equalp(SexpressionAtomTable.DtPickerName)) {
				return cframe;
			} else {
		    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// An IdMarker item whose only argument must be MSComCtl2Name; this is the first argument
		/// of the TypeDotMarker shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorItem (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp =
		    	Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.IdMarker)) != null) {
			return MatchOptionalEnd (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    } else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Single-element equalp test against MSComCtl2Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalEnd (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) &&
			(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) &&
			exp.car.equalp(SexpressionAtomTable.MSComCtl2Name)) {
				return cframe;
			} else {
		    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// First alternative: a TypeMarker item whose only argument is DtPickerName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHead (
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp =
		    	Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeMarker)) != null) {
			return MatchPatternEnd (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    } else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Same test as MatchEndMarker; any other argument list, including an empty one, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternEnd (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) &&
			(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) &&
			exp.car.equalp(SexpressionAtomTable.DtPickerName)) {
				return cframe;
			} else {
		    	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the id-0 replacement: VbObjectMarker applied to (TheType Name Props... X). Props
		/// is spliced in with crossAppend, and X is VbProp applied to the list (CheckedName FALSE
		/// TRUE). The input matched only if no property was already a VbProp item led by
		/// CheckedName; the output appends the VbProp-built entry after the existing properties.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTopLevelPattern (
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable q0
		     = env.lookupVariable(ParserSymbols.VbObjectMarker);
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable q1
		     = env.lookupVariable(ParserSymbols.Props);
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable q2
		     = env.lookupVariable(ParserSymbols.TheType);
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable q3
		     = env.lookupVariable(ParserSymbols.VbProp);
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable q4
		     = env.lookupVariable(ParserSymbols.Name);

		    // The constant list is created once and cached in the static
		    // SexpressionAtomTable.UnsetCompound01, so later calls and other instances reuse the
		    // same compound.
		    if (SexpressionAtomTable.UnsetCompound01 == null)
		    	SexpressionAtomTable.UnsetCompound01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtomTable.CheckedName,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		    // In the output, q2 comes first, then q4, then q1's elements, then the new VbProp
		    // entry as the last element.
		    return q0.apply(q2.crossCons(q4.crossCons(q1.crossAppend(q3.apply(SexpressionAtomTable.UnsetCompound01,null,globals).crossCons(
		    	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
		    		null, globals);
		}
	
	}
}
