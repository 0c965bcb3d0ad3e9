/*
 * One closure class serves four two-argument patterns, chosen by closureid. For ids 3 and 2 the
 * first argument must be a PercentSingle or AmpSingle form and the second one of a set of
 * alternative forms; ids 1 and 0 reverse that order. apply runs the matching Match…Args chain to
 * get a stream of frames, then applies the closure bound to PercentSingle or AmpSingle in env
 * extended by a frame. Alternatives for one argument are chained lazily through numbered promise
 * and function labels that call dispatches on. With no match, apply returns an empty stream or the
 * given symbol, or throws.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// A ClosureAtom whose env, passed to the base constructor, is where the PercentSingle and
	/// AmpSingle bindings are looked up; closureid alone decides which of the four chains apply
	/// runs. The Match chains only check functors and hand back the frame they were given, so a
	/// successful match adds no bindings: each frame reaching apply is the PairFrame.nil that the
	/// Args method started with.
	/// </summary>
	[Serializable]
	public class SinglePromotionClosure : ClosureAtom
	{
		/// <summary>
		/// Matches the argument list for closureid 3. An empty list gives the empty stream at once.
		/// Otherwise the first element must pass MatchPercentSingleFirstHead, and for each frame
		/// that yields, label 22 in call runs MatchPercentSingleFirstRest on the remaining
		/// elements. Example: for ((PercentSingle) (PercentInt)) the head passes, and the rest
		/// ((PercentInt)) then reaches the operand chain, where the Int alternative yields the
		/// frame.
		/// </summary>
		public Flowable MatchPercentSingleFirstArgs(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from the empty frame, and nothing below extends it.
			Frame aframe = PairFrame.nil;
			// The state order {rest, env, globals} must match the casts in call's case 22, where
			// the frame produced by the head match arrives as arg.
			Flowable result = ((exp==Compound.nil)?KStream.theEmptyStream:MatchPercentSingleFirstHead(exp.car, aframe, env, globals).flatmap(new GenericInternalFunction(this, 22, new object[] {exp.cdr, env, globals})));
			return result;
		}
		
		/// <summary>
		/// Accepts only a rest list of exactly one element. nil (one argument in all) and a list
		/// with a non-nil cdr (three or more arguments) both give the empty stream. Example: for
		/// args (a b c) the rest is (b c), whose cdr is (c), so the match fails.
		/// </summary>
		public Flowable MatchPercentSingleFirstRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil || exp.cdr!=Compound.nil)?KStream.theEmptyStream:MatchPercentSingleFirstOperand(exp.car, cframe, env, globals));
			return result;
		}
		
		/// <summary>
		/// Yields the frames from the ordered alternatives for the second argument. PercentSingle
		/// is tried now; Decimal, Long, Int, Short and Byte follow through the promise chain 21,
		/// 20, 19, 18, 17 in call. Each link tries one form and interleaves with a promise for the
		/// next. Each alternative returns either cframe or the empty stream.
		/// </summary>
		public Flowable MatchPercentSingleFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// oframe is captured for the promise; cframe is not reassigned here, so both name the
			// same frame.
			Frame oframe = cframe;
			Flowable aframes = null;
			aframes = MatchPercentSingleFirstSingle(exp, cframe, env, globals);
			// The promise defers the remaining alternatives until interleave asks for them; its
			// state order {exp, frame, env, globals} is what cases 21 to 17 cast.
			Flowable result = aframes.interleave(new GenericPromise(this, 21, new object[] {exp, oframe, env, globals}));
			return result;
		}
		
		/// <summary>
		/// The Try… methods only forward to the matching Match… method; call's promise cases invoke
		/// them, one per alternative.
		/// </summary>
		public Flowable TryPercentSingleFirstByte(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchPercentSingleFirstByte(exp, cframe, env, globals);
			return result;
		}
		
		public Flowable TryPercentSingleFirstShort(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchPercentSingleFirstShort(exp, cframe, env, globals);
			return result;
		}
		
		public Flowable TryPercentSingleFirstInt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchPercentSingleFirstInt(exp, cframe, env, globals);
			return result;
		}
		
		public Flowable TryPercentSingleFirstLong(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchPercentSingleFirstLong(exp, cframe, env, globals);
			return result;
		}
		
		public Flowable TryPercentSingleFirstDecimal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchPercentSingleFirstDecimal(exp, cframe, env, globals);
			return result;
		}
		
		/// <summary>
		/// A match needs WfeHelper.wfeFunctorCheckExpression to return non-null for PercentByte.
		/// That result, reassigned to exp, is cast to Compound, and its cdr goes to the End…
		/// method, which decides the match. A null return gives the empty stream. The other Match…
		/// methods below follow this shape with their own symbol.
		/// </summary>
		public Flowable MatchPercentSingleFirstByte(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentByte))!=null)
			{
				Flowable result = EndPercentSingleFirstByte(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		/// <summary>
		/// Returns cframe itself as the result when the cdr is nil, and the empty stream otherwise;
		/// no binding is made. Every End… method in this class has this body.
		/// </summary>
		public Flowable EndPercentSingleFirstByte(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		/// <summary>
		/// Same test with PercentShort.
		/// </summary>
		public Flowable MatchPercentSingleFirstShort(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentShort))!=null)
			{
				Flowable result = EndPercentSingleFirstShort(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndPercentSingleFirstShort(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		/// <summary>
		/// Same test with PercentInt.
		/// </summary>
		public Flowable MatchPercentSingleFirstInt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentInt))!=null)
			{
				Flowable result = EndPercentSingleFirstInt(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndPercentSingleFirstInt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		public Flowable MatchPercentSingleFirstLong(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentLong))!=null)
			{
				Flowable result = EndPercentSingleFirstLong(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndPercentSingleFirstLong(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		/// <summary>
		/// Same test with PercentDecimal; it is reached only through promise label 21, after
		/// PercentSingle.
		/// </summary>
		public Flowable MatchPercentSingleFirstDecimal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentDecimal))!=null)
			{
				Flowable result = EndPercentSingleFirstDecimal(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndPercentSingleFirstDecimal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		/// <summary>
		/// The PercentSingle alternative; it is the only alternative evaluated eagerly in
		/// MatchPercentSingleFirstOperand.
		/// </summary>
		public Flowable MatchPercentSingleFirstSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentSingle))!=null)
			{
				Flowable result = EndPercentSingleFirstSingle(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndPercentSingleFirstSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		/// <summary>
		/// Checks the first argument for closureid 3. It applies the same PercentSingle test as
		/// MatchPercentSingleFirstSingle, but in head position with PairFrame.nil as cframe.
		/// </summary>
		public Flowable MatchPercentSingleFirstHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentSingle))!=null)
			{
				Flowable result = EndPercentSingleFirstHead(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndPercentSingleFirstHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		/// <summary>
		/// Looks up the value bound to PercentSingle in env, which callers have already extended
		/// with a match frame.
		/// </summary>
		public Flowable ApplyPercentSingleFirst(Environment env, Globals globals)
		{
			// The looked-up value is applied with an empty argument list and a null exp; its
			// Flowable is returned unchanged.
			Flowable result = env.lookupVariable(UpgradeSymbols.PercentSingle).apply(Compound.nil, null, globals);
			return result;
		}
		
		/// <summary>
		/// The AmpSingle counterpart of MatchPercentSingleFirstArgs, for closureid 2. The head must
		/// be an AmpSingle form, and label 15 runs MatchAmpSingleFirstRest on the remaining
		/// elements with each head frame.
		/// </summary>
		public Flowable MatchAmpSingleFirstArgs(Compound exp, Environment env, Globals globals)
		{
			Frame aframe = PairFrame.nil;
			Flowable result = ((exp==Compound.nil)?KStream.theEmptyStream:MatchAmpSingleFirstHead(exp.car, aframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] {exp.cdr, env, globals})));
			return result;
		}
		
		/// <summary>
		/// Same exactly-one-element rule as MatchPercentSingleFirstRest.
		/// </summary>
		public Flowable MatchAmpSingleFirstRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil || exp.cdr!=Compound.nil)?KStream.theEmptyStream:MatchAmpSingleFirstOperand(exp.car, cframe, env, globals));
			return result;
		}
		
		/// <summary>
		/// Alternatives for the second argument under closureid 2, in order: AmpSingle now, then
		/// Currency, Long, Integer and Byte through promise labels 14, 13, 12 and 11. Unlike the
		/// Percent chain, it has no Decimal or Short.
		/// </summary>
		public Flowable MatchAmpSingleFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable aframes = null;
			aframes = MatchAmpSingleFirstSingle(exp, cframe, env, globals);
			Flowable result = aframes.interleave(new GenericPromise(this, 14, new object[] {exp, oframe, env, globals}));
			return result;
		}
		
		public Flowable TryAmpSingleFirstByte(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchAmpSingleFirstByte(exp, cframe, env, globals);
			return result;
		}
		
		public Flowable TryAmpSingleFirstInteger(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchAmpSingleFirstInteger(exp, cframe, env, globals);
			return result;
		}
		
		public Flowable TryAmpSingleFirstLong(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchAmpSingleFirstLong(exp, cframe, env, globals);
			return result;
		}
		
		public Flowable TryAmpSingleFirstCurrency(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchAmpSingleFirstCurrency(exp, cframe, env, globals);
			return result;
		}
		
		/// <summary>
		/// Same shape as the Percent Match methods, testing AmpByte.
		/// </summary>
		public Flowable MatchAmpSingleFirstByte(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte))!=null)
			{
				Flowable result = EndAmpSingleFirstByte(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndAmpSingleFirstByte(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		public Flowable MatchAmpSingleFirstInteger(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger))!=null)
			{
				Flowable result = EndAmpSingleFirstInteger(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndAmpSingleFirstInteger(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		public Flowable MatchAmpSingleFirstLong(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong))!=null)
			{
				Flowable result = EndAmpSingleFirstLong(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndAmpSingleFirstLong(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		/// <summary>
		/// Same test with AmpCurrency; it is reached only through promise label 14.
		/// </summary>
		public Flowable MatchAmpSingleFirstCurrency(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency))!=null)
			{
				Flowable result = EndAmpSingleFirstCurrency(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndAmpSingleFirstCurrency(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		/// <summary>
		/// AmpSingle alternative, evaluated eagerly by MatchAmpSingleFirstOperand;
		/// MatchAmpSingleFirstHead applies the same test to the first argument.
		/// </summary>
		public Flowable MatchAmpSingleFirstSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpSingle))!=null)
			{
				Flowable result = EndAmpSingleFirstSingle(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndAmpSingleFirstSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		public Flowable MatchAmpSingleFirstHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpSingle))!=null)
			{
				Flowable result = EndAmpSingleFirstHead(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndAmpSingleFirstHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		/// <summary>
		/// Applies the value bound to AmpSingle in the extended env with no arguments, as
		/// ApplyPercentSingleFirst does for PercentSingle.
		/// </summary>
		public Flowable ApplyAmpSingleFirst(Environment env, Globals globals)
		{
			Flowable result = env.lookupVariable(UpgradeSymbols.AmpSingle).apply(Compound.nil, null, globals);
			return result;
		}
		
		/// <summary>
		/// Argument list for closureid 1, in the reverse order of closureid 3. The first element
		/// goes through the operand chain, and label 9 passes each frame it yields to
		/// MatchPercentSingleSecondRest. That method requires the one remaining element to be a
		/// PercentSingle form. Example: ((PercentShort) (PercentSingle)) matches through the Short
		/// alternative, then the tail.
		/// </summary>
		public Flowable MatchPercentSingleSecondArgs(Compound exp, Environment env, Globals globals)
		{
			Frame aframe = PairFrame.nil;
			Flowable result = ((exp==Compound.nil)?KStream.theEmptyStream:MatchPercentSingleSecondOperand(exp.car, aframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals})));
			return result;
		}
		
		/// <summary>
		/// Exactly one element must remain, as in the First variant, but here that element goes to
		/// the tail test.
		/// </summary>
		public Flowable MatchPercentSingleSecondRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil || exp.cdr!=Compound.nil)?KStream.theEmptyStream:MatchPercentSingleSecondTail(exp.car, cframe, env, globals));
			return result;
		}
		
		/// <summary>
		/// The PercentSingle test in tail position; EndPercentSingleSecondTail requires its cdr to
		/// be nil.
		/// </summary>
		public Flowable MatchPercentSingleSecondTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentSingle))!=null)
			{
				Flowable result = EndPercentSingleSecondTail(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndPercentSingleSecondTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		/// <summary>
		/// First-argument alternatives for closureid 1: Decimal now, then Long, Int, Short and Byte
		/// through labels 8, 7, 6 and 5. PercentSingle is not tried among them.
		/// </summary>
		public Flowable MatchPercentSingleSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable aframes = null;
			aframes = MatchPercentSingleSecondDecimal(exp, cframe, env, globals);
			Flowable result = aframes.interleave(new GenericPromise(this, 8, new object[] {exp, oframe, env, globals}));
			return result;
		}
		
		public Flowable TryPercentSingleSecondByte(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchPercentSingleSecondByte(exp, cframe, env, globals);
			return result;
		}
		
		public Flowable TryPercentSingleSecondShort(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchPercentSingleSecondShort(exp, cframe, env, globals);
			return result;
		}
		
		public Flowable TryPercentSingleSecondInt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchPercentSingleSecondInt(exp, cframe, env, globals);
			return result;
		}
		
		public Flowable TryPercentSingleSecondLong(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchPercentSingleSecondLong(exp, cframe, env, globals);
			return result;
		}
		
		public Flowable MatchPercentSingleSecondByte(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentByte))!=null)
			{
				Flowable result = EndPercentSingleSecondByte(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndPercentSingleSecondByte(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		public Flowable MatchPercentSingleSecondShort(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentShort))!=null)
			{
				Flowable result = EndPercentSingleSecondShort(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndPercentSingleSecondShort(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		public Flowable MatchPercentSingleSecondInt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentInt))!=null)
			{
				Flowable result = EndPercentSingleSecondInt(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndPercentSingleSecondInt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		public Flowable MatchPercentSingleSecondLong(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentLong))!=null)
			{
				Flowable result = EndPercentSingleSecondLong(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndPercentSingleSecondLong(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		/// <summary>
		/// Decimal is the eager alternative for closureid 1, where it comes first rather than after
		/// Single.
		/// </summary>
		public Flowable MatchPercentSingleSecondDecimal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentDecimal))!=null)
			{
				Flowable result = EndPercentSingleSecondDecimal(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndPercentSingleSecondDecimal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		/// <summary>
		/// Same lookup and empty-argument application as ApplyPercentSingleFirst; closureids 3 and
		/// 1 differ only in argument order, not in what is applied.
		/// </summary>
		public Flowable ApplyPercentSingleSecond(Environment env, Globals globals)
		{
			Flowable result = env.lookupVariable(UpgradeSymbols.PercentSingle).apply(Compound.nil, null, globals);
			return result;
		}
		
		/// <summary>
		/// Closureid 0: the first element goes through the Amp operand chain. Label 3 passes each
		/// resulting frame to MatchAmpSingleSecondRest, which requires exactly one more element
		/// that is an AmpSingle form.
		/// </summary>
		public Flowable MatchAmpSingleSecondArgs(Compound exp, Environment env, Globals globals)
		{
			Frame aframe = PairFrame.nil;
			Flowable result = ((exp==Compound.nil)?KStream.theEmptyStream:MatchAmpSingleSecondOperand(exp.car, aframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals})));
			return result;
		}
		
		public Flowable MatchAmpSingleSecondRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil || exp.cdr!=Compound.nil)?KStream.theEmptyStream:MatchAmpSingleSecondTail(exp.car, cframe, env, globals));
			return result;
		}
		
		/// <summary>
		/// AmpSingle test in tail position.
		/// </summary>
		public Flowable MatchAmpSingleSecondTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpSingle))!=null)
			{
				Flowable result = EndAmpSingleSecondTail(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndAmpSingleSecondTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		/// <summary>
		/// First-argument alternatives for closureid 0: Currency now, then Long, Integer and Byte
		/// through labels 2, 1 and 0. AmpSingle is not tried here.
		/// </summary>
		public Flowable MatchAmpSingleSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable aframes = null;
			aframes = MatchAmpSingleSecondCurrency(exp, cframe, env, globals);
			Flowable result = aframes.interleave(new GenericPromise(this, 2, new object[] {exp, oframe, env, globals}));
			return result;
		}
		
		public Flowable TryAmpSingleSecondByte(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchAmpSingleSecondByte(exp, cframe, env, globals);
			return result;
		}
		
		public Flowable TryAmpSingleSecondInteger(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchAmpSingleSecondInteger(exp, cframe, env, globals);
			return result;
		}
		
		public Flowable TryAmpSingleSecondLong(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchAmpSingleSecondLong(exp, cframe, env, globals);
			return result;
		}
		
		public Flowable MatchAmpSingleSecondByte(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte))!=null)
			{
				Flowable result = EndAmpSingleSecondByte(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndAmpSingleSecondByte(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		public Flowable MatchAmpSingleSecondInteger(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger))!=null)
			{
				Flowable result = EndAmpSingleSecondInteger(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndAmpSingleSecondInteger(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		public Flowable MatchAmpSingleSecondLong(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong))!=null)
			{
				Flowable result = EndAmpSingleSecondLong(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndAmpSingleSecondLong(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		public Flowable MatchAmpSingleSecondCurrency(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency))!=null)
			{
				Flowable result = EndAmpSingleSecondCurrency(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				Flowable result = KStream.theEmptyStream;
				return result;		
			}		
		}
		
		public Flowable EndAmpSingleSecondCurrency(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = ((exp==Compound.nil)?cframe:KStream.theEmptyStream);
			return result;
		}
		
		/// <summary>
		/// Applies the AmpSingle binding with no arguments, as ApplyAmpSingleFirst does.
		/// </summary>
		public Flowable ApplyAmpSingleSecond(Environment env, Globals globals)
		{
			Flowable result = env.lookupVariable(UpgradeSymbols.AmpSingle).apply(Compound.nil, null, globals);
			return result;
		}
		
		/// <summary>
		/// Selects the pattern in apply: 3 is Percent with Single first, 2 Amp with Single first, 1
		/// Percent with Single second, and 0 Amp with Single second. Any other value matches no
		/// case in apply and leaves partialResult and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Stores cid and passes env to the base class; the globals parameter is not read.
		/// </summary>
		public SinglePromotionClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Continuation dispatcher for the promises and internal functions created above. label
		/// picks the step, and state carries the values captured at creation, in the order each
		/// creator built its array. Labels 23–17 serve closureid 3, 16–11 closureid 2, 10–5
		/// closureid 1 and 4–0 closureid 0. Each group runs adjoin-and-apply, then the rest match,
		/// then the operand alternatives. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			Globals globals;
			switch (label) {
				// Callxoperator path for closureid 3; flatmap invokes it once per matched frame.
				// The head of arg, cast to Frame, extends the closure's env, and PercentSingle is
				// applied there; globals is the only captured state.
				case 23:
				// The extended environment passes through InternalFunction.addjoinresult, a member
				// reached through the type name and so static, shared beyond this instance; it is
				// written here and read two lines later.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				globals = (Globals)state[0];
				result = ApplyPercentSingleFirst(InternalFunction.addjoinresult, globals); break;				
				// Case 22 receives the head-match frame directly as arg. Case 21 begins the lazy
				// chain started by MatchPercentSingleFirstOperand: it tries Decimal and
				// interleaves a promise for label 20. Each following case tries one form and
				// defers the next; case 17, Byte, ends the chain without a further promise.
				case 22: result = MatchPercentSingleFirstRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break; case 21: Flowable percentFirstDecimal = TryPercentSingleFirstDecimal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				result = percentFirstDecimal.interleave(new GenericPromise(this, 20, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 20: Flowable percentFirstLong = TryPercentSingleFirstLong((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				result = percentFirstLong.interleave(new GenericPromise(this, 19, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 19: Flowable percentFirstInt = TryPercentSingleFirstInt((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				result = percentFirstInt.interleave(new GenericPromise(this, 18, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 18: Flowable percentFirstShort = TryPercentSingleFirstShort((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				result = percentFirstShort.interleave(new GenericPromise(this, 17, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 17: result = TryPercentSingleFirstByte((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				// Callxoperator path for closureid 2: same as case 23, but applying AmpSingle.
				case 16:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				globals = (Globals)state[0];
				result = ApplyAmpSingleFirst(InternalFunction.addjoinresult, globals); break;				
				// Case 15 continues MatchAmpSingleFirstArgs with the head frame. Cases 14 to 11
				// try Currency, Long, Integer and Byte in turn, and 11 ends the chain.
				case 15: result = MatchAmpSingleFirstRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break; case 14: Flowable ampFirstCurrency = TryAmpSingleFirstCurrency((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				result = ampFirstCurrency.interleave(new GenericPromise(this, 13, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 13: Flowable ampFirstLong = TryAmpSingleFirstLong((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				result = ampFirstLong.interleave(new GenericPromise(this, 12, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 12: Flowable ampFirstInteger = TryAmpSingleFirstInteger((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				result = ampFirstInteger.interleave(new GenericPromise(this, 11, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 11: result = TryAmpSingleFirstByte((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				// Callxoperator path for closureid 1, applying PercentSingle.
				case 10:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				globals = (Globals)state[0];
				result = ApplyPercentSingleSecond(InternalFunction.addjoinresult, globals); break;				
				// Case 9 continues MatchPercentSingleSecondArgs with the frame from the first
				// argument, now matching the tail. Cases 8 to 5 try Long, Int, Short and Byte
				// after the Decimal tried eagerly.
				case 9: result = MatchPercentSingleSecondRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break; case 8: Flowable percentSecondLong = TryPercentSingleSecondLong((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				result = percentSecondLong.interleave(new GenericPromise(this, 7, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 7: Flowable percentSecondInt = TryPercentSingleSecondInt((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				result = percentSecondInt.interleave(new GenericPromise(this, 6, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 6: Flowable percentSecondShort = TryPercentSingleSecondShort((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				result = percentSecondShort.interleave(new GenericPromise(this, 5, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 5: result = TryPercentSingleSecondByte((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				// Callxoperator path for closureid 0, applying AmpSingle.
				case 4:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				globals = (Globals)state[0];
				result = ApplyAmpSingleSecond(InternalFunction.addjoinresult, globals); break;				
				// Case 3 continues MatchAmpSingleSecondArgs toward the tail. Cases 2 to 0 try
				// Long, Integer and Byte after the eager Currency, and case 0 ends the chain.
				case 3: result = MatchAmpSingleSecondRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break; case 2: Flowable ampSecondLong = TryAmpSingleSecondLong((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				result = ampSecondLong.interleave(new GenericPromise(this, 1, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 1: Flowable ampSecondInteger = TryAmpSingleSecondInteger((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				result = ampSecondInteger.interleave(new GenericPromise(this, 0, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 0: result = TryAmpSingleSecondByte((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
			}
			return result;
		}
		
		/// <summary>
		/// Entry point for calling the closure. args is the argument list, and exp is compared
		/// against UpgradeSymbols.Callxoperator to choose between the first-match path and the
		/// all-matches path. partialResult keeps the match stream so the fallback after the switch
		/// can tell whether matching failed.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable partialResult = null;
			switch (closureid) {
				case 3:
				partialResult = MatchPercentSingleFirstArgs(args, env, globals);
				// A reference comparison with the shared empty-stream object: only an Args method
				// that returned KStream.theEmptyStream itself counts as no match.
				if(partialResult!=KStream.theEmptyStream){
					// Outside Callxoperator, only the first frame from the stream is used: env is
					// extended with it and the Single closure is applied once. Later frames from
					// interleaved alternatives are not consumed.
					if(exp!=UpgradeSymbols.Callxoperator){
						result = ApplyPercentSingleFirst(env.adjoin((Frame)partialResult.getHead()), globals);
					} else {
						// Under Callxoperator, label 23 adjoins and applies for each frame the
						// stream yields, so the result is the flatmapped stream of those
						// applications.
						result = partialResult.flatmap(new GenericInternalFunction(this, 23, new object[] {globals}));
					}
				}
				// Cases 2, 1 and 0 repeat this shape, each with its own Args method, Apply method
				// and label (16, 10, 4).
				break; case 2:
				partialResult = MatchAmpSingleFirstArgs(args, env, globals);
				if(partialResult!=KStream.theEmptyStream){
					if(exp!=UpgradeSymbols.Callxoperator){
						result = ApplyAmpSingleFirst(env.adjoin((Frame)partialResult.getHead()), globals);
					} else {
						result = partialResult.flatmap(new GenericInternalFunction(this, 16, new object[] {globals}));
					}
				}
				break; case 1:
				partialResult = MatchPercentSingleSecondArgs(args, env, globals);
				if(partialResult!=KStream.theEmptyStream){
					if(exp!=UpgradeSymbols.Callxoperator){
						result = ApplyPercentSingleSecond(env.adjoin((Frame)partialResult.getHead()), globals);
					} else {
						result = partialResult.flatmap(new GenericInternalFunction(this, 10, new object[] {globals}));
					}
				}
				break; case 0:
				partialResult = MatchAmpSingleSecondArgs(args, env, globals);
				if(partialResult!=KStream.theEmptyStream){
					if(exp!=UpgradeSymbols.Callxoperator){
						result = ApplyAmpSingleSecond(env.adjoin((Frame)partialResult.getHead()), globals);
					} else {
						result = partialResult.flatmap(new GenericInternalFunction(this, 4, new object[] {globals}));
					}
				}
				break;
			}
			 // Fallback when matching failed. Under Callxoperator the empty stream is returned.
			 // Otherwise a SymbolAtom exp is returned itself, and any other exp raises
			 // OutOfTheLanguageException.
			 if (partialResult==KStream.theEmptyStream)
			{
				if (exp==UpgradeSymbols.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					result = exp;
				}
				else throw new OutOfTheLanguageException(exp); 
			}
			
			return result;
		}
		
		/// <summary>
		/// Makes a new closure with the same closureid bound to the given env; the constructor does
		/// not read globals, so passing null has no effect.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{		
			return new Zenletia.VBUpgrade.Closures20.SinglePromotionClosure(closureid,env, null);
		}
	}
}
