/*
 * Matches s-expression forms against fixed shapes, turns the matched parts into named bindings,
 * and then builds results by applying procedures looked up by symbol in the environment. Matchers
 * take a frame and return it, extended or unchanged, on success, or KStream.theEmptyStream when
 * the functor, length or element types do not fit. Failure is therefore a returned value, not an
 * exception. Builder methods read bindings named FirstArgument through FifthArgument, the names
 * the positional matchers here bind. They run a prologue procedure eagerly for its effects, then
 * pass the converted pieces in a fixed order to an emitting procedure. The two conditional methods
 * instead throw when a condition is still symbolic.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq 
{// Start package priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq 
public partial class ConditionalClosureAtom: ClosureAtom
{//Begin class ConditionalClosureAtom



	/// <summary>
	/// Entry point of the definition matcher. The functor check yields a non-null expression only
	/// when the head is DefinitionFunctor, and the tail after the functor is then bound as the
	/// body.
	/// </summary>
	public Flowable AnalyzeDefinition(Sexp exp,Frame cframe,Environment env,Globals globals)
	{// Start AddRoot AnalyzeDefinition
		// The check's result replaces exp, so the cast below relies on a successful check yielding
		// a Compound; cdr drops the functor itself.
		if( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefinitionFunctor ) ) != null )
		{
			return
			this.AnalyzeDefinitionBody(((Compound)exp).cdr,
				   cframe,
				   env,
				   globals);
		}
		else
		{
			// No match. The empty stream is the failure value the matchers here return instead of
			// a frame, so callers compare results against KStream.theEmptyStream.
			return KStream.theEmptyStream;
		}
	}// End AddRoot AnalyzeDefinition
	/// <summary>
	/// Passes the argument list twice; the second copy becomes the iseg parameter of the binder.
	/// </summary>
	public Flowable AnalyzeDefinitionBody(Compound exp,Frame cframe,Environment env,Globals globals)
	{ //Start AnalyzeDefinitionBody
		return
		this.BindDefinitionBody(exp,
			 exp,
			 cframe,
			 env,
			 globals);
	}// End AnalyzeDefinitionBody

	/// <summary>
	/// Binds DefinitionBody to a SegmentAtom running from the start of the tail to Compound.nil, so
	/// a tail (a b) gives DefinitionBody a segment over (a b).
	/// </summary>
	public Flowable BindDefinitionBody(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
	{// Start AddRoot BindDefinitionBody
		// addBinding returns the extended frame, which must be reassigned; that frame is the
		// successful match result.
		cframe = cframe.addBinding( new Binding(SymbolCatalog.DefinitionBody ,new SegmentAtom(exp,Compound.nil))); 
		return cframe;
	}// End AddRoot BindDefinitionBody
	/// <summary>
	/// Same shape as AnalyzeDefinition, but the tail is bound under LambdaBody instead of
	/// DefinitionBody.
	/// </summary>
	public Flowable AnalyzeLambda(Sexp exp,Frame cframe,Environment env,Globals globals)
	{// Start AddRoot AnalyzeLambda
		if( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefinitionFunctor ) ) != null )
		{
			return
			this.AnalyzeLambdaBody(((Compound)exp).cdr,
				   cframe,
				   env,
				   globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}// End AddRoot AnalyzeLambda
	public Flowable AnalyzeLambdaBody(Compound exp,Frame cframe,Environment env,Globals globals)
	{ //Start AnalyzeLambdaBody
		return
		this.BindLambdaParameters(exp,
			 exp,
			 cframe,
			 env,
			 globals);
	}// End AnalyzeLambdaBody

	/// <summary>
	/// Binds LambdaBody to a segment over the whole tail, mirroring BindDefinitionBody.
	/// </summary>
	public Flowable BindLambdaParameters(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
	{// Start AddRoot BindLambdaParameters
		cframe = cframe.addBinding( new Binding(SymbolCatalog.LambdaBody ,new SegmentAtom(exp,Compound.nil))); 
		return cframe;
	}// End AddRoot BindLambdaParameters
	public Flowable AnalyzeConditional(Sexp arg,Environment env,Globals globals)
	{// Start Method AnalyzeConditional
		// A symbolic value means the condition could not be reduced to a constant, which is
		// reported by exception rather than by an empty stream.
		if(arg.symbolicP())
		{
			throw new UnknownErrorException("Condition not reducible to constant");
		}

		// Only a value equal to Globals.FALSE takes this branch; any other non-symbolic value is
		// returned unchanged as the condition's result.
		if(arg == Globals.FALSE)
		{
			Flowable k1 = env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ConditionalTarget).crossCons(Keywords.SuccessFrame.crossCons(Compound.nil)), null, globals);
			// On false, the procedure bound to ApplySymbol is called with the argument list
			// (ConditionalTarget SuccessFrame). Each resulting solution is then passed through a
			// GenericInternalFunction that carries this atom plus env and globals.
			return k1.flatmap(new GenericInternalFunction(this,15,new object[] {env,globals}));
		}
		else
		{
			return arg;
		}
	}// end Method AnalyzeConditional
	/// <summary>
	/// Variant of AnalyzeConditional without the false-branch call: a non-symbolic condition comes
	/// back as a constant, with false returned as Globals.FALSE.
	/// </summary>
	public Flowable ReduceConditionalConstant(Sexp arg,Environment env,Globals globals)
	{// Start Method ReduceConditionalConstant
		if(arg.symbolicP())
		{
			throw new UnknownErrorException("Condition not reducible to constant");
		}

		if(arg == Globals.FALSE)
		{
			return Globals.FALSE;
		}
		else
		{
			return arg;
		}
	}// end Method ReduceConditionalConstant
	/// <summary>
	/// Emits one six-part statement built from the current node and the five bindings FirstArgument
	/// to FifthArgument.
	/// </summary>
	public Flowable RunPrimaryProcedure(Environment env,Globals globals)
	{// Start Method RunPrimaryProcedure
		// The prologue runs first, and all its solutions are forced for their effects. Its results
		// are discarded, so it completes before any other piece is built.
		env.lookupVariable(SymbolCatalog.PrimaryPrologue).apply(env.lookupVariable(SymbolCatalog.CurrentNode).crossCons(Compound.nil), null, globals).forceAllSolutions();
		Flowable emit = env.lookupVariable(SymbolCatalog.EmitStatement);
		Flowable combine = env.lookupVariable(SymbolCatalog.CombineExpressions);
		Flowable converted = env.lookupVariable(SymbolCatalog.ConvertExpression).apply(env.lookupVariable(SymbolCatalog.CurrentNode).crossCons(Compound.nil), null, globals);
		Flowable quote = env.lookupVariable(SymbolCatalog.QuoteExpression);
		// The one-element list (ConstantKeyword) is built on first use and cached in
		// Keywords.CachedConstantList; later calls reuse that same list.
		Compound constantList = Keywords.CachedConstantList;
		if(constantList == null)
		{
			constantList = new Compound(Keywords.ConstantKeyword, Compound.nil);
			Keywords.CachedConstantList = constantList;
		}
		// The cached list serves directly as the argument list of QuoteExpression, so Quote gets
		// ConstantKeyword as its single argument. CombineExpressions then receives the converted
		// node and the quoted constant.
		Flowable combined = combine.apply(converted.crossCons(quote.apply(constantList, null, globals).crossCons(Compound.nil)), null, globals);
		// CurrentType is called with no arguments, and its result is paired with the raw
		// FirstArgument binding; AssignTarget then receives that pair plus SecondaryKeyword.
		Flowable typePair = env.lookupVariable(SymbolCatalog.MakePair).apply(env.lookupVariable(SymbolCatalog.CurrentType).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.FirstArgument).crossCons(Compound.nil)), null, globals);
		Flowable assignment = env.lookupVariable(SymbolCatalog.AssignTarget).apply(typePair.crossCons(Keywords.SecondaryKeyword.crossCons(Compound.nil)), null, globals);
		Flowable second = env.lookupVariable(SymbolCatalog.ConvertArgument).apply(env.lookupVariable(SymbolCatalog.SecondArgument).crossCons(Compound.nil), null, globals);
		// Same pairing pattern: the result of calling the DefinitionFunctor binding with no
		// arguments is paired with ThirdArgument, which is not converted.
		Flowable thirdPair = env.lookupVariable(SymbolCatalog.MakePair).apply(env.lookupVariable(SymbolCatalog.DefinitionFunctor).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ThirdArgument).crossCons(Compound.nil)), null, globals);
		Flowable fourth = env.lookupVariable(SymbolCatalog.TranslateArgument).apply(env.lookupVariable(SymbolCatalog.FourthArgument).crossCons(Compound.nil), null, globals);
		Flowable fifth = env.lookupVariable(SymbolCatalog.TranslateArgument).apply(env.lookupVariable(SymbolCatalog.FifthArgument).crossCons(Compound.nil), null, globals);
		// Argument order is fixed: combined, assignment, converted second, third pair, translated
		// fourth, translated fifth.
		return emit.apply(combined.crossCons(assignment.crossCons(second.crossCons(thirdPair.crossCons(fourth.crossCons(fifth.crossCons(Compound.nil)))))), null, globals);
	}// end Method RunPrimaryProcedure
	/// <summary>
	/// Runs SecondaryPrologue eagerly, then hands the five argument bindings unchanged, in order,
	/// to SecondaryRule and returns its result.
	/// </summary>
	public Flowable RunSecondaryProcedure(Environment env,Globals globals)
	{// Start Method RunSecondaryProcedure
		env.lookupVariable(SymbolCatalog.SecondaryPrologue).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.SecondaryRule).apply(env.lookupVariable(SymbolCatalog.FirstArgument).crossCons(env.lookupVariable(SymbolCatalog.SecondArgument).crossCons(env.lookupVariable(SymbolCatalog.ThirdArgument).crossCons(env.lookupVariable(SymbolCatalog.FourthArgument).crossCons(env.lookupVariable(SymbolCatalog.FifthArgument).crossCons(Compound.nil))))), null, globals);
	}// end Method RunSecondaryProcedure
	/// <summary>
	/// Matches a form headed by TypedPairFunctor whose tail has exactly two elements of
	/// ExpectedType.
	/// </summary>
	public Flowable AnalyzeTypedPair(Sexp exp,Frame cframe,Environment env,Globals globals)
	{// Start AddRoot AnalyzeTypedPair
		if( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypedPairFunctor ) ) != null )
		{
			return
			this.CheckTypePair(((Compound)exp).cdr,
				   cframe,
				   env,
				   globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}// End AddRoot AnalyzeTypedPair
	public Flowable CheckTypePair(Compound exp,Frame cframe,Environment env,Globals globals)
	{ //Start CheckTypePair
		// The length check comes first, so (x) or (x y z) fail before any type test.
		if(exp.Length()!=2)
		{
			return KStream.theEmptyStream;
		}

		// Each element is tested with AMHelper.isType against ExpectedType; the first failing
		// element returns the empty stream.
		if(!AMHelper.isType(SymbolCatalog.ExpectedType, exp.car, env, globals))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if(!AMHelper.isType(SymbolCatalog.ExpectedType, exp.car, env, globals))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		// A match adds no bindings; the incoming frame itself signals success.
		return cframe;
	}// End CheckTypePair

	/// <summary>
	/// Resolves the TypeForm binding. If it is a TypeArgumentFunctor form, the value bound to
	/// TypedAtom is returned; otherwise DefaultType is called with no arguments.
	/// </summary>
	public Flowable EvaluateTypeForm(Environment env,Globals globals)
	{// Start Method EvaluateTypeForm
		// getHead takes the first value of the binding as the form to match.
		Sexp typeForm = env.lookupVariable(SymbolCatalog.TypeForm).getHead();
		Flowable match = null;
		Frame emptyFrame = PairFrame.nil;
		// Matching starts from an empty frame, so only the TypedAtom binding it creates is
		// adjoined.
		if((match = this.AnalyzeTypeArgument(typeForm,emptyFrame,env,globals)) != KStream.theEmptyStream)
		{
			// The matched frame is the head of the returned Flowable; adjoining it makes TypedAtom
			// visible to the lookup that follows.
			env = env.adjoin((Frame)match.getHead());
			return env.lookupVariable(SymbolCatalog.TypedAtom);
		}
		else
		{
			match = PairFrame.nil;
			env = env.adjoin((Frame)match.getHead());
			return env.lookupVariable(SymbolCatalog.DefaultType).apply((Compound)Compound.nil, null, globals);
		}
	}// end Method EvaluateTypeForm
	/// <summary>
	/// Requires the TypeArgumentFunctor head and binds the rest of the form, so a tail (int x)
	/// gives TypedAtom a segment over (int x).
	/// </summary>
	public Flowable AnalyzeTypeArgument(Sexp exp,Frame cframe,Environment env,Globals globals)
	{ //Start AnalyzeTypeArgument
		if( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeArgumentFunctor ) ) != null )
		{
			return
			this.AnalyzeTypedAtom(((Compound)exp).cdr,
				   cframe,
				   env,
				   globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}// End AnalyzeTypeArgument

	public Flowable AnalyzeTypedAtom(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		return
		this.BindTypedAtom(exp,
			 exp,
			 cframe,
			 env,
			 globals);
	}

	/// <summary>
	/// Binds TypedAtom to a segment over the whole tail list, the value EvaluateTypeForm returns on
	/// a match.
	/// </summary>
	public Flowable BindTypedAtom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
	{// Start BindTypedAtom
		cframe = cframe.addBinding( new Binding(SymbolCatalog.TypedAtom ,new SegmentAtom(exp,Compound.nil))); 
		return cframe;
	}
	/// <summary>
	/// Positional matcher for exactly four elements: (a b c d) binds FirstArgument=a,
	/// SecondArgument=b, ThirdArgument=c and FourthArgument=d in a fresh frame. Any other length,
	/// including empty, yields the empty stream.
	/// </summary>
	public Flowable MatchFourPartRule(Compound exp,Environment env,Globals globals)
	{// Start Method MatchFourPartRule
		Frame cframe = PairFrame.nil;
		if(exp.Length()==4)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FirstArgument ,exp.car));
			// Each step advances exp one cell so the next car is the next element; the length
			// check keeps these cdr steps inside the list.
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SecondArgument ,exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ThirdArgument ,exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FourthArgument ,exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}// end Method MatchFourPartRule
	public Flowable DispatchFirstRule(Environment env,Globals globals)
	{// Start Method DispatchFirstRule
		return 
		this.BuildFirstRule(env,globals);
	}// end Method DispatchFirstRule
	/// <summary>
	/// Builds a four-part statement. The rule prologue runs for its effects, then BuildCall
	/// receives (CurrentNode FirstArgument RuleKeyword TRUE).
	/// </summary>
	public Flowable BuildFirstRule(Environment env,Globals globals)
	{ //Start BuildFirstRule
		env.lookupVariable(SymbolCatalog.RulePrologue).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
		Flowable emit = env.lookupVariable(SymbolCatalog.EmitStatement);
		Flowable call = env.lookupVariable(SymbolCatalog.BuildCall).apply(env.lookupVariable(SymbolCatalog.CurrentNode).crossCons(env.lookupVariable(SymbolCatalog.FirstArgument).crossCons(Keywords.RuleKeyword.crossCons(Globals.TRUE.crossCons(Compound.nil)))), null, globals);
		// SecondArgument goes through ConvertExpression and the fourth through TranslateArgument,
		// while the third is paired with the DefinitionFunctor result without conversion.
		Flowable second = env.lookupVariable(SymbolCatalog.ConvertExpression).apply(env.lookupVariable(SymbolCatalog.SecondArgument).crossCons(Compound.nil), null, globals);
		Flowable thirdPair = env.lookupVariable(SymbolCatalog.MakePair).apply(env.lookupVariable(SymbolCatalog.DefinitionFunctor).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ThirdArgument).crossCons(Compound.nil)), null, globals);
		Flowable fourth = env.lookupVariable(SymbolCatalog.TranslateArgument).apply(env.lookupVariable(SymbolCatalog.FourthArgument).crossCons(Compound.nil), null, globals);
		// The emitted argument order is call, second, third pair, fourth.
		return emit.apply(call.crossCons(second.crossCons(thirdPair.crossCons(fourth.crossCons(Compound.nil)))), null, globals);
	}// end BuildFirstRule
	/// <summary>
	/// Five-element counterpart of MatchFourPartRule, adding FifthArgument: (a b c d e) binds a to
	/// FirstArgument through e to FifthArgument.
	/// </summary>
	public Flowable MatchFivePartRule(Compound exp,Environment env,Globals globals)
	{ //Start MatchFivePartRule
		Frame cframe = PairFrame.nil;
		if(exp.Length()==5)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FirstArgument ,exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SecondArgument ,exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ThirdArgument ,exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FourthArgument ,exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FifthArgument ,exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}// End MatchFivePartRule

	public Flowable DispatchSecondRule(Environment env,Globals globals)
	{// Start Method DispatchSecondRule
		return 
		this.BuildSecondRule(env,globals);
	}// end Method DispatchSecondRule
	/// <summary>
	/// Same steps as BuildFirstRule, plus a translated FifthArgument appended as the last emitted
	/// argument, matching the five bindings of MatchFivePartRule.
	/// </summary>
	public Flowable BuildSecondRule(Environment env,Globals globals)
	{ //Start BuildSecondRule
		env.lookupVariable(SymbolCatalog.RulePrologue).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
		Flowable emit = env.lookupVariable(SymbolCatalog.EmitStatement);
		Flowable call = env.lookupVariable(SymbolCatalog.BuildCall).apply(env.lookupVariable(SymbolCatalog.CurrentNode).crossCons(env.lookupVariable(SymbolCatalog.FirstArgument).crossCons(Keywords.RuleKeyword.crossCons(Globals.TRUE.crossCons(Compound.nil)))), null, globals);
		Flowable second = env.lookupVariable(SymbolCatalog.ConvertExpression).apply(env.lookupVariable(SymbolCatalog.SecondArgument).crossCons(Compound.nil), null, globals);
		Flowable thirdPair = env.lookupVariable(SymbolCatalog.MakePair).apply(env.lookupVariable(SymbolCatalog.DefinitionFunctor).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ThirdArgument).crossCons(Compound.nil)), null, globals);
		Flowable fourth = env.lookupVariable(SymbolCatalog.TranslateArgument).apply(env.lookupVariable(SymbolCatalog.FourthArgument).crossCons(Compound.nil), null, globals);
		Flowable fifth = env.lookupVariable(SymbolCatalog.TranslateArgument).apply(env.lookupVariable(SymbolCatalog.FifthArgument).crossCons(Compound.nil), null, globals);
		return emit.apply(call.crossCons(second.crossCons(thirdPair.crossCons(fourth.crossCons(fifth.crossCons(Compound.nil))))), null, globals);
	}// end BuildSecondRule
	/// <summary>
	/// Matches a list of exactly one element and binds it under FourthArgument: (x) binds
	/// FourthArgument=x, while () and (x y) fail.
	/// </summary>
	public Flowable MatchSingleBinding(Compound exp,Environment env,Globals globals)
	{// Start Method MatchSingleBinding
		Frame cframe = PairFrame.nil;
		if(exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FourthArgument ,exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}// end Method MatchSingleBinding
	/// <summary>
	/// Delegates entirely to ApplyRule with the same environment and globals.
	/// </summary>
	public Flowable ForwardInitialization(Environment env,Globals globals)
	{// Start Method ForwardInitialization
		return 
		this.ApplyRule(env,globals);
	}// end Method ForwardInitialization

}// End class ConditionalClosureAtom




}// End package priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq 
