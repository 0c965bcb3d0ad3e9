/*
 * Binds a fixed list of operator symbols in an Environment to closure objects through two chains
 * of calls, where each RegisterStep method defines one or two symbols and then calls the next
 * step. The first chain runs from RegisterStep01 to RegisterStep22, the second from RegisterStep23
 * to RegisterStep56. No step in this file calls RegisterStep23, so the second chain runs only if
 * some caller invokes it. Every closure is built from a small integer, the same env and the same
 * globals. Each definition except the last in a chain is forced with forceAllSolutions before the
 * next step runs, and the last one's unforced result becomes the chain's return value.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;
	
	[System.Serializable]
	public partial class PreludeLoader : FileBase {
		
		/// <summary>
		/// Entry to the first chain; QueryClosure3 with 3 is the only use of that type here. The
		/// result of defineVariable is cast to Sexp so forceAllSolutions can run on it; a result
		/// that is not a Sexp throws InvalidCastException here and stops every later step. The
		/// Flowable a caller gets from this method is the one produced by RegisterStep22, passed
		/// back through each return.
		/// </summary>
		public Flowable RegisterStep01(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.GreaterOperator, new QueryClosure3(3, env, globals))).forceAllSolutions();
			// Each step calls the next directly, so a chain of n steps nests n frames on the
			// stack, 22 for this chain.
			return this.RegisterStep02(env, globals);
		}
		
		/// <summary>
		/// Steps 02 to 05 share CrossProductClosure and differ only in the integer, 0 through 3 in
		/// step order. The same four consecutive integers per closure type recur for
		/// SegmentMatchClosure, QueryClosure4, QueryClosure5, SelectStream, FindStream,
		/// ExpansionClosure2, MatchClosure, QueryClosure15, QueryClosure and PatternMatchClosure.
		/// When reordering steps, move the integer together with its symbol.
		/// </summary>
		public Flowable RegisterStep02(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.LessOrEqualOperator, new CrossProductClosure(0, env, globals))).forceAllSolutions();
			return this.RegisterStep03(env, globals);
		}
		
		public Flowable RegisterStep03(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.GreaterOrEqualOperator, new CrossProductClosure(1, env, globals))).forceAllSolutions();
			return this.RegisterStep04(env, globals);
		}
		
		public Flowable RegisterStep04(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.IsOperator, new CrossProductClosure(2, env, globals))).forceAllSolutions();
			return this.RegisterStep05(env, globals);
		}
		
		public Flowable RegisterStep05(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.TypeOfIsOperator, new CrossProductClosure(3, env, globals))).forceAllSolutions();
			return this.RegisterStep06(env, globals);
		}
		
		public Flowable RegisterStep06(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.ShiftLeftOperator, new SegmentMatchClosure(0, env, globals))).forceAllSolutions();
			return this.RegisterStep07(env, globals);
		}
		
		public Flowable RegisterStep07(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.ShiftRightOperator, new SegmentMatchClosure(1, env, globals))).forceAllSolutions();
			return this.RegisterStep08(env, globals);
		}
		
		public Flowable RegisterStep08(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.ConcatOperator, new SegmentMatchClosure(2, env, globals))).forceAllSolutions();
			return this.RegisterStep09(env, globals);
		}
		
		public Flowable RegisterStep09(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.AddOperator, new SegmentMatchClosure(3, env, globals))).forceAllSolutions();
			return this.RegisterStep10(env, globals);
		}
		
		/// <summary>
		/// QueryClosure4 backs Subtract, Multiply, Divide and Modulo with 0 to 3; in the second
		/// chain these same symbols go to QueryClosure 1 to 3 and PatternMatchClosure 0 (steps 44
		/// to 47).
		/// </summary>
		public Flowable RegisterStep10(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.SubtractOperator, new QueryClosure4(0, env, globals))).forceAllSolutions();
			return this.RegisterStep11(env, globals);
		}
		
		public Flowable RegisterStep11(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.MultiplyOperator, new QueryClosure4(1, env, globals))).forceAllSolutions();
			return this.RegisterStep12(env, globals);
		}
		
		public Flowable RegisterStep12(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.DivideOperator, new QueryClosure4(2, env, globals))).forceAllSolutions();
			return this.RegisterStep13(env, globals);
		}
		
		public Flowable RegisterStep13(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.ModuloOperator, new QueryClosure4(3, env, globals))).forceAllSolutions();
			return this.RegisterStep14(env, globals);
		}
		
		public Flowable RegisterStep14(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.EscapedSubtractOperator, new QueryClosure5(0, env, globals))).forceAllSolutions();
			return this.RegisterStep15(env, globals);
		}
		
		public Flowable RegisterStep15(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.NotOperator, new QueryClosure5(1, env, globals))).forceAllSolutions();
			return this.RegisterStep16(env, globals);
		}
		
		public Flowable RegisterStep16(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.PreIncrementOperator, new QueryClosure5(2, env, globals))).forceAllSolutions();
			return this.RegisterStep17(env, globals);
		}
		
		public Flowable RegisterStep17(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.PreDecrementOperator, new QueryClosure5(3, env, globals))).forceAllSolutions();
			return this.RegisterStep18(env, globals);
		}
		
		/// <summary>
		/// SelectStream covers Cast, CastAs, BitNot and Dot with 0 to 3; Cast, CastAs and BitNot
		/// are defined only in steps 18 to 20 in this file.
		/// </summary>
		public Flowable RegisterStep18(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.CastOperator, new SelectStream(0, env, globals))).forceAllSolutions();
			return this.RegisterStep19(env, globals);
		}
		
		public Flowable RegisterStep19(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.CastAsOperator, new SelectStream(1, env, globals))).forceAllSolutions();
			return this.RegisterStep20(env, globals);
		}
		
		public Flowable RegisterStep20(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.BitNotOperator, new SelectStream(2, env, globals))).forceAllSolutions();
			return this.RegisterStep21(env, globals);
		}
		
		public Flowable RegisterStep21(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.DotOperator, new SelectStream(3, env, globals))).forceAllSolutions();
			return this.RegisterStep22(env, globals);
		}
		
		/// <summary>
		/// Ends the first chain: PostIncrementOperator is forced like every earlier definition, but
		/// PostDecrementOperator on the next line is not.
		/// </summary>
		public Flowable RegisterStep22(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.PostIncrementOperator, new PatternClosure(0, env, globals))).forceAllSolutions();
			// Returned as Flowable without the Sexp cast or forceAllSolutions, so forcing it, if
			// needed, is left to whoever called RegisterStep01. No further step is called from
			// here, which is why the first chain stops at 22.
			return env.defineVariable(Symbols.PostDecrementOperator, new PatternClosure(1, env, globals));
		}
		
		/// <summary>
		/// Start of the second chain. Steps 23 to 30 bind Conditional, Or, OrElse and And through
		/// FindStream 0 to 3, then AndAlso, BitOr, BitXor and Xor through ExpansionClosure2 0 to 3;
		/// the first chain defines none of these eight symbols.
		/// </summary>
		public Flowable RegisterStep23(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.ConditionalOperator, new FindStream(0, env, globals))).forceAllSolutions();
			return this.RegisterStep24(env, globals);
		}
		
		public Flowable RegisterStep24(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.OrOperator, new FindStream(1, env, globals))).forceAllSolutions();
			return this.RegisterStep25(env, globals);
		}
		
		public Flowable RegisterStep25(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.OrElseOperator, new FindStream(2, env, globals))).forceAllSolutions();
			return this.RegisterStep26(env, globals);
		}
		
		public Flowable RegisterStep26(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.AndOperator, new FindStream(3, env, globals))).forceAllSolutions();
			return this.RegisterStep27(env, globals);
		}
		
		public Flowable RegisterStep27(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.AndAlsoOperator, new ExpansionClosure2(0, env, globals))).forceAllSolutions();
			return this.RegisterStep28(env, globals);
		}
		
		public Flowable RegisterStep28(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.BitOrOperator, new ExpansionClosure2(1, env, globals))).forceAllSolutions();
			return this.RegisterStep29(env, globals);
		}
		
		public Flowable RegisterStep29(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.BitXorOperator, new ExpansionClosure2(2, env, globals))).forceAllSolutions();
			return this.RegisterStep30(env, globals);
		}
		
		public Flowable RegisterStep30(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.XorOperator, new ExpansionClosure2(3, env, globals))).forceAllSolutions();
			return this.RegisterStep31(env, globals);
		}
		
		/// <summary>
		/// Steps 31 to 34 define nothing and only forward, keeping the numbered chain connected
		/// from step 30 to step 35; removing one means rewiring the step before it.
		/// </summary>
		public Flowable RegisterStep31(Environment env, Globals globals) {
			return this.RegisterStep32(env, globals);
		}
		
		public Flowable RegisterStep32(Environment env, Globals globals) {
			return this.RegisterStep33(env, globals);
		}
		
		public Flowable RegisterStep33(Environment env, Globals globals) {
			return this.RegisterStep34(env, globals);
		}
		
		public Flowable RegisterStep34(Environment env, Globals globals) {
			return this.RegisterStep35(env, globals);
		}
		
		/// <summary>
		/// From here to step 56 the second chain defines, in the same order, the symbols the first
		/// chain defined in steps 01 to 22, but with other closure types. Which binding is in
		/// effect afterwards depends on which chain ran last and on how defineVariable treats a
		/// name that is already defined.
		/// </summary>
		public Flowable RegisterStep35(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.GreaterOperator, new MatchClosure(0, env, globals))).forceAllSolutions();
			return this.RegisterStep36(env, globals);
		}
		
		public Flowable RegisterStep36(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.LessOrEqualOperator, new MatchClosure(1, env, globals))).forceAllSolutions();
			return this.RegisterStep37(env, globals);
		}
		
		public Flowable RegisterStep37(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.GreaterOrEqualOperator, new MatchClosure(2, env, globals))).forceAllSolutions();
			return this.RegisterStep38(env, globals);
		}
		
		public Flowable RegisterStep38(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.IsOperator, new MatchClosure(3, env, globals))).forceAllSolutions();
			return this.RegisterStep39(env, globals);
		}
		
		/// <summary>
		/// QueryClosure15 takes TypeOfIs, ShiftLeft, ShiftRight and Concat with 0 to 3, where the
		/// first chain used CrossProductClosure 3 and SegmentMatchClosure 0 to 2.
		/// </summary>
		public Flowable RegisterStep39(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.TypeOfIsOperator, new QueryClosure15(0, env, globals))).forceAllSolutions();
			return this.RegisterStep40(env, globals);
		}
		
		public Flowable RegisterStep40(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.ShiftLeftOperator, new QueryClosure15(1, env, globals))).forceAllSolutions();
			return this.RegisterStep41(env, globals);
		}
		
		public Flowable RegisterStep41(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.ShiftRightOperator, new QueryClosure15(2, env, globals))).forceAllSolutions();
			return this.RegisterStep42(env, globals);
		}
		
		public Flowable RegisterStep42(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.ConcatOperator, new QueryClosure15(3, env, globals))).forceAllSolutions();
			return this.RegisterStep43(env, globals);
		}
		
		/// <summary>
		/// QueryClosure takes Add, Subtract, Multiply and Divide with 0 to 3; Add was
		/// SegmentMatchClosure 3 in the first chain, the rest QueryClosure4 0 to 2.
		/// </summary>
		public Flowable RegisterStep43(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.AddOperator, new QueryClosure(0, env, globals))).forceAllSolutions();
			return this.RegisterStep44(env, globals);
		}
		
		public Flowable RegisterStep44(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.SubtractOperator, new QueryClosure(1, env, globals))).forceAllSolutions();
			return this.RegisterStep45(env, globals);
		}
		
		public Flowable RegisterStep45(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.MultiplyOperator, new QueryClosure(2, env, globals))).forceAllSolutions();
			return this.RegisterStep46(env, globals);
		}
		
		public Flowable RegisterStep46(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.DivideOperator, new QueryClosure(3, env, globals))).forceAllSolutions();
			return this.RegisterStep47(env, globals);
		}
		
		/// <summary>
		/// PatternMatchClosure takes Modulo, EscapedSubtract, Not and PreIncrement with 0 to 3,
		/// where the first chain used QueryClosure4 3 and QueryClosure5 0 to 2.
		/// </summary>
		public Flowable RegisterStep47(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.ModuloOperator, new PatternMatchClosure(0, env, globals))).forceAllSolutions();
			return this.RegisterStep48(env, globals);
		}
		
		public Flowable RegisterStep48(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.EscapedSubtractOperator, new PatternMatchClosure(1, env, globals))).forceAllSolutions();
			return this.RegisterStep49(env, globals);
		}
		
		public Flowable RegisterStep49(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.NotOperator, new PatternMatchClosure(2, env, globals))).forceAllSolutions();
			return this.RegisterStep50(env, globals);
		}
		
		public Flowable RegisterStep50(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.PreIncrementOperator, new PatternMatchClosure(3, env, globals))).forceAllSolutions();
			return this.RegisterStep51(env, globals);
		}
		
		/// <summary>
		/// Steps 51 to 54 only forward. At this position the first chain bound CastOperator,
		/// CastAsOperator and BitNotOperator; the second chain defines none of them, so they keep
		/// whatever steps 18 to 20 bound, if the first chain ran.
		/// </summary>
		public Flowable RegisterStep51(Environment env, Globals globals) {
			return this.RegisterStep52(env, globals);
		}
		
		public Flowable RegisterStep52(Environment env, Globals globals) {
			return this.RegisterStep53(env, globals);
		}
		
		public Flowable RegisterStep53(Environment env, Globals globals) {
			return this.RegisterStep54(env, globals);
		}
		
		public Flowable RegisterStep54(Environment env, Globals globals) {
			return this.RegisterStep55(env, globals);
		}
		
		/// <summary>
		/// InterleavingClosure takes 0, 1 and 2 across steps 55 and 56, the only type in this file
		/// used three times.
		/// </summary>
		public Flowable RegisterStep55(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.DotOperator, new InterleavingClosure(0, env, globals))).forceAllSolutions();
			return this.RegisterStep56(env, globals);
		}
		
		/// <summary>
		/// Mirrors RegisterStep22: PostIncrementOperator is forced, and PostDecrementOperator is
		/// defined and returned unforced as the value of the whole second chain, which has nested
		/// 34 frames by this point.
		/// </summary>
		public Flowable RegisterStep56(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.PostIncrementOperator, new InterleavingClosure(1, env, globals))).forceAllSolutions();
			return env.defineVariable(Symbols.PostDecrementOperator, new InterleavingClosure(2, env, globals));
		}
	}
}
