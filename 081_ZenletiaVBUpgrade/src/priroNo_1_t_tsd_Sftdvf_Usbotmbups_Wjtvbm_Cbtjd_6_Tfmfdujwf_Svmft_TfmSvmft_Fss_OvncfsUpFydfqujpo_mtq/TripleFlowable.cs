/*
 * A closure whose apply picks one of four bodies by closureid. Each body first matches the
 * argument list against a fixed shape, binding each position to a symbol in a new frame. It then
 * evaluates an expression in the closure's environment extended by that frame. Match methods
 * signal failure with KStream.theEmptyStream, and apply turns that into an empty stream, the call
 * expression itself or an OutOfTheLanguageException, depending on exp. The one-argument constant
 * body can yield several matches; those are filtered and evaluated through flatmap and the call
 * callback, labels 0 and 1. Every operator used is looked up by symbol in the environment, so
 * results depend on what that environment binds.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Fss_OvncfsUpFydfqujpo_mtq
{
/// <summary>
/// Closure value dispatched by closureid; getcopy rebinds it to another environment while keeping
/// the same body.
/// </summary>
[Serializable]
public class TripleFlowable : ClosureAtom
{
	/// <summary>
	/// Accepts exactly two arguments, binding the first to ExceptionNameSymbol and the second to
	/// CodeSymbol; any other length yields the empty stream. EvalCode reads only the second
	/// binding.
	/// </summary>
	public Flowable MatchCodeArgs (Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if (exp.Length() == 2) {
			frame = frame.addBinding(new Binding(ErrNumberSymbols.ExceptionNameSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(ErrNumberSymbols.CodeSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			return frame;
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Returns the second argument unchanged, read back from the frame that MatchCodeArgs bound.
	/// </summary>
	public Flowable EvalCode (Environment env, Globals globals) {
		return env.lookupVariable(ErrNumberSymbols.CodeSymbol);	
	}
	
	/// <summary>
	/// Accepts exactly five arguments, bound in order to the exception result, operator, error
	/// number, number-exception and exception name symbols; for example (r op n e name) binds op to
	/// OperatorSymbol. Each exp = exp.cdr advances to the next position.
	/// </summary>
	public Flowable MatchComparisonArgs (Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if (exp.Length() == 5) {
			frame = frame.addBinding(new Binding(ErrNumberSymbols.ExceptionResultSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(ErrNumberSymbols.OperatorSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(ErrNumberSymbols.ErrNumberSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(ErrNumberSymbols.NumExceptionSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(ErrNumberSymbols.ExceptionNameSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			return frame;
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// The conditions are short-circuit ANDs written as a ? FALSE : b, where b is evaluated only
	/// when the head of a is not FALSE.
	/// </summary>
	public Flowable EvalComparison (Environment env, Globals globals) {
		Flowable result;
		// When the exception result equals the number exception under the environment's equality
		// predicate, the operator picks the equal or the not-equal operator, which is then applied
		// to the error number and the number exception. Example: result equal to e and op equal to
		// the equal operator gives equal(n, e).
		if ((env.lookupVariable(ErrNumberSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ErrNumberSymbols.ExceptionResultSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(ErrNumberSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ErrNumberSymbols.OperatorSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.EqualOperatorSymbol).crossCons(Compound.nil)), null, globals)).getHead() != Globals.FALSE) result = env.lookupVariable(ErrNumberSymbols.EqualOperatorSymbol).apply(env.lookupVariable(ErrNumberSymbols.ErrNumberSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(Compound.nil)), null, globals); else if ((env.lookupVariable(ErrNumberSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ErrNumberSymbols.ExceptionResultSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(ErrNumberSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ErrNumberSymbols.OperatorSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.NotEqualOperatorSymbol).crossCons(Compound.nil)), null, globals)).getHead() != Globals.FALSE) result = env.lookupVariable(ErrNumberSymbols.NotEqualOperatorSymbol).apply(env.lookupVariable(ErrNumberSymbols.ErrNumberSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(Compound.nil)), null, globals); else {
			Flowable falseValue;
			Flowable notSameException;
			// Repeats the same equality test and inverts it into notSameException, so the branches
			// below act only when the result differs from the number exception.
			if (env.lookupVariable(ErrNumberSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ErrNumberSymbols.ExceptionResultSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
				falseValue = Globals.FALSE;
				notSameException = falseValue;
			} else notSameException = Globals.TRUE;
			Flowable typeResult;
			Flowable notEqualResult;
			// For a differing result with the equal operator, the outcome is whether the result is
			// of the type obtained from the id of the exception name.
			if ((notSameException.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(ErrNumberSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ErrNumberSymbols.OperatorSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.EqualOperatorSymbol).crossCons(Compound.nil)), null, globals)).getHead() != Globals.FALSE) typeResult = env.lookupVariable(ErrNumberSymbols.IsTypeKeywordSymbol).apply(env.lookupVariable(ErrNumberSymbols.IdKeywordSymbol).apply(env.lookupVariable(ErrNumberSymbols.ExceptionNameSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ErrNumberSymbols.ExceptionResultSymbol).crossCons(Compound.nil)), null, globals); else {
				Flowable otherFalseValue;
				Flowable stillNotSameException;
				if (env.lookupVariable(ErrNumberSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ErrNumberSymbols.ExceptionResultSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
					otherFalseValue = Globals.FALSE;
					stillNotSameException = otherFalseValue;
				} else stillNotSameException = Globals.TRUE;
				// With the not-equal operator the type check is negated through the not keyword.
				// Any other operator, or a result equal to the number exception with an unknown
				// operator, falls to ReportUnexpectedOperator behind a check on the head of
				// Globals.TRUE.
				notEqualResult = (stillNotSameException.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(ErrNumberSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ErrNumberSymbols.OperatorSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.NotEqualOperatorSymbol).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE ? (((Sexp) Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE : this.ReportUnexpectedOperator(env, globals)) : env.lookupVariable(ErrNumberSymbols.NotKeywordSymbol).apply(env.lookupVariable(ErrNumberSymbols.IsTypeKeywordSymbol).apply(env.lookupVariable(ErrNumberSymbols.IdKeywordSymbol).apply(env.lookupVariable(ErrNumberSymbols.ExceptionNameSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ErrNumberSymbols.ExceptionResultSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				typeResult = notEqualResult;
			}
			result = typeResult;
		}
		return result;
	}
	
	/// <summary>
	/// Sends the unexpected-operator message and the operator to the console reporter. It then
	/// still applies the operator to the error number and number exception and evaluates that call
	/// in the optimized environment.
	/// </summary>
	public Flowable ReportUnexpectedOperator (Environment env, Globals globals) {
		// forceAllSolutions makes the report run now instead of leaving it inside an unforced
		// stream.
		env.lookupVariable(ErrNumberSymbols.ReportErrorToConsoleSymbol).apply(((Sexp) MessageConstants.UnexpectedOperatorMessage).crossCons(env.lookupVariable(ErrNumberSymbols.OperatorSymbol).crossCons(Compound.nil)), null, globals).forceAllSolutions();
		return env.lookupVariable(ErrNumberSymbols.EvalSymbol).apply(env.lookupVariable(ErrNumberSymbols.OperatorSymbol).apply(env.lookupVariable(ErrNumberSymbols.ErrNumberSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(Compound.nil)), null, globals).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals);	
	}
	
	/// <summary>
	/// Matches exactly one argument, rejecting an empty list or a list with a second element. The
	/// binding is kept only if the argument passes the constant test.
	/// </summary>
	public Flowable MatchConstArgs (Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			return FilterByIsConst((BindNumException(exp.car, frame, env, globals)), env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Filters a match by EvalIsConst: an empty match stays empty, a single non-FALSE result keeps
	/// the frame and FALSE drops it. Several results are filtered one by one through call label 0,
	/// with the frame held in the state array.
	/// </summary>
	public Flowable FilterByIsConst (Flowable matchresult, Environment env, Globals globals) {
		if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
		Flowable result = null;
		// Evaluated with the matched frame adjoined, so NumExceptionSymbol resolves to the
		// argument.
		result = EvalIsConst(env.adjoin((Frame) matchresult), globals);
		
		if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
		else if (result.isSingletonStream()) if (result != Globals.FALSE) result = ((Flowable) matchresult); else result = KStream.theEmptyStream;
		else result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
		return result;
	}
	
	/// <summary>
	/// Applies the constant predicate found in the environment to the bound argument.
	/// </summary>
	public Flowable EvalIsConst (Environment env, Globals globals) {
		return env.lookupVariable(ErrNumberSymbols.IsConstSymbol).apply(env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(Compound.nil), null, globals);	
	}
	
	/// <summary>
	/// Adds one binding from NumExceptionSymbol to the argument and returns the extended frame.
	/// </summary>
	public Flowable BindNumException (Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(ErrNumberSymbols.NumExceptionSymbol, (Flowable) exp));
		return cframe;
	}
	
	/// <summary>
	/// Reads the constant's value and passes it to the error-number-to-exception mapping; both
	/// functions are looked up in the environment.
	/// </summary>
	public Flowable EvalMapErrNumber (Environment env, Globals globals) {
		return env.lookupVariable(ErrNumberSymbols.MapErrNumberToExceptionSymbol).apply(env.lookupVariable(ErrNumberSymbols.GetConstValueSymbol).apply(env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);	
	}
	
	/// <summary>
	/// Matches only a one-element list whose element is equalp to UnexpectedOperatorCode, and binds
	/// nothing.
	/// </summary>
	public Flowable MatchUnexpectedOperatorArgs (Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(((Sexp) MessageConstants.UnexpectedOperatorCode)))) {
			return frame;
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Applies the environment's constructor keyword to a one-element list holding the
	/// null-reference exception name.
	/// </summary>
	public Flowable EvalNullReferenceConstructor (Environment env, Globals globals) {
		Flowable constructor = env.lookupVariable(ErrNumberSymbols.ConstructorKeywordSymbol);
		Compound constructorArgs;
		// The argument list is built on first use and cached in
		// MessageConstants.UnexpectedOperatorCompound, so later calls reuse that one instance.
		if (MessageConstants.UnexpectedOperatorCompound != null) constructorArgs = MessageConstants.UnexpectedOperatorCompound; else {
			constructorArgs = new Compound(((Sexp) MessageConstants.NullReferenceExceptionName), Compound.nil);
			MessageConstants.UnexpectedOperatorCompound = constructorArgs;
		}
		return constructor.apply(constructorArgs, null, globals);
	}
	
	/// <summary>
	/// Callback for flatmap. Label 1 adjoins the frame at the head of arg, stores the result in
	/// InternalFunction.addjoinresult and maps its error number using the globals from state[0].
	/// Label 0 passes the frame in state[0] through when arg is not FALSE. Any other label returns
	/// null.
	/// </summary>
	public override Flowable call (int label, object[] state, Sexp arg) {
		Flowable str = null;
		switch (label) {
			case 1: InternalFunction.addjoinresult=env.adjoin((Frame) (((Sexp) arg).getHead())); return EvalMapErrNumber(InternalFunction.addjoinresult, (Globals) state[0]);
			case 0: if (!(arg == Globals.FALSE)) return ((Flowable) state[0]); else
				return KStream.theEmptyStream;
			default: return str;
		}
	}
	
	/// <summary>
	/// Selects the body that apply runs: 3 returns the code argument, 2 compares, 1 maps a
	/// constant, and 0 constructs the null-reference exception.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// The globals argument is not stored; only the environment goes to the base closure.
	/// </summary>
	public TripleFlowable(int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
		
	}
	
	/// <summary>
	/// Runs the body chosen by closureid on args; exp is the calling expression and decides what a
	/// failed match returns.
	/// </summary>
	public override Flowable apply (Compound args, Flowable exp, Globals globals) {
		
		Flowable str = null;
		Flowable argsMatch = null;
		switch (closureid) {
			case 3: argsMatch=MatchCodeArgs (args, env,globals);
				if (argsMatch!=KStream.theEmptyStream) str=EvalCode(env.adjoin((Frame) argsMatch.getHead()), globals);
				break;
			case 2: argsMatch=MatchComparisonArgs (args, env,globals);
				if (argsMatch!=KStream.theEmptyStream) str=EvalComparison(env.adjoin((Frame) argsMatch.getHead()), globals);
				break;
			case 1: argsMatch=MatchConstArgs (args, env,globals);
				if (argsMatch!=KStream.theEmptyStream) {
					// For an ordinary call only the first matching frame is evaluated. For
					// CallXOperatorSymbol every match is evaluated lazily through call label 1.
					if (exp!=ErrNumberSymbols.CallXOperatorSymbol) str=EvalMapErrNumber(env.adjoin((Frame) argsMatch.getHead()), globals);
					else str=argsMatch.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
				}
				break;
			case 0: argsMatch=MatchUnexpectedOperatorArgs (args, env,globals);
				if (argsMatch!=KStream.theEmptyStream) str=EvalNullReferenceConstructor(env.adjoin((Frame) argsMatch.getHead()), globals);
				break;
		}
		// A failed match returns the empty stream for CallXOperatorSymbol and the call expression
		// itself when it is a symbol, and throws otherwise. For a closureid outside 0 to 3,
		// argsMatch stays null and apply returns null.
		if (argsMatch==KStream.theEmptyStream) {
			if (exp==ErrNumberSymbols.CallXOperatorSymbol) return KStream.theEmptyStream;
			else if (exp is SymbolAtom) return exp;
			else throw new OutOfTheLanguageException(exp);
		}
		return str;
	}

	/// <summary>
	/// Copies keep closureid and take the new environment; globals is passed as null because the
	/// constructor ignores it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new TripleFlowable(closureid, env, null);
	} 
}
}
