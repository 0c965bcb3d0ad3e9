/*
 * Registers two matchers in an environment. The first matches only the empty compound; the second
 * matches a single expression against the ten digit characters. When the list type's body runs, it
 * installs numbered method objects under several symbols once per environment, then resets a stage
 * flag on every run. The digit property starts from an empty frame and tests the digit literals
 * from zero to nine as an interleaved stream. Each next test is deferred through a promise that
 * carries a lower label back to the class's own call dispatcher. A successful test yields the
 * incoming frame unchanged, so a match adds no bindings.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	/// <summary>
	/// Constructing an instance binds it in the given environment under FormatExpression;
	/// DefineInstance also binds it under the supplied functor.
	/// </summary>
	[SerializableAttribute]
	public class ListConstructor : TypeConstructor
	{
		/// <summary>
		/// The IsInitialized guard keeps the method table from being filled again when the body
		/// runs a second time in the same environment. Several entries share one symbol, each built
		/// with its own number, such as FormatExpr with pair methods 2 and 3 and vector methods 0
		/// and 1.
		/// </summary>
		override public void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized()) {
				env.defineMethod (SymbolAtoms.PrintList, new IntegerMethod(0, env, globals));
				env.defineMethod (SymbolAtoms.GetExprPv, new IntegerMethod(2, env, globals));
				env.defineMethod (SymbolAtoms.ProcessOperatorParameters, new IntegerMethod(3, env, globals));
				env.defineMethod (SymbolAtoms.GetExprRes, new PairMethod(0, env, globals));
				env.defineMethod (SymbolAtoms.GetExpr, new PairMethod(1, env, globals));
				env.defineMethod (SymbolAtoms.FormatExpr, new PairMethod(2, env, globals));
				env.defineMethod (SymbolAtoms.FormatExpr, new PairMethod(3, env, globals));
				env.defineMethod (SymbolAtoms.FormatExpr, new VectorMethod(0, env, globals));
				env.defineMethod (SymbolAtoms.FormatExpr, new VectorMethod(1, env, globals));
				env.defineMethod (SymbolAtoms.GetRightSideId, new VectorMethod(2, env, globals));
				env.defineMethod (SymbolAtoms.GetRightSideId, new VectorMethod(3, env, globals));
				env.defineMethod (SymbolAtoms.GetRightSideId, new SegmentMatchClosure(0, env, globals));
				env.defineMethod (SymbolAtoms.GetRightSideId, new SegmentMatchClosure(1, env, globals));
				env.defineMethod (SymbolAtoms.GetRightSideId, new SegmentMatchClosure(2, env, globals));
				env.defineMethod (SymbolAtoms.GetRightSideId, new SegmentMatchClosure(3, env, globals));
			}
			// This sits outside the guard, so PvStage is set back to FALSE on every run, even in
			// an environment that was already initialized.
			env.defineVariable (SymbolAtoms.PvStage, Globals.FALSE);
		}
		
		/// <summary>
		/// Succeeds only for the empty compound, returning the empty frame itself as the single
		/// result; any other compound yields the empty stream.
		/// </summary>
		override public Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The casts to object force a reference comparison with the shared nil instance, so a
			// separate compound object does not match here.
			if ((object)exp == (object)Compound.nil) {
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds a new instance, whose constructor already binds it under FormatExpression, then
		/// also binds functor to it and returns what defineVariable returns.
		/// </summary>
		public static Flowable DefineInstance(SymbolAtom functor, Environment env, Globals globals)
		{
			return (env.defineVariable (functor, new ListConstructor(env, globals)));
		}
		
		/// <summary>
		/// The base receives FormatExpressionArrow while type is set to FormatExpression. env and
		/// globals are stored before the self-binding, so the bound object already holds them.
		/// </summary>
		public ListConstructor(Environment e, Globals g) : base(SymbolAtoms.FormatExpressionArrow) {
			env = e;
			globals = g;
			type = SymbolAtoms.FormatExpression;
			e.defineVariable (SymbolAtoms.FormatExpression, this);
		}
		
	}
	
	/// <summary>
	/// Matches an expression that equals one of the digit characters, comparing with equalp rather
	/// than by reference.
	/// </summary>
	[SerializableAttribute]
	public class ComparisonProperty : Property
	{
		/// <summary>
		/// Tests zero first and interleaves it with a promise of label 8, which covers one through
		/// nine lazily. For exp equal to DigitThreeChar, labels 8 and 7 give empty streams, and
		/// label 6 runs MatchLiteral7, which contributes cframe. Labels 5 to 0 still follow.
		/// </summary>
		public Flowable MatchChain(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLiteral10(exp, cframe, env, globals).interleave(
				new GenericPromise( this, 8,
				                   new Object[] { exp, cframe, env, globals }));
		}
		
		/// <summary>
		/// Each MatchLiteral method has this shape: on a match, cframe passes through unchanged, so
		/// matching a digit never extends the frame; on a mismatch, it gives the empty stream. The
		/// numbering runs backward: MatchLiteral1 tests nine and MatchLiteral10 tests zero.
		/// </summary>
		public Flowable MatchLiteral1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KnownNameAtoms.DigitNineChar)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		public Flowable MatchLiteral2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KnownNameAtoms.DigitEightChar)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		public Flowable MatchLiteral3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KnownNameAtoms.DigitSevenChar)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		public Flowable MatchLiteral4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KnownNameAtoms.DigitSixChar)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		public Flowable MatchLiteral5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KnownNameAtoms.DigitFiveChar)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		public Flowable MatchLiteral6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KnownNameAtoms.DigitFourChar)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		public Flowable MatchLiteral7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KnownNameAtoms.DigitThreeChar)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		public Flowable MatchLiteral8(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KnownNameAtoms.DigitTwoChar)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		public Flowable MatchLiteral9(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KnownNameAtoms.DigitOneChar)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		/// <summary>
		/// First test of the chain, called directly from MatchChain rather than through a promise.
		/// </summary>
		public Flowable MatchLiteral10(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(KnownNameAtoms.DigitZeroChar)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		/// <summary>
		/// Continuation dispatcher for the promises built in this class. state always holds exp,
		/// cframe, env and globals in that order, and label k runs MatchLiteral k+1, then defers
		/// label k-1.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label) {
			case 8:
				return MatchLiteral9((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
					new GenericPromise( this, 7,
					                   new Object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
			case 7:
				return MatchLiteral8((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
					new GenericPromise( this, 6,
					                   new Object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
			case 6:
				return MatchLiteral7((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
					new GenericPromise( this, 5,
					                   new Object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
			case 5:
				return MatchLiteral6((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
					new GenericPromise( this, 4,
					                   new Object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
			case 4:
				return MatchLiteral5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
					new GenericPromise( this, 3,
					                   new Object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
			case 3:
				return MatchLiteral4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
					new GenericPromise( this, 2,
					                   new Object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
			case 2:
				return MatchLiteral3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
					new GenericPromise( this, 1,
					                   new Object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
			case 1:
				return MatchLiteral2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
					new GenericPromise( this, 0,
					                   new Object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
			// Last step of the chain: it tests nine and ends the stream with no further promise.
			case 0:
				return MatchLiteral1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
			
			}
			// Reached only for a label outside 0 to 8, in which case null is returned rather than
			// an empty stream.
			return result;
		}
		
		/// <summary>
		/// Binds PropDigit in the given environment to this instance, so constructing one is enough
		/// to register it.
		/// </summary>
		public ComparisonProperty(Environment e, Globals g) {
			env = e;
			globals = g;
			type = SymbolAtoms.PropDigit;
			env.defineVariable (SymbolAtoms.PropDigit, this);
		}
		
		/// <summary>
		/// Starts the chain with the empty frame, so any result frame carries no bindings. The env
		/// and globals passed here, not the stored fields, travel in each promise's state.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame frame = PairFrame.nil;
			result = MatchChain(exp, frame, env, globals);
			return result;
		}
	}
	
}
