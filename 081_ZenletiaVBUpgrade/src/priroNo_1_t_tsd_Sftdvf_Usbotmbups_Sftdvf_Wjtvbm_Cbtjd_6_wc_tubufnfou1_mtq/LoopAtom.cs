/*
 * Implements a rule-language class for a VB argument pattern. PatternConstructor matches a
 * compound of at least three items: the first three go to ByRefQuery, TypeName and Name, and the
 * rest is wrapped as a segment in DefaultValueQuery. Its execbody installs five closure-backed
 * methods, but only when the environment is not yet initialized. It resets OriginalType,
 * IsOutArgQuery and DefaultValueFromVb6Query to their defaults on every call. Each closure atom
 * chooses its body in apply by closureid, first fitting the arguments into a frame and then
 * reading or writing environment variables. Because of this, setter calls change the values that
 * LoopAtom.Evaluate and AccessorAtom.ApplyResult later read.
 */
using System;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq{
#region Class: LoopAtom 
/// <summary>
/// Closure with a single body (id 0) that takes no arguments and builds a VbArgOptionalArrow value
/// from the pattern variables of its environment.
/// </summary>
[Serializable()]
public class LoopAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

/// <summary>
/// Selects the body that apply runs; only id 0 has a case in this class.
/// </summary>
public int closureid=0;
		
	/// <summary>
	/// The globals argument is not kept; only the environment goes to the base closure, and the id
	/// is stored.
	/// </summary>
	public LoopAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals
) : base(env)
	{
		closureid = cid;
	}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
Zenletia.Kablok.Runtime.evaluator.Globals globals)	{
		// cframes holds the binding frame for the chosen case, or theEmptyStream when the
		// arguments do not fit it.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null, cframes=null;
		switch (closureid){
			case 0:
				// Accepts only an empty argument list; a call with any argument leaves cframes as
				// theEmptyStream and falls to the no-match rule below.
				if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
					cframes = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Adjoining the empty frame's head gives the body a fresh scope over the
					// closure environment.
					result = Evaluate(env.adjoin(cframes.getHead()), 
																	globals);
				}
				else cframes = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
		}
		// No-match rule: for the CallXOperator marker the call yields theEmptyStream, meaning no
		// solution. Any other symbol is returned unevaluated as itself, and any other value raises
		// OutOfTheLanguageException.
		if (cframes == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			if (exp == VbSyntaxSymbols.CallXOperator)
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				result = exp;
			else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		return result;
	}

/// <summary>
/// Rebinds the same body to another environment; passing null for globals has no effect because the
/// constructor ignores it.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new LoopAtom(closureid, env, null);
	}
/// <summary>
/// First, SegmentIncludesQuery is applied to the IdKeyword form of the cached one-element compound
/// and to DefaultValueQuery. If the head of that result is not FALSE, DefaultValueQuery is replaced
/// by the Segment form of the second cached compound; otherwise the TRUE branch leaves it alone.
/// forceAllSolutions drives this step to completion, so any setVariable happens before the lookups
/// below. ReservedCompoundTwo and ReservedCompoundThree are created on first use and reused
/// afterwards.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		(env.lookupVariable(VbSyntaxSymbols.SegmentIncludesQuery).apply((env.lookupVariable(VbSyntaxSymbols.IdKeyword).apply((((VisualBasicKeywordAtoms.ReservedCompoundTwo != null) ? VisualBasicKeywordAtoms.ReservedCompoundTwo : ((VisualBasicKeywordAtoms.ReservedCompoundTwo = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicKeywordAtoms.SystemStringEmptyAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(env.lookupVariable(VbSyntaxSymbols.DefaultValueQuery).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?(env.setVariable(VbSyntaxSymbols.DefaultValueQuery, env.lookupVariable(VbSyntaxSymbols.Segment).apply((((VisualBasicKeywordAtoms.ReservedCompoundThree != null) ? VisualBasicKeywordAtoms.ReservedCompoundThree : ((VisualBasicKeywordAtoms.ReservedCompoundThree = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicKeywordAtoms.EmptyStringAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals))):Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
		// Passes seven pattern variables to VbArgOptionalArrow in this fixed order: ByRefQuery,
		// TypeName, Name, DefaultValueQuery, OriginalType, IsOutArgQuery,
		// DefaultValueFromVb6Query. Reordering them changes which slot each value fills.
		return 
			env.lookupVariable(VbSyntaxSymbols.VbArgOptionalArrow).apply(env.lookupVariable(VbSyntaxSymbols.ByRefQuery).crossCons(env.lookupVariable(VbSyntaxSymbols.TypeName).crossCons(env.lookupVariable(VbSyntaxSymbols.Name).crossCons(env.lookupVariable(VbSyntaxSymbols.DefaultValueQuery).crossCons(env.lookupVariable(VbSyntaxSymbols.OriginalType).crossCons(env.lookupVariable(VbSyntaxSymbols.IsOutArgQuery).crossCons(env.lookupVariable(VbSyntaxSymbols.DefaultValueFromVb6Query).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
	}




}
#endregion


#region Class: DefinitionAtom 
/// <summary>
/// Closure with four bodies. Ids 0 to 2 each take exactly one argument and copy it into one pattern
/// variable; id 3 takes none and returns VisualBasicKeywordAtoms.ArgAtom.
/// </summary>
[Serializable()]
public class DefinitionAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

public int closureid=0;
		
	public DefinitionAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals
) : base(env)
	{
		closureid = cid;
	}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
Zenletia.Kablok.Runtime.evaluator.Globals globals)	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null, cframes=null;
		// Each one-argument case first binds the argument to a scratch name, then its Store step
		// reads that name back from the adjoined frame and writes it to the target variable.
		switch (closureid){
			case 3:
				if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
					cframes = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = GetSharedEmpty(env.adjoin(cframes.getHead()), 
																	globals);
				}
				else cframes = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 2:
				// Example: SetDefaultValueFromVb6(v) binds DefaultValueFromVb6 to v, then
				// StoreOperandA sets DefaultValueFromVb6Query to v and returns the setVariable
				// result.
				cframes = BindOperandA(args, env, globals);
				if (cframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					result = StoreOperandA(env.adjoin(cframes.getHead()), 
																	globals);
				break;
			case 1:
				// Id 1 writes the argument into IsOutArgQuery by way of the OutArgQuery binding.
				cframes = BindOperandB(args, env, globals);
				if (cframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					result = StoreOperandB(env.adjoin(cframes.getHead()), 
																	globals);
				break;
			case 0:
				// Id 0 writes the argument into OriginalType by way of the NewType binding.
				cframes = BindOperandC(args, env, globals);
				if (cframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					result = StoreOperandC(env.adjoin(cframes.getHead()), 
																	globals);
				break;
		}
		// Same no-match rule as in LoopAtom.apply.
		if (cframes == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			if (exp == VbSyntaxSymbols.CallXOperator)
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				result = exp;
			else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		return result;
	}

public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new DefinitionAtom(closureid, env, null);
	}
/// <summary>
/// Ignores its environment and returns the shared ArgAtom constant.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetSharedEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return 
			VisualBasicKeywordAtoms.ArgAtom;
	}
/// <summary>
/// Fits only a list of exactly one element. For (v) it returns a frame binding DefaultValueFromVb6
/// to v; for () or (v w) it returns theEmptyStream, which apply treats as no match.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment 
																env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			nextframe = nextframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.DefaultValueFromVb6, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return nextframe;
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Runs in the environment adjoined with BindOperandA's frame; that is where DefaultValueFromVb6
/// holds the argument just passed.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreOperandA(Zenletia.Kablok.Runtime.evaluator.environments.Environment 
																env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return 
			env.setVariable(VbSyntaxSymbols.DefaultValueFromVb6Query,env.lookupVariable(VbSyntaxSymbols.DefaultValueFromVb6));
	}
/// <summary>
/// Same one-element rule as BindOperandA, binding OutArgQuery instead.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment 
																env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			nextframe = nextframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.OutArgQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return nextframe;
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreOperandB(Zenletia.Kablok.Runtime.evaluator.environments.Environment 
																env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return 
			env.setVariable(VbSyntaxSymbols.IsOutArgQuery,env.lookupVariable(VbSyntaxSymbols.OutArgQuery));
	}
/// <summary>
/// Same one-element rule, binding NewType.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment 
																env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			nextframe = nextframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.NewType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return nextframe;
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreOperandC(Zenletia.Kablok.Runtime.evaluator.environments.Environment 
																env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return 
			env.setVariable(VbSyntaxSymbols.OriginalType,env.lookupVariable(VbSyntaxSymbols.NewType));
	}




}
#endregion


#region Class: PatternConstructor 
/// <summary>
/// Type constructor for the VB argument pattern. It registers itself in its environment and
/// supplies the method table and the default field values.
/// </summary>
[Serializable()]
public class PatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
	/// <summary>
	/// Defines functor as a new constructor; the constructor also binds RescueVbArgument to the
	/// same instance in this environment.
	/// </summary>
	public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(
	Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.defineVariable( functor, new PatternConstructor(env, globals));
	}
	/// <summary>
	/// Methods are defined only for an environment not yet initialized. The three defaults are
	/// reset on every call, so OriginalType returns to nil and both flags return to FALSE.
	/// </summary>
	public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!env.IsInitialized()){
				// The id given to each closure selects its body: 0 sets OriginalType, 1 sets
				// IsOutArgQuery, 2 sets DefaultValueFromVb6Query and 3 returns ArgAtom.
				env.defineMethod(VbSyntaxSymbols.SetOriginalType, new DefinitionAtom(0, env, globals));
				env.defineMethod(VbSyntaxSymbols.SetIsOutArg, new DefinitionAtom(1, env, globals));
				env.defineMethod(VbSyntaxSymbols.SetDefaultValueFromVb6, new DefinitionAtom(2, env, globals));
				env.defineMethod(VbSyntaxSymbols.LPrint, new DefinitionAtom(3, env, globals));
				// ResTo builds the VbArgOptionalArrow value from the current field values.
				env.defineMethod(VbSyntaxSymbols.ResTo, new LoopAtom(0, env, globals));
			}
			env.defineVariable(VbSyntaxSymbols.OriginalType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			env.defineVariable(VbSyntaxSymbols.IsOutArgQuery, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			env.defineVariable(VbSyntaxSymbols.DefaultValueFromVb6Query, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
	}

		/// <summary>
		/// Needs at least three items. For example, (r t n d1 d2) binds ByRefQuery to r, TypeName
		/// to t and Name to n, then passes (d1 d2) to MatchSegment. By contrast, (r t) returns
		/// theEmptyStream as a failed match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			nextframe = nextframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.ByRefQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			nextframe = nextframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			nextframe = nextframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		// exp is passed twice, but MatchSegment uses only the first.
		return MatchSegment(exp,exp, nextframe,env, globals);
		}

		
	/// <summary>
	/// Passes VbArgOptional to the base as the constructor's name but records RescueVbArgument as
	/// its type, then binds RescueVbArgument to this instance.
	/// </summary>
	public  PatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		: base(VbSyntaxSymbols.VbArgOptional)
	{
	env = e;
	globals =g;		
	type=VbSyntaxSymbols.RescueVbArgument;		
	env.defineVariable(VbSyntaxSymbols.RescueVbArgument, this);
	}
/// <summary>
/// Always succeeds. It binds the whole remaining list to DefaultValueQuery as a SegmentAtom; the
/// list is nil when exactly three items were given. iseg, env and globals are not used.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame 
				cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.DefaultValueQuery, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}




}
#endregion


#region Class: AccessorAtom 
/// <summary>
/// Closure with three bodies: id 2 builds a VbArgArrow value, id 1 returns ArgAtom, and id 0 stores
/// a one-element argument in NewByRefQuery.
/// </summary>
[Serializable()]
public class AccessorAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

public int closureid=0;
		
	public AccessorAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals
) : base(env)
	{
		closureid = cid;
	}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
Zenletia.Kablok.Runtime.evaluator.Globals globals)	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null, cframes=null;
		switch (closureid){
			case 2:
				// Ids 1 and 2 accept only an empty argument list.
				if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
					cframes = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = ApplyResult(env.adjoin(cframes.getHead()), 
																	globals);
				}
				else cframes = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 1:
				if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
					cframes = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = GetSharedEmptyValue(env.adjoin(cframes.getHead()), 
																	globals);
				}
				else cframes = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 0:
				// Example: the argument list (v) binds NewInfo to v, and StoreInput then sets
				// NewByRefQuery to v.
				cframes = BindInput(args, env, globals);
				if (cframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					result = StoreInput(env.adjoin(cframes.getHead()), 
																	globals);
				break;
		}
		if (cframes == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			if (exp == VbSyntaxSymbols.CallXOperator)
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				result = exp;
			else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		return result;
	}

public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new AccessorAtom(closureid, env, null);
	}
/// <summary>
/// Unlike LoopAtom.Evaluate, this sends NewByRefQuery first, puts OriginalType fourth and
/// OptionalArgInfo fifth, and omits DefaultValueQuery. The order fixes which slot of VbArgArrow
/// each value fills.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment 
																env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return 
			env.lookupVariable(VbSyntaxSymbols.VbArgArrow).apply((env.lookupVariable(VbSyntaxSymbols.NewByRefQuery).crossCons(env.lookupVariable(VbSyntaxSymbols.TypeName).crossCons(env.lookupVariable(VbSyntaxSymbols.Name).crossCons(env.lookupVariable(VbSyntaxSymbols.OriginalType).crossCons(env.lookupVariable(VbSyntaxSymbols.OptionalArgInfo).crossCons(env.lookupVariable(VbSyntaxSymbols.IsOutArgQuery).crossCons(env.lookupVariable(VbSyntaxSymbols.DefaultValueFromVb6Query).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), null, globals);
	}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetSharedEmptyValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment 
																env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return 
			VisualBasicKeywordAtoms.ArgAtom;
	}
/// <summary>
/// Accepts exactly one argument, as DefinitionAtom's binders do; any other length gives
/// theEmptyStream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInput(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment 
																env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			nextframe = nextframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.NewInfo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return nextframe;
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Relies on the NewInfo binding from BindInput's frame, which apply adjoins before calling this.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreInput(Zenletia.Kablok.Runtime.evaluator.environments.Environment 
																env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return 
			env.setVariable(VbSyntaxSymbols.NewByRefQuery,env.lookupVariable(VbSyntaxSymbols.NewInfo));
	}




}
#endregion
}
