/*
 * Matches argument lists against patterns and returns streams of binding frames. An empty stream
 * means no match, and a bare frame means a single match. BindNextArgument binds P to the first
 * operand, then EvaluateOperands tests the next operand through EvaluateWithPromise. That method
 * interleaves an immediate keyword test with a deferred promise, so neither branch starves the
 * other. The remaining helpers test one form by its functor and argument shape, or build a fresh
 * frame that binds Expression.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.SpecialForms {
	public partial class AmbClosureAtom:ClosureAtom {
		public Flowable BindNextArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			// An empty list has no operand to bind, so matching fails with the empty stream
			// instead of succeeding with the unchanged frame.
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding (SymbolCatalog.P, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return EvaluateOperands(exp, cframe, env, globals);
		}
		public Flowable EvaluateOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			// When no operands remain, FinishArguments receives nil and returns cframe as the
			// single successful frame.
			bool proceed = exp != Compound.nil;
			if (!proceed) {
				return FinishArguments(exp, cframe, env, globals);
			} else {
				// Every frame from the operand stream is passed, together with the list, to the
				// internal function, and those results are interleaved with FinishArguments.
				Flowable operandStream = 
				EvaluateExpression(exp.car, cframe, env, globals); 
				// An empty operand stream means the operand cannot match. Because exp is non-nil
				// here, FinishArguments then also yields the empty stream.
				proceed = operandStream != KStream.theEmptyStream;
				if (!proceed) {
				return FinishArguments(exp, cframe, env, globals);
			}				return operandStream.flatmap(
				new GenericInternalFunction(this, 27, new object[] { exp, env, globals })
				).interleave(
				FinishArguments(exp, cframe, env, globals) as Forzable
			);
		}
	}
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateWithPromise(exp, cframe, env, globals);
		}
		public Flowable FinishArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Success only when the list is exhausted; for example, a list with one operand left
			// yields the empty stream.
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The promise is wrapped as Forzable, so its branch is evaluated only when the
			// interleaved stream demands it.
			return CheckKeyword(exp, cframe, env, globals) .interleave(new GenericPromise(this, 26, new object[] { exp, cframe, env, globals }) as Forzable);
		}
		public Flowable ProcessForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFunctor2(exp, cframe, env, globals);
		}
		public Flowable ProcessFormAlternate(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchSecondFunctor(exp, cframe, env, globals);
		}
		public Flowable CheckKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			 // Only an expression equal to the cached list succeeds, and the frame is returned
			 // unchanged as a one-frame result.
			 if (!exp.equalp(CachedLists.Value0)) {
					 return KStream.theEmptyStream;
			} return cframe;
		}
		public Flowable MatchFunctor2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			 // A non-null result from the helper is the matched form, and its cdr is the argument
			 // list, which FinishBody requires to be empty.
			 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null) {
					 return FinishBody(((Compound)exp).cdr, cframe, env, globals);
			} return KStream.theEmptyStream;
		}
		public Flowable FinishBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null) {
					 return FinishSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			} return KStream.theEmptyStream;
		}
		public Flowable FinishSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds only on exactly one argument equal to VbGeneralDate; a list with two
			// arguments fails because exp.cdr is not nil.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.VbGeneralDate)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleParameter(Compound exp, Environment env, Globals globals) {
			// Starts from the empty frame, so a successful result holds only the Expression
			// binding.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding (SymbolCatalog.Expression, (Flowable)exp.car));
			return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable Run2(Environment env, Globals globals) {
			return z1213115 (env, globals);
		}

	}
}
