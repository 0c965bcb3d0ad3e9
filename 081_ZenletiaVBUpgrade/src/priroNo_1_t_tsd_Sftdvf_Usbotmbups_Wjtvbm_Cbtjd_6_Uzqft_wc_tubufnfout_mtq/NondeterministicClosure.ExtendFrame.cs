/*
 * Rewrites one value expression during migration by pattern-matching on the inner type of the
 * value and choosing a conversion form from it and from the target type. SolveRule stores the
 * inner type of NewValue in the environment as TypeNewValue. TryClauses then tests its match
 * clauses in a fixed order, adjoins the first frame of the first clause that yields solutions, and
 * builds the result by applying functions looked up by symbol. TryClauses and HasSolution read
 * TypeNewValue, so SolveRule has to run first. The other methods are matchers that return either a
 * frame of bindings or the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
	
	public partial class NondeterministicClosure : ClosureAtom
	{
		/// <summary>
		/// Always succeeds: ExtensibilityValue is bound to expr, and the extended frame is returned
		/// where a solution stream is expected.
		/// </summary>
		public Flowable ExtendFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.ExtensibilityValue, (Flowable) expr));
			return cframe;
		}
		
		/// <summary>
		/// Gets NewValue's type from the symbol table, passes it to GetInnerType and defines the
		/// result as TypeNewValue. All solutions are forced so the definition is evaluated before
		/// TryClauses reads it.
		/// </summary>
		public Flowable SolveRule(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(MigrationSymbols.TypeNewValue, env.lookupVariable(MigrationSymbols.GetInnerType).apply(MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return TryClauses(env, globals);
		}
		
		public Flowable TryClauses(Environment env, Globals globals)
		{
			// Only the first solution of TypeNewValue is matched. The first clause whose matcher
			// returns a non-empty stream wins, so reordering the clauses changes which rewrite
			// applies.
			Sexp exp = env.lookupVariable(MigrationSymbols.TypeNewValue).getHead();
			Flowable sol = null;
			Frame cframe = PairFrame.nil;
			// A failed match returns the shared KStream.theEmptyStream instance, hence the
			// reference comparison. Matches from this clause also pass through internal function 2
			// before the test.
			if ((sol = DispatchSequenceMatch(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[] { env, globals }))) != KStream.theEmptyStream) {
				// Only the first frame of the solution stream is adjoined, and any later
				// alternative bindings are ignored.
				env = env.adjoin((Frame) sol.getHead());
				return env.lookupVariable(MigrationSymbols.ForceType).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons(Compound.nil)), null, globals);
			} else if ((sol = MatchSingleSymbol(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) sol.getHead());
				return env.lookupVariable(MigrationSymbols.ForceType).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons(Compound.nil)), null, globals);
			} else if ((sol = InterleaveMatches(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) sol.getHead());
				// Tests whether the assigned value equals the Nothing marker. The result passes
				// through internal function 10 before its head is checked.
				Flowable isNothing = env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons(env.lookupVariable(MigrationSymbols.NothingMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable result;
				if (isNothing.flatmap(new GenericInternalFunction(this, 10, new Object[] { env, globals })).getHead() != Globals.FALSE) {
					result = env.lookupVariable(MigrationSymbols.ForceType).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons(Compound.nil)), null, globals);
				} else if (env.lookupVariable(MigrationSymbols.IsAColor).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
					// For a color target, the value is forced to the long type and then wrapped in
					// a call to the ColorFromOleMethod identifier. The one-element compound naming
					// that method is built on first use and cached in CompoundSlot05.
					result = env.lookupVariable(MigrationSymbols.FuncallKeyword).apply(env.lookupVariable(MigrationSymbols.IdKeyword).apply((SexpressionAtoms.CompoundSlot05 != null) ? SexpressionAtoms.CompoundSlot05 : (SexpressionAtoms.CompoundSlot05 = new Compound(SexpressionAtoms.ColorFromOleMethod, Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ForceType).apply(env.lookupVariable(MigrationSymbols.LongMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				} else {
					Flowable isVariantTarget;
					// isVariantTarget is TRUE only when the symbol table's type for Var equals the
					// Variant marker and ValueSymbol differs from NewValue. In every other case it
					// is FALSE.
					if (env.lookupVariable(MigrationSymbols.EqualSymbol).apply(MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.Var).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.VariantMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
						isVariantTarget = env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
					else
						isVariantTarget = Globals.FALSE;
					// A Variant target receives the value through ResResult instead of a type
					// conversion.
					if (isVariantTarget.getHead() != Globals.FALSE) {
						result = env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons(Compound.nil), null, globals);
					} else {
						Flowable renamed;
						// renamed is non-FALSE only when TranslatingProp is set, ContainsMatch
						// holds, and renaming NewValue (with TRUE as second argument) equals
						// GenerateCaseSensitiveValueString. Otherwise it is FALSE.
						if (env.lookupVariable(MigrationSymbols.TranslatingProp).getHead() != Globals.FALSE)
							renamed = ContainsMatch(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(MigrationSymbols.EqualSymbol).apply(MUtils.the_sexecuting(MigrationSymbols.RenameIfNecessary, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.GenerateCaseSensitiveValueString).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
						else
							renamed = Globals.FALSE;
						Flowable keepsName = renamed.getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
						Flowable defaultPropertyPrinted;
						// The default-property message requires a kept name, a true
						// MatchesNoElement and a false MatchesAllElements. For example, with
						// MatchesNoElement TRUE and MatchesAllElements FALSE,
						// PrintDefaultPropertyEwiNew receives the forced-to-scalar message,
						// NewValue twice, TypeNewValue and the printed default-property parameter
						// of VarType.
						if (keepsName.getHead() != Globals.FALSE && MatchesNoElement(env, globals).getHead() != Globals.FALSE) {
							Flowable notAllMatched = MatchesAllElements(env, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
							defaultPropertyPrinted = notAllMatched.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(MigrationSymbols.PrintDefaultPropertyEwiNew).apply(env.lookupVariable(MigrationSymbols.LogmForcedToScalar).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons(env.lookupVariable(MigrationSymbols.TypeNewValue).crossCons(env.lookupVariable(MigrationSymbols.PrettyPrintDefaultPropParam).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals);
						} else {
							defaultPropertyPrinted = Globals.FALSE;
						}
						// A non-FALSE head from the message call leads to
						// GenerateGetPrimitiveValue, with FALSE as third argument. Otherwise,
						// including every case where no message was printed, the value falls back
						// to ForceType.
						result = defaultPropertyPrinted.getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.ForceType).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons(Compound.nil)), null, globals) : env.lookupVariable(MigrationSymbols.GenerateGetPrimitiveValue).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons(env.lookupVariable(MigrationSymbols.VarType).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil))), null, globals);
					}
				}
				return result;
			} else if ((sol = MatchRestFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) sol.getHead());
				Flowable isByteTarget;
				// isByteTarget is TRUE only when TypeSymbol equals the Byte marker and
				// EvaluateHeadToBoolean yields FALSE. In that case the value is forced to VarType;
				// otherwise ApplyRule handles it.
				if (env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.TypeSymbol).crossCons(env.lookupVariable(MigrationSymbols.ByteMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
					isByteTarget = EvaluateHeadToBoolean(env, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
				else
					isByteTarget = Globals.FALSE;
				return isByteTarget.getHead() == Globals.FALSE ? ApplyRule(env, globals) : env.lookupVariable(MigrationSymbols.ForceType).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons(Compound.nil)), null, globals);
			} else if ((sol = BindExpression2(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) sol.getHead());
				return EvaluateBody(env, globals);
			} else throw new OutOfTheLanguageException(SexpressionAtoms.MatchCaseKeyword);
		}
		
		/// <summary>
		/// Matches on VarType rather than on the value's type. On a match, AssertFact runs only
		/// when HasSolution is TRUE and TypeSymbol is the Byte marker; any other combination goes
		/// to ApplyDefaultRule. Without a match, the value is simply forced to VarType.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(MigrationSymbols.VarType).getHead();
			Flowable sol = null;
			Frame cframe = PairFrame.nil;
			if ((sol = MatchBindingForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) sol.getHead());
				Flowable isByteSolution = HasSolution(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.TypeSymbol).crossCons(env.lookupVariable(MigrationSymbols.ByteMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				return isByteSolution.getHead() == Globals.FALSE ? ApplyDefaultRule(env, globals) : AssertFact(env, globals);
			} else {
				cframe = PairFrame.nil;
				env = env.adjoin((Frame) cframe.getHead());
				return env.lookupVariable(MigrationSymbols.ForceType).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons(Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// Collapses the stream from InterleaveSolutions into TRUE or FALSE, so callers learn only
		/// whether TypeNewValue matched, not what it bound.
		/// </summary>
		public Flowable HasSolution(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(MigrationSymbols.TypeNewValue).getHead();
			Flowable sol = null;
			Frame cframe = PairFrame.nil;
			if ((sol = InterleaveSolutions(exp, cframe, env, globals)) != KStream.theEmptyStream) return Globals.TRUE;
			else {
				cframe = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Interleaves the solutions of CollectSolutions with a promise for internal function 27.
		/// The promise receives exp and the frame as it was on entry, so both alternatives start
		/// from the same bindings.
		/// </summary>
		public Flowable InterleaveSolutions(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame initFrame = cframe;
			Flowable sol = null;
			sol = CollectSolutions(exp, cframe, env, globals);
			return sol.interleave(new GenericPromise(this, 27, new Object[] { exp, initFrame, env, globals }));
		}
		
		public Flowable SolveGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return SolveExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Continues only when WfeHelper's functor check against StringMarker returns a non-null
		/// expression. The argument list of that expression then goes to SolveTail.
		/// </summary>
		public Flowable SolveExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.StringMarker)) != null) return SolveTail(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable SolveTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Always succeeds by binding Size to a segment over the whole argument list. For example,
		/// with arguments a and b, Size is bound to a segment of (a b) ending at nil.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Size, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// Uses the same functor check as SolveExpression, but MatchEmptyTail lets it succeed only
		/// when the argument list is empty. The frame is then returned unchanged.
		/// </summary>
		public Flowable CollectSolutions(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.StringMarker)) != null) return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Logs an upgrade message naming the Unicode GetBytes call, forcing it so the log happens
		/// before the result is built. It then returns a call to UnicodeGetBytesMethod on ResResult
		/// of ValArg applied to NewValue, with the method-name compound cached in CompoundSlot04
		/// after first use.
		/// </summary>
		public Flowable AssertFact(Environment env, Globals globals)
		{
			env.lookupVariable(MigrationSymbols.LogEwi).apply(env.lookupVariable(MigrationSymbols.LogmUpgradedToUseFunction).crossCons(((Sexp) SexpressionAtoms.UnicodeGetBytesCallName).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.FuncallKeyword).apply(env.lookupVariable(MigrationSymbols.IdKeyword).apply((SexpressionAtoms.CompoundSlot04 != null) ? SexpressionAtoms.CompoundSlot04 : (SexpressionAtoms.CompoundSlot04 = new Compound(SexpressionAtoms.UnicodeGetBytesMethod, Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.ValArg).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
	}
}
