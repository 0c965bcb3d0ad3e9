/*
 * Matches an argument list against one of four patterns, chosen by closureid, and on a match runs
 * a query through functions looked up in the environment. Pattern 3 splits a string into a prefix,
 * a last non-digit character and trailing digits. Pattern 2 pairs a name with TwoInteger, and
 * pattern 1 builds a name from a base and a counter, retrying with the counter plus one while the
 * name is taken. Pattern 0 recognises a string-keyword form followed by an AmpersandArg form.
 * Partial matches are streams of binding frames joined lazily with flatmap and interleave. Each
 * deferred step is a GenericPromise or GenericInternalFunction holding this closure, a label and a
 * state array, and the label selects a case in call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {[Serializable()]	public class LogicClosure : ClosureAtom {
		/// <summary>
		/// Resumes a deferred match step. Each label corresponds to the label stored by one
		/// creating site, and the case unpacks the state array in the same order that site filled
		/// it, so changing either side alone sends the wrong objects to the wrong casts. arg is the
		/// frame or value produced by the stream being mapped over.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable result = null;
			switch(label) {
				case 12:
					// Flatmap step for pattern 3 under Callxoperator: the match frame is adjoined
					// to the closure environment and the result is kept in the static
					// InternalFunction.addjoinresult before the query reads it.
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					result = BuildCrossProductQuery(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 11:
					result = EvaluateSegmentedList((((Compound)state[0]).cdr), ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				case 10:
					result = EvaluateBoundSegments(((Compound)state[0]), ((Compound)state[1]), ((Frame)(arg)), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 9:
					result = EvaluateBoundSegments(((Compound)state[0]), ((Compound)state[1]), ((Frame)(arg)), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 8:
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					result = BuildNilQuery(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 7:
					result = EvaluateFunctorHead(((Compound)state[0]), ((Frame)(arg)), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 6:
					result = ExtractSecondOperand(((Compound)state[0]), ((Frame)(arg)), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 5:
					// Filter step of ResolveMatchResult: a non-FALSE query result yields the match
					// frame kept in state[0], and FALSE drops this solution.
					if(!(arg==Globals.FALSE))
					{
						result = ((Flowable)state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 4:
					result = EvaluateWithSelf(((Compound)state[0]), ((Frame)(arg)), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 3:
				{
					// The five keyword matchers run as a chain, MatchFifthKeyword first, then
					// labels 3, 2, 1 and 0 for the fourth through first. Each result is
					// interleaved with a promise of the next, so later keywords are tried only
					// when the stream is forced that far.
					Flowable src13 = MatchFourthKeyword(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					LogicClosure target14 = this;
					int label15 = 2;
					Object[] state16 = new Object[4];
					state16[0] = ((Sexp)state[0]);
					state16[1] = ((Frame)state[1]);
					state16[2] = ((Environment)state[2]);
					state16[3] = ((Globals)state[3]);
					result = src13.interleave((Forzable)new GenericPromise(target14, label15, state16));
					break;
				}
				case 2:
				{
					Flowable src17 = MatchThirdKeyword(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					LogicClosure target18 = this;
					int label19 = 1;
					Object[] state20 = new Object[4];
					state20[0] = ((Sexp)state[0]);
					state20[1] = ((Frame)state[1]);
					state20[2] = ((Environment)state[2]);
					state20[3] = ((Globals)state[3]);
					result = src17.interleave((Forzable)new GenericPromise(target18, label19, state20));
					break;
				}
				case 1:
				{
					Flowable src21 = MatchSecondKeyword(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					LogicClosure target22 = this;
					int label23 = 0;
					Object[] state24 = new Object[4];
					state24[0] = ((Sexp)state[0]);
					state24[1] = ((Frame)state[1]);
					state24[2] = ((Environment)state[2]);
					state24[3] = ((Globals)state[3]);
					result = src21.interleave((Forzable)new GenericPromise(target22, label23, state24));
					break;
				}
				case 0:
					result = MatchFirstKeyword(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects which of the four patterns and queries apply runs. getcopy keeps it, so copies
		/// behave the same.
		/// </summary>
		public int closureid = 0;
		public LogicClosure(int cid, Environment env, Globals globals):base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// Matches args against the pattern for closureid and runs that pattern's query in the
		/// closure environment extended by the match frame. When exp is Callxoperator, every
		/// matching frame is mapped through the query. Otherwise only the head frame is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable bindings = null;
			switch(closureid) {
				case 3:
					bindings = EvaluateSingleOperand(args, env, globals);
					if(bindings!=KStream.theEmptyStream)
					{
						if(exp!=SymbolAtoms.Callxoperator)
						{
							result = BuildCrossProductQuery(env.adjoin(((Frame)(bindings.getHead()))), globals);
						}
						else
						{
							Flowable src25 = bindings;
							LogicClosure target26 = this;
							int label27 = 12;
							Object[] state28 = new Object[1];
							state28[0] = globals;
							result = src25.flatmap((InternalFunction)new GenericInternalFunction(target26, label27, state28));
						}
					}
					break;
				case 2:
					bindings = BindSingleVariable(args, env, globals);
					if(bindings!=KStream.theEmptyStream)
					{
						result = BuildTermQuery(env.adjoin(((Frame)(bindings.getHead()))), globals);
					}
					break;
				case 1:
					bindings = BindTwoArguments(args, env, globals);
					if(bindings!=KStream.theEmptyStream)
					{
						result = DefineAndTestVariable(env.adjoin(((Frame)(bindings.getHead()))), globals);
					}
					break;
				case 0:
					bindings = ChainArgumentEvaluation(args, env, globals);
					if(bindings!=KStream.theEmptyStream)
					{
						if(exp!=SymbolAtoms.Callxoperator)
						{
							result = BuildNilQuery(env.adjoin(((Frame)(bindings.getHead()))), globals);
						}
						else
						{
							Flowable src29 = bindings;
							LogicClosure target30 = this;
							int label31 = 8;
							Object[] state32 = new Object[1];
							state32[0] = globals;
							result = src29.flatmap((InternalFunction)new GenericInternalFunction(target30, label31, state32));
						}
					}
					break;
			}
			// No match: under Callxoperator the caller gets an empty stream; a symbol exp is
			// returned unchanged as the fallback value; anything else throws
			// OutOfTheLanguageException.
			if(bindings==KStream.theEmptyStream)
			{
				if(exp==SymbolAtoms.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// The copy is rebuilt from closureid and the new environment alone, because the
		/// constructor stores nothing else.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new LogicClosure(closureid, env, null);
		}
		/// <summary>
		/// Requires at least two arguments but reads only the first, which must be a string for any
		/// frame to result.
		/// </summary>
		public Flowable EvaluateSingleOperand(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!(exp==Compound.nil || exp.cdr==Compound.nil))
			{
				return EvaluateStringOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateStringOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(exp is StringAtom)
			{
				return EvaluateCharacterList(((StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCharacterList(Compound exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateSegmentedList(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each position of the character list as the last letter, with S1 bound to the
		/// characters before it. For "ab12": at 'a' the next char 'b' is not a digit, so it fails
		/// and S1 grows to "a". At 'b' the trailing "12" are all digits, so S1 = "a", LastLetter =
		/// 'b' and Digits = "12".
		/// </summary>
		public Flowable EvaluateSegmentedList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame oframe = cframe;
			Flowable res = null;
			// A new SegmentAtom per call matters because setEnd mutates it in place, and frames
			// already returned must keep the end they were found with.
			SegmentAtom lastiseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.S1, ((Flowable)(lastiseg))));
			while(exp!=Compound.nil)
			{
				if((res = EvaluateRestOfList(exp, cframe, env, globals))!=KStream.theEmptyStream)
				{
					Flowable src33 = res;
					LogicClosure target34 = this;
					int label35 = 11;
					Object[] state36 = new Object[5];
					state36[0] = exp;
					state36[1] = iseg;
					state36[2] = oframe;
					state36[3] = env;
					state36[4] = globals;
					// On success the frames found so far come first, and the search resumes lazily
					// through label 11 one position past exp, with the original frame oframe and a
					// fresh S1.
					return src33.interleave((Forzable)new GenericPromise(target34, label35, state36));
				}
				else
				{
					exp = exp.cdr;
					// Advancing exp before setEnd keeps S1 ending exactly where the next candidate
					// letter starts.
					lastiseg.setEnd(exp);
				}
			}
			// exp is nil here, so this always yields the empty stream: an exhausted list has no
			// split.
			return EvaluateRestOfList(exp, cframe, env, globals);
		}
		/// <summary>
		/// The current element must not be a PropDigit, because it becomes LastLetter. The element
		/// after it must be one, and it starts the Digits run via label 10. A list ending in a
		/// non-digit, or a one-element list, gives the empty stream.
		/// </summary>
		public Flowable EvaluateRestOfList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil)
			{
				if(CheckFirstOperandType(exp.car, cframe, env, globals)!=KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.LastLetter, ((Flowable)(exp.car))));
					exp = exp.cdr;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(exp!=Compound.nil)
			{
				Flowable src37 = CheckOperandType(exp.car, cframe, env, globals);
				LogicClosure target38 = this;
				int label39 = 10;
				Object[] state40 = new Object[4];
				state40[0] = exp.cdr;
				state40[1] = exp;
				state40[2] = env;
				state40[3] = globals;
				return src37.flatmap((InternalFunction)new GenericInternalFunction(target38, label39, state40));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Extends Digits while elements are PropDigit, starting from a segment whose first element
		/// is already a checked digit. It succeeds only if the digits reach the end of the list, so
		/// "b12x" after 'b' fails at 'x'.
		/// </summary>
		public Flowable EvaluateBoundSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable res = null;
			Frame oframe = cframe;
			SegmentAtom lastiseg = new SegmentAtom(iseg, exp);
			// Digits is bound into cframe, but the digit checks below run against oframe, the
			// frame without it. The returned frame is cframe, whose segment end has been moved by
			// setEnd.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Digits, ((Flowable)(lastiseg))));
			while(exp!=Compound.nil)
			{
				// A singleton frame is taken directly and the loop continues. A multi-frame result
				// defers the rest to label 9, one EvaluateBoundSegments per frame.
				if((res = CheckOperatorType(exp.car, oframe, env, globals))!=KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(res.isSingletonStream())
					{
						oframe = ((Frame)(res.getHead()));
					}
					else
					{
						Flowable src41 = res;
						LogicClosure target42 = this;
						int label43 = 9;
						Object[] state44 = new Object[4];
						state44[0] = exp;
						state44[1] = iseg;
						state44[2] = env;
						state44[3] = globals;
						return src41.flatmap((InternalFunction)new GenericInternalFunction(target42, label43, state44));
					}
				}
				else
				{
					return CompleteIfEmpty(exp, cframe, env, globals);
				}
				lastiseg.setEnd(exp);
			}
			return CompleteIfEmpty(exp, cframe, env, globals);
		}
		/// <summary>
		/// Like CheckOperandType and CheckFirstOperandType, this passes the frame through unchanged
		/// when exp has the PropDigit type and gives the empty stream otherwise.
		/// </summary>
		public Flowable CheckOperatorType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!AMHelper.isType(SymbolAtoms.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable CheckOperandType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!AMHelper.isType(SymbolAtoms.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Success only when the whole list was consumed.
		/// </summary>
		public Flowable CompleteIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp==Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckFirstOperandType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!AMHelper.isType(SymbolAtoms.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Calls GetNewVarName3 with two arguments: String applied to S1 with LastLetter appended,
		/// and StringToNumber applied to String of the Digits segment. For "ab12" these are built
		/// from "a" plus 'b', and from "12".
		/// </summary>
		public Flowable BuildCrossProductQuery(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.GetNewVarName3).apply(env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.S1).crossAppend(env.lookupVariable(SymbolAtoms.LastLetter).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.StringToNumber).apply(env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.Digits).crossAppend(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Needs at least two arguments and binds only the first to Name; the others are ignored.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!(exp==Compound.nil || exp.cdr==Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Name, ((Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls GetNewVarName3 with Name and TwoInteger as its two arguments.
		/// </summary>
		public Flowable BuildTermQuery(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.GetNewVarName3).apply(env.lookupVariable(SymbolAtoms.Name).crossCons(((Sexp)(KnownNameAtoms.TwoInteger)).crossCons(((Flowable)(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Exactly two arguments are accepted, bound in order to SuggestedName and Counter.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.SuggestedName, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Counter, ((Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines PossibleName in the environment as StringAppend of SuggestedName and
		/// NumberToString(Counter). forceAllSolutions evaluates that definition before the checks
		/// below read PossibleName.
		/// </summary>
		public Flowable DefineAndTestVariable(Environment env, Globals globals) {
			((Sexp)(env.defineVariable(SymbolAtoms.PossibleName, env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.SuggestedName).crossCons(env.lookupVariable(SymbolAtoms.NumberToString).apply(env.lookupVariable(SymbolAtoms.Counter).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals)))).forceAllSolutions();
			Flowable nameAvailable;
			// The name counts as free only when GetCompleteName from the SymbolTable, applied to
			// AmpersandId(PossibleName), equals MinusOneValue and
			// IsKeywordInConflictInContext(PossibleName) is FALSE. Any other outcome sets FALSE.
			if(env.lookupVariable(SymbolAtoms.EqualQuery).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.AmpersandId).apply(env.lookupVariable(SymbolAtoms.PossibleName).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Sexp)(KnownNameAtoms.MinusOneValue)).crossCons(((Flowable)(Compound.nil)))), null, globals).getHead()!=Globals.FALSE)
			{
				if(env.lookupVariable(SymbolAtoms.IsKeywordInConflictInContext).apply(env.lookupVariable(SymbolAtoms.PossibleName).crossCons(((Flowable)(Compound.nil))), null, globals).getHead()!=Globals.FALSE)
				{
					nameAvailable = Globals.FALSE;
				}
				else
				{
					nameAvailable = Globals.TRUE;
				}
			}
			else
			{
				nameAvailable = Globals.FALSE;
			}
			// A taken name retries GetNewVarName3 with SuggestedName and Plus(Counter, OneValue),
			// the two-argument shape that case 1 of apply accepts. For base x and counter 1, x
			// with 1 appended is checked first, then x with 2, and so on.
			return nameAvailable.getHead()==Globals.FALSE ? env.lookupVariable(SymbolAtoms.GetNewVarName3).apply(env.lookupVariable(SymbolAtoms.SuggestedName).crossCons(env.lookupVariable(SymbolAtoms.Plus).apply(env.lookupVariable(SymbolAtoms.Counter).crossCons(((Sexp)(KnownNameAtoms.OneValue)).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals) : env.lookupVariable(SymbolAtoms.PossibleName);
		}
		/// <summary>
		/// The first argument must pass the keyword form check. Every frame from it is then
		/// continued through label 7 with the remaining arguments.
		/// </summary>
		public Flowable ChainArgumentEvaluation(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(exp!=Compound.nil)
			{
				Flowable src45 = CheckWfeExpression(exp.car, cframe, env, globals);
				LogicClosure target46 = this;
				int label47 = 7;
				Object[] state48 = new Object[3];
				state48[0] = exp.cdr;
				state48[1] = env;
				state48[2] = globals;
				return src45.flatmap((InternalFunction)new GenericInternalFunction(target46, label47, state48));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The remaining arguments need at least two elements. Only the first is examined, as an
		/// AmpersandArg form.
		/// </summary>
		public Flowable EvaluateFunctorHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp==Compound.nil || exp.cdr==Compound.nil))
			{
				return CheckFunctorExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives null for a non-matching form, and the empty stream
		/// results. On a match, its elements after the head are checked next.
		/// </summary>
		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolAtoms.AmpersandArg))))!=null)
			{
				return EvaluateRemainingTerms(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first element must be an AmpersandOptional form, and the elements after it go to
		/// label 6.
		/// </summary>
		public Flowable EvaluateRemainingTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil)
			{
				Flowable src49 = CheckExpressionFunctor(exp.car, cframe, env, globals);
				LogicClosure target50 = this;
				int label51 = 6;
				Object[] state52 = new Object[3];
				state52[0] = exp.cdr;
				state52[1] = env;
				state52[2] = globals;
				return src49.flatmap((InternalFunction)new GenericInternalFunction(target50, label51, state52));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Skips one element, then requires exactly one more, which is bound as IdName. A shorter
		/// or longer list gives the empty stream.
		/// </summary>
		public Flowable ExtractSecondOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				return ResolveMatchResult(AddMatchBinding(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Keeps the match frame only when the query in RunBindingQuery yields a non-FALSE value.
		/// For a multi-valued result, label 5 filters each value and returns the frame once per
		/// non-FALSE one.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals) {
			Flowable results;
			if(matchresult==KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			results = null;
			if((results = RunBindingQuery(env.adjoin(((Frame)(matchresult))), globals))==KStream.theEmptyStream)
			{
				results = KStream.theEmptyStream;
			}
			else
			{
				if(results.isSingletonStream())
				{
					// This compares the result stream itself with FALSE, so a singleton holding
					// FALSE is told apart by identity.
					if(results!=Globals.FALSE)
					{
						results = matchresult;
					}
					else
					{
						results = KStream.theEmptyStream;
					}
				}
				else
				{
					Flowable src53 = results;
					LogicClosure target54 = this;
					int label55 = 5;
					Object[] state56 = new Object[1];
					state56[0] = matchresult;
					results = src53.flatmap((InternalFunction)new GenericInternalFunction(target54, label55, state56));
				}
			}
			return results;
		}
		/// <summary>
		/// Returns FALSE unless IsCurrentSubOptionalParamWithNoDefaultValue holds for
		/// AmpersandId(IdName). Otherwise it returns EqualQuery of GetTypeBeforeTyping for that id
		/// against AmpersandVariant called with no arguments.
		/// </summary>
		public Flowable RunBindingQuery(Environment env, Globals globals) {
			return (env.lookupVariable(SymbolAtoms.IsCurrentSubOptionalParamWithNoDefaultValue).apply(env.lookupVariable(SymbolAtoms.AmpersandId).apply(env.lookupVariable(SymbolAtoms.IdName).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).getHead()==Globals.FALSE) ? Globals.FALSE : env.lookupVariable(SymbolAtoms.EqualQuery).apply(env.lookupVariable(SymbolAtoms.GetTypeBeforeTyping).apply(env.lookupVariable(SymbolAtoms.AmpersandId).apply(env.lookupVariable(SymbolAtoms.IdName).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.AmpersandVariant).apply(((Compound)(Compound.nil)), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals);
		}
		public Flowable AddMatchBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.IdName, ((Flowable)(exp))));
			return cframe;
		}
		/// <summary>
		/// The AmpersandOptional form must have nothing after its head.
		/// </summary>
		public Flowable CheckExpressionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolAtoms.AmpersandOptional))))!=null)
			{
				return ReturnIfEmptyList(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnIfEmptyList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp==Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// wfeCheckExpression returning null means the argument is not a usable form and no frame
		/// results.
		/// </summary>
		public Flowable CheckWfeExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeCheckExpression(exp))!=null)
			{
				return EvaluateTermList(((Compound)(exp)), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty form fails. The head must match a keyword, and each resulting frame gets the
		/// rest of the form through label 4.
		/// </summary>
		public Flowable EvaluateTermList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil)
			{
				Flowable src57 = EvaluateAndInterleave(exp.car, cframe, env, globals);
				LogicClosure target58 = this;
				int label59 = 4;
				Object[] state60 = new Object[3];
				state60[0] = exp.cdr;
				state60[1] = env;
				state60[2] = globals;
				return src57.flatmap((InternalFunction)new GenericInternalFunction(target58, label59, state60));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateWithSelf(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Size covers the form from exp to its end, since the segment stops at nil.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Size, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
		}
		/// <summary>
		/// oframe is saved into the promise so each later keyword is matched against the frame as
		/// it was before this call.
		/// </summary>
		public Flowable EvaluateAndInterleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame oframe = cframe;
			Flowable results = null;
			results = MatchFifthKeyword(exp, cframe, env, globals);
			Flowable src61 = results;
			LogicClosure target62 = this;
			int label63 = 3;
			Object[] state64 = new Object[4];
			state64[0] = exp;
			state64[1] = oframe;
			state64[2] = env;
			state64[3] = globals;
			return src61.interleave((Forzable)new GenericPromise(target62, label63, state64));
		}
		/// <summary>
		/// Each keyword matcher accepts the bare symbol, or a typed expression whose inner
		/// expression equals it, and passes the frame through unchanged.
		/// </summary>
		public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp.equalp(SymbolAtoms.PercentString) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.PercentString))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp.equalp(SymbolAtoms.FixStringKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.FixStringKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp.equalp(SymbolAtoms.AmpersandFixString) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandFixString))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFourthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp.equalp(SymbolAtoms.StringKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.StringKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFifthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp.equalp(SymbolAtoms.AmpersandString) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandString))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Calls NothingKeyword with no arguments. The match frame is used only through env.
		/// </summary>
		public Flowable BuildNilQuery(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.NothingKeyword).apply(((Compound)(Compound.nil)), null, globals);
		}
	}
}
