/*
 * QueryClosure3 is a closure atom whose apply picks one of 25 argument-binding and evaluation
 * pairs by its stored id. Each case first turns the call arguments into a stream of frames. If
 * that stream is not empty, the case normally evaluates a body in env extended with the head
 * frame. For ids 1, 10, 12 and 15, when exp is CallXOperator, it instead flat-maps every frame
 * through call labels 3, 43, 49 or 54. The nested ClauseMatcher matches RubyObject& forms whose
 * first argument is one of three menu type shapes and binds the remaining arguments under
 * MenuProps. Its continuations come back through call(label, state, arg), where state holds the
 * captured arguments and arg is the frame from the preceding stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5 {

	public partial class QueryClosure3: ClosureAtom {

		/// <summary>
		/// Selects the case apply runs and is handed on by getcopy, so a copy behaves like the
		/// original. A value outside 0 to 24 matches no case, leaves both stream and result null,
		/// skips the empty-stream fallback because null is not theEmptyStream, and makes apply
		/// return null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only cid is stored and env goes to the base class; globals is not kept, which is why
		/// getcopy can pass null for it.
		/// </summary>
		public QueryClosure3(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}

		/// <summary>
		/// An empty binding stream means the arguments did not fit that case's pattern. In the
		/// plain path only the first frame is used and any further frames are dropped. In the
		/// CallXOperator path every frame is processed.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable result = null;
			Flowable stream = null;

			switch (closureid) {
			case 0:
				stream = BindInitialArgument(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = EvaluateInitial(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 1:
				stream = BindCallArguments(args, env, globals);
				if (stream != KStream.theEmptyStream) {
					// With CallXOperator, each frame in the stream goes to this closure's call
					// with label 3, and globals is captured in the state array. Any other exp
					// evaluates only the head frame.
					if (exp != MigrationSymbols.CallXOperator)
						result = EvaluateCall(env.adjoin((Frame) stream.getHead()), globals);
					else
						result = stream.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
				}
				break;
			case 2:
				stream = BindFourArguments(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = EvaluateSequence2(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 3:
				stream = BindPairArguments(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = EvaluateSequence(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 4:
				stream = BindSingleArgument4(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = Execute(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 5:
				stream = BindSingleElement(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = Resolve(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 6:
				stream = MakeArgumentFrame(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = EvaluateEntry(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 7:
				stream = BindSingleArgument(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = Execute2(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 8:
				stream = BindSingleTerm(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = Collect(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 9:
				stream = BindEntryArguments(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = EvaluateEntry2(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 10:
				stream = BindQueryArguments(args, env, globals);
				if (stream != KStream.theEmptyStream) {
					if (exp != MigrationSymbols.CallXOperator)
						result = EvaluateQuery(env.adjoin((Frame) stream.getHead()), globals);
					else
						result = stream.flatmap(new GenericInternalFunction(this, 43, new object[] { globals }));
				}
				break;
			case 11:
				stream = BindMenuArguments(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = EvaluateMenu(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 12:
				stream = RunSingleQuery(args, env, globals);
				if (stream != KStream.theEmptyStream) {
					if (exp != MigrationSymbols.CallXOperator)
						result = EvaluateQueryResult(env.adjoin((Frame) stream.getHead()), globals);
					else
						result = stream.flatmap(new GenericInternalFunction(this, 49, new object[] { globals }));
				}
				break;
			case 13:
				stream = BindSingleTerm2(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = EvaluateBody2(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 14:
				stream = BindInputArguments(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = LookupInput(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 15:
				stream = BindSequenceArguments(args, env, globals);
				if (stream != KStream.theEmptyStream) {
					if (exp != MigrationSymbols.CallXOperator)
						result = EvaluateSequenceMatch(env.adjoin((Frame) stream.getHead()), globals);
					else
						result = stream.flatmap(new GenericInternalFunction(this, 54, new object[] { globals }));
				}
				break;
			case 16:
				stream = ParseSingleOperand(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = EvaluateConditional(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 17:
				stream = MakeSingleFrame(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = UpdateAccumulator(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 18:
				stream = BindSingleFrame(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = UpdateVariable(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 19:
				stream = BindTermArguments(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = EvaluateTerm(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 20:
				stream = BindSingleArgument2(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = EvaluateBodyEntry(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 21:
				stream = BindHead(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = EvaluateWithDefinitions(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 22:
				stream = BindSingleOperand(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = EvaluateRuleQuery(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 23:
				stream = BindSingleArgument3(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = BeginProcessing(env.adjoin((Frame) stream.getHead()), globals);
				break;
			case 24:
				stream = BindThreeArguments(args, env, globals);
				if (stream != KStream.theEmptyStream)
					result = ApplyConditionalUpdate(env.adjoin((Frame) stream.getHead()), globals);
				break;
			}

			// Runs only when binding failed, because a successful case never leaves stream equal
			// to theEmptyStream. A CallXOperator exp yields no results, a symbol exp is returned
			// unchanged, and any other expression throws OutOfTheLanguageException.
			if (stream == KStream.theEmptyStream) {
				if (exp == MigrationSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// Rebinds the same closure id to a new environment. Null is passed for globals because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new QueryClosure3(closureid, env, null);
		}

		[System.Serializable]
		public partial class ClauseMatcher: Property {

			// (RubyObject& element props...)
			public Flowable MatchRubyObject(Sexp exp, Frame cframe, Environment env, Globals globals){
				// The functor check reassigns exp to its non-null result, which is then cast to
				// Compound so that its cdr, the arguments after the functor, can be matched. A
				// null result means a different functor and gives the empty stream.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RubyObjectAmpersand)) != null)
					return MatchRubyObjectArgs(((Compound) exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
			}

			public Flowable MatchRubyObjectArgs(Compound exp, Frame cframe, Environment env, Globals globals){
				// An empty argument list fails, so at least the menu element is required. For
				// (RubyObject& (Type& X) a b), each frame from matching (Type& X) reaches label 3
				// along with the rest (a b), and BindMenuProps binds them.
				if (exp != Compound.nil) {
					return MatchMenuElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
				}
				return KStream.theEmptyStream;
			}

			public Flowable BindMenuProps(Compound exp, Frame cframe, Environment env, Globals globals){
				// Both arguments receive the same list, so the segment starts at exp itself.
				return BindMenuPropsSegment(exp, exp, cframe, env, globals);
			}

			public Flowable BindMenuPropsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
				// Binds MenuProps to a segment that runs from exp to nil, which is every remaining
				// argument. With no extra arguments the segment is empty and the match still
				// succeeds. The extended frame is returned directly as a one-result stream.
				return cframe = cframe.addBinding(new Binding(MigrationSymbols.MenuProps, new SegmentAtom(exp, Compound.nil)));
			}

			// (Type& MainMenu) | (Type& MenuName) | (TypeDot (Id& Namespace) (Id& MenuName))
			public Flowable MatchMenuElement(Sexp exp, Frame cframe, Environment env, Globals globals){
				// The incoming frame is saved so that the deferred alternatives run against the
				// frame as it was passed in.
				Frame origFrame = cframe;
				Flowable result = MatchTypeMainMenu(exp, cframe, env, globals);
				// The MainMenu alternative runs now. The promise re-enters call with label 2,
				// which tries the MenuName alternative and chains label 1 for TypeDot, and
				// interleave merges the three result streams.
				return result.interleave(new GenericPromise(this, 2, new object[] { exp, origFrame, env, globals }));
			}

			/// <summary>
			/// A named target for call label 1, the third alternative.
			/// </summary>
			public Flowable MatchTypeDotAlternative(Sexp exp, Frame cframe, Environment env, Globals globals){
				return MatchTypeDot(exp, cframe, env, globals);
			}

			/// <summary>
			/// A named target for call label 2, the second alternative.
			/// </summary>
			public Flowable MatchTypeMenuNameAlternative(Sexp exp, Frame cframe, Environment env, Globals globals){
				return MatchTypeMenuName(exp, cframe, env, globals);
			}

			public Flowable MatchTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals){
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeDotKeyword)) != null)
					return MatchTypeDotArgs(((Compound) exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
			}

			public Flowable MatchTypeDotArgs(Compound exp, Frame cframe, Environment env, Globals globals){
				if (exp != Compound.nil) {
					// The namespace Id& is matched first. Each resulting frame is passed to label
					// 0 together with the remaining list, which must then hold the menu-name Id&.
					return MatchIdNamespace(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchTypeDotTail(Compound exp, Frame cframe, Environment env, Globals globals){
				// Exactly one element must remain, so (TypeDot (Id& ns) (Id& m) extra) and
				// (TypeDot (Id& ns)) both fail.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
					return MatchIdMenuName(exp.car, cframe, env, globals);
				return KStream.theEmptyStream;
			}

			public Flowable MatchIdMenuName(Sexp exp, Frame cframe, Environment env, Globals globals){
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdAmpersand)) != null)
					return MatchIdMenuNameText(((Compound) exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
			}

			public Flowable MatchIdMenuNameText(Compound exp, Frame cframe, Environment env, Globals globals){
				// Succeeds only for exactly one argument that is equalp to MenuNameText. The frame
				// is returned unchanged, so this step and the other Text matchers test the shape
				// without adding bindings.
				if (exp != Compound.nil && 
					exp.cdr == Compound.nil && 
					exp.car.equalp(SExpressionAtoms.MenuNameText)) {
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchIdNamespace(Sexp exp, Frame cframe, Environment env, Globals globals){
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdAmpersand)) != null)
					return MatchIdNamespaceText(((Compound) exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
			}

			public Flowable MatchIdNamespaceText(Compound exp, Frame cframe, Environment env, Globals globals){
				if (exp != Compound.nil && 
					exp.cdr == Compound.nil && 
					exp.car.equalp(SExpressionAtoms.VbNamespaceName)) {
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Uses the same Type&amp; functor as MatchTypeMainMenu and differs only in the atom it
			/// expects, so both alternatives can test the same exp.
			/// </summary>
			public Flowable MatchTypeMenuName(Sexp exp, Frame cframe, Environment env, Globals globals){
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)
					return MatchTypeMenuNameText(((Compound) exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
			}

			public Flowable MatchTypeMenuNameText(Compound exp, Frame cframe, Environment env, Globals globals){
				if (exp != Compound.nil && 
					exp.cdr == Compound.nil && 
					exp.car.equalp(SExpressionAtoms.MenuNameText)) {
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchTypeMainMenu(Sexp exp, Frame cframe, Environment env, Globals globals){
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)
					return MatchTypeMainMenuText(((Compound) exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Accepts only a single argument that is equalp to MainMenuSuffix. Anything else under
			/// Type&amp; is left for the MenuName alternative.
			/// </summary>
			public Flowable MatchTypeMainMenuText(Compound exp, Frame cframe, Environment env, Globals globals){
				if (exp != Compound.nil && 
					exp.cdr == Compound.nil && 
					exp.car.equalp(SExpressionAtoms.MainMenuSuffix)) {
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Labels 0 and 3 take the frame produced by the previous stream from arg. Labels 1 and
			/// 2 ignore arg and use the frame stored in state[1], which is origFrame. An unknown
			/// label returns null.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg){
				Flowable result = null;
				switch (label) {
				case 0:
					result = MatchTypeDotTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					result = MatchTypeDotAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 2:
					Flowable stream = MatchTypeMenuNameAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					// The same four captured values are packed into a new array for label 1, so
					// the TypeDot alternative sees the same expression, frame, environment and
					// globals.
					result = stream.interleave(new GenericPromise(this, 1, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 3:
					result = BindMenuProps((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				return result;
			}
		}
	}
}
