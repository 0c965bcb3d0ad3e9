/*
 * Defines a type constructor whose body installs seven rule methods in the environment once, sets
 * four boolean flags to FALSE and computes CutNamespace. match accepts a two-element argument list
 * and binds XSymbol and YSymbol. execbody then runs ApplyMatchedRule, which checks YSymbol's value
 * against IdKeyword and, on success, applies the SetIsInDot result to (TRUE).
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
using System.Runtime.CompilerServices;
[System.Serializable]
	public class TypeDefinition : TypeConstructor {
			/// <summary>
			/// Binds functor in env to a new TypeDefinition built on that same env, whose
			/// constructor also binds RIdentifier there.
			/// </summary>
			public static Flowable RegisterDefinition(SymbolAtom functor, Environment env, Globals globals) {
				return env.defineVariable(functor, (Flowable)(new TypeDefinition(env, globals)));
			}

		public override void execbody(Environment env, Globals globals) {
			// The method definitions are skipped once the environment reports itself initialized,
			// while the variable definitions below run on every call.
			if (!env.IsInitialized()) {
				env.defineMethod(ExpressionSymbols.CloneInfo, (Flowable)(new RuleClosure((Int32)0, env, globals)));
				env.defineMethod(ExpressionSymbols.SetInsideCall, (Flowable)(new RuleClosure((Int32)1, env, globals)));
				env.defineMethod(ExpressionSymbols.SetIsRefParam, (Flowable)(new RuleClosure((Int32)2, env, globals)));
				env.defineMethod(ExpressionSymbols.SetIsOutParam, (Flowable)(new RuleClosure((Int32)3, env, globals)));
				env.defineMethod(ExpressionSymbols.SetIsConstantExpression, (Flowable)(new ConjunctionClosure((Int32)0, env, globals)));
				env.defineMethod(ExpressionSymbols.ExpressionType, (Flowable)(new ConjunctionClosure((Int32)1, env, globals)));
				env.defineMethod(ExpressionSymbols.ResTo, (Flowable)(new ConjunctionClosure((Int32)2, env, globals)));
			}
			env.defineVariable(ExpressionSymbols.InsideCallP, (Flowable)(Globals.FALSE));
			// ApplyTypeConstructor looks up CutNamespace before this line stores its result, so it
			// does not see the value being defined here.
			env.defineVariable(ExpressionSymbols.CutNamespace, ApplyTypeConstructor(env, globals));
			env.defineVariable(ExpressionSymbols.IsRefParamP, (Flowable)(Globals.FALSE));
			env.defineVariable(ExpressionSymbols.IsOutParamP, (Flowable)(Globals.FALSE));
			env.defineVariable(ExpressionSymbols.IsConstantExpressionP, (Flowable)(Globals.FALSE));
			ApplyMatchedRule(env, globals).forceAllSolutions();
		}

		public Flowable ApplyMatchedRule(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(ExpressionSymbols.YSymbol).getHead();
			Flowable aframe = null;
			Frame cframe = PairFrame.nil;
			{
					if (!((aframe = ExtractArguments(expr, cframe, env, globals)) == KStream.theEmptyStream)) {
						env = env.adjoin((Frame)(aframe.getHead()));
						Flowable tp = MUtils.the_sexecuting(ExpressionSymbols.SetIsInDot, env.lookupVariable(ExpressionSymbols.YSymbol));
						Compound targs;
						// The argument list (TRUE) is built once and cached in the shared static
						// AtomConstants.EmptyCompound, so every later call reuses the same
						// Compound.
						if (AtomConstants.EmptyCompound != null) {
							targs = AtomConstants.EmptyCompound;
						}
						else {
							targs = new Compound((Sexp)(Globals.TRUE), Compound.nil);
							AtomConstants.EmptyCompound = targs;
						}
						return tp.apply(targs, null, globals);
					}
					else {
						// If YSymbol's value fails the IdKeyword check or does not have exactly
						// one argument, nothing is applied and Compound.nil is returned.
						return Compound.nil;
					}
				}
		}

		public Flowable ExtractArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(ExpressionSymbols.IdKeyword))) == null)) {
				return AddArgumentBinding(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a one-element argument list and binds Name to its element. For example, (n)
		/// binds Name to n, while () or (n m) gives the empty stream.
		/// </summary>
		public Flowable AddArgumentBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
			{
					if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
						cframe = cframe.addBinding(new Binding(ExpressionSymbols.Name, (Flowable)(exp.car)));
						return cframe;
					}
					else {
						return KStream.theEmptyStream;
					}
				}
		}

		/// <summary>
		/// Only when Self's value passes the RNamesReference type check does this call the
		/// CutNamespace value with the two-element list (FALSE, r). Here r is what the GetExprRes
		/// result, taken from FormatExpression, returns when applied to (Self's value). Otherwise
		/// it returns Compound.nil.
		/// </summary>
		public Flowable ApplyTypeConstructor(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(ExpressionSymbols.Self).getHead();
			Flowable aframe = null;
			{
					if (!((aframe = CheckIsType(expr, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
						env = env.adjoin((Frame)(aframe.getHead()));
						return env.lookupVariable(ExpressionSymbols.CutNamespace).apply((((Sexp)(Globals.FALSE))).crossCons(MUtils.the_sexecuting(ExpressionSymbols.GetExprRes, env.lookupVariable(ExpressionSymbols.FormatExpression)).apply(env.lookupVariable(ExpressionSymbols.Self).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((Flowable)(Compound.nil))), null, globals);
					}
					else {
						return Compound.nil;
					}
				}
		}

		/// <summary>
		/// Returns the given frame unchanged as the success value, so no bindings are added; the
		/// empty stream signals failure.
		/// </summary>
		public Flowable CheckIsType(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(ExpressionSymbols.RNamesReference, expr, env, globals)) {
				return KStream.theEmptyStream;
			}
			else {
				return cframe;
			}
		}

		/// <summary>
		/// Requires exactly two arguments: for (a b) it binds XSymbol to a and YSymbol to b, the
		/// variable ApplyMatchedRule reads. Any other length gives the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.XSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.YSymbol, (Flowable)(exp.car)));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Each new instance keeps the given environment and globals for later use and also defines
		/// RIdentifier as itself in that environment.
		/// </summary>
		public TypeDefinition(Environment e, Globals g) : base(ExpressionSymbols.DotKeyword) {
			env = e; globals = g; type = ExpressionSymbols.RIdentifier;
			e.defineVariable(ExpressionSymbols.RIdentifier, (Flowable)this);
		}
	}
}
