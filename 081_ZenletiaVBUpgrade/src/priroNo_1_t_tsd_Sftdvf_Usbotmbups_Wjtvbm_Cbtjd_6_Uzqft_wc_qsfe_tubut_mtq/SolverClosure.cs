/*
 * Matches an argument list against one of four fixed separator patterns and, on a match, runs a
 * body that sets PrintType to FALSE and, for the two comma patterns, also extends Params through
 * Segment. The closureid given at construction selects the pattern in apply. Each matcher walks
 * the list form by form and returns the frame, or KStream.theEmptyStream on a mismatch. When exp
 * is VbSymbols.Callxoperator, match frames go through flatmap into call, whose numeric labels
 * route either to a body or to the matcher for the second item of a two-item pattern; those
 * continuations adjoin each frame to the closure's own env.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
	using System;

	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	using Zenletia.Kablok.Runtime.parser.sexpressions;

	using Zenletia.Kablok.Runtime.evaluator.environments;

	using Zenletia.Kablok.Runtime.evaluator;

	using Zenletia.Kablok.Runtime.evaluator.streams;

	/// <summary>
	/// Serializable closure atom whose behaviour is fixed by closureid; getcopy keeps that id and
	/// swaps in a new environment.
	/// </summary>
	[System.Serializable]
	public class SolverClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Selects pattern and body in apply: 3 is a single AmpComma form, 2 is AmpComma then
		/// AmpNewLine, 1 is a single AmpSemiColon, and 0 is AmpSemiColon then AmpNewLine; any other
		/// value matches no case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; the environment goes to the base ClosureAtom, where
		/// apply and call read it as env.
		/// </summary>
		public SolverClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Returns the body's result when the arguments match. With exp other than Callxoperator,
		/// only the head frame of the match stream is used; with Callxoperator, every frame runs
		/// the body through flatmap. On no match it returns the empty stream for Callxoperator,
		/// returns exp when it is a SymbolAtom, and otherwise throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;	Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			// Each case pairs a matcher with the call label of its body (3 to 5, 2 to 4, 1 to 2, 0
			// to 1), so changing a label here means changing the matching case in call.
			switch (closureid) {
			case 3:
				temp = MatchCommaArgs(args, env, globals);
				if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp != VbSymbols.Callxoperator) {
						// The body sees the matched frame adjoined to the closure env, so its
						// variable lookups and assignments go through that combined environment.
						result = CommaBody(env.adjoin((Frame) temp.getHead()), globals);
					}
					else {
						// globals travels as state[0] so that call can hand it to CommaBody under
						// label 5.
						result = temp.flatmap(
						new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5, new Object[] {
							globals
						}));
					}
				}
				;
				break;
			case 2:
				temp = MatchCommaNewLineArgs(args, env, globals);
				if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp != VbSymbols.Callxoperator) {
						result = CommaNewLineBody(env.adjoin((Frame) temp.getHead()), globals);
					}
					else {
						result = temp.flatmap(
						new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4, new Object[] {
							globals
						}));
					}
				}
				;
				break;
			case 1:
				temp = MatchSemiColonArgs(args, env, globals);
				if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp != VbSymbols.Callxoperator) {
						result = SemiColonBody(env.adjoin((Frame) temp.getHead()), globals);
					}
					else {
						result = temp.flatmap(
						new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2, new Object[] {
							globals
						}));
					}
				}
				;
				break;
			case 0:
				temp = MatchSemiColonNewLineArgs(args, env, globals);
				if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp != VbSymbols.Callxoperator) {
						result = SemiColonNewLineBody(env.adjoin((Frame) temp.getHead()), globals);
					}
					else {
						result = temp.flatmap(
						new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1, new Object[] {
							globals
						}));
					}
				}
				;
				break;
			}
			// Reached with the empty stream when the chosen matcher failed; a successful match
			// leaves result holding the body's output.
			if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp == VbSymbols.Callxoperator) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	}
				else {
					// A bare symbol that fails the pattern is handed back unchanged instead of
					// raising an error; any other form is rejected.
					if (exp is SymbolAtom) {
						result = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			;
			return result;
		}
		
		/// <summary>
		/// Accepts exactly one argument: a list of length 0, or of 2 or more, fails the test and
		/// yields the empty stream. The single item must be an AmpComma form with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommaArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Starts empty and no matcher adds a binding, so a success returns PairFrame.nil
			// itself as the Flowable whose head apply casts to Frame.
			Zenletia.Kablok.Runtime.evaluator.environments.PairFrame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return MatchCommaItem(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommaItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfeFunctorCheckExpression yields null when exp is not headed by AmpComma; otherwise
			// its result is treated as a Compound whose cdr holds the functor's arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbols.AmpComma)) != null) {
				return MatchCommaItemTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		/// <summary>
		/// Succeeds only when the functor carried no arguments: a bare AmpComma form passes, while
		/// one with any argument gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommaItemTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		/// <summary>
		/// Same effect as CommaNewLineBody: both append the AmpComma and AmpTab values to Params.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CommaBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Calls the AmpComma and AmpTab values with no arguments, conses them into a two-item
			// list, appends that list to Params, applies Segment to the combined list and stores
			// the outcome back in Params. Example: Params holding [a] becomes Segment applied to
			// [a, comma value, tab value]. forceAllSolutions runs on the assignment's result
			// before PrintType is set.
			env.setVariable(VbSymbols.Params, env.lookupVariable(VbSymbols.Segment).apply((env.lookupVariable(VbSymbols.Params).crossAppend(env.lookupVariable(VbSymbols.AmpComma).apply(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((env.lookupVariable(VbSymbols.AmpTab).apply(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)).forceAllSolutions();
			// The flowable from setting PrintType to FALSE is what apply returns to its caller.
			return env.setVariable(VbSymbols.PrintType, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		
		/// <summary>
		/// Matches a list whose first item is an AmpComma form and whose remainder is checked by
		/// call label 3; an empty list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommaNewLineArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.PairFrame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// Each frame from the head match reaches call label 3 as arg, with the remaining
				// list, env and globals in state[0], state[1] and state[2].
				return MatchCommaHead(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3, new Object[] {
					exp.cdr, 
					env, 
					globals
				}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommaNewLineRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The remainder must hold exactly one item, so the whole list is two items long; a
			// third item makes cdr non-nil and the match fails.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return MatchCommaNewLineItem(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommaNewLineItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The second item must be an AmpNewLine form, and the tail check below requires it to
			// carry no arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbols.AmpNewLine)) != null) {
				return MatchCommaNewLineItemTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommaNewLineItemTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommaHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Same test as MatchCommaItem, applied to the head of the two-item pattern.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbols.AmpComma)) != null) {
				return MatchCommaHeadTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommaHeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		/// <summary>
		/// Same Params update and PrintType reset as CommaBody; the two patterns differ only in
		/// which argument lists they accept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CommaNewLineBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.setVariable(VbSymbols.Params, env.lookupVariable(VbSymbols.Segment).apply((env.lookupVariable(VbSymbols.Params).crossAppend(env.lookupVariable(VbSymbols.AmpComma).apply(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((env.lookupVariable(VbSymbols.AmpTab).apply(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)).forceAllSolutions();
			return env.setVariable(VbSymbols.PrintType, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		
		/// <summary>
		/// Mirrors MatchCommaArgs with AmpSemiColon: exactly one argument, which must be an
		/// AmpSemiColon form without arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSemiColonArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.PairFrame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return MatchSemiColonItem(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSemiColonItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbols.AmpSemiColon)) != null) {
				return MatchSemiColonItemTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSemiColonItemTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		/// <summary>
		/// The semicolon patterns leave Params untouched and only set PrintType to FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SemiColonBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.setVariable(VbSymbols.PrintType, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		
		/// <summary>
		/// Two-item pattern: the head is matched against AmpSemiColon here, and the rest is
		/// continued in call label 0 with the remaining list, env and globals as state.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSemiColonNewLineArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.PairFrame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchSemiColonHead(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0, new Object[] {
					exp.cdr, 
					env, 
					globals
				}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSemiColonNewLineRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Requires exactly one remaining item, which is then checked as an AmpNewLine form
			// with no arguments.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return MatchSemiColonNewLineItem(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSemiColonNewLineItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbols.AmpNewLine)) != null) {
				return MatchSemiColonNewLineItemTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSemiColonNewLineItemTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Returns the incoming frame unchanged, so no matcher in this class binds any
			// variable.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSemiColonHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbols.AmpSemiColon)) != null) {
				return MatchSemiColonHeadTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSemiColonHeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		/// <summary>
		/// Same effect as SemiColonBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SemiColonNewLineBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.setVariable(VbSymbols.PrintType, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		
		/// <summary>
		/// Continuation entry for GenericInternalFunction: label picks the step, state carries the
		/// values captured when flatmap was set up, and arg is the current stream element. Labels
		/// 5, 4, 2 and 1 finish a match by running a body, labels 3 and 0 continue a two-item
		/// pattern, and any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
			case 5:
				// Adjoins to the closure's own env field rather than to an environment taken from
				// state. The result is kept in the static InternalFunction.addjoinresult, which
				// every closure shares, before the body uses it.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = CommaBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 4:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = CommaNewLineBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 3:
				// Here arg is the frame produced by MatchCommaHead and is cast directly, whereas
				// the body labels take arg.getHead().
				result = MatchCommaNewLineRest((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 2:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = SemiColonBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 1:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = SemiColonNewLineBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 0:
				// Semicolon counterpart of label 3, continuing with the list after the
				// AmpSemiColon head.
				result = MatchSemiColonNewLineRest((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps closureid and binds the given environment; null is passed for globals,
		/// which the constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new SolverClosure(closureid, env, null);
		}
	}
}
