/*
 * Builds segments of syntax nodes such as %assign, %new, %call and %method for data bindings,
 * through a family of closures selected by closureid. apply matches the call arguments against
 * that closure's pattern, adjoins the match frame to the captured environment and runs one body
 * method. Closure 1 runs closure 3 over DataBindingsTables to gather member calls in
 * StartCollections, closure 4 runs closure 5 over the same tables to gather collection assignments
 * in NewBindings, and closure 0 assembles add/remove method nodes from feature-switch tests.
 * Closure 2 serves as the HasArgs predicate that closure 1 installs and closure 3's body calls.
 * Steps inside conditions continue through call by label, and the steps share state through
 * environment variables, so defines and sets must run in the order written.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Evaluation4 {
/// <summary>
/// Each instance holds only its closureid plus the environment given to the base class; the switch
/// in apply on closureid picks both the argument pattern and the body that runs.
/// </summary>
[Serializable]
public class SpecialFormClosure : ClosureAtom {
	/// <summary>
	/// Body of closure 4, which takes no arguments. It starts NewBindings as an empty Segment and
	/// Collection as nil, and may add the StdCheckBoxFormatName assignment. It then runs closure 5
	/// on each DataBindingsTables entry, and every entry that passes its tests adds one more
	/// assignment through setVariable. The value gathered in NewBindings is returned through
	/// SegmentReverse.
	/// </summary>
	public new Flowable EvaluateProgram(Environment env, Globals globals) {
		// The definition is forced here so NewBindings exists before the branch below and before
		// closure 5 sets it during the iteration.
		env.defineVariable(GeneratorSymbols.NewBindingsSymbol, env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(Compound.nil,null,globals)).forceAllSolutions();
		env.defineVariable(GeneratorSymbols.CollectionSymbol, Compound.nil).forceAllSolutions();
		Flowable temp_cond_5635;
		// The extra assignment is added only when DataBindingsException is bound to something
		// other than FALSE.
		if( env.lookupVariable(GeneratorSymbols.DataBindingsExceptionSymbol).getHead() != Globals.FALSE)
		{
		// Builds %assign(%id(StdCheckBoxFormatName), %new(%usertype(StdDataFormatName), %param()))
		// and passes it to ConsSegmentUnique along with the current NewBindings. Each
		// CachedCompound field is created on first use and reused by later calls.
		temp_cond_5635 = env.setVariable(GeneratorSymbols.NewBindingsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentUniqueSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentAssignSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply((BindingAtoms.CachedCompoundNineteen!=null?BindingAtoms.CachedCompoundNineteen:(BindingAtoms.CachedCompoundNineteen=new Compound(BindingAtoms.StdCheckBoxFormatName,Compound.nil))),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentNewSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentUserTypeSymbol).apply((BindingAtoms.CachedCompoundThree!=null?BindingAtoms.CachedCompoundThree:(BindingAtoms.CachedCompoundThree=new Compound(BindingAtoms.StdDataFormatName,Compound.nil))),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentParamSymbol).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.NewBindingsSymbol).crossCons(Compound.nil)),null,globals));
		} else
		{
		// Without the exception flag the branch yields TRUE, and NewBindings stays empty until the
		// loop below.
		temp_cond_5635 = Globals.TRUE;
		}
		temp_cond_5635.forceAllSolutions();
		// Closure 5 captures this env, in which NewBindings and Collection were just defined;
		// IterSegment applies it to each table entry.
		env.lookupVariable(GeneratorSymbols.IterSegmentSymbol).apply(new SpecialFormClosure(5, env, globals).crossCons(env.lookupVariable(GeneratorSymbols.DataBindingsTablesSymbol).crossCons(Compound.nil)),null,globals).forceAllSolutions();
		// NewBindings is read back only after the iteration has been forced, so it holds every
		// addition.
		return env.lookupVariable(GeneratorSymbols.SegmentReverseSymbol).apply(env.lookupVariable(GeneratorSymbols.NewBindingsSymbol).crossCons(Compound.nil),null,globals);
	}
	/// <summary>
	/// Argument pattern for closure 5. args must be a one-element list such as ((EPairSymbol x
	/// (EPairSymbol db (BagSymbol a b)))), which binds X to x, Db to db and S to a segment of (a
	/// b). Each step in the chain returns KStream.theEmptyStream on its first mismatch, and apply
	/// treats that as no match.
	/// </summary>
	public new Flowable EvaluateOperand(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		// An empty list, or a list with two or more elements, fails here.
		if( !(exp == Compound.nil||exp.cdr!=Compound.nil) )
		{
		return ExpandOperandExpression(exp.car, cframe, env, globals);
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts only a form that WfeHelper reports as headed by EPairSymbol; its argument list,
	/// without the functor, goes on to BindFirstOperand.
	/// </summary>
	public new Flowable ExpandOperandExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.EPairSymbol))!=null)
		{
		return BindFirstOperand(((Compound)exp).cdr, cframe, env, globals);
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds X to the first argument and then requires exactly one more argument. Zero arguments,
	/// one argument, or three or more all give the empty stream.
	/// </summary>
	public new Flowable BindFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		bool temp_cond_5448 = exp==Compound.nil;

		if(!temp_cond_5448){

		cframe=cframe.addBinding( new Binding(GeneratorSymbols.XSymbol,exp.car));
		exp=exp.cdr;
		} else
		{
		return KStream.theEmptyStream;
		}
		
		// Once X is taken, the rest must hold exactly one element: the nested pair.
		temp_cond_5448 = exp==Compound.nil||exp.cdr!=Compound.nil;

		if(!temp_cond_5448){
		return ExpandSecondOperand(exp.car, cframe, env, globals);
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Applies the same EPairSymbol functor test as ExpandOperandExpression to the nested second
	/// operand.
	/// </summary>
	public new Flowable ExpandSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.EPairSymbol))!=null)
		{
		return BindSecondOperand(((Compound)exp).cdr, cframe, env, globals);
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds Db to the inner pair's first argument and requires exactly one more argument, which
	/// must be the BagSymbol form.
	/// </summary>
	public new Flowable BindSecondOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		bool temp_cond_5466 = exp==Compound.nil;

		if(!temp_cond_5466){

		cframe=cframe.addBinding( new Binding(GeneratorSymbols.DbSymbol,exp.car));
		exp=exp.cdr;
		} else
		{
		return KStream.theEmptyStream;
		}
		
		temp_cond_5466 = exp==Compound.nil||exp.cdr!=Compound.nil;

		if(!temp_cond_5466){
		return ExpandBindingOperand(exp.car, cframe, env, globals);
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Last level of the pattern: the inner pair's second argument must be headed by BagSymbol.
	/// </summary>
	public new Flowable ExpandBindingOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.BagSymbol))!=null)
		{
		return CollectOperandSegment(((Compound)exp).cdr, cframe, env, globals);
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Passes the bag's whole argument list on as the segment contents.
	/// </summary>
	public new Flowable CollectOperandSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindOperandSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S to a SegmentAtom over all bag arguments and returns the frame itself as the single
	/// match. A bag form therefore matches whatever it holds, including nothing.
	/// </summary>
	public new Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding( new Binding(GeneratorSymbols.SSymbol,new SegmentAtom(exp, Compound.nil)));
		
	}
	/// <summary>
	/// Per-entry body of closure 5. Entries for which HasNotComplexDataBounds(S) returns FALSE are
	/// skipped with TRUE and leave NewBindings unchanged. Other entries go to
	/// ExecuteConditionalBranch, which records one collection assignment.
	/// </summary>
	public new Flowable ReduceNotFalseTest(Environment env, Globals globals) {
		return env.lookupVariable(GeneratorSymbols.HasNotComplexDataBoundsSymbol).apply(env.lookupVariable(GeneratorSymbols.SSymbol).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE ? Globals.TRUE : ExecuteConditionalBranch(env, globals);
	}
	/// <summary>
	/// Chooses the name for the binding collection, either Db or X, and then adds the matching
	/// assignment to NewBindings.
	/// </summary>
	public new Flowable ExecuteConditionalBranch(Environment env, Globals globals) {
		Flowable temp_cond_5483;
		// temp_cond_5483 is the negation of Equal(Db, EmptyString): FALSE when the two are equal,
		// TRUE otherwise.
		if( env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons((BindingAtoms.EmptyString).crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE)
		{
		Flowable result_114250 = Globals.FALSE;
		temp_cond_5483=result_114250;
		} else
		{
		temp_cond_5483 = Globals.TRUE;
		}
		Flowable temp_cond_5488;
		if( temp_cond_5483.getHead() != Globals.FALSE)
		{
		// Compares the type of IdRef(Db) with TypeRef(DePrefix). Through label 6, a FALSE answer
		// falls back to the ancestor test in ReduceSymbolicCondition, so the value is the or of
		// the two tests. If both tests are FALSE, Collection becomes Db; if either holds,
		// Collection becomes X.
		temp_cond_5488 = env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.TypeRefSymbol).apply((BindingAtoms.CachedCompoundThirteen!=null?BindingAtoms.CachedCompoundThirteen:(BindingAtoms.CachedCompoundThirteen=new Compound(BindingAtoms.DePrefix,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,6,new Object[]{env, globals})).getHead() == Globals.FALSE ? env.setVariable(GeneratorSymbols.CollectionSymbol, env.lookupVariable(GeneratorSymbols.DbSymbol)) : env.setVariable(GeneratorSymbols.CollectionSymbol, env.lookupVariable(GeneratorSymbols.XSymbol));
		} else
		{
		// When Db equals EmptyString, X is used as the collection name without any type test.
		temp_cond_5488 = env.setVariable(GeneratorSymbols.CollectionSymbol, env.lookupVariable(GeneratorSymbols.XSymbol));
		}
		// Collection has to be set before the assignment below reads it.
		temp_cond_5488.forceAllSolutions();
		// Adds %assign(%id(StringAppend(AdoBindPrefix, Collection)),
		// %new(%usertype(MBindingCollectionType), %param())) to NewBindings via ConsSegmentUnique.
		// For example, with Collection bound to c, the id is AdoBindPrefix appended with c.
		return env.setVariable(GeneratorSymbols.NewBindingsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentUniqueSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentAssignSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.StringAppendSymbol).apply((BindingAtoms.AdoBindPrefix).crossCons(env.lookupVariable(GeneratorSymbols.CollectionSymbol).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentNewSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentUserTypeSymbol).apply((BindingAtoms.CachedCompoundFive!=null?BindingAtoms.CachedCompoundFive:(BindingAtoms.CachedCompoundFive=new Compound(BindingAtoms.MBindingCollectionType,Compound.nil))),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentParamSymbol).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.NewBindingsSymbol).crossCons(Compound.nil)),null,globals));
	}
	/// <summary>
	/// Continuation for label 6, run on each solution of the DePrefix type test. A symbolic value
	/// throws UnknownErrorException, and any other non-FALSE value is returned as is. FALSE
	/// triggers the second test: whether GetAncestorAllSources of Db's complete type name equals
	/// TypeDot of the DeRuntimeObjectsName and DataEnvironmentName ids. That test continues through
	/// label 5.
	/// </summary>
	public new Flowable ReduceSymbolicCondition(Sexp arg, Environment env, Globals globals) {
		
		// temp_cond_5501 is TRUE only for a value that is not symbolic, so the negated check
		// throws exactly when the value is symbolic.
		bool temp_cond_5501 = !arg.symbolicP();

		if(!temp_cond_5501){
		throw new UnknownErrorException("Condition not reducible to constant");
		}
		
		temp_cond_5501 = arg!=Globals.FALSE;

		if(!temp_cond_5501){
		return env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.GetAncestorAllSourcesSymbol).apply(MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.TypeDotSymbol).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply((BindingAtoms.CachedCompoundTwentyOne!=null?BindingAtoms.CachedCompoundTwentyOne:(BindingAtoms.CachedCompoundTwentyOne=new Compound(BindingAtoms.DeRuntimeObjectsName,Compound.nil))),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply((BindingAtoms.CachedCompoundTwenty!=null?BindingAtoms.CachedCompoundTwenty:(BindingAtoms.CachedCompoundTwenty=new Compound(BindingAtoms.DataEnvironmentName,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,5,new Object[]{env, globals}));
		} else
		{
		return arg;
		}
	}
	/// <summary>
	/// Label 5 continuation, and the end of the or chain. It checks that the value is constant and
	/// then returns FALSE or the value unchanged.
	/// </summary>
	public new Flowable ReduceFalseCondition(Sexp arg, Environment env, Globals globals) {
		
		bool temp_cond_5519 = !arg.symbolicP();

		if(!temp_cond_5519){
		throw new UnknownErrorException("Condition not reducible to constant");
		}
		
		temp_cond_5519 = arg!=Globals.FALSE;

		if(!temp_cond_5519){
		return Globals.FALSE;
		} else
		{
		return arg;
		}
	}
	/// <summary>
	/// Body of closure 1, which takes no arguments. HasArgs (closure 2) and an empty
	/// StartCollections must exist in this env before closure 3 runs over DataBindingsTables,
	/// because EvaluateLetBindings calls the first and sets the second. The gathered
	/// StartCollections is returned through SegmentReverse.
	/// </summary>
	public new Flowable DefineLocalBindings(Environment env, Globals globals) {
		env.defineVariable(GeneratorSymbols.HasArgsSymbol,new SpecialFormClosure(2, env, globals)).forceAllSolutions();
		// Forced before the iteration so StartCollections can be set by each closure 3 call.
		env.defineVariable(GeneratorSymbols.StartCollectionsSymbol, env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(Compound.nil,null,globals)).forceAllSolutions();
		env.lookupVariable(GeneratorSymbols.IterSegmentSymbol).apply(new SpecialFormClosure(3, env, globals).crossCons(env.lookupVariable(GeneratorSymbols.DataBindingsTablesSymbol).crossCons(Compound.nil)),null,globals).forceAllSolutions();
		return env.lookupVariable(GeneratorSymbols.SegmentReverseSymbol).apply(env.lookupVariable(GeneratorSymbols.StartCollectionsSymbol).crossCons(Compound.nil),null,globals);
	}
	/// <summary>
	/// Argument pattern for closure 3, with the same nested shape as EvaluateOperand: a one-element
	/// list (EPairSymbol x (EPairSymbol db (BagSymbol ...))) that binds X, Db and S. Any mismatch
	/// yields the empty stream.
	/// </summary>
	public new Flowable MatchFirstSlotList(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if( !(exp == Compound.nil||exp.cdr!=Compound.nil) )
		{
		return MatchFirstSlot(exp.car, cframe, env, globals);
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Outer functor test: the single argument must be an EPairSymbol form.
	/// </summary>
	public new Flowable MatchFirstSlot(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.EPairSymbol))!=null)
		{
		return MatchSecondSlotList(((Compound)exp).cdr, cframe, env, globals);
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Takes X from the outer pair and requires exactly one remaining element.
	/// </summary>
	public new Flowable MatchSecondSlotList(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		bool temp_cond_5536 = exp==Compound.nil;

		if(!temp_cond_5536){

		cframe=cframe.addBinding( new Binding(GeneratorSymbols.XSymbol,exp.car));
		exp=exp.cdr;
		} else
		{
		return KStream.theEmptyStream;
		}
		
		temp_cond_5536 = exp==Compound.nil||exp.cdr!=Compound.nil;

		if(!temp_cond_5536){
		return MatchSecondSlot(exp.car, cframe, env, globals);
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Inner functor test on that remaining element.
	/// </summary>
	public new Flowable MatchSecondSlot(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.EPairSymbol))!=null)
		{
		return MatchThirdSlotList(((Compound)exp).cdr, cframe, env, globals);
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Takes Db from the inner pair and requires exactly one remaining element, the bag.
	/// </summary>
	public new Flowable MatchThirdSlotList(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		bool temp_cond_5554 = exp==Compound.nil;

		if(!temp_cond_5554){

		cframe=cframe.addBinding( new Binding(GeneratorSymbols.DbSymbol,exp.car));
		exp=exp.cdr;
		} else
		{
		return KStream.theEmptyStream;
		}
		
		temp_cond_5554 = exp==Compound.nil||exp.cdr!=Compound.nil;

		if(!temp_cond_5554){
		return MatchThirdSlot(exp.car, cframe, env, globals);
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The innermost form must be headed by BagSymbol.
	/// </summary>
	public new Flowable MatchThirdSlot(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.BagSymbol))!=null)
		{
		return CollectRemainingSlots(((Compound)exp).cdr, cframe, env, globals);
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	public new Flowable CollectRemainingSlots(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindRemainingSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// S becomes a SegmentAtom over the bag arguments; the frame is returned as the one match, even
	/// for an empty bag.
	/// </summary>
	public new Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding( new Binding(GeneratorSymbols.SSymbol,new SegmentAtom(exp, Compound.nil)));
		
	}
	/// <summary>
	/// Per-entry body of closure 3. It adds %call(%dot(%id(Db), %id(X)), %param()) to
	/// StartCollections only when three conditions hold: Db differs from EmptyString, Db's type has
	/// ancestors equal to the DataEnvironment type, and HasArgs(TypeRef(Db), X) is FALSE. Otherwise
	/// StartCollections is left as it was, and the method returns TRUE when Db equals EmptyString
	/// or nil when a later test failed.
	/// </summary>
	public new Flowable EvaluateLetBindings(Environment env, Globals globals) {
		Flowable temp_cond_5571;
		if( env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons((BindingAtoms.EmptyString).crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE)
		{
		Flowable result_114250 = Globals.FALSE;
		temp_cond_5571=result_114250;
		} else
		{
		temp_cond_5571 = Globals.TRUE;
		}
		Flowable temp_cond_5564;
		if( temp_cond_5571.getHead() != Globals.FALSE)
		{
		Flowable temp_cond_5560;
		// Ancestor test, the same one ReduceSymbolicCondition uses. If it fails, temp_cond_5560
		// becomes FALSE without calling HasArgs.
		if( env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.GetAncestorAllSourcesSymbol).apply(MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.TypeDotSymbol).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply((BindingAtoms.CachedCompoundTwentyOne!=null?BindingAtoms.CachedCompoundTwentyOne:(BindingAtoms.CachedCompoundTwentyOne=new Compound(BindingAtoms.DeRuntimeObjectsName,Compound.nil))),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply((BindingAtoms.CachedCompoundTwenty!=null?BindingAtoms.CachedCompoundTwenty:(BindingAtoms.CachedCompoundTwenty=new Compound(BindingAtoms.DataEnvironmentName,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE)
		{
		// HasArgs is closure 2. A TRUE answer, meaning member X is a function type with a
		// non-empty argument segment, blocks the call from being added.
		if( env.lookupVariable(GeneratorSymbols.HasArgsSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.XSymbol).crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE)
		{
		Flowable result_1113941 = Globals.FALSE;
		temp_cond_5560=result_1113941;
		} else
		{
		temp_cond_5560 = Globals.TRUE;
		}
		} else
		{
		temp_cond_5560 = Globals.FALSE;
		}
		// A FALSE decision yields nil rather than TRUE, so callers can tell this case apart from
		// an EmptyString Db.
		temp_cond_5564 = temp_cond_5560.getHead() == Globals.FALSE ? (Compound)Compound.nil : env.setVariable(GeneratorSymbols.StartCollectionsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentUniqueSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentCallSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.XSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentParamSymbol).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.StartCollectionsSymbol).crossCons(Compound.nil)),null,globals));
		} else
		{
		temp_cond_5564 = Globals.TRUE;
		}
		return temp_cond_5564;
	}
	/// <summary>
	/// Argument pattern for closure 2 (HasArgs): exactly two arguments, bound to De and Rs in
	/// order. For example, (t m) gives De = t and Rs = m. Any other count is no match.
	/// </summary>
	public new Flowable MatchPairBindingList(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if( exp.Length() == 2)
		{
		cframe=cframe.addBinding( new Binding(GeneratorSymbols.DeSymbol,exp.car));
		exp=exp.cdr;
		cframe=cframe.addBinding( new Binding(GeneratorSymbols.RsSymbol,exp.car));
		exp=exp.cdr;
		// The frame itself is returned as the single solution.
		return (Flowable)cframe;
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Defines DeType as the symbol table's GetType of De. The result is FALSE unless
	/// CheckDefinitionForm accepts that type, in which case EvaluateDefinedProcedure decides.
	/// </summary>
	public new Flowable EvaluateDefinitionBody(Environment env, Globals globals) {
		env.defineVariable(GeneratorSymbols.DeTypeSymbol, MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.DeSymbol).crossCons(Compound.nil),null,globals)).forceAllSolutions();
		return CheckDefinitionForm(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : EvaluateDefinedProcedure(env, globals);
	}
	/// <summary>
	/// Classifies the head of DeType. It returns TRUE when AMHelper.isType reports a
	/// MultipleHashtableSymbol type. Otherwise it tries BindDefinitionValue, which binds Else to
	/// the value and returns a frame, giving FALSE. The exception is raised only if that second
	/// match also comes back as the empty stream.
	/// </summary>
	public new Flowable CheckDefinitionForm(Environment env, Globals globals) {
		Sexp expr = (Sexp)(env.lookupVariable(GeneratorSymbols.DeTypeSymbol).getHead());
		Flowable result = null;
		if( (result=CheckDefinitionType(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
		{
		return (Flowable)Globals.TRUE;
		} else
		{
		if( (result=BindDefinitionValue(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
		{
		return (Flowable)Globals.FALSE;
		} else
		{
		throw new OutOfTheLanguageException((Flowable)BindingAtoms.MatchCaseName);
		}
		}
	}
	/// <summary>
	/// Catch-all case: binds Else to the whole expression and returns the frame.
	/// </summary>
	public new Flowable BindDefinitionValue(Sexp expr, Frame cframe, Environment env, Globals globals) {
		cframe=cframe.addBinding( new Binding(GeneratorSymbols.ElseSymbol,(Sexp)expr));
		return (Flowable)cframe;
	}
	/// <summary>
	/// Type test only: on success it returns the frame unchanged, otherwise the empty stream.
	/// </summary>
	public new Flowable CheckDefinitionType(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if( !AMHelper.isType(GeneratorSymbols.MultipleHashtableSymbol,expr,env,globals))
		{
		return KStream.theEmptyStream;
		} else return cframe;
	}
	/// <summary>
	/// Looks up member Rs in DeType with GetSymbol. If that member is a FunTypeSymbol form with
	/// exactly two parts, Type and Args are bound, and the result is TRUE when EmptySegment(Args)
	/// is FALSE, meaning the member takes arguments. Any other shape gives FALSE.
	/// </summary>
	public new Flowable EvaluateDefinedProcedure(Environment env, Globals globals) {
		Sexp p = (Sexp)(MUtils.the_sexecuting(GeneratorSymbols.GetSymbol, env.lookupVariable(GeneratorSymbols.DeTypeSymbol)).apply(env.lookupVariable(GeneratorSymbols.RsSymbol).crossCons(Compound.nil),null,globals).getHead());
		Flowable result = null;
		Frame bframe = PairFrame.nil;
		if( (result=MatchProcedureHeader(p, bframe, env, globals))!=KStream.theEmptyStream)
		{
		// The frame from MatchProcedureHeader is adjoined so that Args can be looked up on the
		// next line.
		env=env.adjoin(result.getHead());
		return (Flowable)(env.lookupVariable(GeneratorSymbols.EmptySegmentSymbol).apply(env.lookupVariable(GeneratorSymbols.ArgsSymbol).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE);
		} else
		{
		return (Flowable)Globals.FALSE;
		}
	}
	public new Flowable MatchProcedureHeader(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.FunTypeSymbol))!=null)
		{
		return BindProcedureHeader(((Compound)exp).cdr, cframe, env, globals);
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Exactly two arguments are required: Type first, then Args. Other lengths give the empty
	/// stream.
	/// </summary>
	public new Flowable BindProcedureHeader(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp.Length() == 2)
		{
		cframe=cframe.addBinding( new Binding(GeneratorSymbols.TypeSymbol,exp.car));
		exp=exp.cdr;
		cframe=cframe.addBinding( new Binding(GeneratorSymbols.ArgsSymbol,exp.car));
		exp=exp.cdr;
		return (Flowable)cframe;
		} else
		{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body of closure 0, which takes no arguments. It returns a Segment of a public void method
	/// named AddAdoBindingName and one more item. Both depend on a feature test: SwFeatureAdoCommon
	/// on, or else SwFeatureRdoCommon on. When the test is FALSE, the method body is a %seq of
	/// GetStartCollections, GetNewBindingCollection, InitBindingCollection and
	/// UpdateBindingControls appended together, and the second item is a RemoveAdoBindingName
	/// method wrapping RemoveDataBindings. When it is TRUE, the body is
	/// AdoCommonDataBindingConversion and the second item is Globals.TRUE.
	/// </summary>
	public new Flowable EvaluateStringMatch(Environment env, Globals globals) {
		// This feature test runs through labels 1 and then 0.
		Flowable addBindingMethod = env.lookupVariable(GeneratorSymbols.PercentMethodSymbol).apply((BindingAtoms.AddAdoBindingName).crossCons(env.lookupVariable(GeneratorSymbols.PercentVoidSymbol).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentArgsSymbol).apply(Compound.nil,null,globals).crossCons((MUtils.the_sexecuting(GeneratorSymbols.IsFeatureOnSymbol, env.lookupVariable(GeneratorSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(GeneratorSymbols.SwFeatureAdoCommonSymbol).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction(this,1,new Object[]{env, globals})).getHead() == Globals.FALSE ? env.lookupVariable(GeneratorSymbols.PercentSeqSymbol).apply(env.lookupVariable(GeneratorSymbols.GetStartCollectionsSymbol).apply(Compound.nil,null,globals).crossAppend(env.lookupVariable(GeneratorSymbols.GetNewBindingCollectionSymbol).apply(Compound.nil,null,globals).crossAppend(env.lookupVariable(GeneratorSymbols.InitBindingCollectionSymbol).apply(Compound.nil,null,globals).crossAppend(env.lookupVariable(GeneratorSymbols.UpdateBindingControlsSymbol).apply(Compound.nil,null,globals).crossAppend(Compound.nil)))),null,globals) : env.lookupVariable(GeneratorSymbols.AdoCommonDataBindingConversionSymbol).apply(Compound.nil,null,globals)).crossCons(env.lookupVariable(GeneratorSymbols.PercentPublicSymbol).apply(Compound.nil,null,globals).crossCons(Compound.nil))))),null,globals);
		Flowable notEnabled;
		// The same test is evaluated again through labels 3 and then 2; notEnabled is its
		// negation, TRUE only when neither feature is on.
		if( MUtils.the_sexecuting(GeneratorSymbols.IsFeatureOnSymbol, env.lookupVariable(GeneratorSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(GeneratorSymbols.SwFeatureAdoCommonSymbol).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction(this,3,new Object[]{env, globals})).getHead() != Globals.FALSE)
		{
		notEnabled = Globals.FALSE;
		} else
		{
		notEnabled = Globals.TRUE;
		}
		return env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(addBindingMethod.crossCons((notEnabled.getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(GeneratorSymbols.PercentMethodSymbol).apply((BindingAtoms.RemoveAdoBindingName).crossCons(env.lookupVariable(GeneratorSymbols.PercentVoidSymbol).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentArgsSymbol).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentSeqSymbol).apply(env.lookupVariable(GeneratorSymbols.RemoveDataBindingsSymbol).apply(Compound.nil,null,globals).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentPublicSymbol).apply(Compound.nil,null,globals).crossCons(Compound.nil))))),null,globals)).crossCons(Compound.nil)),null,globals);
	}
	/// <summary>
	/// Label 3 continuation for the AdoCommon result. A symbolic value throws and any non-FALSE
	/// value is returned. On FALSE it asks whether SwFeatureRdoCommon is on and continues through
	/// label 2, working just like ExpandOrTail with different labels.
	/// </summary>
	public new Flowable ExpandAndTail(Sexp arg, Environment env, Globals globals) {
		
		bool temp_cond_5604 = !arg.symbolicP();

		if(!temp_cond_5604){
		throw new UnknownErrorException("Condition not reducible to constant");
		}
		
		temp_cond_5604 = arg!=Globals.FALSE;

		if(!temp_cond_5604){
		return MUtils.the_sexecuting(GeneratorSymbols.IsFeatureOnSymbol, env.lookupVariable(GeneratorSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(GeneratorSymbols.SwFeatureRdoCommonSymbol).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction(this,2,new Object[]{env, globals}));
		} else
		{
		return arg;
		}
	}
	/// <summary>
	/// Label 2 continuation: after the constant check, it returns the RdoCommon result as it came.
	/// </summary>
	public new Flowable ReduceAndFalse(Sexp arg, Environment env, Globals globals) {
		
		bool temp_cond_5609 = !arg.symbolicP();

		if(!temp_cond_5609){
		throw new UnknownErrorException("Condition not reducible to constant");
		}
		
		temp_cond_5609 = arg!=Globals.FALSE;

		if(!temp_cond_5609){
		return Globals.FALSE;
		} else
		{
		return arg;
		}
	}
	/// <summary>
	/// Label 1 continuation: on FALSE it falls back to the SwFeatureRdoCommon test through label 0;
	/// it returns any other constant value unchanged.
	/// </summary>
	public new Flowable ExpandOrTail(Sexp arg, Environment env, Globals globals) {
		
		bool temp_cond_5614 = !arg.symbolicP();

		if(!temp_cond_5614){
		throw new UnknownErrorException("Condition not reducible to constant");
		}
		
		temp_cond_5614 = arg!=Globals.FALSE;

		if(!temp_cond_5614){
		return MUtils.the_sexecuting(GeneratorSymbols.IsFeatureOnSymbol, env.lookupVariable(GeneratorSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(GeneratorSymbols.SwFeatureRdoCommonSymbol).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction(this,0,new Object[]{env, globals}));
		} else
		{
		return arg;
		}
	}
	/// <summary>
	/// Label 0 continuation: after the constant check, it returns the RdoCommon answer unchanged.
	/// </summary>
	public new Flowable ReduceOrFalse(Sexp arg, Environment env, Globals globals) {
		
		bool temp_cond_5619 = !arg.symbolicP();

		if(!temp_cond_5619){
		throw new UnknownErrorException("Condition not reducible to constant");
		}
		
		temp_cond_5619 = arg!=Globals.FALSE;

		if(!temp_cond_5619){
		return Globals.FALSE;
		} else
		{
		return arg;
		}
	}
	/// <summary>
	/// Continuation dispatcher for GenericInternalFunction: label selects the method, and state
	/// holds what the caller captured. Labels 7 and 4 receive a match frame, adjoin it to this
	/// closure's env field, and read only globals from state[0]. The other labels receive the
	/// previous stream value as arg, with state holding {env, globals}.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg) {
		Flowable _retorno_funcion = null;
		switch (label) {
		case 7:
			// addjoinresult is a static field on InternalFunction; it is written and then read
			// right away as the body's environment.
			InternalFunction.addjoinresult=env.adjoin(arg.getHead());
			_retorno_funcion = ReduceNotFalseTest(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 6:
			_retorno_funcion = ReduceSymbolicCondition(arg, (Environment)state[0], (Globals)state[1]);
			break;
		case 5:
			_retorno_funcion = ReduceFalseCondition(arg, (Environment)state[0], (Globals)state[1]);
			break;
		case 4:
			InternalFunction.addjoinresult=env.adjoin(arg.getHead());
			_retorno_funcion = EvaluateLetBindings(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 3:
			_retorno_funcion = ExpandAndTail(arg, (Environment)state[0], (Globals)state[1]);
			break;
		case 2:
			_retorno_funcion = ReduceAndFalse(arg, (Environment)state[0], (Globals)state[1]);
			break;
		case 1:
			_retorno_funcion = ExpandOrTail(arg, (Environment)state[0], (Globals)state[1]);
			break;
		case 0:
			_retorno_funcion = ReduceOrFalse(arg, (Environment)state[0], (Globals)state[1]);
			break;
		}
		return _retorno_funcion;
	}
	/// <summary>
	/// Selects which argument pattern and body apply uses. It is set once in the constructor and
	/// carried over by getcopy.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// globals is accepted but not stored; only env is passed to the base class.
	/// </summary>
	public SpecialFormClosure(int cid, Environment env, Globals globals):base(env)
	{
		this.closureid = cid;
	}
	/// <summary>
	/// Matches args against the pattern for closureid, then runs the body in env adjoined with the
	/// match frame. When exp is CallXOperatorSymbol, the match stream is flatmapped through label 7
	/// or 4 so every solution frame runs the body; otherwise only the first frame is used.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable _retorno_funcion = null;
		Flowable result = null;
		Object[] aux;
		
		switch(this.closureid){
		case 5:
			result = EvaluateOperand(args,this.env, globals);
			if(result!=KStream.theEmptyStream)
				if(exp!=GeneratorSymbols.CallXOperatorSymbol)
				{
					_retorno_funcion= ReduceNotFalseTest(/*JOIN*/env.adjoin(result.getHead()), globals);
				}else
				{
					aux = new Object[1];
					aux[0]= globals;
					_retorno_funcion = result.flatmap( new GenericInternalFunction(this,7,aux));
				}
			break;
		case 3:
			result = MatchFirstSlotList(args, this.env, globals);
			if(result!=KStream.theEmptyStream)
				if(exp!=GeneratorSymbols.CallXOperatorSymbol)
				{
					_retorno_funcion= EvaluateLetBindings(/*JOIN*/env.adjoin(result.getHead()), globals);
				}else
				{
					aux = new Object[1];
					aux[0]= globals;
					_retorno_funcion = result.flatmap( new GenericInternalFunction(this,4,aux));
				}
			break;
		case 2:
			result = MatchPairBindingList(args, this.env, globals);
			if(result!=KStream.theEmptyStream)
				_retorno_funcion= EvaluateDefinitionBody(/*JOIN*/env.adjoin(result.getHead()), globals);
			break;
		case 4:
			// Closures 4, 1 and 0 take no arguments, so only nil matches, with an empty frame.
			if (args == Compound.nil )
			{	
				result =PairFrame.nil;
				_retorno_funcion= EvaluateProgram(/*JOIN*/env.adjoin( result.getHead()),globals);
			}else 
			{	
				result=KStream.theEmptyStream;	
			}
			break;
		case 1:
			if (args == Compound.nil )
			{	
				result =PairFrame.nil;
				_retorno_funcion= DefineLocalBindings(/*JOIN*/env.adjoin( result.getHead()),globals);
			}else 
			{	
				result=KStream.theEmptyStream;	
			}
			break;
		case 0:
			if (args == Compound.nil )
			{	
				result =PairFrame.nil;
				_retorno_funcion= EvaluateStringMatch(/*JOIN*/env.adjoin( result.getHead()),globals);
			}else 
			{	
				result=KStream.theEmptyStream;	
			}
			break;
		}
		
		// On no match, the outcome depends on exp: under CallXOperatorSymbol the empty stream is
		// returned; a symbol exp is returned as the value; anything else throws
		// OutOfTheLanguageException.
		if ( result == KStream.theEmptyStream )
			if(exp == GeneratorSymbols.CallXOperatorSymbol)
				_retorno_funcion = KStream.theEmptyStream;
			else
			{
				if(exp is SymbolAtom)
				{
					_retorno_funcion = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
		return _retorno_funcion;
	}
	/// <summary>
	/// Rebinds the same kind of closure to another environment; globals is passed as null because
	/// the constructor does not keep it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new SpecialFormClosure(this.closureid, env, null);
	}
}
}
