/*
 * Implements four pattern-directed rewrite rules in one closure, chosen by closureid: a false
 * literal becomes a boolean type, an empty argument list becomes a preserve type, a redim form
 * becomes a RedimType node, and a main definition becomes a generated main method. Each rule first
 * matches the argument list into a Frame of bindings, or KStream.theEmptyStream on failure. It
 * then evaluates its template in the closure environment adjoined with that frame. Multi-step
 * matches chain through flatmap and interleave, whose GenericInternalFunction and GenericPromise
 * objects call back into call with a numeric label and a saved state array. When invoked with
 * CallXOperator, a rule can yield every matching frame lazily; otherwise only the first frame is
 * used.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq {
[Serializable()]
public class z18255 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Succeeds only for a one-element list whose element equalp Globals.FALSE, returning the empty
	/// frame; (), (FALSE x) or any other single element all give the empty stream.
	/// </summary>
	public Flowable MatchFalseArgument(Compound exp, Environment env, Globals globals) {
			Frame doframe = PairFrame.nil;
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || (!exp.car.equalp(Globals.FALSE)))) {
			return doframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Template for closureid 3: calls the BooleanType value found in the environment with no
	/// arguments.
	/// </summary>
	public Flowable EvaluateBooleanType(Environment env, Globals globals) {
		return env.lookupVariable(KeywordSymbols.BooleanType).apply(Compound.nil, (Flowable) (null), globals);
	}
	public Flowable EvaluatePreserveType(Environment env, Globals globals) {
		return env.lookupVariable(KeywordSymbols.PreserveType).apply(Compound.nil, (Flowable) (null), globals);
	}
	/// <summary>
	/// Binds the first three elements by position to Pres, VarRef and Type and hands the rest to
	/// BindModifiers; with fewer than three elements the empty stream is returned. For (p v t m1
	/// m2) the frame gets Pres=p, VarRef=v, Type=t and Modifiers=(m1 m2).
	/// </summary>
	public Flowable MatchRedimArguments(Compound exp, Environment env, Globals globals) {
		Frame dodynamicframe = PairFrame.nil;
			bool stopLoop = (exp == Compound.nil);
		if (!stopLoop) {
				dodynamicframe = dodynamicframe.addBinding(new Binding(KeywordSymbols.Pres, (Flowable) (exp.car)));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			stopLoop = (exp == Compound.nil);
		if (!stopLoop) {
				dodynamicframe = dodynamicframe.addBinding(new Binding(KeywordSymbols.VarRef, (Flowable) (exp.car)));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			stopLoop = (exp == Compound.nil);
		if (!stopLoop) {
				dodynamicframe = dodynamicframe.addBinding(new Binding(KeywordSymbols.Type, (Flowable) (exp.car)));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindModifiers(exp, exp, dodynamicframe, env, globals);
	}
	/// <summary>
	/// Binds Modifiers to a segment running from exp to the end of the list, so zero or more
	/// trailing elements always match; iseg is not consulted.
	/// </summary>
	public Flowable BindModifiers(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Modifiers, (Flowable) (new SegmentAtom(exp, Compound.nil))));
			return cframe;
	}
	/// <summary>
	/// Builds a RedimType node from the ResResult of each bound variable, in the order Pres,
	/// VarRef, Type, Modifiers. The Pres, Type and Modifiers results are joined with crossAppend,
	/// while the VarRef result is added with crossCons.
	/// </summary>
	public Flowable EvaluateRedim(Environment env, Globals globals) {
		return env.lookupVariable(KeywordSymbols.RedimType).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Pres).crossCons(Compound.nil), (Flowable) (null), globals).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.VarRef).crossCons(Compound.nil), (Flowable) (null), globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Type).crossCons(Compound.nil), (Flowable) (null), globals).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Modifiers).crossCons(Compound.nil), (Flowable) (null), globals).crossAppend(Compound.nil)))), (Flowable) (null), globals);
	}
	/// <summary>
	/// Requires the first element to equalp MainName and the second to be a colon form wrapping a
	/// bare void form. For each resulting frame, the remaining elements go on to the argument and
	/// declaration patterns through callback label 2.
	/// </summary>
	public Flowable MatchMainDefinition(Compound exp, Environment env, Globals globals) {
		Frame doframe = PairFrame.nil;
			bool stopLoop = (exp == Compound.nil || !exp.car.equalp(SexpressionConstants.MainName));
		if (!stopLoop) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			stopLoop = (exp == Compound.nil);
		if (!stopLoop) {
				Flowable doconinitframe = MatchColonFunctor(exp.car, doframe, env, globals);
				return doconinitframe.flatmap((InternalFunction) (new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals })));
			} else {
				return KStream.theEmptyStream;
			}
	}
	/// <summary>
	/// Matches the head against an argument form with no operands, then continues with the tail
	/// through label 1; an empty list fails.
	/// </summary>
	public Flowable MatchArgsList(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
				Flowable doreeninitframe = MatchArgsFunctor(exp.car, cframe, env, globals);
				return doreeninitframe.flatmap((InternalFunction) (new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })));
			} else {
				return KStream.theEmptyStream;
			}
	}
	public Flowable MatchDeclarations(Compound exp, Frame cframe, Environment env, Globals globals) {
		return MatchDeclarationsFrom(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Segment match: Declarations is bound to a SegmentAtom starting at iseg, whose end moves
	/// forward with exp, and at each position the rest is tried as body and modifiers. Because
	/// MatchBodyAndModifiers needs exactly two elements, for (d1 d2 b m) it fails on four and three
	/// elements and succeeds at (b m) with Declarations=(d1 d2). On success the frame is
	/// interleaved with a promise that resumes one element later, so other splits are explored
	/// lazily.
	/// </summary>
	public Flowable MatchDeclarationsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// Kept so the promise restarts from the frame without the Declarations binding this call
		// adds.
		Frame saveDoFrame = cframe;
			Flowable doframes = null;
			SegmentAtom newIseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Declarations, (Flowable) (newIseg)));
			while ((exp != Compound.nil)) {
				if ((doframes = MatchBodyAndModifiers(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return doframes.interleave(((Forzable) (new GenericPromise(this, 0, new object[] { exp, iseg, saveDoFrame, env, globals }))));
				} else {
					exp = exp.cdr;
					newIseg.setEnd(exp);
				}
			}
			// Reached after the loop runs off the end, so it is tried on the empty list.
			return MatchBodyAndModifiers(exp, cframe, env, globals);
	}
	/// <summary>
	/// Succeeds only when exactly two elements remain, binding the first to Body and the second to
	/// Modifiers.
	/// </summary>
	public Flowable MatchBodyAndModifiers(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Body, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Modifiers, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
	}
	/// <summary>
	/// A non-null result from wfeFunctorCheckExpression is treated as a compound whose cdr holds
	/// the operands, which must be empty here.
	/// </summary>
	public Flowable MatchArgsFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ArgsKey)) != null) {
				return MatchEmptyArgs(((Compound) (exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
	}
	public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		if ((exp == Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
	}
	/// <summary>
	/// Same check with ColonResult; its single operand must itself be a void form with no operands.
	/// </summary>
	public Flowable MatchColonFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ColonResult)) != null) {
				return MatchSingleColonArgument(((Compound) (exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
	}
	public Flowable MatchSingleColonArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				return MatchVoidFunctor(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
	}
	public Flowable MatchVoidFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.VoidKey)) != null) {
				return MatchEmptyVoid(((Compound) (exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
	}
	public Flowable MatchEmptyVoid(Compound exp, Frame cframe, Environment env, Globals globals) {
		if ((exp == Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
	}
	/// <summary>
	/// Template for closureid 0. Assembles a MethodType node named MainMethodName that returns the
	/// void type and takes one parameter typed as an array of the string user type, with the bound
	/// modifiers appended last.
	/// </summary>
	public Flowable GenerateMainMethod(Environment env, Globals globals) {
			Flowable methodType = env.lookupVariable(KeywordSymbols.MethodType);
			StringAtom mainMethodName = SexpressionConstants.MainMethodName;
			Flowable voidType = env.lookupVariable(KeywordSymbols.VoidType).apply(Compound.nil, (Flowable) (null), globals);
			Flowable argsType = env.lookupVariable(KeywordSymbols.ArgsType);
			Flowable variableType = env.lookupVariable(KeywordSymbols.VariableType);
			Flowable varType = env.lookupVariable(KeywordSymbols.VarType);
			Compound argsNameArg;
			// Compound constants are built once and cached in SexpressionConstants, so later calls
			// reuse the same object.
			if ((SexpressionConstants.CachedCompound19 != null)) argsNameArg = SexpressionConstants.CachedCompound19; else {
				argsNameArg = new Compound(SexpressionConstants.ArgsParameterName, Compound.nil);
				SexpressionConstants.CachedCompound19 = argsNameArg;
			}
			Flowable argsVariable = varType.apply(argsNameArg, (Flowable) (null), globals);
			Flowable arrayType = env.lookupVariable(KeywordSymbols.ArrayType);
			Flowable userTypeType = env.lookupVariable(KeywordSymbols.UserTypeType);
			Compound stringTypeArg;
			if ((SexpressionConstants.CachedCompound18 != null)) stringTypeArg = SexpressionConstants.CachedCompound18; else {
				stringTypeArg = new Compound(SexpressionConstants.StringTypeName, Compound.nil);
				SexpressionConstants.CachedCompound18 = stringTypeArg;
			}
			Flowable argsDeclaration = argsType.apply(variableType.apply(argsVariable.crossCons(arrayType.apply(userTypeType.apply(stringTypeArg, (Flowable) (null), globals).crossCons(Compound.nil), (Flowable) (null), globals).crossCons(Compound.nil)), (Flowable) (null), globals).crossCons(Compound.nil), (Flowable) (null), globals);
			// Factory start, client code and factory end come from running the named operations on
			// the ActivexComponentsManager value, each wrapped by ResResult.
			Flowable factoryStart = env.lookupVariable(KeywordSymbols.ResResult).apply(MUtils.the_sexecuting(KeywordSymbols.AddMainForFactoryStart, env.lookupVariable(KeywordSymbols.ActivexComponentsManager)).apply(Compound.nil, (Flowable) (null), globals).crossCons(Compound.nil), (Flowable) (null), globals);
			Flowable clientCode = env.lookupVariable(KeywordSymbols.ResResult).apply(MUtils.the_sexecuting(KeywordSymbols.GenerateClientCode, env.lookupVariable(KeywordSymbols.ActivexComponentsManager)).apply(Compound.nil, (Flowable) (null), globals).crossCons(Compound.nil), (Flowable) (null), globals);
			Flowable declarations = env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Declarations).crossCons(Compound.nil), (Flowable) (null), globals);
			Flowable body;
			// EqualQuery compares Body with a fresh Nop. Only when the result head is FALSE is the
			// real body used; otherwise an empty SeqType stands in.
			if ((env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.Body).crossCons(env.lookupVariable(KeywordSymbols.Nop).apply(Compound.nil, (Flowable) (null), globals).crossCons(Compound.nil)), (Flowable) (null), globals).getHead() == Globals.FALSE)) {
				body = env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Body).crossCons(Compound.nil), (Flowable) (null), globals);
			} else {
				body = env.lookupVariable(KeywordSymbols.SeqType).apply(Compound.nil, (Flowable) (null), globals);
			}
			Flowable factoryEnd = env.lookupVariable(KeywordSymbols.ResResult).apply(MUtils.the_sexecuting(KeywordSymbols.AddMainForFactoryEnd, env.lookupVariable(KeywordSymbols.ActivexComponentsManager)).apply(Compound.nil, (Flowable) (null), globals).crossCons(Compound.nil), (Flowable) (null), globals);
			// Statement order of the generated body: factory start, client code, declarations, the
			// body, then factory end. Only the body is added with crossCons; the rest are joined
			// with crossAppend.
			Flowable methodBody = env.lookupVariable(KeywordSymbols.SeqType).apply(factoryStart.crossAppend(clientCode.crossAppend(declarations.crossAppend(body.crossCons(factoryEnd.crossAppend(Compound.nil))))), (Flowable) (null), globals);
			Flowable modifiers = env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Modifiers).crossCons(Compound.nil), (Flowable) (null), globals);
			return methodType.apply(mainMethodName.crossCons(voidType.crossCons(argsDeclaration.crossCons(methodBody.crossCons(modifiers.crossAppend(Compound.nil))))), (Flowable) (null), globals);
	}

	/// <summary>
	/// Resumes a suspended match or template. Labels 3 and 4 adjoin the frame at the head of arg to
	/// the closure environment and run the main or redim template. Labels 2 and 1 continue the main
	/// match with arg as the frame. Label 0 is the promise from MatchDeclarationsFrom, restarting
	/// one element past the saved position.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		switch(label)
		{
			case 4: 
				// addjoinresult is static storage on InternalFunction, shared by all closures; its
				// value is consumed on the very next line.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = EvaluateRedim(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 3: 
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = GenerateMainMethod(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 2: 
				result = MatchArgsList(((Compound) state[0]), (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 1: 
				result = MatchDeclarations(((Compound) state[0]), (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 0: 
				result = MatchDeclarationsFrom(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), (Environment) state[3], (Globals) state[4]);
				break;
		}
		return result;
	}

	/// <summary>
	/// Selects the rule apply runs: 0 main definition, 1 redim, 2 preserve type, 3 false literal.
	/// </summary>
	public int closureid = 0;

	public z18255(int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
	}

	/// <summary>
	/// Dispatches on closureid. With CallXOperator as exp, a match for rules 0 and 1 yields a lazy
	/// stream of template results over all frames; rules 2 and 3 always evaluate directly.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable tmpresult = null;
		switch(closureid)
		{
			case 3: 
				tmpresult = MatchFalseArgument(args, env, globals);
				if ((tmpresult != KStream.theEmptyStream))
				{
					result = EvaluateBooleanType(env.adjoin((Frame) tmpresult.getHead()), globals);
				}
				break;
			case 2: 
				if ((args == Compound.nil))
				{
					// The empty frame serves as the match result, so the template runs with no new
					// bindings.
					tmpresult = PairFrame.nil;
					result = EvaluatePreserveType(env.adjoin((Frame) tmpresult.getHead()), globals);
				}
				else
				{
					tmpresult = KStream.theEmptyStream;
				}
				break;
			case 1: 
				tmpresult = MatchRedimArguments(args, env, globals);
				if ((tmpresult != KStream.theEmptyStream))
				{
					if ((exp != KeywordSymbols.CallXOperator))
					{
						result = EvaluateRedim(env.adjoin((Frame) tmpresult.getHead()), globals);
					}
					else
					{
						result = tmpresult.flatmap((InternalFunction) (new GenericInternalFunction(this, 4, new object[] { globals })));
					}
				}
				break;
			case 0: 
				tmpresult = MatchMainDefinition(args, env, globals);
				if ((tmpresult != KStream.theEmptyStream))
				{
					// Without CallXOperator only the first matching frame is evaluated.
					if ((exp != KeywordSymbols.CallXOperator))
					{
						result = GenerateMainMethod(env.adjoin((Frame) tmpresult.getHead()), globals);
					}
					else
					{
						result = tmpresult.flatmap((InternalFunction) (new GenericInternalFunction(this, 3, new object[] { globals })));
					}
				}
				break;
		}
		// On a failed match, CallXOperator gets the empty stream, a SymbolAtom exp is returned
		// unchanged, and anything else raises OutOfTheLanguageException.
		if ((tmpresult == KStream.theEmptyStream))
		{
			if ((exp == KeywordSymbols.CallXOperator))
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if ((exp is SymbolAtom))
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Makes the same rule over another environment; globals is passed as null, which the
	/// constructor does not store.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new z18255(closureid, env, null);
	}
}


}
