/*
 * Implements four rule bodies in one closure type, chosen by closureid when apply is called. Each
 * body matches the argument list into a fresh frame, yielding KStream.theEmptyStream on mismatch.
 * It then evaluates its action in the closure's environment adjoined with that frame. The largest
 * body takes a Bag of class, interface and member names, filters each through StringPredicate,
 * renames the member, looks up its type, and records renamings and pretty-print data shaped by
 * that type. Streams with several solutions continue through GenericInternalFunction and
 * GenericPromise objects whose integer labels call dispatches back, so those labels and call's
 * switch must stay in step.
 */
using System;

using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade
{
	/// <summary>
	/// Serializable closure atom. getcopy rebuilds it with the same closureid over a different
	/// environment, so closureid is the one field this class adds that must survive a copy.
	/// </summary>
	[Serializable()]
	public class QueryClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the rule body in apply: 3 is the Bag renaming rule, 2 returns nil, 1 calls
		/// CvbProjectGetControlArrayFileTitle and 0 calls QualaraProjectInfoKGetVb7FileTitle. With
		/// any other value no case runs, localbind stays null and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored. Only env reaches the base class, and apply and call
		/// read it from there as env.
		/// </summary>
		public QueryClosure2(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){
		closureid = cid;
		}
		/// <summary>
		/// Returns the rule's result stream. When the arguments do not match, the outcome depends
		/// on exp: CallXOperator gets an empty stream so the caller sees no solutions, a SymbolAtom
		/// is returned as is, and any other expression raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable result = null;
			Flowable localbind = null;
switch(closureid){
case 3:
// Case 3 needs exactly one argument, a Bag of three names.
localbind = this.EvaluateFirstOperand(args, env, globals);
if(localbind != KStream.theEmptyStream){
// Under CallXOperator every matching frame is run through ExecuteMainQuery via label 7. Otherwise
// only the first frame, taken with getHead, is used.
if(exp != KnownSymbols.CallXOperator) {result = this.ExecuteMainQuery(env.adjoin(localbind.getHead()), globals); } else {
{
result = ((Flowable)(localbind)).flatmap(new GenericInternalFunction(this, 7, new Object[]{globals}));
}
}
}
break;
case 2:
// ParseNilTail only checks that there is exactly one argument and binds nothing, so ReturnNil sees
// the plain environment.
localbind = this.ParseNilTail(args, env, globals);
if(localbind != KStream.theEmptyStream){
result = this.ReturnNil(env.adjoin(localbind.getHead()), globals);
}
break;
case 1:
// Binds the sole argument to SecondSegment for DefineAndExecuteRule.
localbind = this.BindSingleArgument(args, env, globals);
if(localbind != KStream.theEmptyStream){
result = this.DefineAndExecuteRule(env.adjoin(localbind.getHead()), globals);
}
break;
case 0:
// Binds the sole argument to SegmentVar for ExecuteRuleCall.
localbind = this.BindFirstArgument(args, env, globals);
if(localbind != KStream.theEmptyStream){
result = this.ExecuteRuleCall(env.adjoin(localbind.getHead()), globals);
}
break;
}
// Reached only when the chosen case's matcher failed. A successful match leaves result as set by
// the case above.
if(localbind == KStream.theEmptyStream){
if(exp == KnownSymbols.CallXOperator) {result = KStream.theEmptyStream;
} else if(exp is SymbolAtom){
result = exp;
}
else{ throw new OutOfTheLanguageException(exp);}
}
 return result;
}
		/// <summary>
		/// The copy gets null globals, which the constructor ignores anyway.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
					return new QueryClosure2(this.closureid, env, null);
		}

		/// <summary>
		/// Accepts exactly one argument: (x) passes x on, while () or (x y) give the empty stream.
		/// Matching starts from the empty PairFrame.nil.
		/// </summary>
		public Flowable EvaluateFirstOperand(  Compound  exp, Environment env, Globals globals){ 
	Frame cframe = PairFrame.nil;
				{

					if(exp!=Compound.nil && exp.cdr==Compound.nil ) return this.ParseFunctorArguments(exp.car, cframe, env, globals);



					else return KStream.theEmptyStream;
				}
}
		public Flowable ParseFunctorArguments(  Sexp  exp, Frame cframe, Environment env, Globals globals){ 	{

					// A non-null result from wfeFunctorCheckExpression is treated as a Compound
					// headed by Bag. Its cdr, the Bag's elements, is matched next.
					if((object)(( exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.Bag))) != null) return this.EvaluateArgumentList ( ((Compound)exp).cdr, cframe, env, globals);



					return KStream.theEmptyStream; 
				}
}
		/// <summary>
		/// The first Bag element becomes ClassName and is filtered by StringPredicate. Each
		/// surviving frame continues through label 6 with the remaining elements. An empty Bag
		/// fails here.
		/// </summary>
		public Flowable EvaluateArgumentList(  Compound  exp, Frame cframe, Environment env, Globals globals){ 	{

					
					if(exp!=Compound.nil)
					{
						return this.ApplyThirdMatchResult(this.BindThirdVariable(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, new Object[]{exp.cdr, env, globals}));
						

					}
					return KStream.theEmptyStream; 
					
				}
}
		/// <summary>
		/// The second element becomes InterfaceName, filtered the same way, and continues through
		/// label 5 with what is left.
		/// </summary>
		public Flowable EvaluateSecondArgumentList(  Compound  exp, Frame cframe, Environment env, Globals globals){ 	{
					
					if(exp!=Compound.nil)
					{
						return this.ApplySecondMatchResult(this.BindSecondVariable(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 5, new Object[]{exp.cdr, env, globals}));
					}
					return KStream.theEmptyStream; 
				}
}
		/// <summary>
		/// Exactly one element must remain, and it becomes MemberName. Trace: (Bag A B C) binds A,
		/// then B, then C with nothing left. (Bag A B) arrives here with nil and fails, and (Bag A
		/// B C D) arrives with (C D) and fails.
		/// </summary>
		public Flowable ParseSecondFunctorArguments(  Compound  exp, Frame cframe, Environment env, Globals globals){ 
	{

					if(exp!=Compound.nil && exp.cdr==Compound.nil ) return this.ApplyFirstMatchResult(this.BindFirstVariable(exp.car, cframe, env, globals), env, globals);



					else return KStream.theEmptyStream;
				}
}
		/// <summary>
		/// Keeps or drops the frame by the StringPredicate verdict on MemberName. An empty verdict
		/// or a single Globals.FALSE drops it, and any other single value keeps it. A multi-valued
		/// verdict yields the frame once per non-FALSE value through label 4.
		/// </summary>
		public Flowable ApplyFirstMatchResult(  Flowable matchresult, Environment env, Globals globals){ 	Flowable result = null;
	{
					if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
				
					// Adjoining the candidate frame is what makes the freshly bound MemberName
					// visible to lookupVariable in ExpandFirstFrame.
					result = null;result = this.ExpandFirstFrame(env.adjoin(matchresult), globals);
					if(result == KStream.theEmptyStream)
					{
					 	result = KStream.theEmptyStream;
					}
					else if(result.isSingletonStream())
					{
						if(result != Globals.FALSE)
						{
						result = matchresult;}else
						{result = KStream.theEmptyStream;
						}
					}
					else
					{
						result = ((Flowable)(result)).flatmap(new GenericInternalFunction(this, 4, new Object[]{matchresult}));
					}
				return result; }
}
		public Flowable ExpandFirstFrame(  Environment env, Globals globals){ 
	{

					// StringPredicate is called with a one-element argument list holding
					// MemberName and a null calling expression.
					return env.lookupVariable(KnownSymbols.StringPredicate).apply(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil), null, globals);
				}
}
		public Flowable BindFirstVariable(  Sexp  exp, Frame cframe, Environment env, Globals globals){ 

					// Binds without any test; the predicate check happens afterwards in
					// ApplyFirstMatchResult.
					cframe = cframe.addBinding(new Binding(KnownSymbols.MemberName, ((Flowable) exp)));
					
	return cframe;
}
		/// <summary>
		/// Applies the ApplyFirstMatchResult filter to the InterfaceName frame, continuing through
		/// label 3 for multi-valued verdicts.
		/// </summary>
		public Flowable ApplySecondMatchResult(  Flowable matchresult, Environment env, Globals globals){ 	Flowable result = null;
	{
					if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
				
					result = null;result = this.ExpandSecondFrame(env.adjoin(matchresult), globals);
					if(result == KStream.theEmptyStream)
					{
					 	result = KStream.theEmptyStream;
					}
					else if(result.isSingletonStream())
					{
						if(result != Globals.FALSE)
						{
						result = matchresult;}else
						{result = KStream.theEmptyStream;
						}
					}
					else
					{
						result = ((Flowable)(result)).flatmap(new GenericInternalFunction(this, 3, new Object[]{matchresult}));
					}
				return result; }
}
		public Flowable ExpandSecondFrame(  Environment env, Globals globals){ 
	{

					return env.lookupVariable(KnownSymbols.StringPredicate).apply(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(Compound.nil), null, globals);
				}
}
		public Flowable BindSecondVariable(  Sexp  exp, Frame cframe, Environment env, Globals globals){ 

					cframe = cframe.addBinding(new Binding(KnownSymbols.InterfaceName, ((Flowable) exp)));
					
	return cframe;
}
		/// <summary>
		/// Applies the same filter to the ClassName frame, continuing through label 2 for
		/// multi-valued verdicts.
		/// </summary>
		public Flowable ApplyThirdMatchResult(  Flowable matchresult, Environment env, Globals globals){ 	Flowable result = null;
	{
					if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
				
					result = null;result = this.ExpandThirdFrame(env.adjoin(matchresult), globals);
					if(result == KStream.theEmptyStream)
					{
					 	result = KStream.theEmptyStream;
					}
					else if(result.isSingletonStream())
					{
						if(result != Globals.FALSE)
						{
						result = matchresult;}else
						{result = KStream.theEmptyStream;
						}
					}
					else
					{
						result = ((Flowable)(result)).flatmap(new GenericInternalFunction(this, 2, new Object[]{matchresult}));
					}
				return result; }
}
		public Flowable ExpandThirdFrame(  Environment env, Globals globals){ 
	{

					return env.lookupVariable(KnownSymbols.StringPredicate).apply(env.lookupVariable(KnownSymbols.ClassName).crossCons(Compound.nil), null, globals);
				}
}
		public Flowable BindThirdVariable(  Sexp  exp, Frame cframe, Environment env, Globals globals){ 

					cframe = cframe.addBinding(new Binding(KnownSymbols.ClassName, ((Flowable) exp)));
					
	return cframe;
}
		/// <summary>
		/// Overwrites MemberName with GetRenamedName from RenamingTable. Its arguments are
		/// InterfaceName, DotText and MemberName joined by StringAppend, then the old MemberName,
		/// then HundredInteger. The step is forced before ExecuteQueryBody runs, so that method and
		/// the records it writes use the value set here.
		/// </summary>
		public Flowable ExecuteMainQuery(  Environment env, Globals globals){ 
	{   env.setVariable(KnownSymbols.MemberName, MUtils.the_sexecuting(KnownSymbols.GetRenamedName, env.lookupVariable(KnownSymbols.RenamingTable)).apply(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(((Sexp) MigrationConstants.DotText).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(((Sexp) MigrationConstants.HundredInteger).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
					return this.ExecuteQueryBody(env, globals);
	}
}
		/// <summary>
		/// Derives the member's type. InterfaceName, DotText and the renamed MemberName are joined,
		/// turned into an expression by CompleteNameToExp and passed to GetTypeName on
		/// SymbolTableGlobal; the first solution is kept as joins.
		/// </summary>
		public Flowable ExecuteQueryBody(  Environment env, Globals globals){ 
	{   Sexp joins = MUtils.the_sexecuting(KnownSymbols.GetTypeName, env.lookupVariable(KnownSymbols.SymbolTableGlobal)).apply(env.lookupVariable(KnownSymbols.CompleteNameToExp).apply(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(((Sexp) MigrationConstants.DotText).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
	 Flowable result = null; Frame cframe = PairFrame.nil;
	// An unresolved type ends the rule with nil and records no renaming.
	if((result = this.ParseFinalFunctor(joins, cframe, env, globals)) != KStream.theEmptyStream) return Compound.nil;
	// A bare void type, or a function type whose first part is a bare void form, takes the
	// ExecuteAssertions path. Only the first matching frame is used.
	if((result = this.EvaluateAlternatives(joins, cframe, env, globals)) != KStream.theEmptyStream) {	 Environment sanEnv = env.adjoin(result.getHead());
	return this.ExecuteAssertions(sanEnv, globals);} else {
	{
	// Any other type takes the DefineQueryVariables path, adjoining an empty frame in the same way
	// as the branch above.
	result = PairFrame.nil; Environment sanEnv = env.adjoin(result.getHead());
	return this.DefineQueryVariables(sanEnv, globals);
	}}}
}
		public Flowable DefineQueryVariables(  Environment env, Globals globals){ 
	{
					// Defines three extensibility renamings, for fields, functions and properties.
					// Each comes from ExtensibilityRemaning applied to that kind's RenamingTable
					// entry, MemberName and a fresh SegmentKeyword value. Forcing each one makes
					// it defined before the AddRenaming calls below look it up.
					env.defineVariable(KnownSymbols.ExtensibilityRenameField, env.lookupVariable(KnownSymbols.ExtensibilityRemaning).apply(MUtils.the_sexecuting(KnownSymbols.FieldKeyword, env.lookupVariable(KnownSymbols.RenamingTable)).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(env.lookupVariable(KnownSymbols.SegmentKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
					env.defineVariable(KnownSymbols.ExtensibilityRenameFunctions, env.lookupVariable(KnownSymbols.ExtensibilityRemaning).apply(MUtils.the_sexecuting(KnownSymbols.Functions, env.lookupVariable(KnownSymbols.RenamingTable)).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(env.lookupVariable(KnownSymbols.SegmentKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
					env.defineVariable(KnownSymbols.ExtensibilityRenameProperty, env.lookupVariable(KnownSymbols.ExtensibilityRemaning).apply(MUtils.the_sexecuting(KnownSymbols.Properties, env.lookupVariable(KnownSymbols.RenamingTable)).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(env.lookupVariable(KnownSymbols.SegmentKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals)).forceAllSolutions();

					// Registers the field renaming. Its key joins ClassName, DotText, GetRightSide
					// of InterfaceName, UnderscoreText and MemberName, so class C, right side R
					// and member M are appended as C, DotText, R, UnderscoreText, M. The remaining
					// arguments are MemberName, nil and ExtensibilityRenameField.
					MUtils.the_sexecuting(KnownSymbols.AddRenaming, env.lookupVariable(KnownSymbols.RenamingTable)).apply(MUtils.the_sexecuting(KnownSymbols.FieldKeyword, env.lookupVariable(KnownSymbols.RenamingTable)).crossCons(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.ClassName).crossCons(((Sexp) MigrationConstants.DotText).crossCons(env.lookupVariable(KnownSymbols.GetRightSide).apply(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(Compound.nil), null, globals).crossCons(((Sexp) MigrationConstants.UnderscoreText).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(KnownSymbols.ExtensibilityRenameField).crossCons(Compound.nil))))), null, globals).forceAllSolutions();
					// Uses the same key for the functions kind, with ExtensibilityRenameFunctions
					// last.
					MUtils.the_sexecuting(KnownSymbols.AddRenaming, env.lookupVariable(KnownSymbols.RenamingTable)).apply(MUtils.the_sexecuting(KnownSymbols.Functions, env.lookupVariable(KnownSymbols.RenamingTable)).crossCons(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.ClassName).crossCons(((Sexp) MigrationConstants.DotText).crossCons(env.lookupVariable(KnownSymbols.GetRightSide).apply(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(Compound.nil), null, globals).crossCons(((Sexp) MigrationConstants.UnderscoreText).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(KnownSymbols.ExtensibilityRenameFunctions).crossCons(Compound.nil))))), null, globals).forceAllSolutions();
					// Uses the same key for the properties kind, with ExtensibilityRenameProperty
					// last.
					MUtils.the_sexecuting(KnownSymbols.AddRenaming, env.lookupVariable(KnownSymbols.RenamingTable)).apply(MUtils.the_sexecuting(KnownSymbols.Properties, env.lookupVariable(KnownSymbols.RenamingTable)).crossCons(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.ClassName).crossCons(((Sexp) MigrationConstants.DotText).crossCons(env.lookupVariable(KnownSymbols.GetRightSide).apply(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(Compound.nil), null, globals).crossCons(((Sexp) MigrationConstants.UnderscoreText).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(KnownSymbols.ExtensibilityRenameProperty).crossCons(Compound.nil))))), null, globals).forceAllSolutions();

					// Produces the rule's result. PpInfoPutMap stores, under the same key,
					// StandardFunOptionsForInterface for class, interface and member, followed by
					// a list headed by PpInfoStandardFunOptionsForInterface with those three
					// names.
					return env.lookupVariable(KnownSymbols.PpInfoPutMap).apply(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.ClassName).crossCons(((Sexp) MigrationConstants.DotText).crossCons(env.lookupVariable(KnownSymbols.GetRightSide).apply(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(Compound.nil), null, globals).crossCons(((Sexp) MigrationConstants.UnderscoreText).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(KnownSymbols.StandardFunOptionsForInterface).apply(env.lookupVariable(KnownSymbols.ClassName).crossCons(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(KnownSymbols.PpInfoStandardFunOptionsForInterface).crossCons(env.lookupVariable(KnownSymbols.ClassName).crossCons(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil)))))), null, globals);
				}
}
		/// <summary>
		/// Mirrors DefineQueryVariables for void-like types. The three AddRenaming calls pass nil
		/// where that method passes an extensibility renaming, and the pretty-print data comes from
		/// the Sub options instead of the Fun options.
		/// </summary>
		public Flowable ExecuteAssertions(  Environment env, Globals globals){ 
	{
					MUtils.the_sexecuting(KnownSymbols.AddRenaming, env.lookupVariable(KnownSymbols.RenamingTable)).apply(MUtils.the_sexecuting(KnownSymbols.FieldKeyword, env.lookupVariable(KnownSymbols.RenamingTable)).crossCons(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.ClassName).crossCons(((Sexp) MigrationConstants.DotText).crossCons(env.lookupVariable(KnownSymbols.GetRightSide).apply(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(Compound.nil), null, globals).crossCons(((Sexp) MigrationConstants.UnderscoreText).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(((Sexp) Compound.nil).crossCons(((Sexp) Compound.nil).crossCons(Compound.nil))))), null, globals).forceAllSolutions();
					MUtils.the_sexecuting(KnownSymbols.AddRenaming, env.lookupVariable(KnownSymbols.RenamingTable)).apply(MUtils.the_sexecuting(KnownSymbols.Functions, env.lookupVariable(KnownSymbols.RenamingTable)).crossCons(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.ClassName).crossCons(((Sexp) MigrationConstants.DotText).crossCons(env.lookupVariable(KnownSymbols.GetRightSide).apply(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(Compound.nil), null, globals).crossCons(((Sexp) MigrationConstants.UnderscoreText).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(((Sexp) Compound.nil).crossCons(((Sexp) Compound.nil).crossCons(Compound.nil))))), null, globals).forceAllSolutions();
					MUtils.the_sexecuting(KnownSymbols.AddRenaming, env.lookupVariable(KnownSymbols.RenamingTable)).apply(MUtils.the_sexecuting(KnownSymbols.Properties, env.lookupVariable(KnownSymbols.RenamingTable)).crossCons(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.ClassName).crossCons(((Sexp) MigrationConstants.DotText).crossCons(env.lookupVariable(KnownSymbols.GetRightSide).apply(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(Compound.nil), null, globals).crossCons(((Sexp) MigrationConstants.UnderscoreText).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(((Sexp) Compound.nil).crossCons(((Sexp) Compound.nil).crossCons(Compound.nil))))), null, globals).forceAllSolutions();

					return env.lookupVariable(KnownSymbols.PpInfoPutMap).apply(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.ClassName).crossCons(((Sexp) MigrationConstants.DotText).crossCons(env.lookupVariable(KnownSymbols.GetRightSide).apply(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(Compound.nil), null, globals).crossCons(((Sexp) MigrationConstants.UnderscoreText).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(KnownSymbols.StandardSubOptionsForInterface).apply(env.lookupVariable(KnownSymbols.ClassName).crossCons(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(KnownSymbols.PpInfoStandardSubOptionsForInterface).crossCons(env.lookupVariable(KnownSymbols.ClassName).crossCons(env.lookupVariable(KnownSymbols.InterfaceName).crossCons(env.lookupVariable(KnownSymbols.MemberName).crossCons(Compound.nil)))))), null, globals);
				}
}
		/// <summary>
		/// Merges two alternatives with interleave: ParseTailFunctor for a bare void type, and,
		/// lazily through the label 1 promise, ParseAlternativeExpression for a function type.
		/// savedFrame gives the promise the same starting frame as the first alternative.
		/// </summary>
		public Flowable EvaluateAlternatives(  Sexp exp, Frame cframe, Environment env, Globals globals){ 
	Frame savedFrame = cframe; Flowable result = null;
	{

					result = this.ParseTailFunctor(exp, cframe, env, globals);
					return result.interleave(new GenericPromise(this, 1, new Object[]{exp, savedFrame, env, globals}));
				}
}
		public Flowable EvaluateAlternativesEntry(  Sexp exp, Frame cframe, Environment env, Globals globals){ 
	return this.ParseAlternativeExpression(exp, cframe, env, globals);}
		public Flowable ParseAlternativeExpression(  Sexp  exp, Frame cframe, Environment env, Globals globals){ 	{

					// Accepts a FunTypeKeyword form and matches its arguments.
					if((object)(( exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.FunTypeKeyword))) != null) return this.ParseAlternativeArguments ( ((Compound)exp).cdr, cframe, env, globals);



					return KStream.theEmptyStream; 
				}
}
		public Flowable ParseAlternativeArguments(  Compound  exp, Frame cframe, Environment env, Globals globals){ 	{
					
					if(exp!=Compound.nil)
					{
						// The function type's first argument must itself be a bare void form. Each
						// frame that passes continues through label 0 with the remaining
						// arguments.
						return this.ParseSegmentFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
						

					}
					return KStream.theEmptyStream; 
					
				}
}
		/// <summary>
		/// Binds the rest of the function type's arguments to Rest as a SegmentAtom, whatever their
		/// number, none included. No element is checked.
		/// </summary>
		public Flowable EvaluateSegmentExpression(  Compound exp, Frame cframe, Environment env, Globals globals){ 
	Compound iseg = exp;
	return this.BindSegmentAtom(exp, iseg, cframe, env, globals);}
		public Flowable BindSegmentAtom(  Compound  exp, Compound  iseg, Frame cframe, Environment env, Globals globals){ 
	{

					return cframe = cframe.addBinding(new Binding(KnownSymbols.Rest, ((Flowable)new SegmentAtom(exp, Compound.nil))));
				}
}
		public Flowable ParseSegmentFunctor(  Sexp  exp, Frame cframe, Environment env, Globals globals){ 	{

					// Checks the function type's first argument for the VoidKeyword functor.
					if((object)(( exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.VoidKeyword))) != null) return this.ValidateEmptyTail ( ((Compound)exp).cdr, cframe, env, globals);



					return KStream.theEmptyStream; 
				}
}
		/// <summary>
		/// Succeeds with the frame unchanged only when the void form has no arguments of its own.
		/// </summary>
		public Flowable ValidateEmptyTail(  Compound  exp, Frame cframe, Environment env, Globals globals){ 	{
					
					if(exp == Compound.nil)
					{
						return cframe;
					}
					return KStream.theEmptyStream; 
					
				}
}
		public Flowable ParseTailFunctor(  Sexp  exp, Frame cframe, Environment env, Globals globals){ 	{

					// Runs the same void check directly on the type, as the first alternative in
					// EvaluateAlternatives.
					if((object)(( exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.VoidKeyword))) != null) return this.ValidateEmptyTailAlternative ( ((Compound)exp).cdr, cframe, env, globals);



					return KStream.theEmptyStream; 
				}
}
		public Flowable ValidateEmptyTailAlternative(  Compound  exp, Frame cframe, Environment env, Globals globals){ 	{
					
					if(exp == Compound.nil)
					{
						return cframe;
					}
					return KStream.theEmptyStream; 
					
				}
}
		public Flowable ParseFinalFunctor(  Sexp  exp, Frame cframe, Environment env, Globals globals){ 	{

					// Matches an UnresolvedTypeKeyword form and then requires it to have no
					// arguments.
					if((object)(( exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.UnresolvedTypeKeyword))) != null) return this.ValidateFinalTail ( ((Compound)exp).cdr, cframe, env, globals);



					return KStream.theEmptyStream; 
				}
}
		public Flowable ValidateFinalTail(  Compound  exp, Frame cframe, Environment env, Globals globals){ 	{
					
					if(exp == Compound.nil)
					{
						return cframe;
					}
					return KStream.theEmptyStream; 
					
				}
}
		public Flowable ParseNilTail(  Compound  exp, Environment env, Globals globals){ 
	Frame  cframe = PairFrame.nil;
				{

					// Returns the empty frame for exactly one argument, so apply's emptiness test
					// passes while nothing is bound.
					if(exp!=Compound.nil && exp.cdr==Compound.nil ) return PairFrame.nil;



					else return KStream.theEmptyStream;
				}
}
		public Flowable ReturnNil(  Environment env, Globals globals){ 
	{

	 // Case 2's result; the argument is not read.
	 return Compound.nil;
				}
}
		public Flowable BindSingleArgument(  Compound  exp, Environment env, Globals globals){ 
	Frame cframe = PairFrame.nil;
				{

					if(exp!=Compound.nil && exp.cdr==Compound.nil ) {	 cframe = cframe.addBinding(new Binding(KnownSymbols.SecondSegment, ((Flowable) exp.car)));
	return cframe;}



					else return KStream.theEmptyStream;
				}
}
		public Flowable DefineAndExecuteRule(  Environment env, Globals globals){ 
	{

					// Defines VbProject from GetProject passed through QualaraObjectGetSimpObject,
					// then Str from CvbProjectGetControlArrayFileTitle with VbProject and
					// SecondSegment. Each definition is forced, so VbProject exists before Str
					// reads it and Str exists before it is returned.
					env.defineVariable(KnownSymbols.VbProject, env.lookupVariable(KnownSymbols.QualaraObjectGetSimpObject).apply(env.lookupVariable(KnownSymbols.GetProject).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
					env.defineVariable(KnownSymbols.Str, env.lookupVariable(KnownSymbols.CvbProjectGetControlArrayFileTitle).apply(env.lookupVariable(KnownSymbols.VbProject).crossCons(env.lookupVariable(KnownSymbols.SecondSegment).crossCons(Compound.nil)), null, globals)).forceAllSolutions();  
					return env.lookupVariable(KnownSymbols.Str);
				}
}
		public Flowable BindFirstArgument(  Compound  exp, Environment env, Globals globals){ 
	Frame cframe = PairFrame.nil;
				{

					if(exp!=Compound.nil && exp.cdr==Compound.nil ) {	 cframe = cframe.addBinding(new Binding(KnownSymbols.SegmentVar, ((Flowable) exp.car)));
	return cframe;}



					else return KStream.theEmptyStream;
				}
}
		public Flowable ExecuteRuleCall(  Environment env, Globals globals){ 
	{

					// Case 0's result: QualaraProjectInfoKGetVb7FileTitle called with GetProject's
					// result and SegmentVar.
					return env.lookupVariable(KnownSymbols.QualaraProjectInfoKGetVb7FileTitle).apply(env.lookupVariable(KnownSymbols.GetProject).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KnownSymbols.SegmentVar).crossCons(Compound.nil)), null, globals);
				}
}
		/// <summary>
		/// Resumes a continuation built elsewhere in this class. label picks the target, state
		/// holds the values captured when it was built, and arg is the current stream element.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg){
			Flowable result = null;
switch(label){
case 7:
// InternalFunction.addjoinresult is a static field used as scratch. The adjoined environment is
// passed on at once on the next line.
InternalFunction.addjoinresult = env.adjoin(arg.getHead());
result = this.ExecuteMainQuery(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 6:
// Label 6 comes from EvaluateArgumentList with state holding the remaining elements, env and
// globals. arg is the frame that now binds ClassName.
result = this.EvaluateSecondArgumentList((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 5:
// Label 5 comes from EvaluateSecondArgumentList. arg is the frame that binds ClassName and
// InterfaceName.
result = this.ParseSecondFunctorArguments((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 4:
// Labels 4, 3 and 2 each receive one StringPredicate value. Anything but Globals.FALSE yields the
// frame captured in state[0], and FALSE yields no solution.
if(arg != Globals.FALSE) {result = (Flowable)state[0];} else {return KStream.theEmptyStream;}
break;
case 3:
if(arg != Globals.FALSE) {result = (Flowable)state[0];} else {return KStream.theEmptyStream;}
break;
case 2:
if(arg != Globals.FALSE) {result = (Flowable)state[0];} else {return KStream.theEmptyStream;}
break;
case 1:
// Label 1 is the lazy second alternative built in EvaluateAlternatives. It starts from the saved
// frame.
result = this.EvaluateAlternativesEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 0:
// Label 0 carries the function type's remaining arguments. arg is the frame that passed the void
// check on its first argument.
result = this.EvaluateSegmentExpression((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
}
 return result;
}
	}
}
