/*
 * Implements a closure with four rules, chosen by closureid. Case 3 returns its single argument.
 * Case 2 takes no arguments, defines a freshly generated exception name and then uses it. Case 1
 * tests whether its single argument has a particular nested shape and answers TRUE if so. Case 0
 * answers FALSE for any single argument. Case 1 matching is a chain of methods that pass a Frame
 * along and return theEmptyStream on failure. Where results may be streams, the chain continues
 * through flatmap, using GenericInternalFunction objects that call back into call with a label and
 * a state array.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Fss_OvncfsUpFydfqujpo_mtq {
	[Serializable]
	public class MatchingClosureAtom : ClosureAtom {

		/// <summary>
		/// Matches exactly one argument and binds it to NumExceptionSymbol; LookupMatchResult reads
		/// that binding back, so case 3 returns its argument, e.g. (42) gives 42.
		/// </summary>
		public Flowable BindMatchArgument (Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if(!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			 { 
				result = result.addBinding(new Binding(ErrNumberSymbols.NumExceptionSymbol,(Flowable)exp.car));
				return result;
			} 
			else { 
				return KStream.theEmptyStream;
				}
		}
		public Flowable LookupMatchResult (Environment env, Globals globals) {
			Flowable value = env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol);
			return value;
		}
		/// <summary>
		/// Runs in the environment apply has already extended. It first defines ExceptionNameSymbol
		/// as the result of GenerateNewNameSymbol applied to (ExceptionVariableName). It then
		/// applies ExceptionKeywordSymbol to a two-element list: the constructor's result for
		/// (GenericExceptionName), followed by the new name.
		/// </summary>
		public Flowable DefineAndEvaluateRule (Environment env, Globals globals) {
			Environment environment = env;
			SymbolAtom exceptionName = ErrNumberSymbols.ExceptionNameSymbol;
			Flowable generateName = env.lookupVariable(ErrNumberSymbols.GenerateNewNameSymbol);
			Compound nameArguments = (MessageConstants.GenericExceptionCompound==null)?MessageConstants.GenericExceptionCompound=new Compound(MessageConstants.ExceptionVariableName,Compound.nil):MessageConstants.GenericExceptionCompound;
			// forceAllSolutions runs the definition to completion before the final expression
			// looks ExceptionNameSymbol up again.
			environment.defineVariable(exceptionName, generateName.apply(nameArguments, null,globals)).forceAllSolutions();
			Flowable exceptionKeyword = env.lookupVariable(ErrNumberSymbols.ExceptionKeywordSymbol);
			Flowable constructor = env.lookupVariable(ErrNumberSymbols.ConstructorKeywordSymbol);
			// Built once and cached in a static MessageConstants field, like the list above.
			Compound constructorArguments = (MessageConstants.InvalidCastCompound==null)?MessageConstants.InvalidCastCompound=new Compound(MessageConstants.GenericExceptionName,Compound.nil):MessageConstants.InvalidCastCompound;
			return exceptionKeyword.apply(constructor.apply(constructorArguments, null,globals).crossCons(
				env.lookupVariable(ErrNumberSymbols.ExceptionNameSymbol).crossCons(Compound.nil)), null,globals);
		}
		/// <summary>
		/// Case 1 starts here: args must hold exactly one element, which MatchFunctorHead then
		/// checks.
		/// </summary>
		public Flowable MatchOperandList (Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if(!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			 { 
				return MatchFunctorHead(exp.car, result, env, globals);
			} 
			else { 
				return KStream.theEmptyStream;
				}
		}
		public Flowable MatchFunctorHead (Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null return means exp is not a DotSymbol functor expression; otherwise the cdr of
			// the returned Compound is matched element by element.
			Sexp wfeCheck5 = WfeHelper.wfeFunctorCheckExpression(exp,ErrNumberSymbols.DotSymbol);
			if(null != wfeCheck5)
			{
				return MatchRemainingArguments(((Compound)wfeCheck5).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds ErrSymbol to the first element and filters it. flatmap hands each surviving frame
		/// to call label 1, together with the state array {rest, env, globals}, which is the layout
		/// call unpacks. An empty list fails.
		/// </summary>
		public Flowable MatchRemainingArguments (Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != Compound.nil))
			 { 
				Flowable matches = FilterMatchResult(AddMatchBinding(exp.car, cframe, env, globals), env,globals);
				MatchingClosureAtom deleg1 = this;
				int id2 = 1;
				InternalFunction ifun3 = new GenericInternalFunction(deleg1, id2, 
					new object[]{exp.cdr,env,globals});
				return matches.flatmap(ifun3);
			} 
			else { 
				return KStream.theEmptyStream;
				}
		}
		/// <summary>
		/// Requires exactly one element after the filtered one, so the list given to
		/// MatchRemainingArguments must have exactly two elements.
		/// </summary>
		public Flowable MatchLastOperand (Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			 { 
				return MatchOperandFunctor(exp.car, cframe, env, globals);
			} 
			else { 
				return KStream.theEmptyStream;
				}
		}
		public Flowable MatchOperandFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeCheck6 = WfeHelper.wfeFunctorCheckExpression(exp,ErrNumberSymbols.IdSymbol);
			if(null != wfeCheck6)
			{
				return CheckEndMarker(((Compound)wfeCheck6).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckEndMarker (Compound exp, Frame cframe, Environment env, Globals globals) {
			// Passes only for a one-element list whose element is equalp to NumberPropertyName; in
			// that case the frame built so far is the match result.
			if(!(exp == Compound.nil || (exp.cdr != Compound.nil) || (!exp.car.equalp(MessageConstants.NumberPropertyName))))
			 { 
				return cframe;
			} 
			else { 
				return KStream.theEmptyStream;
				}
		}
		/// <summary>
		/// Turns the filter's answer into frames. theEmptyStream stays empty; a single FALSE,
		/// compared by reference, drops the frame; any other single value keeps matchresult. A
		/// multi-valued stream is flatmapped through call label 0, which keeps matchresult once per
		/// non-FALSE value.
		/// </summary>
		public Flowable FilterMatchResult (Flowable matchresult, Environment env, Globals globals) {
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result = null;
			// matchresult is the Frame returned by AddMatchBinding, so the filter sees ErrSymbol
			// bound.
			result = ApplyMatchFilter(env.adjoin((Frame)matchresult), globals);
			if(result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else {
				if(result.isSingletonStream()){
					if(result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
				{
					Flowable filterResults = result;
					MatchingClosureAtom deleg3 = this;
					int id4 = 0;
					InternalFunction ifun5 = new GenericInternalFunction(deleg3, id4, 
						new object[]{matchresult});
					result = filterResults.flatmap(ifun5);
				}
			}
				return result;
		}
		public Flowable ApplyMatchFilter (Environment env, Globals globals) {
			// Applies EqualPredicateSymbol to two values. The first comes from the ErrSymbol value
			// passed to GetCompleteNameSymbol, which MUtils.the_sexecuting obtains from the
			// SymbolTableSymbol binding; the second is ErrObjectName.
			return env.lookupVariable(ErrNumberSymbols.EqualPredicateSymbol).apply(MUtils.the_sexecuting(ErrNumberSymbols.GetCompleteNameSymbol,env.lookupVariable(ErrNumberSymbols.SymbolTableSymbol)).apply(env.lookupVariable(ErrNumberSymbols.ErrSymbol).crossCons(Compound.nil), null,globals).crossCons(
				MessageConstants.ErrObjectName.crossCons(Compound.nil)), null,globals);
		}
		public Flowable AddMatchBinding (Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ErrNumberSymbols.ErrSymbol,(Flowable)exp));
			return cframe;
		}
		public Flowable ReturnTrueValue (Environment env, Globals globals) {
			return Globals.TRUE;
		}
		/// <summary>
		/// Any one-element list matches, with no bindings; for case 0, ReturnFalseValue then yields
		/// FALSE.
		/// </summary>
		public Flowable ReturnEmptyFrame (Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if(!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			 { 
				return result;
			} 
			else { 
				return KStream.theEmptyStream;
				}
		}
		public Flowable ReturnFalseValue (Environment env, Globals globals) {
			return Globals.FALSE;
		}
		/// <summary>
		/// Continuation for the GenericInternalFunction objects created in this class. label
		/// selects the step, and state is the array given at creation: label 2 gets {globals},
		/// label 1 gets {remaining list, env, globals}, and label 0 gets {frame}.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch(label) {
				case 2:{
				// Stores the adjoined environment in the static InternalFunction.addjoinresult,
				// which is shared by every user of that field, before answering TRUE.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ReturnTrueValue(InternalFunction.addjoinresult,(Globals)state[0]);
			}
			break;
				case 1:{
				result = MatchLastOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			}
			break;
				case 0:{
				// Compares the filter value to Globals.FALSE by reference; a non-FALSE value
				// yields the frame saved in state.
				if((arg != Globals.FALSE))
					result = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
			}
			break;
			}
			return result;
		}
		public int closureid = 0;
		
		public MatchingClosureAtom(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable matchResult = null;
			bool test;
			switch(closureid) {
				case 3:{
				matchResult = BindMatchArgument(args, env, globals);
				test = matchResult != KStream.theEmptyStream;
				if(test)
					result = LookupMatchResult(env.adjoin((Frame)matchResult.getHead()), globals);
			}
			break;
				case 2:{
				// Matches only an empty argument list; matchResult is set to PairFrame.nil so the
				// fallback check below sees success.
				test = (args != Compound.nil);
				if(!test)
				{
					matchResult = PairFrame.nil;
					result = DefineAndEvaluateRule(env.adjoin((Frame)matchResult.getHead()), globals);
				}
				else
				{
					matchResult = KStream.theEmptyStream;
				}
			}
			break;
				case 1:{
				matchResult = MatchOperandList(args, env, globals);
				test = matchResult != KStream.theEmptyStream;
				if(test)
				{
					// If exp is reference-equal to CallXOperatorSymbol, every matching frame
					// yields TRUE through call label 2, producing a stream. Otherwise only the
					// head frame is used, and a single TRUE is returned.
					test = !object.ReferenceEquals(exp,ErrNumberSymbols.CallXOperatorSymbol);
					if(!test)
					{
						Flowable matches = matchResult;
						MatchingClosureAtom deleg7 = this;
						int id8 = 2;
						InternalFunction ifun9 = new GenericInternalFunction(deleg7, id8, 
							new object[]{globals});
						result = matches.flatmap(ifun9);
					}
					else
					{
						result = ReturnTrueValue(env.adjoin((Frame)matchResult.getHead()), globals);
					}
				}
			}
			break;
				case 0:{
				matchResult = ReturnEmptyFrame(args, env, globals);
				test = matchResult != KStream.theEmptyStream;
				if(test)
					result = ReturnFalseValue(env.adjoin((Frame)matchResult.getHead()), globals);
			}
			break;
			}
			// On failure, CallXOperatorSymbol gives theEmptyStream, another SymbolAtom is returned
			// unchanged, and a non-symbol throws.
			test = matchResult != KStream.theEmptyStream;
			if(!test)
			{
				test = !object.ReferenceEquals(exp,ErrNumberSymbols.CallXOperatorSymbol);
				if(!test)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					test = !(exp is SymbolAtom);
					if(!test)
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
		/// Rebinds the same rule to another environment; globals is passed as null, and the
		/// constructor never reads it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {return new MatchingClosureAtom(closureid, env, null);}
	}
}
