/*
 * Pattern matchers and rule steps for a conditional atom, run over lazy solution streams where the
 * empty stream means no match and a frame means success. The keyword and Epair matchers compare an
 * expression against fixed atoms and return the incoming frame unchanged on success. BindPairFrame
 * instead builds a frame that binds Properties and ObjectType from a two-element list.
 * ApplyRuleSolutions copies Appearance and BorderStyle out of Properties into temporaries and
 * removes them. It then computes TmpFsborderstyle through ResolveBranchFrame or AnalyzeConditional
 * and appends a FsBorderStyle entry, and because each step reads variables defined by earlier
 * ones, its statement order matters.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5 {
	public partial class ConditionalAtom : ClosureAtom {
	/// <summary>
	/// Succeeds only when exp equals ComctlListViewName. On success it returns cframe itself and
	/// adds no bindings, so callers see either the empty stream or the unchanged frame.
	/// </summary>
	public Flowable											 MatchElseKeyword (Sexp exp, Frame cframe, Environment env, Globals globals) {
	if (!exp.equalp ((Sexp) SExpressionAtoms.ComctlListViewName)) {
		return KStream.theEmptyStream;
	}
	return cframe; 
	}
	/// <summary>
	/// Same contract as MatchElseKeyword, keyed on MsComctlTreeViewName.
	/// </summary>
	public Flowable											 MatchUnlessKeyword (Sexp exp, Frame cframe, Environment env, Globals globals) {
	if (!exp.equalp ((Sexp) SExpressionAtoms.MsComctlTreeViewName)) {
		return KStream.theEmptyStream;
	}
	return cframe; 
	}
	
	/// <summary>
	/// Same contract as MatchElseKeyword, keyed on ComctlTreeViewName.
	/// </summary>
	public Flowable											 MatchWhenKeyword (Sexp exp, Frame cframe, Environment env, Globals globals) {
	if (!exp.equalp ((Sexp) SExpressionAtoms.ComctlTreeViewName)) {
		return KStream.theEmptyStream;
	}
	return cframe; 
	}
	
	/// <summary>
	/// Filters a match result through CheckNoSolutions, which runs in env extended with the match
	/// frame. An empty match returns the empty stream at once, without running the check.
	/// </summary>
	public Flowable												 ExpandMatchResult (Flowable matchresult, Environment env, Globals globals) {
	Flowable solutions;
	
	if (matchresult == KStream.theEmptyStream) {
		return KStream.theEmptyStream;
	}
	solutions = CheckNoSolutions(env.adjoin((Frame)matchresult),globals);
	if (solutions == KStream.theEmptyStream) {
		solutions = KStream.theEmptyStream;
	}
	else if (solutions.isSingletonStream()) {
		if (solutions != Globals.FALSE) {
			solutions = matchresult;
		}
		else {
			solutions = KStream.theEmptyStream;
		}
	}
	else {
		// When the check yields several results, each one goes to internal function 14 of this
		// instance, with matchresult passed as its extra argument.
		ConditionalAtom inner_instance = this;
		int fid = 14;
		object[] args = {
			matchresult, 
		};
		solutions = solutions.flatmap(new GenericInternalFunction(inner_instance,fid,args));
	}
	return solutions; 
	}
	/// <summary>
	/// Inverts a feature test. IsFeatureOn is run on the SwitchableFeatureManager value with
	/// SwFeatureRichtextbox, and only the head of its result is inspected: a non-FALSE head gives
	/// FALSE, and anything else gives TRUE.
	/// </summary>
	public Flowable											 CheckNoSolutions (Environment env, Globals globals) {
	Flowable the_value;
	if(MUtils.the_sexecuting (
		 MigrationSymbols.IsFeatureOn, env.lookupVariable (MigrationSymbols.SwitchableFeatureManager) ) .apply (
		 env.lookupVariable(MigrationSymbols.SwFeatureRichtextbox) .crossCons (
		Compound.nil),
		(Flowable) null, globals
		). getHead () != Globals.FALSE) 
		{
		 Flowable falseValue = Globals.FALSE;
		the_value = falseValue;
	}
	else
	{
		the_value = Globals.TRUE ;}
	return the_value; 
	}
	
	/// <summary>
	/// Same contract as MatchElseKeyword, keyed on RichTextBoxName.
	/// </summary>
	public Flowable											 MatchThenKeyword (Sexp exp, Frame cframe, Environment env, Globals globals) {
	if (!exp.equalp ((Sexp) SExpressionAtoms.RichTextBoxName)) {
		return KStream.theEmptyStream;
	}
	return cframe; 
	}
	/// <summary>
	/// Builds a frame from a list of exactly two elements: the first is bound to Properties and the
	/// second to ObjectType. For example, (p t) yields Properties=p and ObjectType=t, while any
	/// other length yields the empty stream, meaning no match.
	/// </summary>
	public Flowable BindPairFrame (Compound exp, Environment env, Globals globals) {
	Frame cframe = PairFrame.nil; 
	if (exp.Length() == 2) {
		
		{
			cframe = cframe.addBinding(
				new Binding (MigrationSymbols.Properties, 
				 (Flowable) exp.car)
				);
			// Steps to the second element. The cast assumes a proper list, which the length check
			// above supports.
			exp = (Compound) exp.cdr;
		}
		{
			cframe = cframe.addBinding(
				new Binding (MigrationSymbols.ObjectType, 
				 (Flowable) exp.car)
				);
			exp = (Compound) exp.cdr;
		}
		return cframe;
	}
	else {
		return (KStream.theEmptyStream);
	}
	
	}
	/// <summary>
	/// Rewrites the Properties list held in env and returns the new value. Every statement's stream
	/// is forced, so its definition or assignment happens before the next statement reads the
	/// variable.
	/// </summary>
	public Flowable								 ApplyRuleSolutions(Environment env, Globals globals) {
		// Both temporaries start as nil, so the later IsNull tests see nil when a property is
		// absent.
		env.defineVariable(MigrationSymbols.TmpAppearance,
			Compound.nil
			) .forceAllSolutions();
		env.defineVariable(MigrationSymbols.TmpBorderstyle,
			Compound.nil
			) .forceAllSolutions();
		(  
			 env.lookupVariable (
			 MigrationSymbols.IsPropertyPresent) .apply (
			 ( (Sexp) SExpressionAtoms.AppearanceName).crossCons (
			env.lookupVariable(MigrationSymbols.Properties) .crossCons (
			Compound.nil)),
			(Flowable) null, globals
			). getHead () == Globals.FALSE 
		? (Flowable)  Globals.TRUE :  
			 env.setVariable (MigrationSymbols.TmpAppearance,
			 env.lookupVariable(MigrationSymbols.GetPropertyValue) .apply (
			 ( (Sexp) SExpressionAtoms.AppearanceName).crossCons (
			env.lookupVariable(MigrationSymbols.Properties) .crossCons (
			Compound.nil)),
			(Flowable) null, globals
			) )
			) .forceAllSolutions();
		(  
			 env.lookupVariable (
			 MigrationSymbols.IsPropertyPresent) .apply (
			 ( (Sexp) SExpressionAtoms.BorderStyleName).crossCons (
			env.lookupVariable(MigrationSymbols.Properties) .crossCons (
			Compound.nil)),
			(Flowable) null, globals
			). getHead () == Globals.FALSE 
		? (Flowable)  Globals.TRUE :  
			 env.setVariable (MigrationSymbols.TmpBorderstyle,
			 env.lookupVariable(MigrationSymbols.GetPropertyValue) .apply (
			 ( (Sexp) SExpressionAtoms.BorderStyleName).crossCons (
			env.lookupVariable(MigrationSymbols.Properties) .crossCons (
			Compound.nil)),
			(Flowable) null, globals
			) )
			) .forceAllSolutions();
		// The removals come after the reads above, which copy Appearance and BorderStyle into the
		// temporaries only when IsPropertyPresent returns non-FALSE. Removing first would leave
		// both temporaries nil.
		env.setVariable(MigrationSymbols.Properties,
			env.lookupVariable(MigrationSymbols.RemoveProperty) .apply (
			 ( (Sexp) SExpressionAtoms.AppearanceName).crossCons (
			env.lookupVariable(MigrationSymbols.Properties) .crossCons (
			Compound.nil)),
			(Flowable) null, globals
			)
			) .forceAllSolutions();
		env.setVariable(MigrationSymbols.Properties,
			env.lookupVariable(MigrationSymbols.RemoveProperty) .apply (
			 ( (Sexp) SExpressionAtoms.BorderStyleName).crossCons (
			env.lookupVariable(MigrationSymbols.Properties) .crossCons (
			Compound.nil)),
			(Flowable) null, globals
			)
			) .forceAllSolutions();
		// TmpFsborderstyle starts at 0, and this is the value appended at the end if neither
		// branch below changes it.
		env.defineVariable(MigrationSymbols.TmpFsborderstyle,
			(Flowable) SExpressionAtoms.IntegerAtom0
			) .forceAllSolutions();
		// The first branch requires two things: ObjectType must equal TypeAmpersand applied to the
		// one-element list (TreeviewName), which is built once and cached in CachedCompound12, and
		// the SwFeatureMscomctllib test must return non-FALSE. Because of &&, the feature test
		// runs only when the type comparison succeeds.
		if(
			 (
				 env.lookupVariable(MigrationSymbols.IsEqual) .apply (
				 env.lookupVariable(MigrationSymbols.ObjectType) .crossCons (
				 env.lookupVariable(MigrationSymbols.TypeAmpersand) .apply (
				 (SExpressionAtoms.CachedCompound12 != null)?SExpressionAtoms.CachedCompound12:
			(SExpressionAtoms.CachedCompound12=new Compound (
				 (Sexp) SExpressionAtoms.TreeviewName,
				(Compound) Compound.nil)),
				(Flowable) null, globals
				) .crossCons (
				Compound.nil)),
				(Flowable) null, globals
				) ). getHead () != Globals.FALSE &&
				 (
					 MUtils.the_sexecuting (
					 MigrationSymbols.IsFeatureOn, env.lookupVariable (MigrationSymbols.SwitchableFeatureManager) ) .apply (
					 env.lookupVariable(MigrationSymbols.SwFeatureMscomctllib) .crossCons (
					Compound.nil),
					(Flowable) null, globals
					)
					)
						 . getHead () != Globals.FALSE
			) {
			// ResolveBranchFrame runs only when IsNull(TmpAppearance), flatmapped through internal
			// function 13, has a FALSE head.
			if(
				 (
					 env.lookupVariable(MigrationSymbols.IsNull) .apply (
					 env.lookupVariable(MigrationSymbols.TmpAppearance) .crossCons (
					Compound.nil),
					(Flowable) null, globals
					)
					) .flatmap (
					 new GenericInternalFunction (
					this,13,
					new object[] {env ,globals }
				 )
					 ). getHead () == Globals.FALSE
			) {
				ResolveBranchFrame(env, globals
				) .forceAllSolutions();
			}
		}
		else
		{
			// Mirrors the branch above, but uses internal function 11 in the IsNull test and calls
			// AnalyzeConditional instead of ResolveBranchFrame.
			if(
				 (
					 env.lookupVariable(MigrationSymbols.IsNull) .apply (
					 env.lookupVariable(MigrationSymbols.TmpAppearance) .crossCons (
					Compound.nil),
					(Flowable) null, globals
					)
					) .flatmap (
					 new GenericInternalFunction (
					this,11,
					new object[] {env ,globals }
				 )
					 ). getHead () == Globals.FALSE
			) {
				AnalyzeConditional(env, globals
				) .forceAllSolutions();
			}
		}
		// Appends one entry to Properties, built by VbPropKeyword from FsBorderStyleName, the
		// computed TmpFsborderstyle and FALSE. The list is then passed through Segment and stored
		// back, and this stored value is what the method returns.
		env.setVariable(MigrationSymbols.Properties,
			env.lookupVariable(MigrationSymbols.Segment) .apply (
			env.lookupVariable(MigrationSymbols.Properties)
				. crossAppend (
				 env.lookupVariable(MigrationSymbols.VbPropKeyword) .apply (
				 ( (Sexp) SExpressionAtoms.FsBorderStyleName).crossCons (
				env.lookupVariable(MigrationSymbols.TmpFsborderstyle) .crossCons (
				 ( (Sexp) Globals.FALSE).crossCons (
				Compound.nil))),
				(Flowable) null, globals
				) .crossCons (
				Compound.nil)),
			(Flowable) null, globals
			)
			) .forceAllSolutions();
		return env.lookupVariable(MigrationSymbols.Properties);
	}
	
	/// <summary>
	/// Non-symbolic arguments other than FALSE come back unchanged, and symbolic arguments throw.
	/// FALSE is replaced by the stream from IsNull(TmpBorderstyle) flatmapped through internal
	/// function 12.
	/// </summary>
	public Flowable														 ReduceToConstant (Sexp arg, Environment env, Globals globals) {
	if(arg.symbolicP()) {
	
		throw new UnknownErrorException(
			("Condition not reducible to constant")
			);
	}
	if(arg == Globals.FALSE) {
	
		return  
			 env.lookupVariable (
			 MigrationSymbols.IsNull) .apply (
			 env.lookupVariable(MigrationSymbols.TmpBorderstyle) .crossCons (
			Compound.nil),
			(Flowable) null, globals
			) .flatmap (
			 new GenericInternalFunction (
			this,12,
			new object[] {env ,globals }
		 )
			);
	}
	else
	{
		return arg; 
	}
	
	}
	/// <summary>
	/// Uses the same guard as ReduceToConstant, but FALSE maps to FALSE, so every non-symbolic
	/// argument is returned as it is.
	/// </summary>
	public Flowable														 SimplifyConstantCondition (Sexp arg, Environment env, Globals globals) {
	if(arg.symbolicP()) {
	
		throw new UnknownErrorException(
			("Condition not reducible to constant")
			);
	}
	if(arg == Globals.FALSE) {
	
		return Globals.FALSE; 
	}
	else
	{
		return arg; 
	}
	
	}
	/// <summary>
	/// Pairs TmpAppearance with TmpBorderstyle through Epair and maps the pair to TmpFsborderstyle:
	/// (0 0) gives 0, (0 1) gives 1, and (1 0), (1 1) or anything else gives 2. Example: Appearance
	/// 1 with BorderStyle 0 fails the DoubleB and BThenA tests on its first element, then matches
	/// AThenB, giving 2.
	/// </summary>
	public Flowable
	ResolveBranchFrame(Environment env, Globals globals) {
		 Sexp arg = env.lookupVariable(MigrationSymbols.Epair) .apply (
			env.lookupVariable(MigrationSymbols.TmpAppearance)
				. crossCons (
				env.lookupVariable(MigrationSymbols.TmpBorderstyle)
				. crossCons (
				Compound.nil)),
			(Flowable) null, globals
			). getHead ();
		Flowable matchresult = null;
		// The matchers return this empty frame on success, so adjoining their result adds no
		// bindings.
		Frame cframe = PairFrame.nil; 
		  if((matchresult=this.TryDoubleBMatch(arg,cframe,env,globals))!= KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) matchresult.getHead());
			return env.setVariable(MigrationSymbols.TmpFsborderstyle,
				(Flowable) SExpressionAtoms.IntegerAtom0)
				;
		}
		else{
		   if((matchresult=this.TryBThenAMatch(arg,cframe,env,globals))!= KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) matchresult.getHead());
			return env.setVariable(MigrationSymbols.TmpFsborderstyle,
				(Flowable) SExpressionAtoms.IntegerAtom1)
				;
		}
		else{
		   if((matchresult=this.TryAThenBMatch(arg,cframe,env,globals))!= KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) matchresult.getHead());
			return env.setVariable(MigrationSymbols.TmpFsborderstyle,
				(Flowable) SExpressionAtoms.IntegerAtom2)
				;
		}
		else{
		   if((matchresult=this.TryDoubleAMatch(arg,cframe,env,globals))!= KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) matchresult.getHead());
			return env.setVariable(MigrationSymbols.TmpFsborderstyle,
				(Flowable) SExpressionAtoms.IntegerAtom2)
				;
		}
		else{
			// The fallback adjoins the empty frame as if a match had occurred, so every pair ends
			// with TmpFsborderstyle set.
			matchresult=PairFrame.nil;
			env = env.adjoin((Frame) matchresult.getHead());
			return env.setVariable(MigrationSymbols.TmpFsborderstyle,
				(Flowable) SExpressionAtoms.IntegerAtom2)
				;
		}
	} } }
	}
	/// <summary>
	/// Accepts exp only when WfeHelper finds Epair as its functor, then matches the argument list
	/// held in the cdr.
	/// </summary>
	public Flowable TryDoubleAMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
			(Sexp) MigrationSymbols.Epair)) != null) {
		return 	MatchDoubleA(
			((Compound) exp).cdr, cframe, env, globals
			); }
		else {
			return KStream.theEmptyStream;
		}
		}
	/// <summary>
	/// Requires exactly two arguments, both equal to IntegerAtom1. On success it returns cframe
	/// unchanged, with no bindings added.
	/// </summary>
	public Flowable MatchDoubleA (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp.Length() == 2) {
	if (!exp.car.equalp ((Sexp) SExpressionAtoms.IntegerAtom1))
	
		return KStream.theEmptyStream;
	else
	{
		exp = (Compound) exp.cdr;
		if (!exp.car.equalp ((Sexp) SExpressionAtoms.IntegerAtom1))
			return KStream.theEmptyStream;
		else
		{
			exp = (Compound) exp.cdr;
			return cframe;
		}
	}
}
else {
	return (KStream.theEmptyStream);
}
	}
	
	/// <summary>
	/// Same functor check as TryDoubleAMatch, delegating to MatchAThenB.
	/// </summary>
	public Flowable TryAThenBMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
			(Sexp) MigrationSymbols.Epair)) != null) {
		return 	MatchAThenB(
			((Compound) exp).cdr, cframe, env, globals
			); }
		else {
			return KStream.theEmptyStream;
		}
		}
	/// <summary>
	/// Requires exactly two arguments, IntegerAtom1 followed by IntegerAtom0.
	/// </summary>
	public Flowable MatchAThenB (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp.Length() == 2) {
	if (!exp.car.equalp ((Sexp) SExpressionAtoms.IntegerAtom1))
	
		return KStream.theEmptyStream;
	else
	{
		exp = (Compound) exp.cdr;
		if (!exp.car.equalp ((Sexp) SExpressionAtoms.IntegerAtom0))
			return KStream.theEmptyStream;
		else
		{
			exp = (Compound) exp.cdr;
			return cframe;
		}
	}
}
else {
	return (KStream.theEmptyStream);
}
	}
	
	/// <summary>
	/// Same functor check as TryDoubleAMatch, delegating to MatchBThenA.
	/// </summary>
	public Flowable TryBThenAMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
			(Sexp) MigrationSymbols.Epair)) != null) {
		return 	MatchBThenA(
			((Compound) exp).cdr, cframe, env, globals
			); }
		else {
			return KStream.theEmptyStream;
		}
		}
	/// <summary>
	/// Requires exactly two arguments, IntegerAtom0 followed by IntegerAtom1.
	/// </summary>
	public Flowable MatchBThenA (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp.Length() == 2) {
	if (!exp.car.equalp ((Sexp) SExpressionAtoms.IntegerAtom0))
	
		return KStream.theEmptyStream;
	else
	{
		exp = (Compound) exp.cdr;
		if (!exp.car.equalp ((Sexp) SExpressionAtoms.IntegerAtom1))
			return KStream.theEmptyStream;
		else
		{
			exp = (Compound) exp.cdr;
			return cframe;
		}
	}
}
else {
	return (KStream.theEmptyStream);
}
	}
	
	/// <summary>
	/// Same functor check as TryDoubleAMatch, delegating to MatchDoubleB.
	/// </summary>
	public Flowable TryDoubleBMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
			(Sexp) MigrationSymbols.Epair)) != null) {
		return 	MatchDoubleB(
			((Compound) exp).cdr, cframe, env, globals
			); }
		else {
			return KStream.theEmptyStream;
		}
		}
	/// <summary>
	/// Requires exactly two arguments, both equal to IntegerAtom0. ResolveBranchFrame tries this
	/// test first.
	/// </summary>
	public Flowable MatchDoubleB (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp.Length() == 2) {
	if (!exp.car.equalp ((Sexp) SExpressionAtoms.IntegerAtom0))
	
		return KStream.theEmptyStream;
	else
	{
		exp = (Compound) exp.cdr;
		if (!exp.car.equalp ((Sexp) SExpressionAtoms.IntegerAtom0))
			return KStream.theEmptyStream;
		else
		{
			exp = (Compound) exp.cdr;
			return cframe;
		}
	}
}
else {
	return (KStream.theEmptyStream);
}
	}
	}
}
