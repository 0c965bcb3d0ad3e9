/*
 * Matches an expression against one of thirteen head symbols and, on a match, binds the
 * expression's arguments in the current frame under one shared sequence symbol. Each
 * EvaluateClauseNN tests its own symbol and hands the tail of the matched compound to
 * ForwardClauseNN, which passes it to the BindSegment method numbered one higher. A miss returns
 * the empty stream instead. None of the clause methods here call BindSegment01, which has the same
 * body as the other BindSegment methods.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq {
	public partial class BindingClosure : ClosureAtom {
		/// <summary>
		/// Binds the sequence symbol to exp with no head-symbol check first, and returns the frame
		/// that holds that binding.
		/// </summary>
		public Flowable BindSegment01(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// The result of addBinding is assigned back to cframe and returned, so the caller
			// receives the frame that addBinding produces rather than the one passed in.
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateClause01(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The checker's result replaces exp, and a null result counts as no match. The cast to
			// Compound below relies on a non-null result being a compound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.ExitFor)) != null) {
				// cdr drops the head symbol, so only the arguments after ExitFor reach the binding
				// step.
				return ForwardClause01(((Compound) exp).cdr, cframe, env, globals);
			}
			// On a miss the caller gets an empty stream, not a frame, so this clause adds no
			// results.
			return KStream.theEmptyStream;
		}
		public Flowable ForwardClause01(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Passes exp as both the list to bind and iseg, so both arguments refer to the same
			// list.
			return BindSegment02(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment02(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Every BindSegment method uses the same SequenceSymbol key, so the key alone does not
			// show which clause made the binding.
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateClause02(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The same check as the ExitFor clause, keyed on the For symbol.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.For)) != null) {
				// Example: if the check returns a For compound whose tail is (i 1 10), then (i 1
				// 10) goes to ForwardClause02. BindSegment03 then binds SequenceSymbol to a
				// SegmentAtom built from (i 1 10) and Compound.nil.
				return ForwardClause02(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ForwardClause02(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment03(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment03(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateClause03(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Uses the While symbol. A match ends in BindSegment04, following the same
			// tail-forwarding path as the clauses above.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.While)) != null) {
				return ForwardClause03(((Compound) exp).cdr, cframe, env, globals);
			}
			// A non-matching expression yields the shared empty stream and never touches cframe.
			return KStream.theEmptyStream;
		}
		public Flowable ForwardClause03(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment04(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment04(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateClause04(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Uses the Do symbol. The arguments after the head go to ForwardClause04 and then to
			// BindSegment05.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.Do)) != null) {
				return ForwardClause04(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ForwardClause04(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment05(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment05(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateClause05(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Uses the Scale symbol. A match is bound by BindSegment06.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.Scale)) != null) {
				return ForwardClause05(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ForwardClause05(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment06(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment06(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateClause06(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Uses the Pset symbol. A match is bound by BindSegment07.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.Pset)) != null) {
				return ForwardClause06(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ForwardClause06(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment07(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment07(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateClause07(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Uses the Line symbol. A match is bound by BindSegment08.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.Line)) != null) {
				return ForwardClause07(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ForwardClause07(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment08(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment08(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateClause08(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Uses the Circle symbol. A match is bound by BindSegment09.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.Circle)) != null) {
				return ForwardClause08(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ForwardClause08(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment09(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment09(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateClause09(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Uses the With symbol. A match is bound by BindSegment10.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.With)) != null) {
				return ForwardClause09(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ForwardClause09(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment10(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment10(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateClause10(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Uses the FilePut symbol. A match is bound by BindSegment11.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.FilePut)) != null) {
				return ForwardClause10(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ForwardClause10(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment11(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment11(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateClause11(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Uses the Seek symbol. A match is bound by BindSegment12.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.Seek)) != null) {
				return ForwardClause11(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ForwardClause11(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment12(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment12(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateClause12(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Uses the MidbAssign symbol. A match is bound by BindSegment13.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.MidbAssign)) != null) {
				return ForwardClause12(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ForwardClause12(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment13(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment13(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateClause13(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Uses the SetTime symbol, the last clause in the chain. A match ends in
			// BindSegment14.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.SetTime)) != null) {
				return ForwardClause13(((Compound) exp).cdr, cframe, env, globals);
			}
			// As in every clause, the empty stream is the only result for an expression whose head
			// does not match.
			return KStream.theEmptyStream;
		}
		public Flowable ForwardClause13(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Forwards the SetTime arguments to BindSegment14, the highest-numbered binding
			// method.
			return BindSegment14(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment14(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Like the other BindSegment methods, stores the whole argument list as one
			// SegmentAtom with Compound.nil as its second argument, rather than binding each
			// argument separately.
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
	}
}
