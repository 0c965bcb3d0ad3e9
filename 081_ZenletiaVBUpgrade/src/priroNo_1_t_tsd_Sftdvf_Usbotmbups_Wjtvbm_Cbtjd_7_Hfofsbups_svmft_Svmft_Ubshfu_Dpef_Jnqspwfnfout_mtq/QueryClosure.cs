/*
 * Rewrites declaration forms through four pattern rules: QueryClosure.apply picks a rule by
 * closureid, matches the argument list into a Frame of ParserSymbols bindings, and evaluates a
 * result form in the closure environment adjoined with that frame. The nested SchMatcherFunc
 * classes do the structural matching of nested %-functor forms. They use a lazy split search that
 * binds a growing prefix SegmentAtom, matches one element, and interleaves the first success with
 * a promise that resumes one position later. Each call method switches on a numeric label, and the
 * labels passed to GenericInternalFunction and GenericPromise name its cases. A rule that does not
 * match returns an empty stream or the symbol, or throws.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq{
	/// <summary>
	/// One closure type serves four rules, chosen by closureid. The env used in apply and in call
	/// labels 9 and 2 is the environment handed to base(env).
	/// </summary>
	[System.Serializable]
	public class QueryClosure:ClosureAtom{
		/// <summary>
		/// Rule 3 matcher. The first argument must match CollectionMatcher, which binds Seq1,
		/// PreDecls, PreVars, VarName, InitOpt, PostVars, Type, PostDecls and Seq2. Label 4 then
		/// drops frames for which IsDiscarding is not FALSE. Label 8 searches the remaining
		/// arguments for an element that refers to the bound VarName. An empty argument list yields
		/// the empty stream.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp,Environment env,Globals globals)
		{
			// The match starts from an empty frame, so only bindings made here reach
			// BuildExpansion.
			Frame frame=PairFrame.nil;
			if(exp!=Compound.nil)
			  return MatchCollection(exp.car,frame,env,globals).flatmap(new GenericInternalFunction(this,4,env,globals)).flatmap(new GenericInternalFunction(this,8,exp.cdr,env,globals));
			else 
			  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the split search with the whole list as both the segment start and the current
		/// position.
		/// </summary>
		public Flowable MatchSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchSegmentSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Tries each split of the list into a TryElems1 prefix, one matched element, and the rest.
		/// For (a b c), TryElems1 is empty first and a is tried. If that yields nothing, exp
		/// becomes (b c), setEnd widens TryElems1 to (a), and b is tried, and so on. The first
		/// split that gives a non-empty stream is returned, interleaved with a label 7 promise that
		/// restarts at exp.cdr, so later splits are produced only on demand.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// main_cframe holds the frame without TryElems1, so a resumed search adds a fresh
			// binding instead of stacking a second one.
			Frame main_cframe=cframe;
			Flowable result=null;
			// The SegmentAtom is bound first and then mutated by setEnd. The binding in cframe
			// therefore always reflects the current split without rebuilding the frame.
			SegmentAtom respattern=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(ParserSymbols.TryElems1,respattern));
			while(exp!=Compound.nil)
			{
				if((result=MatchElements(exp,cframe,env,globals))!=KStream.theEmptyStream)
				  return result.interleave(new GenericPromise(this,7,exp,iseg,main_cframe,env,globals));
				exp=exp.cdr;
				respattern.setEnd(exp);
			} 
			// The loop exits only with exp at nil, and MatchElements returns the empty stream for
			// nil, so a list with no matching element has no solutions.
			return MatchElements(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the head element; for each frame that results, label 6 binds the remainder after
		/// it as TryElems2.
		/// </summary>
		public Flowable MatchElements(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			  return MatchFirstElement(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,exp.cdr,env,globals));
			else 
			  return KStream.theEmptyStream;
		}
		public Flowable BindWholeSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return AddSegmentBinding(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// The TryElems2 segment runs from exp to the end of the list, so it holds everything after
		/// the matched element.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.TryElems2,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// The element must pass BoundValueMatcher, that is, be a (PercentId x) form whose x equals
		/// the VarName already in cframe. On success, label 5 records the element itself as Stat.
		/// </summary>
		public Flowable MatchFirstElement(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable matchresult=null;
			matchresult=new MatchSchArgs().apply(new SchMatcherFuncList(new BoundValueMatcher(env),null),exp,cframe,env,globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.SchRef,new SchMatcherFuncList(new BoundValueMatcher(env),null),exp,env));
			return matchresult.flatmap(new GenericInternalFunction(this,5,exp,env,globals));
		}
		/// <summary>
		/// Stat keeps the matched element so BuildExpansion can rebuild the list as TryElems1,
		/// Stat, TryElems2.
		/// </summary>
		public Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(ParserSymbols.Stat,exp));
			return cframe;
		}
		/// <summary>
		/// Returns TRUE only when IsDiscarding is bound to FALSE in env. Label 4 uses the result to
		/// keep or drop a frame.
		/// </summary>
		public Flowable NegatedTest(Environment env,Globals globals)
		{
			return (env.lookupVariable(ParserSymbols.IsDiscarding).getHead()!=Globals.FALSE)?Globals.FALSE:Globals.TRUE;
		}
		/// <summary>
		/// Runs CollectionMatcher on one expression through MatchSchArgs, then through the
		/// SchDecl-tagged SchMatcherInternalFunction, starting from cframe.
		/// </summary>
		public Flowable MatchCollection(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return new MatchSchArgs().apply(new SchMatcherFuncList(new CollectionMatcher(env),null),exp,cframe,env,globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.SchDecl,new SchMatcherFuncList(new CollectionMatcher(env),null),exp,env));
		}
		/// <summary>
		/// Builds the rule 3 result from env: (PercentSeq (PercentVariableList PreDecls...
		/// (PercentVariable (PercentVar VarName GetEffectsFreeInit(InitOpt Type)...) Type))
		/// (PercentTry (Caret SchDecl (PercentSeq Seq1... GenerateNewDeclarationFromFragments(...)
		/// Seq2...)) ExtractDeclarationsFromBlock(VarName Segment(TryElems1... Stat
		/// TryElems2...))...)). Forms marked ... are spliced with crossAppend; the rest are added
		/// with crossCons. The seven fragments go to GenerateNewDeclarationFromFragments in the
		/// order BindSevenArguments reads its arguments.
		/// </summary>
		public Flowable BuildExpansion(Environment env,Globals globals)
		{
			return env.lookupVariable(ParserSymbols.PercentSeq).apply(env.lookupVariable(ParserSymbols.PercentVariableList).apply(env.lookupVariable(ParserSymbols.PreDecls).crossAppend(env.lookupVariable(ParserSymbols.PercentVariable).apply(env.lookupVariable(ParserSymbols.PercentVar).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.GetEffectsFreeInit).apply(env.lookupVariable(ParserSymbols.InitOpt).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil)),null,globals).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(ParserSymbols.PercentTry).apply(env.lookupVariable(ParserSymbols.Caret).apply(env.lookupVariable(ParserSymbols.SchDecl).crossCons(env.lookupVariable(ParserSymbols.PercentSeq).apply(env.lookupVariable(ParserSymbols.Seq1).crossAppend(env.lookupVariable(ParserSymbols.GenerateNewDeclarationFromFragments).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.InitOpt).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.PreDecls).crossCons(env.lookupVariable(ParserSymbols.PreVars).crossCons(env.lookupVariable(ParserSymbols.PostVars).crossCons(env.lookupVariable(ParserSymbols.PostDecls).crossCons(Compound.nil))))))),null,globals).crossCons(env.lookupVariable(ParserSymbols.Seq2).crossAppend(Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(ParserSymbols.ExtractDeclarationsFromBlock).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.TryElems1).crossAppend(env.lookupVariable(ParserSymbols.Stat).crossCons(env.lookupVariable(ParserSymbols.TryElems2).crossAppend(Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
		}
		/// <summary>
		/// Rule 2 matcher; it needs exactly two arguments. The first is bound as VarName before the
		/// second is matched, because RepeatedPatternMatcher compares the PercentVar name against
		/// that binding.
		/// </summary>
		public Flowable MatchHeadAndTail(Compound exp,Environment env,Globals globals)
		{
			Frame frame=PairFrame.nil;
			// An empty argument list fails here, before any matching is attempted.
			if(exp!=Compound.nil)
			{
				frame=frame.addBinding(new Binding(ParserSymbols.VarName,exp.car));
				exp=exp.cdr;
			} else 
			  return KStream.theEmptyStream;
			// exp is now the list after the first argument, so exp.cdr being nil means exactly one
			// argument remains. Three or more arguments yield the empty stream.
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			  return new MatchSchArgs().apply(new SchMatcherFuncList(new RepeatedPatternMatcher(env),null),exp.car,frame,env,globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.SchDecl,new SchMatcherFuncList(new RepeatedPatternMatcher(env),null),exp.car,env));
			else 
			  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Produces (Caret SchDecl GenerateNewDeclarationFromFragments(VarName
		/// GetEffectsFreeInit(InitOpt) Type PreDecls PreVars PostVars PostDecls)). Unlike
		/// BuildExpansion, GetEffectsFreeInit receives only InitOpt, and its result is added as a
		/// single element rather than spliced.
		/// </summary>
		public Flowable BuildTailList(Environment env,Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Caret).apply(env.lookupVariable(ParserSymbols.SchDecl).crossCons(env.lookupVariable(ParserSymbols.GenerateNewDeclarationFromFragments).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.GetEffectsFreeInit).apply(env.lookupVariable(ParserSymbols.InitOpt).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.PreDecls).crossCons(env.lookupVariable(ParserSymbols.PreVars).crossCons(env.lookupVariable(ParserSymbols.PostVars).crossCons(env.lookupVariable(ParserSymbols.PostDecls).crossCons(Compound.nil))))))),null,globals).crossCons(Compound.nil)),null,globals);
		}
		/// <summary>
		/// Rule 1 matcher. Exactly two arguments are bound as VarName and Block; any other count
		/// yields the empty stream, and apply then falls back.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp,Environment env,Globals globals)
		{
			Frame frame=PairFrame.nil;
			if(exp.Length()==2)
			{
				frame=frame.addBinding(new Binding(ParserSymbols.VarName,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(ParserSymbols.Block,exp.car));
				exp=exp.cdr;
			} else 
			  return KStream.theEmptyStream;
			return frame;
		}
		/// <summary>
		/// The rule 1 result is the Block argument itself; VarName is bound but not read.
		/// </summary>
		public Flowable LookupSecondBinding(Environment env,Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Block);
		}
		/// <summary>
		/// Rule 0 matcher. Exactly seven arguments are bound by position as VarName, InitOpt, Type,
		/// PreDecls, PreVars, PostVars, PostDecls, the order in which BuildExpansion and
		/// BuildTailList pass them to GenerateNewDeclarationFromFragments.
		/// </summary>
		public Flowable BindSevenArguments(Compound exp,Environment env,Globals globals)
		{
			Frame frame=PairFrame.nil;
			if(exp.Length()==7)
			{
				frame=frame.addBinding(new Binding(ParserSymbols.VarName,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(ParserSymbols.InitOpt,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(ParserSymbols.Type,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(ParserSymbols.PreDecls,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(ParserSymbols.PreVars,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(ParserSymbols.PostVars,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(ParserSymbols.PostDecls,exp.car));
				exp=exp.cdr;
			} else 
			  return KStream.theEmptyStream;
			return frame;
		}
		/// <summary>
		/// Rule 0 body. It defines Initialization, then folds PreVars into PreDecls, then folds
		/// PostVars into PostDecls, forcing each step with forceAllSolutions. ExpandAdjoinedFrame
		/// runs last and reads the updated PreDecls, PostDecls and Initialization, so it must stay
		/// after those three steps.
		/// </summary>
		public Flowable DefineFromBindings(Environment env,Globals globals)
		{
			Environment targetEnv=env;
			SymbolAtom initializationSymbol=ParserSymbols.Initialization;
			// hasInit negates IsEmptySegment(InitOpt): it is TRUE when the declaration carries a
			// non-empty initializer segment.
			Flowable hasInit=(env.lookupVariable(ParserSymbols.IsEmptySegment).apply(env.lookupVariable(ParserSymbols.InitOpt).crossCons(Compound.nil),null,globals).getHead()!=Globals.FALSE)?Globals.FALSE:Globals.TRUE;
			Flowable shouldDefine;
			// shouldDefine ends TRUE only when InitOpt is non-empty, PreDecls does not include
			// PercentFinal(), and IsSegmentPresent is FALSE. Every other combination leaves it
			// FALSE.
			if(hasInit.getHead()!=Globals.FALSE)
			{
				Flowable notIncluded=(env.lookupVariable(ParserSymbols.SegmentIncludes).apply(env.lookupVariable(ParserSymbols.PercentFinal).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(ParserSymbols.PreDecls).crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE)?Globals.FALSE:Globals.TRUE;
				if(notIncluded.getHead()!=Globals.FALSE)
				  shouldDefine=(IsSegmentPresent(env,globals).getHead()!=Globals.FALSE)?Globals.FALSE:Globals.TRUE;
				else shouldDefine=Globals.FALSE;
			} else 
			  shouldDefine=Globals.FALSE;
			// Initialization is always defined. It is nil when shouldDefine is FALSE; otherwise it
			// is (PercentEquals (PercentId VarName) e), where e is ExtractExpressionFromInitValue
			// of SegmentFirst(InitOpt).
			targetEnv.defineVariable(initializationSymbol,(Globals.FALSE==shouldDefine.getHead())?Compound.nil:env.lookupVariable(ParserSymbols.PercentEquals).apply(env.lookupVariable(ParserSymbols.PercentId).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(ParserSymbols.ExtractExpressionFromInitValue).apply(env.lookupVariable(ParserSymbols.SegmentFirst).apply(env.lookupVariable(ParserSymbols.InitOpt).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
			// A non-empty PreVars makes PreDecls its old elements followed by (PercentVariable
			// PreVars... Type), sharing Type. An empty PreVars leaves PreDecls unchanged and the
			// branch evaluates to TRUE.
			Flowable addPreVars=(env.lookupVariable(ParserSymbols.IsEmptySegment).apply(env.lookupVariable(ParserSymbols.PreVars).crossCons(Compound.nil),null,globals).getHead()!=Globals.FALSE)?Globals.FALSE:Globals.TRUE;
			((Globals.FALSE==addPreVars.getHead())?Globals.TRUE:env.setVariable(ParserSymbols.PreDecls,env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.PreDecls).crossAppend(env.lookupVariable(ParserSymbols.PercentVariable).apply(env.lookupVariable(ParserSymbols.PreVars).crossAppend(env.lookupVariable(ParserSymbols.Type).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			// Same step for PostVars, which extends PostDecls with (PercentVariable PostVars...
			// Type).
			Flowable addPostVars=(env.lookupVariable(ParserSymbols.IsEmptySegment).apply(env.lookupVariable(ParserSymbols.PostVars).crossCons(Compound.nil),null,globals).getHead()!=Globals.FALSE)?Globals.FALSE:Globals.TRUE;
			((Globals.FALSE==addPostVars.getHead())?Globals.TRUE:env.setVariable(ParserSymbols.PostDecls,env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.PostDecls).crossAppend(env.lookupVariable(ParserSymbols.PercentVariable).apply(env.lookupVariable(ParserSymbols.PostVars).crossAppend(env.lookupVariable(ParserSymbols.Type).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			// The result is PercentSeq applied to the elements spliced from ExpandAdjoinedFrame.
			return env.lookupVariable(ParserSymbols.PercentSeq).apply(ExpandAdjoinedFrame(env,globals).crossAppend(Compound.nil),null,globals);
		}
		/// <summary>
		/// Runs SeparateVarDecls on PreDecls and PostDecls and takes its first solution. If that is
		/// an (Epair a b) form, a and b become VariableList1 and VariableList2, and the result is
		/// Segment(VariableList1... Initialization... VariableList2...), which places the
		/// initialization between the two lists. Any other shape returns Initialization alone.
		/// </summary>
		public Flowable ExpandAdjoinedFrame(Environment env,Globals globals)
		{
			Sexp result=env.lookupVariable(ParserSymbols.SeparateVarDecls).apply(env.lookupVariable(ParserSymbols.PreDecls).crossCons(env.lookupVariable(ParserSymbols.PostDecls).crossCons(Compound.nil)),null,globals).getHead();
			Flowable thisoutcome=null;
			Frame store=PairFrame.nil;
			if((thisoutcome=MatchFunctorCall(result,store,env,globals))!=KStream.theEmptyStream)
			{
				// env is reassigned locally, so the Epair bindings are seen only by the lookups
				// that follow in this method.
				env=env.adjoin((Frame)thisoutcome.getHead());
				return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.VariableList1).crossAppend(env.lookupVariable(ParserSymbols.Initialization).crossAppend(env.lookupVariable(ParserSymbols.VariableList2).crossAppend(Compound.nil))),null,globals);
			} else 
			{
				store=PairFrame.nil;
				env=env.adjoin((Frame)store.getHead());
				return env.lookupVariable(ParserSymbols.Initialization);
			}
		}
		/// <summary>
		/// When the functor is Epair, wfeFunctorCheckExpression gives back a non-null Compound
		/// whose cdr holds the arguments; otherwise it gives null and the match fails.
		/// </summary>
		public Flowable MatchFunctorCall(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.Epair))!=null)
			  return BindFunctorArguments(((Compound)exp).cdr,cframe,env,globals);
			else 
			  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two arguments are required; they become VariableList1 and VariableList2 in that
		/// order.
		/// </summary>
		public Flowable BindFunctorArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(ParserSymbols.VariableList1,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(ParserSymbols.VariableList2,exp.car));
				exp=exp.cdr;
				return cframe;
			} else 
			  return KStream.theEmptyStream;
		}
		/// <summary>
		/// TRUE when InitOpt is a SegmentAtom holding exactly one (PercentInitValue x) form with
		/// one argument, and x either equals GetDefaultValue(Type) or has type RLiteral.
		/// DefineFromBindings negates this, so such an initializer produces no Initialization.
		/// </summary>
		public Flowable IsSegmentPresent(Environment env,Globals globals)
		{
			Sexp result=env.lookupVariable(ParserSymbols.InitOpt).getHead();
			Flowable thisoutcome=null;
			Frame store=PairFrame.nil;
			// Success is tested by identity against the shared empty stream, not by inspecting the
			// frames.
			if((thisoutcome=MatchSegmentAtom(result,store,env,globals))!=KStream.theEmptyStream)
			  return Globals.TRUE;
			else 
			{
				store=PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Values that are not SegmentAtom fail; a segment is matched on the elements that
		/// segmentValue returns.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp is SegmentAtom)
			  return MatchSingleSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			else 
			  return KStream.theEmptyStream;
		}
		/// <summary>
		/// The segment must hold exactly one element.
		/// </summary>
		public Flowable MatchSingleSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			  return MatchUnaryFunctor(exp.car,cframe,env,globals);
			else 
			  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a PercentInitValue form goes on to the argument check.
		/// </summary>
		public Flowable MatchUnaryFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentInitValue))!=null)
			  return MatchSingleElement(((Compound)exp).cdr,cframe,env,globals);
			else 
			  return KStream.theEmptyStream;
		}
		/// <summary>
		/// The PercentInitValue form must have exactly one argument.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			  return MatchElementResult(exp.car,cframe,env,globals);
			else 
			  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Combines two alternatives for the same x: first the equality test through
		/// ResolveMatchResult, then, lazily through label 1, the RLiteral type test on the original
		/// frame. Either one yielding a frame makes the result non-empty.
		/// </summary>
		public Flowable MatchElementResult(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame main_cframe=cframe;
			Flowable result=null;
			result=ResolveMatchResult(BindResultExpression(exp,cframe,env,globals),env,globals);
			return result.interleave(new GenericPromise(this,1,exp,main_cframe,env,globals));
		}
		/// <summary>
		/// Passes cframe through unchanged when AMHelper.isType reports that exp has type RLiteral.
		/// </summary>
		public Flowable MatchTypedElement(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!AMHelper.isType(ParserSymbols.RLiteral,exp,env,globals))
			  return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Filters a frame by the boolean that BuildResultList evaluates in env adjoined with it.
		/// Empty input stays empty. A single non-FALSE value returns the frame, and a single FALSE
		/// returns empty. A stream of several values is flat-mapped through label 0, which keeps
		/// the frame once for each non-FALSE value.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			  return KStream.theEmptyStream;
			else 
			{
				Flowable solutions=null;
				solutions=BuildResultList(env.adjoin((Frame)matchresult),globals);
				if(solutions==KStream.theEmptyStream)
				  solutions=KStream.theEmptyStream;
				else if(solutions.isSingletonStream())
				{
					if(solutions!=Globals.FALSE)
					  solutions=matchresult;
					else solutions=KStream.theEmptyStream;
				} else 
				  solutions=solutions.flatmap(new GenericInternalFunction(this,0,matchresult));
				return solutions;
			}
		}
		/// <summary>
		/// Evaluates IsEqual(Value1, GetDefaultValue(Type)). Value1 comes from
		/// BindResultExpression, and Type must already be bound in the caller's environment.
		/// </summary>
		public Flowable BuildResultList(Environment env,Globals globals)
		{
			return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Value1).crossCons(env.lookupVariable(ParserSymbols.GetDefaultValue).apply(env.lookupVariable(ParserSymbols.Type).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
		}
		/// <summary>
		/// Binds x as Value1 so that BuildResultList can compare it with the default value for
		/// Type.
		/// </summary>
		public Flowable BindResultExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(ParserSymbols.Value1,exp));
			return cframe;
		}
		/// <summary>
		/// Resumes a continuation created earlier in this class. state holds the values given to
		/// GenericInternalFunction or GenericPromise after the label, in that order. arg is the
		/// value from the preceding stream step: a Frame for most labels, a test value for 0 and 3.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable result=null;
			switch(label){
				// Label 9 is used by rule 3 under CallXOperator. It adjoins each matched frame to
				// the closure environment, stores that environment in the static
				// InternalFunction.addjoinresult, and builds the expansion from it.
				case 9:InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());result=BuildExpansion(InternalFunction.addjoinresult,(Globals)state[0]);break;
				// Label 8 receives a frame that passed the IsDiscarding filter and searches the
				// remaining arguments, state[0], for the VarName reference.
				case 8:result=MatchSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
				// Label 7 restarts the TryElems1 split search one element further along, from the
				// frame saved before TryElems1 was bound.
				case 7:result=MatchSegmentSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;
				case 6:result=BindWholeSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
				case 5:result=BindExpression((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
				// Label 4 applies the same three-way filter as ResolveMatchResult to NegatedTest,
				// but keeps arg, the frame, instead of the test value.
				case 4:
				{
					Flowable negated=null;
					negated=NegatedTest(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
					if(negated==KStream.theEmptyStream)
					  return KStream.theEmptyStream;
					else if(negated.isSingletonStream())
					{
						if(negated!=Globals.FALSE)
						  return arg;
						else return KStream.theEmptyStream;
					} else 
					  return negated.flatmap(new GenericInternalFunction(this,3,arg));
				}
				// Labels 3 and 0 return the frame captured in state[0] when the test value is
				// anything but FALSE.
				case 3:
				if(arg!=Globals.FALSE)
				  result=(Flowable)state[0];
				else return KStream.theEmptyStream;break;
				// Label 2 is the rule 2 counterpart of label 9 and builds the tail list from each
				// adjoined frame.
				case 2:InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());result=BuildTailList(InternalFunction.addjoinresult,(Globals)state[0]);break;
				// Label 1 is the lazy RLiteral alternative interleaved by MatchElementResult.
				case 1:result=MatchTypedElement((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
				case 0:if(arg!=Globals.FALSE)
				  result=(Flowable)state[0];
				else return KStream.theEmptyStream;break;}
			return result;
		}
		/// <summary>
		/// Selects the rule in apply: 0 through 3. getcopy carries it to the copy.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is not kept; only cid and the environment are used.
		/// </summary>
		public QueryClosure(int cid,Environment env,Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Without CallXOperator, rules 3 and 2 build their result from the first matched frame
		/// only. With CallXOperator, they flat-map every matched frame through labels 9 and 2.
		/// Rules 1 and 0 always use the first frame.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable result=null;
			Flowable matchFrame=null;
			switch(closureid){
				case 3: 
				matchFrame=EvaluateSequence(args,env,globals);
				if(matchFrame!=KStream.theEmptyStream)
				{
					if(exp!=ParserSymbols.CallXOperator)
					  result=BuildExpansion(env.adjoin((Frame)matchFrame.getHead()),globals);
					else 
					  result=matchFrame.flatmap(new GenericInternalFunction(this,9,globals));
				}
				break;
				case 2: 
				matchFrame=MatchHeadAndTail(args,env,globals);
				if(matchFrame!=KStream.theEmptyStream)
				{
					if(exp!=ParserSymbols.CallXOperator)
					  result=BuildTailList(env.adjoin((Frame)matchFrame.getHead()),globals);
					else 
					  result=matchFrame.flatmap(new GenericInternalFunction(this,2,globals));
				}
				break;
				case 1: 
				matchFrame=BindTwoArguments(args,env,globals);
				if(matchFrame!=KStream.theEmptyStream)
				  result=LookupSecondBinding(env.adjoin((Frame)matchFrame.getHead()),globals);
				break;
				case 0: 
				matchFrame=BindSevenArguments(args,env,globals);
				if(matchFrame!=KStream.theEmptyStream)
				  result=DefineFromBindings(env.adjoin((Frame)matchFrame.getHead()),globals);
				break;
			} 
			// Fallback when the chosen rule does not match: under CallXOperator the result is the
			// empty stream, a SymbolAtom exp is returned as it is, and any other exp raises
			// OutOfTheLanguageException carrying exp.
			if(matchFrame==KStream.theEmptyStream)
			{
				if(exp==ParserSymbols.CallXOperator)
				  result=KStream.theEmptyStream;
				else if(exp is SymbolAtom)
				  result=exp;
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same rule to another environment; globals is passed as null, which the
		/// constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid,env,null);
		}
		/// <summary>
		/// Matches (PercentId x) with exactly one argument, where x is equalp to the VarName
		/// binding in cframe. On success it returns cframe unchanged, adding no bindings, so
		/// VarName must already be bound.
		/// </summary>
		[System.Serializable]
		public class BoundValueMatcher:SchMatcherFunc{
			private Environment env=null;
			public BoundValueMatcher(Environment e):base()
			{
				env=e;
			}
			public Flowable MatchBoundValue(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentId))!=null)
				  return CheckBoundValue(((Compound)exp).cdr,cframe,env,globals);
				else 
				  return KStream.theEmptyStream;
			}
			public Flowable CheckBoundValue(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if(exp!=Compound.nil&&exp.cdr==Compound.nil&&cframe.getBinding(ParserSymbols.VarName).firstValue().equalp(exp.car))
				  return cframe;
				else 
				  return KStream.theEmptyStream;
			}
			public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				return MatchBoundValue(exp,cframe,env,globals);
			}
		}
		/// <summary>
		/// Matches (PercentSeq Seq1... (PercentVariableList PreDecls... (PercentVariable PreVars...
		/// (PercentVar VarName InitOpt...) PostVars... Type) PostDecls...) Seq2...). Three nested
		/// split searches each bind a prefix segment and match one element at their level; the
		/// innermost search splits the tail after the PercentVar form into PostVars and Type.
		/// </summary>
		[System.Serializable]
		public class CollectionMatcher:SchMatcherFunc{
			private Environment env=null;
			public CollectionMatcher(Environment e):base()
			{
				env=e;
			}
			public Flowable MatchCollectionHead(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentSeq))!=null)
				  return MatchCollectionTail(((Compound)exp).cdr,cframe,env,globals);
				else 
				  return KStream.theEmptyStream;
			}
			public Flowable MatchCollectionTail(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				return InterleaveCollectionElements(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// The split search for Seq1, built like MatchSegmentSequence; the label 6 promise
			/// resumes at the next position.
			/// </summary>
			public Flowable InterleaveCollectionElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
			{
				Frame main_cframe=cframe;
				Flowable result=null;
				SegmentAtom restpattern=new SegmentAtom(iseg,exp);
				cframe=cframe.addBinding(new Binding(ParserSymbols.Seq1,restpattern));
				while(exp!=Compound.nil)
				{
					if((result=MatchCollectionElement(exp,cframe,env,globals))!=KStream.theEmptyStream)
					  return result.interleave(new GenericPromise(this,6,exp,iseg,main_cframe,env,globals));
					exp=exp.cdr;
					restpattern.setEnd(exp);
				} 
				return MatchCollectionElement(exp,cframe,env,globals);
			}
			/// <summary>
			/// After the PercentVariableList element matches, label 5 binds everything after it as
			/// Seq2.
			/// </summary>
			public Flowable MatchCollectionElement(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if(exp!=Compound.nil)
				  return MatchCollectionOperand(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,exp.cdr,env,globals));
				else 
				  return KStream.theEmptyStream;
			}
			public Flowable BindCollectionRest(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				return AddCollectionRestBinding(exp,exp,cframe,env,globals);
			}
			public Flowable AddCollectionRestBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
			{
				return cframe.addBinding(new Binding(ParserSymbols.Seq2,new SegmentAtom(exp,Compound.nil)));
			}
			/// <summary>
			/// Only a PercentVariableList form proceeds to the PreDecls split.
			/// </summary>
			public Flowable MatchCollectionOperand(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentVariableList))!=null)
				  return MatchCollectionOperands(((Compound)exp).cdr,cframe,env,globals);
				else 
				  return KStream.theEmptyStream;
			}
			public Flowable MatchCollectionOperands(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				return InterleaveOperands(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// The split search for PreDecls; the label 4 promise resumes it.
			/// </summary>
			public Flowable InterleaveOperands(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
			{
				Frame main_cframe=cframe;
				Flowable result=null;
				SegmentAtom respattern=new SegmentAtom(iseg,exp);
				cframe=cframe.addBinding(new Binding(ParserSymbols.PreDecls,respattern));
				while(exp!=Compound.nil)
				{
					if((result=MatchOperandElement(exp,cframe,env,globals))!=KStream.theEmptyStream)
					  return result.interleave(new GenericPromise(this,4,exp,iseg,main_cframe,env,globals));
					exp=exp.cdr;
					respattern.setEnd(exp);
				} 
				return MatchOperandElement(exp,cframe,env,globals);
			}
			/// <summary>
			/// After the PercentVariable element, label 3 binds the rest as PostDecls.
			/// </summary>
			public Flowable MatchOperandElement(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if(exp!=Compound.nil)
				  return MatchOperandGroup(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
				else 
				  return KStream.theEmptyStream;
			}
			public Flowable BindOperands(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				return AddOperandsBinding(exp,exp,cframe,env,globals);
			}
			public Flowable AddOperandsBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
			{
				return cframe.addBinding(new Binding(ParserSymbols.PostDecls,new SegmentAtom(exp,Compound.nil)));
			}
			/// <summary>
			/// Only a PercentVariable form proceeds to the PreVars split.
			/// </summary>
			public Flowable MatchOperandGroup(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentVariable))!=null)
				  return MatchOperandGroups(((Compound)exp).cdr,cframe,env,globals);
				else 
				  return KStream.theEmptyStream;
			}
			public Flowable MatchOperandGroups(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				return InterleaveOperandGroups(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// The split search for PreVars; the label 2 promise resumes it.
			/// </summary>
			public Flowable InterleaveOperandGroups(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
			{
				Frame main_cframe=cframe;
				Flowable result=null;
				SegmentAtom restpattern=new SegmentAtom(iseg,exp);
				cframe=cframe.addBinding(new Binding(ParserSymbols.PreVars,restpattern));
				while(exp!=Compound.nil)
				{
					if((result=MatchOperandGroupElement(exp,cframe,env,globals))!=KStream.theEmptyStream)
					  return result.interleave(new GenericPromise(this,2,exp,iseg,main_cframe,env,globals));
					exp=exp.cdr;
					restpattern.setEnd(exp);
				} 
				return MatchOperandGroupElement(exp,cframe,env,globals);
			}
			/// <summary>
			/// After the PercentVar element matches, label 1 searches the list after it for
			/// PostVars and Type.
			/// </summary>
			public Flowable MatchOperandGroupElement(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if(exp!=Compound.nil)
				  return MatchOperandFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,exp.cdr,env,globals));
				else 
				  return KStream.theEmptyStream;
			}
			public Flowable BindOperandGroup(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				return InterleaveSingleOperands(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// MatchSingleOperand accepts only a single remaining element, so only the split that
			/// leaves the last element succeeds. For (x y T), the tries are (x y T), then (y T),
			/// then (T); the last binds PostVars = (x y) and Type = T.
			/// </summary>
			public Flowable InterleaveSingleOperands(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
			{
				Frame main_cframe=cframe;
				Flowable result=null;
				SegmentAtom restpattern=new SegmentAtom(iseg,exp);
				cframe=cframe.addBinding(new Binding(ParserSymbols.PostVars,restpattern));
				while(exp!=Compound.nil)
				{
					if((result=MatchSingleOperand(exp,cframe,env,globals))!=KStream.theEmptyStream)
					  return result.interleave(new GenericPromise(this,0,exp,iseg,main_cframe,env,globals));
					exp=exp.cdr;
					restpattern.setEnd(exp);
				} 
				return MatchSingleOperand(exp,cframe,env,globals);
			}
			/// <summary>
			/// Fails unless exactly one element remains; that element becomes Type.
			/// </summary>
			public Flowable MatchSingleOperand(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if(exp==Compound.nil||exp.cdr!=Compound.nil)
				  return KStream.theEmptyStream;
				cframe=cframe.addBinding(new Binding(ParserSymbols.Type,exp.car));
				return cframe;
			}
			public Flowable MatchOperandFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentVar))!=null)
				  return MatchOperandFunctorArgs(((Compound)exp).cdr,cframe,env,globals);
				else 
				  return KStream.theEmptyStream;
			}
			/// <summary>
			/// The first PercentVar argument becomes VarName, and the rest, possibly empty, becomes
			/// the InitOpt segment. A PercentVar form with no arguments fails.
			/// </summary>
			public Flowable MatchOperandFunctorArgs(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if(exp!=Compound.nil)
				{
					cframe=cframe.addBinding(new Binding(ParserSymbols.VarName,exp.car));
					exp=exp.cdr;
				} else 
				  return KStream.theEmptyStream;
				return BindOperandFunctorRest(exp,exp,cframe,env,globals);
			}
			public Flowable BindOperandFunctorRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
			{
				return cframe.addBinding(new Binding(ParserSymbols.InitOpt,new SegmentAtom(exp,Compound.nil)));
			}
			/// <summary>
			/// Labels 6, 4, 2 and 0 resume the split searches one position later from the saved
			/// frame; labels 5, 3 and 1 continue after a matched element, with arg as the new
			/// frame.
			/// </summary>
			public override Flowable call(int label,object[] state,Sexp arg)
			{
				Flowable result=null;
				switch(label){
					case 6:result=InterleaveCollectionElements(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;
					case 5:result=BindCollectionRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
					case 4:result=InterleaveOperands(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;
					case 3:result=BindOperands((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
					case 2:result=InterleaveOperandGroups(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;
					case 1:result=BindOperandGroup((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
					case 0:result=InterleaveSingleOperands(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;}
				return result;
			}
			public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				return MatchCollectionHead(exp,cframe,env,globals);
			}
		}
		/// <summary>
		/// The same nested shape as CollectionMatcher without the outer PercentSeq level and its
		/// Seq1 and Seq2. In addition, the PercentVar name must equal the VarName already bound in
		/// cframe, which MatchHeadAndTail binds first.
		/// </summary>
		[System.Serializable]
		public class RepeatedPatternMatcher:SchMatcherFunc{
			private Environment env=null;
			public RepeatedPatternMatcher(Environment e):base()
			{
				env=e;
			}
			public Flowable MatchRepeatedPatternHead(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentVariableList))!=null)
				  return MatchRepeatedPatternTail(((Compound)exp).cdr,cframe,env,globals);
				else 
				  return KStream.theEmptyStream;
			}
			public Flowable MatchRepeatedPatternTail(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				return InterleaveRepeatedPatterns(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// The split search for PreDecls; the label 4 promise resumes it.
			/// </summary>
			public Flowable InterleaveRepeatedPatterns(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
			{
				Frame main_cframe=cframe;
				Flowable result=null;
				SegmentAtom respattern=new SegmentAtom(iseg,exp);
				cframe=cframe.addBinding(new Binding(ParserSymbols.PreDecls,respattern));
				while(exp!=Compound.nil)
				{
					if((result=MatchRepeatedPatternElement(exp,cframe,env,globals))!=KStream.theEmptyStream)
					  return result.interleave(new GenericPromise(this,4,exp,iseg,main_cframe,env,globals));
					exp=exp.cdr;
					respattern.setEnd(exp);
				} 
				return MatchRepeatedPatternElement(exp,cframe,env,globals);
			}
			public Flowable MatchRepeatedPatternElement(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if(exp!=Compound.nil)
				  return MatchRepeatedPatternItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
				else 
				  return KStream.theEmptyStream;
			}
			public Flowable BindRepeatedPatterns(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				return AddRepeatedPatternsBinding(exp,exp,cframe,env,globals);
			}
			public Flowable AddRepeatedPatternsBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
			{
				return cframe.addBinding(new Binding(ParserSymbols.PostDecls,new SegmentAtom(exp,Compound.nil)));
			}
			public Flowable MatchRepeatedPatternItem(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentVariable))!=null)
				  return MatchRepeatedPatternItems(((Compound)exp).cdr,cframe,env,globals);
				else 
				  return KStream.theEmptyStream;
			}
			public Flowable MatchRepeatedPatternItems(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				return InterleaveRepeatedItems(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// The split search for PreVars; the label 2 promise resumes it.
			/// </summary>
			public Flowable InterleaveRepeatedItems(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
			{
				Frame main_cframe=cframe;
				Flowable result=null;
				SegmentAtom restpattern=new SegmentAtom(iseg,exp);
				cframe=cframe.addBinding(new Binding(ParserSymbols.PreVars,restpattern));
				while(exp!=Compound.nil)
				{
					if((result=MatchRepeatedItem(exp,cframe,env,globals))!=KStream.theEmptyStream)
					  return result.interleave(new GenericPromise(this,2,exp,iseg,main_cframe,env,globals));
					exp=exp.cdr;
					restpattern.setEnd(exp);
				} 
				return MatchRepeatedItem(exp,cframe,env,globals);
			}
			public Flowable MatchRepeatedItem(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if(exp!=Compound.nil)
				  return MatchRepeatedTail(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,exp.cdr,env,globals));
				else 
				  return KStream.theEmptyStream;
			}
			public Flowable BindRepeatedItems(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				return InterleaveRepeatedTail(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// As in CollectionMatcher, only the split leaving exactly one element succeeds,
			/// binding PostVars to the elements before it and Type to that element.
			/// </summary>
			public Flowable InterleaveRepeatedTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
			{
				Frame main_cframe=cframe;
				Flowable result=null;
				SegmentAtom restpattern=new SegmentAtom(iseg,exp);
				cframe=cframe.addBinding(new Binding(ParserSymbols.PostVars,restpattern));
				while(exp!=Compound.nil)
				{
					if((result=BindRepeatedTailElement(exp,cframe,env,globals))!=KStream.theEmptyStream)
					  return result.interleave(new GenericPromise(this,0,exp,iseg,main_cframe,env,globals));
					exp=exp.cdr;
					restpattern.setEnd(exp);
				} 
				return BindRepeatedTailElement(exp,cframe,env,globals);
			}
			public Flowable BindRepeatedTailElement(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if(exp==Compound.nil||exp.cdr!=Compound.nil)
				  return KStream.theEmptyStream;
				cframe=cframe.addBinding(new Binding(ParserSymbols.Type,exp.car));
				return cframe;
			}
			public Flowable MatchRepeatedTail(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentVar))!=null)
				  return MatchRepeatedTailItems(((Compound)exp).cdr,cframe,env,globals);
				else 
				  return KStream.theEmptyStream;
			}
			/// <summary>
			/// The first PercentVar argument is compared with VarName using equalp. A different
			/// name, or an empty argument list, fails; the arguments after the name become InitOpt.
			/// </summary>
			public Flowable MatchRepeatedTailItems(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if(exp!=Compound.nil&&cframe.getBinding(ParserSymbols.VarName).firstValue().equalp(exp.car))
				  exp=exp.cdr;
				else 
				  return KStream.theEmptyStream;
				return BindRepeatedTailItems(exp,exp,cframe,env,globals);
			}
			public Flowable BindRepeatedTailItems(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
			{
				return cframe.addBinding(new Binding(ParserSymbols.InitOpt,new SegmentAtom(exp,Compound.nil)));
			}
			/// <summary>
			/// Labels 4, 2 and 0 resume split searches at the next position; labels 3 and 1
			/// continue after a matched element, with arg as the frame.
			/// </summary>
			public override Flowable call(int label,object[] state,Sexp arg)
			{
				Flowable result=null;
				switch(label){
					case 4:result=InterleaveRepeatedPatterns(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;
					case 3:result=BindRepeatedPatterns((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
					case 2:result=InterleaveRepeatedItems(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;
					case 1:result=BindRepeatedItems((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
					case 0:result=InterleaveRepeatedTail(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;}
				return result;
			}
			public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				return MatchRepeatedPatternHead(exp,cframe,env,globals);
			}
		}
	}
}
