/*
 * Holds three pattern rules for the Kablok runtime. Each registers itself in an environment under
 * a type symbol and answers smatch with a stream of frames, where the empty stream means no match.
 * ConditionRule first binds z150097 to the expression when it has type z150099. It then evaluates
 * a test in that frame and keeps the frame only for non-FALSE results. TypeGuardRule is a bare
 * type check that adds no bindings. SequenceRule accepts a bare form of any of five functors,
 * trying them lazily through promises that re-enter call by label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
	/// <summary>
	/// Deferred steps come back through call by label: 1 reduces the first test result, 0 reduces
	/// the fallback result, and 2 maps each test value back to the frame.
	/// </summary>
	[System.Serializable]
	public class ConditionRule : Property {
		/// <summary>
		/// Filters a match result by its test. Example: BindFrame yields frame F; a test giving the
		/// single value TRUE returns F, while FALSE returns the empty stream. The cast to Frame
		/// relies on a non-empty match result being the frame BindFrame built.
		/// </summary>
		public Flowable ApplyCondition( Flowable matchresult,  Environment env,  Globals globals)  {
			if (matchresult == KStream.theEmptyStream)	{
				return KStream.theEmptyStream;
			}
			Flowable result = EvaluateTest(env.adjoin((Frame)matchresult), globals);
			if (result == (KStream.theEmptyStream))	{
				result = KStream.theEmptyStream;
			}
			else	{
				// A single value is decided here directly, without going through call.
				if (result.isSingletonStream())	{
					if (!(result == (Globals.FALSE)))	{
						result = matchresult;
					}
					else	{
						result = KStream.theEmptyStream;
					}
				}
				else	{
					// With several values, label 2 turns each non-FALSE value into the frame and
					// drops FALSE ones, so the frame can be produced more than once.
					result = result.flatmap(new GenericInternalFunction(this, (2), new object[] {matchresult}));
				}
			}
			return result;
		}
		
		/// <summary>
		/// Starts from the empty frame passed by smatch and binds z150097 to the whole expression,
		/// but only when it has type z150099.
		/// </summary>
		public Flowable BindFrame( Sexp exp,  Frame cframe,  Environment env,  Globals globals)  {
			if (AMHelper.isType(SymbolCatalog.z150099, exp, env, globals))	{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z150097, exp));
			}
			else	{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Labels other than 0, 1 and 2 fall through and return null.
		/// </summary>
		public override Flowable call( int label,  object[] state,  Sexp arg)  {
			Flowable retValue = null;
			switch (label){
				case 1 :
					retValue = ReduceConditional(arg, (Environment)state[0], (Globals)state[1]);break;
				case 0 :
					retValue = ReduceConstant(arg, (Environment)state[0], (Globals)state[1]);break;
				case 2 :
					// state[0] is the frame captured by ApplyCondition.
					if (!(arg == (Globals.FALSE)))	{
						retValue = (Flowable)state[0];
					}
					else	{
						return KStream.theEmptyStream;
					}
					break;
			}
			return retValue;
		}
		
		/// <summary>
		/// Registers under m50120, the same symbol TypeGuardRule registers under.
		/// </summary>
		public ConditionRule( Environment e,  Globals g)  {
			env = e;
			globals = g;
			type = SymbolCatalog.m50120;
			env.defineVariable(SymbolCatalog.m50120, this);
		}
		
		/// <summary>
		/// The env parameter is the adjoined environment from ApplyCondition, so lookups of z150097
		/// see the bound expression; it hides the field of the same name.
		/// </summary>
		public Flowable EvaluateTest( Environment env,  Globals globals)  {
			Flowable falseResult;
			Flowable result = null;
			// Applies z150111 to a one-element list holding the bound value and reads the head of
			// the result.
			bool testHolds = (env.lookupVariable(SymbolCatalog.z150111).apply(env.lookupVariable(SymbolCatalog.z150097).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE);
			if (testHolds)	{
				// If the m50102 check of the z150103 value against the m50110 value succeeds, the
				// test becomes FALSE; a failing check makes it TRUE.
				if (env.lookupVariable(SymbolCatalog.m50102).apply(MUtils.the_sexecuting(SymbolCatalog.z150103, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.z150097).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m50110).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)	{
					falseResult = Globals.FALSE;
					result = falseResult;
				}
				else	{
					result = Globals.TRUE;
				}
			}
			else	{
				result = Globals.FALSE;
			}
			// Every FALSE, from either branch, is handed to ReduceConditional, which swaps it for
			// the fallback test. TRUE passes through unchanged.
			return result.flatmap(new GenericInternalFunction(this, (1), new object[] {env, globals}));
		}
		
		public override Flowable smatch( Sexp exp,  Environment env,  Globals globals)  {
			Flowable retValue = null;
			Frame cframe = PairFrame.nil;
			retValue = ApplyCondition(BindFrame(exp, cframe, env, globals), env, globals);
			return retValue;
		}
		
		/// <summary>
		/// A symbolic value cannot be decided here, so it throws instead of guessing.
		/// </summary>
		public Flowable ReduceConditional( Sexp arg,  Environment env,  Globals globals)  {
			if (arg.symbolicP())	{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			bool isFalse = (arg == Globals.FALSE);
			if (isFalse)	{
				// The fallback applies m50102 to the z150103 value and to the result of z149699 on
				// a five-keyword list. That list is built once and cached in Keywords.z150109. The
				// result then goes through ReduceConstant via label 0.
				return env.lookupVariable(SymbolCatalog.m50102).apply(MUtils.the_sexecuting(SymbolCatalog.z150103, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.z150097).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Keywords.z150109 != null ? Keywords.z150109 : (Keywords.z150109 = new Compound(Keywords.m50104, new Compound(Keywords.z150105, new Compound(Keywords.m50106, new Compound(Keywords.z150107, new Compound(Keywords.m50108, Compound.nil)))))), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, (0), new object[] {env, globals}));
			}
			else	{
				return arg;
			}
		}
		
		/// <summary>
		/// Throws on symbolic values and otherwise returns arg, including Globals.FALSE itself,
		/// because the comparison is by reference.
		/// </summary>
		public Flowable ReduceConstant( Sexp arg,  Environment env,  Globals globals)  {
			if (arg.symbolicP())	{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			bool isFalse = (arg == Globals.FALSE);
			if (isFalse)	{
				return Globals.FALSE;
			}
			else	{
				return arg;
			}
		}
	}
	/// <summary>
	/// Matches with the empty frame when the expression has type z150093, otherwise gives the empty
	/// stream.
	/// </summary>
	[System.Serializable]
	public class TypeGuardRule : Property {
		public TypeGuardRule( Environment e,  Globals g)  {
			env = e;
			globals = g;
			type = SymbolCatalog.m50120;
			env.defineVariable(SymbolCatalog.m50120, this);
		}
		
		public override Flowable smatch( Sexp exp,  Environment env,  Globals globals)  {
			Flowable retValue = null;
			Frame cframe = PairFrame.nil;
			bool isMatch = (AMHelper.isType(SymbolCatalog.z150093, exp, env, globals));
			if (!isMatch)	{
				return KStream.theEmptyStream;
			}
			else	{
				retValue = cframe;
				return retValue;
			}
		}
	}
	/// <summary>
	/// Labels 3 to 0 in call chain the checks so that later functors are tried only when the stream
	/// is forced.
	/// </summary>
	[System.Serializable]
	public class SequenceRule : Property {
		/// <summary>
		/// Tries the z150059 functor first and interleaves the other four behind a promise. The
		/// fifth check's frames therefore come first, and the rest alternate lazily.
		/// </summary>
		public Flowable MatchSequence( Sexp exp,  Frame cframe,  Environment env,  Globals globals)  {
			Frame pframe = cframe;
			Flowable rslt = null;
			rslt = CheckFifthFunctor(exp, cframe, env, globals);
			// pframe is the same frame as cframe; every check starts from the empty frame and adds
			// no bindings.
			return rslt.interleave(new GenericPromise(this, (3), new object[] {exp, pframe, env, globals}));
		}
		
		public Flowable MatchHead( Sexp exp,  Frame cframe,  Environment env,  Globals globals)  {
			return CheckFirstFunctor(exp, cframe, env, globals);
		}
		
		public Flowable MatchTail( Sexp exp,  Frame cframe,  Environment env,  Globals globals)  {
			return CheckSecondFunctor(exp, cframe, env, globals);
		}
		
		public Flowable MatchBody( Sexp exp,  Frame cframe,  Environment env,  Globals globals)  {
			return CheckThirdFunctor(exp, cframe, env, globals);
		}
		
		public Flowable MatchRest( Sexp exp,  Frame cframe,  Environment env,  Globals globals)  {
			return CheckFourthFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Every Check method follows this pattern. A non-null result from
		/// wfeFunctorCheckExpression is cast to Compound, and the match holds only when nothing
		/// follows the functor.
		/// </summary>
		public Flowable CheckFirstFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals)  {
			Sexp checkedExp;
			if ((checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50082)) != null)	{
				return ExpectEndOfFirst(((Compound)checkedExp).cdr, cframe, env, globals);
			}
			else	{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A nil rest yields the unchanged frame; any trailing element rejects the match.
		/// </summary>
		public Flowable ExpectEndOfFirst( Compound exp,  Frame cframe,  Environment env,  Globals globals)  {
			if (exp == Compound.nil)	{
				return cframe;
			}
			else	{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckSecondFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals)  {
			Sexp checkedExp;
			if ((checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z150079)) != null)	{
				return ExpectEndOfSecond(((Compound)checkedExp).cdr, cframe, env, globals);
			}
			else	{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpectEndOfSecond( Compound exp,  Frame cframe,  Environment env,  Globals globals)  {
			if (exp == Compound.nil)	{
				return cframe;
			}
			else	{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckThirdFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals)  {
			Sexp checkedExp;
			if ((checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50076)) != null)	{
				return ExpectEndOfThird(((Compound)checkedExp).cdr, cframe, env, globals);
			}
			else	{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpectEndOfThird( Compound exp,  Frame cframe,  Environment env,  Globals globals)  {
			if (exp == Compound.nil)	{
				return cframe;
			}
			else	{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpectEndOfFourth( Compound exp,  Frame cframe,  Environment env,  Globals globals)  {
			if (exp == Compound.nil)	{
				return cframe;
			}
			else	{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckFourthFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals)  {
			Sexp checkedExp;
			if ((checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50062)) != null)	{
				return ExpectEndOfFourth(((Compound)checkedExp).cdr, cframe, env, globals);
			}
			else	{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckFifthFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals)  {
			Sexp checkedExp;
			if ((checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z150059)) != null)	{
				return ExpectEndOfFifth(((Compound)checkedExp).cdr, cframe, env, globals);
			}
			else	{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpectEndOfFifth( Compound exp,  Frame cframe,  Environment env,  Globals globals)  {
			if (exp == Compound.nil)	{
				return cframe;
			}
			else	{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Each label runs one check and interleaves a promise for the next lower label. The order
		/// is 3 (m50062), 2 (m50076), 1 (z150079) and 0 (m50082).
		/// </summary>
		public override Flowable call( int label,  object[] state,  Sexp arg)  {
			Flowable retValue = null;
			switch (label){
				case 3 :
					retValue = MatchRest((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, (2), new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));break;
				
				case 2 :
					retValue = MatchBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, (1), new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));break;
				
				case 1 :
					retValue = MatchTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, (0), new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));break;
				
				case 0 :
					// Label 0 is the last check, so no further promise is attached.
					retValue = MatchHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);break;
			}
			return retValue;
		}
		
		/// <summary>
		/// Registers itself under z150207, which is also its type symbol.
		/// </summary>
		public SequenceRule( Environment e,  Globals g)  {
			env = e;
			globals = g;
			type = SymbolCatalog.z150207;
			env.defineVariable(SymbolCatalog.z150207, this);
		}
		
		/// <summary>
		/// Matching always starts from the empty frame.
		/// </summary>
		public override Flowable smatch( Sexp exp,  Environment env,  Globals globals)  {
			Flowable retValue = null;
			Frame cframe = PairFrame.nil;
			retValue = MatchSequence(exp, cframe, env, globals);
			return retValue;
		}
	}
}
