/*
 * Matches s-expressions against single keyword functors and evaluates a few fixed runtime calls
 * through the closure's environment. Each ExpectOperator method passes the expression to
 * WfeHelper.wfeFunctorCheckExpression with one keyword symbol. On a match it hands the remaining
 * list to a TerminalCheck method, which succeeds only when nothing follows the functor. Success is
 * signalled by returning the incoming Frame as the Flowable, and failure by
 * KStream.theEmptyStream. SearchAlternatives and EvaluateBooleanTest build on these matchers to
 * answer a yes/no type question, and ResolveBranchResult uses that answer together with a stored
 * Result variable to choose what to return.
 */
namespace Zenletia.VBUpgrade.Closures11
{
	#region
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	#endregion

	public partial class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{ 
		/// <summary>
		/// Succeeds only when exp is the Compound.nil instance itself, compared by reference. It
		/// then returns cframe unchanged, adding no bindings. Any longer list, for example one
		/// holding a trailing argument, yields KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TerminalCheckA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		

		/// <summary>
		/// Matches exp against the DateQuery functor. The helper's null answer is the only failure
		/// signal here, and it maps to the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectOperatorA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// The assignment replaces exp with the helper's result before the cast, so the cdr
			// taken below comes from the matched compound, not from the argument as passed in.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DateQuery))!=null){
				// The match result is paired with TerminalCheckB, not TerminalCheckA, so only the
				// functor with no further elements passes.
				return this.TerminalCheckB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		

		/// <summary>
		/// Same reference test against Compound.nil as TerminalCheckA; here it finishes the
		/// DateQuery match started in ExpectOperatorA.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TerminalCheckB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		

		/// <summary>
		/// BooleanQuery counterpart of ExpectOperatorA. For an expression made of BooleanQuery
		/// alone, the cdr is Compound.nil, so TerminalCheckC returns the caller's frame; with one
		/// extra argument the cdr is a non-empty list and the result is the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectOperatorB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.BooleanQuery))!=null){
				return this.TerminalCheckC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		

		/// <summary>
		/// Terminal step for ExpectOperatorB's BooleanQuery match. It returns cframe itself as the
		/// successful result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TerminalCheckC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		

		/// <summary>
		/// Same structure as the other ExpectOperator methods, testing for IntegerTypeQuery and
		/// finishing in TerminalCheckD.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectOperatorC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IntegerTypeQuery))!=null){
				return this.TerminalCheckD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		

		/// <summary>
		/// Accepts only an empty remainder after the IntegerTypeQuery functor checked by
		/// ExpectOperatorC.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TerminalCheckD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		

		/// <summary>
		/// Evaluates two calls in sequence through variables looked up in env at call time, so
		/// rebinding any of those keyword symbols changes what runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunInitialization(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {;
			// LogEwi is applied to a one-element argument list built by crossCons onto
			// Compound.nil, and forceAllSolutions drains its stream at once. Its work therefore
			// happens before the returned call is built. Its value is discarded.
			env.lookupVariable(KeywordSymbols.LogEwi).apply(env.lookupVariable(KeywordSymbols.LogmNullBehaviorChange).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();;
			// Returns FuncallKeyword applied to two arguments, IdKeyword of TargetFunctionName and
			// ToRes of ExpDefProp. The nested crossCons calls build that argument list from the
			// right, ending in Compound.nil. As elsewhere in this file, apply receives null as its
			// second argument.
			return env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.IdKeyword).apply(env.lookupVariable(KeywordSymbols.TargetFunctionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.ExpDefProp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		

		/// <summary>
		/// Defines Result before any read of it. When IsFeatureOnQuery, obtained from
		/// SwitchableFeatureManager through MUtils.the_sexecuting and applied to SwFeatureAdodb,
		/// answers with a head of Globals.FALSE, Result is bound to Compound.nil and Evaluate2 is
		/// not called. Otherwise Evaluate2's value is bound. forceAllSolutions is then called on
		/// what defineVariable returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBranchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {;
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(KeywordSymbols.Result,(((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.IsFeatureOnQuery,env.lookupVariable(KeywordSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(KeywordSymbols.SwFeatureAdodb).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:this.Evaluate2(env,globals)))).forceAllSolutions();;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// The branches read Result back through env.lookupVariable, so the value defined just
			// above is what NullQuery tests. Any head other than Globals.FALSE counts as true.
			if(((((env.lookupVariable(KeywordSymbols.NullQuery).apply(env.lookupVariable(KeywordSymbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))){
				// Runs the type search in EvaluateBooleanTest only on the NullQuery-true path. Its
				// TRUE/FALSE answer picks between the two call forms below.
				if(((( this.EvaluateBooleanTest(env,globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))){
					// DotKeyword is applied to ToRes of Exp and IdKeyword of the one-element list
					// (HasValueName). That list is created on first use and stored in the static
					// VisualBasicAliasTable.HasValueCompound, and later calls reuse the same
					// instance.
					result = env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(((VisualBasicAliasTable.HasValueCompound != null)?VisualBasicAliasTable.HasValueCompound:(VisualBasicAliasTable.HasValueCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicAliasTable.HasValueName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
				}else {
					// Builds the same FuncallKeyword expression that RunInitialization returns,
					// but without first forcing the LogEwi call.
					result = env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.IdKeyword).apply(env.lookupVariable(KeywordSymbols.TargetFunctionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.ExpDefProp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
				}
			}else {
				// When NullQuery answers Globals.FALSE, the stored Result value itself is returned
				// as the stream.
				result = env.lookupVariable(KeywordSymbols.Result);
			}
			return result;
		}
		

		/// <summary>
		/// Turns the search in SearchAlternatives into Globals.TRUE or Globals.FALSE, so callers
		/// can test it with getHead like any other predicate answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBooleanTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {;;
			// GetType is obtained from the SymbolTable variable through MUtils.the_sexecuting and
			// applied to Exp. Only the head of its answer is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp typeHead = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.GetType,env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
			// The search starts from PairFrame.nil rather than from any caller frame. A successful
			// match therefore carries only what the matchers add, and they add nothing.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only whether the returned stream is the shared theEmptyStream instance is checked.
			// The solutions themselves are never read or forced here.
			if((((solutions = this.SearchAlternatives(typeHead,emptyFrame,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))){return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;}
			solutions = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Reached only when the search produced theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;;;
		}
		

		/// <summary>
		/// Tries ExpectOperatorI's IntegerTypeQuery match first and joins it with further
		/// alternatives supplied through a promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Keeps the frame as it was on entry, so the deferred alternatives start from the same
			// frame as the first one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstAlternative = null;
			// Computed eagerly, before the promise is created.
			firstAlternative = this.ExpectOperatorI(exp,cframe,env,globals);
			// The remaining alternatives are passed as a GenericPromise on this closure with
			// selector 18 and the original exp, savedFrame, env and globals, rather than computed
			// here. interleave then merges them with the first result.
			return firstAlternative.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[]{exp, savedFrame, env, globals}));
		}
		

		/// <summary>
		/// Forwards every argument unchanged to ExpectOperatorE, the CurrencyQuery check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToChainA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.ExpectOperatorE(exp,cframe,env,globals);
		}
		

		/// <summary>
		/// Forwards unchanged to ExpectOperatorF, the LongQuery check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToChainB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.ExpectOperatorF(exp,cframe,env,globals);
		}
		

		/// <summary>
		/// Forwards unchanged to ExpectOperatorG, which repeats the DateQuery test of
		/// ExpectOperatorA.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToChainC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.ExpectOperatorG(exp,cframe,env,globals);
		}
		

		/// <summary>
		/// Forwards unchanged to ExpectOperatorH, which repeats the BooleanQuery test of
		/// ExpectOperatorB.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToChainD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.ExpectOperatorH(exp,cframe,env,globals);
		}
		

		/// <summary>
		/// Matches the CurrencyQuery functor and passes the remainder to TerminalCheckE. A null
		/// helper answer gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectOperatorE(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.CurrencyQuery))!=null){
				return this.TerminalCheckE(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		

		/// <summary>
		/// Succeeds with cframe only when nothing follows CurrencyQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TerminalCheckE(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		

		/// <summary>
		/// Matches the LongQuery functor. Like the others, it overwrites exp with the helper's
		/// result before taking its cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectOperatorF(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.LongQuery))!=null){
				return this.TerminalCheckF(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		

		/// <summary>
		/// Ends the LongQuery match. Only the Compound.nil instance passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TerminalCheckF(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		

		/// <summary>
		/// Same DateQuery test as ExpectOperatorA, but it finishes in TerminalCheckG rather than
		/// TerminalCheckB.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectOperatorG(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DateQuery))!=null){
				return this.TerminalCheckG(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		

		/// <summary>
		/// Terminal step for the DateQuery match reached through DispatchToChainC.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TerminalCheckG(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		

		/// <summary>
		/// Same BooleanQuery test as ExpectOperatorB, finishing in TerminalCheckH.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectOperatorH(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.BooleanQuery))!=null){
				return this.TerminalCheckH(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		

		/// <summary>
		/// Accepts the BooleanQuery match only with an empty remainder, returning cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TerminalCheckH(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		

		/// <summary>
		/// The IntegerTypeQuery matcher that SearchAlternatives tries first. Here exp is the type
		/// head produced by GetType in EvaluateBooleanTest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectOperatorI(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IntegerTypeQuery))!=null){
				return this.TerminalCheckI(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		

		/// <summary>
		/// Last step of the first alternative. A GetType head consisting of IntegerTypeQuery alone
		/// makes EvaluateBooleanTest see a non-empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TerminalCheckI(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		
	}
}
