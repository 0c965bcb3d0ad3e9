/*
 * Rewrites an expression into one of two output forms, chosen by the expression's shape. apply
 * binds its arguments to ExpressionSymbol, then ResolveAllowGroupMoving tries a two-argument
 * DotModifier form first and an AndAssignModifier form second; the second form holds a DotModifier
 * pair followed by exactly one value. Each matcher returns either a Frame of bindings (X, Y, Z) or
 * KStream.theEmptyStream, which marks failure, and a matching frame is adjoined to the environment
 * before the output is built. In the AndAssignModifier case the assigned value is mapped too: TRUE
 * and FALSE become fixed cached terms, and any other value becomes ToResult of itself. The
 * deferred step scheduled by the flatmap in EvaluateArguments comes back through call with label
 * 0.
 */
namespace Zenletia.VBUpgrade.Maps {
/// <summary>
/// A ClosureAtom, so the runtime invokes it through apply, and the matchers below hand their
/// deferred work back to it through call.
/// </summary>
[System.Serializable]

public class SSDataWidgets_B_SSDBGrid_AllowGroupMoving :Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{

    /// <summary>
    /// The environment given here is kept by the base class, and apply later extends it when it
    /// matches the incoming arguments.
    /// </summary>
    public SSDataWidgets_B_SSDBGrid_AllowGroupMoving(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
    {
    }

    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env2=null;
					// Matches args against the ExpressionSymbol pattern, giving an environment
					// where ExpressionSymbol holds the argument list; ResolveAllowGroupMoving
					// reads its head.
					env2=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolCatalog.ExpressionSymbol,args,env);
				// The result is whatever ResolveAllowGroupMoving builds, or Compound.nil when
				// neither form matches.
				return ResolveAllowGroupMoving(env2,globals);
	}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAllowGroupMoving(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// Only the first argument is inspected; any further arguments in the matched list are
		// ignored here.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr=env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow=null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Failure is tested by reference against the shared empty stream, so every matcher must
		// return exactly KStream.theEmptyStream when it does not match.
		bool boolsolve1464=(flow=TryOperatorForm(expr,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if(!boolsolve1464){
			// The frame carries X and Y from the DotModifier arguments, so the lookups below see
			// them.
			env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead());
			// Builds Dot(ToResult(X), Id(list of m4976)); Y is bound but not used. The
			// single-element list is created on first use, stored in UpgradeMappings.z14977 and
			// reused on later calls. For example, (Dot a b) yields Dot(ToResult(a), Id(...)).
			return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.z14977=((UpgradeMappings.z14977==null) ? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.m4976,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : UpgradeMappings.z14977)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}else{
			// Reached only when the expression is not a two-argument DotModifier form; this
			// attempt accepts only the AndAssignModifier shape.
			boolsolve1464=(flow=TryCompoundForm(expr,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if(!boolsolve1464){
				// The adjoined frame binds X and Y from the inner DotModifier pair and Z from the
				// assigned value.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead());
				return ResolveGroupMovingFallback(env,globals);
			}else{
				flow=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// An expression matching neither form yields Compound.nil, not an exception.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
	}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGroupMovingFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ValueSymbol,ResolveGroupMovingValue(env,globals))).forceAllSolutions();
		// Builds Assign(Dot(ToResult(X), Id(list of m4976)), Value), reusing the same cached list
		// as the plain DotModifier case. For example, (AndAssign (Dot a b) c) becomes
		// Assign(Dot(ToResult(a), Id(...)), mapped c).
		return env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.z14977=((UpgradeMappings.z14977==null) ? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.m4976,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : UpgradeMappings.z14977)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
	}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGroupMovingValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// Z is bound by BindSingleArgument; here only its head is compared.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr=env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow=null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The order of the tests matters: TRUE and FALSE are checked before AddValueBinding, which
		// matches any expression. Moving it first would send TRUE and FALSE to ToResult.
		bool boolsolve1465=(flow=FailUnlessTrue(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if(!boolsolve1465){
			env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead());
			// TRUE maps to Id of a cached single-element list built from z14987 and stored in
			// UpgradeMappings.m4988.
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.m4988=((UpgradeMappings.m4988==null) ? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.z14987,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : UpgradeMappings.m4988)),null,globals);
		}else{
			boolsolve1465=(flow=FailUnlessFalse(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if(!boolsolve1465){
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead());
				// FALSE maps to Id of a cached single-element list built from m4990 and stored in
				// UpgradeMappings.z14991.
				return env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.z14991=((UpgradeMappings.z14991==null) ? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.m4990,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : UpgradeMappings.z14991)),null,globals);
			}else{
				boolsolve1465=(flow=AddValueBinding(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if(!boolsolve1465){
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead());
					// Any other value passes through as ToResult(Z).
					return env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
				}else{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeMappings.m788);
				}
			}
		}
	}

/// <summary>
/// Binds OtherSymbol to the expression and returns the frame without any test, so it serves as the
/// catch-all case after the TRUE and FALSE checks.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddValueBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OtherSymbol,expr));
		return cframe;
	}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FailUnlessFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// Uses equalp, not reference equality, so any expression equal to Globals.FALSE matches;
		// on a match the frame comes back unchanged.
		if(!(expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))){
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else return cframe;
	}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FailUnlessTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// Like FailUnlessFalse but compared with Globals.TRUE; it adds no bindings and only passes
		// the frame through or fails.
		if(!(expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))){
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else return cframe;
	}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryCompoundForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// A non-null result from wfeFunctorCheckExpression is treated as the matched compound, and
		// its cdr holds the AndAssignModifier arguments.
		if(((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AndAssignModifier)))!=null){
			return EvaluateArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			// Matches the first argument as a DotModifier pair, then flatmaps each resulting frame
			// through call label 0. That call checks the remaining arguments with
			// BindSingleArgument. The state array order (rest, env, globals) must match the casts
			// in call.
			return TryPairForm(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
		}else{
			// An AndAssignModifier with no arguments fails.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// Passes only when exactly one argument remains. For (AndAssign (Dot a b) c) the rest is
		// (c) and Z becomes c; a rest of () or (c d) fails.
		if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ZSymbol,exp.car));
			return cframe;
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// The same DotModifier test as TryOperatorForm, here applied to the first
		// AndAssignModifier argument rather than to the whole expression.
		if(((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotModifier)))!=null){
			return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// Requires exactly two arguments, binding the first to X and the second to Y; for example
		// (Dot a) or (Dot a b c) fails.
		if(exp.Length()==2){
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol,exp.car));
			exp=exp.cdr;
			return cframe;
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryOperatorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if(((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotModifier)))!=null){
			return BindTwoArgumentsChecked(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgumentsChecked(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// Same rule as BindTwoArguments: exactly two arguments, bound in order to X and Y.
		if(exp.Length()==2){
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol,exp.car));
			exp=exp.cdr;
			return cframe;
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

/// <summary>
/// Resumes the work deferred by flatmap: arg is a frame produced by TryPairForm, and state holds
/// what EvaluateArguments packed.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowret=null;
// Label 0 is the only case; an unknown label falls through and returns null.
switch(label) {
case 0:
	 flowret=BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;

 }
	return flowret;
}
}

}
