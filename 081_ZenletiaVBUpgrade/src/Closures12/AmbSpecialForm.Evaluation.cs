/*
 * Tests and rebuilds s-expression terms as relations: each method takes a term and a Frame of
 * bindings and returns a Flowable stream of frames, where the frame itself means one success and
 * KStream.theEmptyStream means no match. Most methods come in pairs: a Require/Dispatch method
 * checks the term's functor with WfeHelper.wfeFunctorCheckExpression, then a Match/Bind method
 * checks the argument list and its length. Longer chains such as ProcessChoiceForm →
 * EvalFormDispatch → DispatchAmbForm → BindAmbArguments → EvalSingleTail → EvalInterleaved hand
 * their remaining work to numbered GenericInternalFunction or GenericPromise continuations, which
 * receive env and globals in their argument arrays. DefineAmbSearch and BuildAmbFallback instead
 * evaluate functions looked up in the environment to bind a variable and build a new call term.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures12 {
	public partial class AmbSpecialForm : ClosureAtom {

		/// <summary>
		/// Succeeds only for a term whose functor is IdType and whose single argument equals
		/// ItemsName. wfeFunctorCheckExpression returns null when the functor does not match, so
		/// the cast to Compound is reached only on a match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
				return MatchSingleOperand((( Compound ) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Takes the argument list. A one-element list is required: nil (no arguments) and lists
		/// with a second element both fail. The unchanged frame is returned, because this check
		/// binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(VbFunctionMap.ItemsName))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Same shape as RequireSingleOperand, but the single IdType argument must equal KeysName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireAlternateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
				return MatchAlternateOperand((( Compound ) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Takes the argument list and accepts exactly one argument equal to KeysName. It returns
		/// the incoming frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(VbFunctionMap.KeysName))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds ResFunId, adds an import, and returns the stream for a nested call term built from
		/// the Dictionary variable, the ResFunId variable, a generic cast to object, a ToArray call
		/// and a GetUpperBound call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAmbSearch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Sexp ) env.defineVariable(SymbolCatalog.ResFunId, (env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.FunId).crossCons(env.lookupVariable(SymbolCatalog.IdType).apply(VbFunctionMap.CompoundSlot021 != null ? VbFunctionMap.CompoundSlot021 : VbFunctionMap.CompoundSlot021 = new Compound(VbFunctionMap.KeysName, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) ? env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot021, null, globals) : env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot022 != null ? VbFunctionMap.CompoundSlot022 : VbFunctionMap.CompoundSlot022 = new Compound(VbFunctionMap.ValuesName, Compound.nil), null, globals))).forceAllSolutions();
			// Each CompoundSlot field is filled on first use and reused after that, so later calls
			// share one Compound instance.
			env.lookupVariable(SymbolCatalog.AddImport).apply(VbFunctionMap.CompoundSlot020 != null ? VbFunctionMap.CompoundSlot020 : VbFunctionMap.CompoundSlot020 = new Compound(VbFunctionMap.LinqNamespace, Compound.nil), null, globals).forceAllSolutions();
			// Builds Call(Dot(Dot(ArrowRes(Dictionary), ResFunId), Generic(CastName, Object())))
			// with no call arguments. The inner Dot selects the member named by ResFunId.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable castCall = env.lookupVariable(SymbolCatalog.CallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Dictionary).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResFunId).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.GenericId).apply((( Sexp ) VbFunctionMap.CastName).crossCons(env.lookupVariable(SymbolCatalog.ObjectKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			// Wraps castCall as Call(Dot(castCall, Id(ToArrayName))), again with an empty argument
			// list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable toArrayCall = env.lookupVariable(SymbolCatalog.CallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(castCall.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot019 != null ? VbFunctionMap.CompoundSlot019 : VbFunctionMap.CompoundSlot019 = new Compound(VbFunctionMap.ToArrayName, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			// The outermost call invokes GetUpperBoundName on the ToArray result. Its one argument
			// is FileAttributeNormalValue.
			return env.lookupVariable(SymbolCatalog.CallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(toArrayCall.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot018 != null ? VbFunctionMap.CompoundSlot018 : VbFunctionMap.CompoundSlot018 = new Compound(VbFunctionMap.GetUpperBoundName, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons((( Sexp ) VbFunctionMap.FileAttributeNormalValue).crossCons(Compound.nil)), null, globals);
		}


		/// <summary>
		/// Accepts only ParamListType terms and hands their argument list to ProcessChoiceOperands.
		/// Other terms fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessChoiceForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
				return ProcessChoiceOperands((( Compound ) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Needs at least one operand, so an empty parameter list yields no solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessChoiceOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// For each solution of the first operand, continuation 27 runs first. Each of its
				// results then goes to continuation 29 together with the untouched rest of the
				// list, so solutions multiply through both stages in order.
				return (((EvalFormDispatch( exp.car , cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new Object[] {env, globals}))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new Object[] {exp.cdr, env, globals}))));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Starts the sequence walk with the whole list as both the current position and the
		/// initial segment. The initial segment (iseg) is only passed on to the multi-solution
		/// continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFromStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvalSequenceLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the list while each element yields exactly one frame, updating the frame in place
		/// instead of building nested streams. When an element yields several frames, the walk
		/// stops and continuation 28 resumes from the following element for each frame. If any
		/// element fails, the whole sequence fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSequenceLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// exp advances only after a successful element, so on failure it still points at
				// the failing element.
				if ((v = EvalSubexpression( exp.car , frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					exp = exp.cdr;
					// A singleton stream's head is the next frame. Example: with three elements
					// that each return one frame, the loop runs three times and never calls
					// flatmap.
					if (v.isSingletonStream()) {
						frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) v.getHead();
					}
					else {
						return (v.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, new Object[] {exp, iseg, env, globals})));
					}
				}
				else {
					// exp is non-nil here, so CompleteSequence returns the empty stream.
					return CompleteSequence(exp, cframe, env, globals);
				}
			}
			// The loop has consumed the list, so exp is nil and CompleteSequence returns cframe.
			// DispatchLoopForm hands back the frame it receives, so this matches the frame tracked
			// in the loop.
			return CompleteSequence(exp, cframe, env, globals);
		}


		/// <summary>
		/// Each sequence element must be a DefaultValue term, checked by DispatchLoopForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSubexpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return DispatchLoopForm(exp, cframe, env, globals);
		}


		/// <summary>
		/// Succeeds with the given frame only when the list is fully consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Accepts a DefaultValue term, and CompleteLoopForm then requires it to have no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchLoopForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefaultValue)) != null) {
				return CompleteLoopForm((( Compound ) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Example: (DefaultValue) has nil arguments and succeeds, while (DefaultValue x) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteLoopForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Looks up GetTypeSymbol and GetCompleteName through MUtils.the_sexecuting against the
		/// SymbolTable variable. It takes the type of the Dictionary variable and its complete
		/// name, then compares that name with ScriptingDictionaryName through EqualQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAmbFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.EqualQuery).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable))).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTable))).apply((env.lookupVariable(SymbolCatalog.Dictionary).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(((( Sexp ) VbFunctionMap.ScriptingDictionaryName).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Evaluation entry used by ProcessChoiceOperands for each choice operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFormDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvalExpressionFlow(exp, cframe, env, globals);
		}


		/// <summary>
		/// First matches the term as a DotType form. Each resulting frame is then passed to
		/// continuation 25 along with the original term.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalExpressionFlow(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
			v = DispatchAmbForm(exp, cframe, env, globals);
			// exp still holds the original term here, because DispatchAmbForm received its own
			// copy of the reference.
			return v.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new Object[] {exp, env, globals}));
		}


		/// <summary>
		/// Records the whole term under Exp in the frame that addBinding returns, and passes that
		/// frame on as the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAmbExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, exp));
			return cframe;
		}
		/// <summary>
		/// Accepts DotType terms and forwards their argument list to BindAmbArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAmbForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
				return BindAmbArguments((( Compound ) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Requires exactly two arguments. The first is bound to Dictionary and the second is
		/// evaluated by EvalSingleTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAmbArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The binding is made before the arity check on the rest. A later failure returns
				// the empty stream, so the extended frame is simply dropped.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Dictionary, exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Passes only when exactly one element remains. Example: (a b) proceeds with b, while
			// (a) and (a b c) both fail.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return EvalSingleTail( exp.car , cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Runs EvalInterleaved on the second DotType argument, then sends each result frame to
		/// continuation 24 with that argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
			v = EvalInterleaved(exp, cframe, env, globals);
			return v.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new Object[] {exp, env, globals}));
		}


		/// <summary>
		/// Binds FunId to the given term in the frame returned by addBinding, and yields that frame
		/// as the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FunId, exp));
			return cframe;
		}
		/// <summary>
		/// v holds the incoming frame so the deferred branch starts from the same bindings as the
		/// first branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame v = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable q = null;
			q = ExtractFunctorArguments(exp, cframe, env, globals);
			// Merges the ExtractFunctorArguments solutions with a second stream created lazily by
			// promise 23. Interleaving lets results from both alternatives appear even if one
			// stream is long.
			return q.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 23, new Object[] {exp, v, env, globals}));
		}


		/// <summary>
		/// Forwarding entry into InterleaveDispatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalInterleaveForward(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return InterleaveDispatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts IdType terms and passes their argument list to MatchLeadingAtomFrame. Any other
		/// term gives no solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
				return MatchLeadingAtomFrame((( Compound ) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


	}


}
