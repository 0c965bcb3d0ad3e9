/*
 * Implements a closure with four cases, chosen by closureid. apply passes the argument list to the
 * matching MatchPattern method. On success it runs the paired ApplyPattern method in the closure
 * environment, extended with the match frame. Each matcher accepts only a one-element list whose
 * element equals a specific MessageConstants error number. Each applier passes a one-element list
 * holding a MessageConstants exception name to whatever ConstructorKeywordSymbol is bound to. When
 * the chosen pattern fails, apply falls back on its exp argument.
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
	public class ListPatternAtom : ClosureAtom {
		/// <summary>
		/// Selects which case apply tries; only 0 to 3 are handled, and getcopy carries the value
		/// over to the copy.
		/// </summary>
		public int closureid = 0;
		
		public ListPatternAtom(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }

		/// <summary>
		/// Because the condition is negated, the match passes only for a non-empty list with no
		/// second element whose first element is equalp to NullReferenceErrorNumber. For example,
		/// (x) with x equal to it yields PairFrame.nil, while () or (x y) yields theEmptyStream,
		/// the no-match marker that apply tests for.
		/// </summary>
		public Flowable MatchPatternThree (Compound exp, Environment env, Globals globals) {
			// The frame is empty because the pattern binds no variables; returning it still
			// signals a match.
			Frame result = PairFrame.nil;
			if(!(exp == Compound.nil || (exp.cdr != Compound.nil) || (!exp.car.equalp(MessageConstants.NullReferenceErrorNumber))))
			 { 
				return result;
			} 
			else { 
				return KStream.theEmptyStream;
				}
		}
		public Flowable ApplyPatternThree (Environment env, Globals globals) {
			// The constructor is looked up at call time, so the binding the environment holds at
			// that moment is used.
			Flowable constructor = env.lookupVariable(ErrNumberSymbols.ConstructorKeywordSymbol);
			// The argument list is built on first use and cached in a static MessageConstants
			// field, so all instances and later calls reuse that same Compound.
			Compound arguments = (MessageConstants.NullReferenceCompound==null)?MessageConstants.NullReferenceCompound=new Compound(MessageConstants.DirectoryNotFoundExceptionName,Compound.nil):MessageConstants.NullReferenceCompound;
			return constructor.apply(arguments, null,globals);
		}
		/// <summary>
		/// Same test as MatchPatternThree, compared against DirectoryNotFoundErrorNumber.
		/// </summary>
		public Flowable MatchPatternTwo (Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if(!(exp == Compound.nil || (exp.cdr != Compound.nil) || (!exp.car.equalp(MessageConstants.DirectoryNotFoundErrorNumber))))
			 { 
				return result;
			} 
			else { 
				return KStream.theEmptyStream;
				}
		}
		public Flowable ApplyPatternTwo (Environment env, Globals globals) {
			Flowable constructor = env.lookupVariable(ErrNumberSymbols.ConstructorKeywordSymbol);
			Compound arguments = (MessageConstants.DirectoryNotFoundCompound==null)?MessageConstants.DirectoryNotFoundCompound=new Compound(MessageConstants.UnauthorizedAccessExceptionName,Compound.nil):MessageConstants.DirectoryNotFoundCompound;
			return constructor.apply(arguments, null,globals);
		}
		/// <summary>
		/// Same test, compared against UnauthorizedAccessErrorNumber.
		/// </summary>
		public Flowable MatchPatternOne (Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if(!(exp == Compound.nil || (exp.cdr != Compound.nil) || (!exp.car.equalp(MessageConstants.UnauthorizedAccessErrorNumber))))
			 { 
				return result;
			} 
			else { 
				return KStream.theEmptyStream;
				}
		}
		public Flowable ApplyPatternOne (Environment env, Globals globals) {
			Flowable constructor = env.lookupVariable(ErrNumberSymbols.ConstructorKeywordSymbol);
			Compound arguments = (MessageConstants.UnauthorizedAccessCompound==null)?MessageConstants.UnauthorizedAccessCompound=new Compound(MessageConstants.FileNotFoundExceptionName,Compound.nil):MessageConstants.UnauthorizedAccessCompound;
			return constructor.apply(arguments, null,globals);
		}
		/// <summary>
		/// Same test, compared against FileNotFoundErrorNumber.
		/// </summary>
		public Flowable MatchPatternZero (Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if(!(exp == Compound.nil || (exp.cdr != Compound.nil) || (!exp.car.equalp(MessageConstants.FileNotFoundErrorNumber))))
			 { 
				return result;
			} 
			else { 
				return KStream.theEmptyStream;
				}
		}
		public Flowable ApplyPatternZero (Environment env, Globals globals) {
			Flowable constructor = env.lookupVariable(ErrNumberSymbols.ConstructorKeywordSymbol);
			Compound arguments = (MessageConstants.FileNotFoundCompound==null)?MessageConstants.FileNotFoundCompound=new Compound(MessageConstants.InvalidCastExceptionName,Compound.nil):MessageConstants.FileNotFoundCompound;
			return constructor.apply(arguments, null,globals);
		}
		/// <summary>
		/// In each case, any match result other than theEmptyStream counts as success, and its head
		/// frame is adjoined to env before the applier runs.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable matchResult = null;
			bool test;
			switch(closureid) {
				case 3:{
				matchResult = MatchPatternThree(args, env, globals);
				test = matchResult != KStream.theEmptyStream;
				if(test)
					result = ApplyPatternThree(env.adjoin((Frame)matchResult.getHead()), globals);
			}
			break;
				case 2:{
				matchResult = MatchPatternTwo(args, env, globals);
				test = matchResult != KStream.theEmptyStream;
				if(test)
					result = ApplyPatternTwo(env.adjoin((Frame)matchResult.getHead()), globals);
			}
			break;
				case 1:{
				matchResult = MatchPatternOne(args, env, globals);
				test = matchResult != KStream.theEmptyStream;
				if(test)
					result = ApplyPatternOne(env.adjoin((Frame)matchResult.getHead()), globals);
			}
			break;
				case 0:{
				matchResult = MatchPatternZero(args, env, globals);
				test = matchResult != KStream.theEmptyStream;
				if(test)
					result = ApplyPatternZero(env.adjoin((Frame)matchResult.getHead()), globals);
			}
			break;
			}
			// When the chosen pattern failed, exp decides the answer: reference equality with
			// CallXOperatorSymbol gives theEmptyStream, any other SymbolAtom is returned
			// unchanged, and a non-symbol raises OutOfTheLanguageException.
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
		/// Rebinds the same case to another environment; globals is passed as null, and the
		/// constructor never reads it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {return new ListPatternAtom(closureid, env, null);}
	}
}
