/*
 * Rewrites three kinds of list-control expressions in a parsed s-expression tree into new output
 * forms, and closureid picks which one. apply binds the single argument to Expression, and an
 * Evaluate*Body method then runs a chain of small matchers. Each matcher checks a functor and an
 * arity and binds parts of the expression into a Frame. That Frame is adjoined to the environment,
 * and the output is built from operator values looked up there. Matchers signal failure by
 * returning KStream.theEmptyStream, which is compared by reference, and multi-step matches pass
 * the rest of the list to call through numbered continuation labels. One path checks a
 * preprocessing table and may wrap its output in a not-upgraded log call.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq
{
  /// <summary>
  /// A closure whose behaviour depends on closureid: 0 rewrites an add-item call, 1 a
  /// selection-count member access, 2 builds the selection-count fallback form from no arguments,
  /// and 3 rewrites a selected-item read or assignment. The same instance is also the continuation
  /// target, through call, for its own flatmap and interleave steps.
  /// </summary>
  [System.Serializable]
  public  class ChoiceGoal : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Accepts exactly one argument. An empty list, or a list with a second element, returns the
    /// empty stream, which apply treats as an arity mismatch. On success the returned fresh frame
    /// holds only Expression, bound to that argument.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Frame buffer = PairFrame.nil;
    	
    	if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
    	{
    		buffer = buffer.addBinding(new Binding(UpgradeSymbols.Expression, exp.car));
    		
    		return buffer;
    	}
    	return KStream.theEmptyStream;
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSelected(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return EvaluateSelectedBody(env, globals);
    }
    /// <summary>
    /// Tries the read form first and the assignment form second, each against a fresh empty frame,
    /// and uses only the first frame of a match. Expression is read with getHead, so it must
    /// already be bound in an adjoined frame. If neither form matches, the method returns
    /// Compound.nil rather than the empty stream, so apply sees a result, not a failure.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSelectedBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp exp= env.lookupVariable(UpgradeSymbols.Expression).getHead();
    	
    	Flowable tempResult = null;
    	
    	Frame initialFrame= PairFrame.nil;
    	// Read form: a CallRef whose first argument is a two-part DotRef and whose only further
    	// argument is a one-element ParamList. A match binds SymbolX, SymbolY and Index.
    	if(!((tempResult = MatchSelectedCall(exp,initialFrame,env,globals))==KStream.theEmptyStream))
    	{
    		env = env.adjoin((Frame)tempResult.getHead());
    		// Builds a helper call through FunCall on the Helpers value. Its arguments are the
    		// ListBox helper name, the GetSelected member name, ResArrow applied to SymbolX, and
    		// Index wrapped by ForceType together with the IntegerRefType form. For a control lst
    		// indexed by i, this gives (helper, GetSelected, ResArrow(lst),
    		// ForceType(IntegerRefType(), i)).
    		return MUtils.the_sexecuting(UpgradeSymbols.FunCall,env.lookupVariable(UpgradeSymbols.Helpers)).apply(((Sexp)VbMemberAtoms.ListBoxHelperName).crossCons(((Sexp)VbMemberAtoms.GetSelectedName).crossCons(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.IntegerRefType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Index).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)))),null,globals);
    	}
    	// Assignment form: an AmpAssignOp whose first argument has the read form's shape and whose
    	// remaining list holds exactly one value, bound to Selected.
    	if(!((tempResult = MatchSelectedAssignment(exp,initialFrame,env,globals))==KStream.theEmptyStream))
    	{
    		env = env.adjoin((Frame)tempResult.getHead());
    		// Builds the same helper call as the read form, but with the SetSelected member name
    		// and a fourth argument: Selected wrapped by ForceType with the BooleanType form.
    		return MUtils.the_sexecuting(UpgradeSymbols.FunCall,env.lookupVariable(UpgradeSymbols.Helpers)).apply(((Sexp)VbMemberAtoms.ListBoxHelperName).crossCons(((Sexp)VbMemberAtoms.SetSelectedName).crossCons(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.IntegerRefType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Index).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.BooleanType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Selected).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))))),null,globals);
    	}
    	return Compound.nil;
    }
    /// <summary>
    /// When the functor check against AmpAssignOp succeeds, only the argument list (the cdr of the
    /// returned compound) is matched further.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectedAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp tmpSexp;
    	if((tmpSexp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.AmpAssignOp))!=null)
    	{
    		return MatchSelectedAssignmentArgs(((Compound)tmpSexp).cdr,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the first argument as the target call, then flatmaps each resulting frame through
    /// call label 5, which binds the remaining list as the assigned value. The state array carries
    /// the rest of the list plus env and globals, and call receives the frame as arg. An empty
    /// argument list fails.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectedAssignmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(!((exp==Compound.nil))){
    		Flowable ret= MatchSelectedAssignmentCall(exp.car,cframe,env,globals);
    		return ret.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly one remaining element, so an assignment with no operand or with extra
    /// operands is not rewritten. The frame is extended, not replaced, so the earlier target and
    /// index bindings survive.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectedValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(!((exp==Compound.nil)||(exp.cdr!=Compound.nil))){
    		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Selected, exp.car));
    		return cframe;
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same shape check as MatchSelectedCall, but this chain continues through label 4, so the
    /// index is bound within the assignment chain.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectedAssignmentCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp tmpSexp;
    	if((tmpSexp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.CallRef))!=null)
    	{
    		return MatchSelectedAssignmentCallArgs(((Compound)tmpSexp).cdr,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the DotRef target in the first call argument, then passes each frame and the
    /// remaining arguments to label 4.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectedAssignmentCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(!((exp==Compound.nil))){
    		Flowable ret= MatchSelectedAssignmentTarget(exp.car,cframe,env,globals);
    		return ret.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// The call must have exactly one argument after the target, and that argument must be a
    /// ParamList.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectedAssignmentParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(!((exp==Compound.nil)||(exp.cdr!=Compound.nil))){
    		return MatchSelectedAssignmentParamList(exp.car,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectedAssignmentParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp tmpSexp;
    	if((tmpSexp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.ParamList))!=null)
    	{
    		return BindSelectedAssignmentIndex(((Compound)tmpSexp).cdr,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// The ParamList must hold exactly one element, which is bound to Index; an empty or
    /// multi-index list fails.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectedAssignmentIndex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(!((exp==Compound.nil)||(exp.cdr!=Compound.nil))){
    		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Index, exp.car));
    		return cframe;
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// The target must be a DotRef; its two parts are bound by BindSelectedAssignmentTarget.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectedAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp tmpSexp;
    	if((tmpSexp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.DotRef))!=null)
    	{
    		return BindSelectedAssignmentTarget(((Compound)tmpSexp).cdr,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly two parts, checked with Length() before car is read. The first part is
    /// bound to SymbolX and the second to SymbolY.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectedAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(exp.Length() ==2)
    	{
    		cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, exp.car));
    		exp = exp.cdr;
    		cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, exp.car));
    		exp = exp.cdr;
    		return cframe;
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Entry point of the read-form chain; unlike the assignment chain, it continues through label
    /// 3.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectedCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp tmpSexp;
    	if((tmpSexp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.CallRef))!=null)
    	{
    		return MatchSelectedCallArgs(((Compound)tmpSexp).cdr,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the target from the first argument and flatmaps each frame through label 3 for the
    /// parameter list.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectedCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(!((exp==Compound.nil))){
    		Flowable ret= MatchSelectedTarget(exp.car,cframe,env,globals);
    		return ret.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly one argument must follow the target, and it must be a ParamList.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectedCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(!((exp==Compound.nil)||(exp.cdr!=Compound.nil))){
    		return MatchSelectedParamList(exp.car,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectedParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp tmpSexp;
    	if((tmpSexp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.ParamList))!=null)
    	{
    		return BindSelectedIndex(((Compound)tmpSexp).cdr,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the single index to Index; any other element count fails.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectedIndex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(!((exp==Compound.nil)||(exp.cdr!=Compound.nil))){
    		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Index, exp.car));
    		return cframe;
    	}
    	return KStream.theEmptyStream;
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectedTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp tmpSexp;
    	if((tmpSexp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.DotRef))!=null)
    	{
    		return BindSelectedTarget(((Compound)tmpSexp).cdr,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same two-part rule as the assignment target: exactly two parts, bound to SymbolX and
    /// SymbolY.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectedTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(exp.Length() ==2)
    	{
    		cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, exp.car));
    		exp = exp.cdr;
    		cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, exp.car));
    		exp = exp.cdr;
    		return cframe;
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same arity rule as BindSelectedExpression: exactly one argument, bound to Expression.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelCountExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Frame buffer = PairFrame.nil;
    	
    	if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
    	{
    		buffer = buffer.addBinding(new Binding(UpgradeSymbols.Expression, exp.car));
    		
    		return buffer;
    	}
    	return KStream.theEmptyStream;
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSelCount(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return EvaluateSelCountBody(env, globals);
    }
    /// <summary>
    /// Rewrites only a DotRef whose second part is an IdRef naming the SelCount member; the object
    /// part is bound to Id. Anything else yields Compound.nil.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSelCountBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp exp= env.lookupVariable(UpgradeSymbols.Expression).getHead();
    	
    	Flowable tempResult = null;
    	
    	Frame initialFrame= PairFrame.nil;
    	if(!((tempResult = MatchSelCountDotRef(exp,initialFrame,env,globals))==KStream.theEmptyStream))
    	{
    		env = env.adjoin((Frame)tempResult.getHead());
    		return EvaluateSelCountProperties(env, globals);
    	}
    	return Compound.nil;
    }
    /// <summary>
    /// Looks up the control's entry with GetHash, using the name from GetControlName and the
    /// ListboxPreprocessTable value, and takes the entry's head. If the entry is a segment
    /// containing a pair of the MultiSelect name and the zero value, the original access is
    /// returned inside the not-upgraded log call. Otherwise the access becomes the control's
    /// SelectedItems member followed by Count.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSelCountProperties(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp exp= env.lookupVariable(UpgradeSymbols.GetHash).apply(GetControlName(env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ListboxPreprocessTable).crossCons(Compound.nil)),null,globals).getHead();
    	
    	Flowable tempResult = null;
    	
    	Frame initialFrame= PairFrame.nil;
    	if(!((tempResult = MatchMultiSelectSegment(exp,initialFrame,env,globals))==KStream.theEmptyStream))
    	{
    		env = env.adjoin((Frame)tempResult.getHead());
    		Flowable logMessage = env.lookupVariable(UpgradeSymbols.LogWasNotUpgradedMsg);
    		StringAtom memberName = VbMemberAtoms.SelCountName;
    		Flowable dotRef = env.lookupVariable(UpgradeSymbols.DotRef);
    		Flowable id = env.lookupVariable(UpgradeSymbols.Id);
    		Flowable idRef = env.lookupVariable(UpgradeSymbols.IdRef);
    		Compound selCountArgs;
    		// CompoundSlot105 is a static slot in VbMemberAtoms that caches the one-element
    		// argument list holding the SelCount name. The first caller creates and stores the
    		// list, and later calls reuse the same instance, including those from
    		// EvaluateSelCountFallback.
    		if (VbMemberAtoms.CompoundSlot105 != null)
    		{
    			selCountArgs = VbMemberAtoms.CompoundSlot105;
    		}
    		else
    		{
    			selCountArgs = new Compound((Sexp)VbMemberAtoms.SelCountName, Compound.nil);
    			VbMemberAtoms.CompoundSlot105 = selCountArgs;
    		}
    		// The log call receives three arguments: the member name, the rebuilt DotRef of Id
    		// with IdRef(SelCount), and a new ChoiceGoal with closureid 2 over the current
    		// environment. Applying that closure with no arguments produces the
    		// EvaluateSelCountFallback form, whose Id lookup resolves through this environment.
    		return logMessage.apply(((Sexp)memberName).crossCons(dotRef.apply(id.crossCons(idRef.apply(selCountArgs,null,globals).crossCons(Compound.nil)),null,globals).crossCons(new ChoiceGoal(2, env, globals).crossCons(Compound.nil))),null,globals);
    	}
    	{
    		// Fallthrough branch: adjoins the head of the empty frame, so no new bindings are
    		// added and Id still resolves from the frame adjoined in EvaluateSelCountBody.
    		tempResult= PairFrame.nil;
    		env = env.adjoin((Frame)tempResult.getHead());
    		Flowable outerDot = env.lookupVariable(UpgradeSymbols.DotOp);
    		// The output is DotOp over two operands: the control (ResArrow of Id) and an inner
    		// DotOp of the SelectedItems and Count identifiers, so Count sits under SelectedItems
    		// as the right operand.
    		Flowable control = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.Id).crossCons(Compound.nil),null,globals);
    		Flowable innerDot = env.lookupVariable(UpgradeSymbols.DotOp);
    		Flowable selectedItemsOp = env.lookupVariable(UpgradeSymbols.IdOp);
    		Compound selectedItemsArgs;
    		// Same lazy static caching as the SelCount slot, here for the SelectedItems name.
    		if (VbMemberAtoms.CompoundSlot104 != null)
    		{
    			selectedItemsArgs = VbMemberAtoms.CompoundSlot104;
    		}
    		else
    		{
    			selectedItemsArgs = new Compound((Sexp)VbMemberAtoms.SelectedItemsName, Compound.nil);
    			VbMemberAtoms.CompoundSlot104 = selectedItemsArgs;
    		}
    		Flowable selectedItems = selectedItemsOp.apply(selectedItemsArgs,null,globals);
    		Flowable countOp = env.lookupVariable(UpgradeSymbols.IdOp);
    		Compound countArgs;
    		// Same lazy static caching, here for the Count name.
    		if (VbMemberAtoms.CompoundSlot110 != null)
    		{
    			countArgs = VbMemberAtoms.CompoundSlot110;
    		}
    		else
    		{
    			countArgs = new Compound((Sexp)VbMemberAtoms.CountName, Compound.nil);
    			VbMemberAtoms.CompoundSlot110 = countArgs;
    		}
    		return outerDot.apply(control.crossCons(innerDot.apply(selectedItems.crossCons(countOp.apply(countArgs,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
    	}
    }
    /// <summary>
    /// Runs for closureid 2 after an empty frame is adjoined. It builds DotOp of the control
    /// (ResArrow of Id) and IdOp of the SelCount name, reusing the cached argument list from the
    /// logged form. Id must be bound in the closure's environment, which holds when the closure was
    /// created in EvaluateSelCountProperties.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSelCountFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
    	Flowable control = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.Id).crossCons(Compound.nil),null,globals);
    	Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
    	Compound selCountArgs;
    	if (VbMemberAtoms.CompoundSlot105 != null)
    	{
    		selCountArgs = VbMemberAtoms.CompoundSlot105;
    	}
    	else
    	{
    		selCountArgs = new Compound((Sexp)VbMemberAtoms.SelCountName, Compound.nil);
    		VbMemberAtoms.CompoundSlot105 = selCountArgs;
    	}
    	return dotOp.apply(control.crossCons(idOp.apply(selCountArgs,null,globals).crossCons(Compound.nil)),null,globals);
    }
    /// <summary>
    /// Only a SegmentAtom is searched. Any other table entry fails, and EvaluateSelCountProperties
    /// then takes the SelectedItems rewrite.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiSelectSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(exp is SegmentAtom){
    		return MatchMultiSelectSegmentValue((((SegmentAtom)exp).segmentValue()),cframe,env,globals);
    	}
    	
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Starts the scan with the segment's list as both the scan position and the start of the
    /// Before prefix.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiSelectSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchMultiSelectFrom(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Scans exp for an element that matches the MultiSelect pair. Before is bound once to a
    /// SegmentAtom running from iseg to the scan position. setEnd changes that same object as the
    /// scan advances, so the binding always covers the elements skipped so far.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiSelectFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Frame root= cframe;
    	Flowable ret = null;
    	SegmentAtom segment = new SegmentAtom(iseg,exp);
    	cframe = cframe.addBinding(new Binding(UpgradeSymbols.Before,segment));
    	
    	while(exp!=Compound.nil)
    	{
    		if(!((ret = MatchMultiSelectEntry(exp,cframe,env,globals)) == KStream.theEmptyStream))
    		{
    			// On a match, the result is interleaved with a label-2 promise that restarts the
    			// scan after the matched element, using root (the frame without Before) and a
    			// fresh segment. For the list (a, p, b), where p is the pair: a fails, Before ends
    			// at p, p matches and After is (b). The promise later scans (b) alone and fails,
    			// so one frame results.
    			return ret.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, root, env, globals }));
    		}
    		exp = exp.cdr;
    		segment.setEnd(exp);
    	}
    	
    	// Reached only after the list is exhausted; with exp now Compound.nil, the entry match
    	// returns the empty stream.
    	return MatchMultiSelectEntry(exp,cframe,env,globals);
    }
    /// <summary>
    /// Matches the current element as the pair and, for each resulting frame, binds the remaining
    /// elements as After through label 1.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiSelectEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      	if(!((exp==Compound.nil))){
      		Flowable ret= MatchMultiSelectPair(exp.car,cframe,env,globals);
      		return ret.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
      	}
      	return KStream.theEmptyStream;
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAfterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return BindAfterSegmentFrom(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// After is a SegmentAtom from exp to the end of the list. It is empty when the matched pair
    /// was the last element.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAfterSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(UpgradeSymbols.After, new SegmentAtom(exp, Compound.nil )));
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiSelectPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp tmpSexp;
    	if((tmpSexp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.EPair))!=null)
    	{
    		return MatchMultiSelectPairArgs(((Compound)tmpSexp).cdr,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Accepts only a two-element pair whose first element equalp the MultiSelect name and whose
    /// second equalp the zero value. The frame is returned unchanged, because this step only
    /// filters.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiSelectPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if((exp.Length() ==2 )){
    		if(!(exp.car.equalp(VbMemberAtoms.MultiSelectName))){
    			return KStream.theEmptyStream;
    		}
    		
    		exp = exp.cdr;
    		
    		if(!(exp.car.equalp(VbMemberAtoms.ZeroValue))){
    			return KStream.theEmptyStream;
    		}
    		
    		exp = exp.cdr;
    		
    		return cframe;
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Returns the single name inside Id when Id is an IdRef with one element, and PlaceholderAtom
    /// otherwise. The name is the value lookupVariable finds for SymbolX in the adjoined frame;
    /// EvaluateSelCountProperties uses it as the GetHash key.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetControlName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp exp= env.lookupVariable(UpgradeSymbols.Id).getHead();
    	
    	Flowable tempResult = null;
    	
    	Frame initialFrame= PairFrame.nil;
    	if(!((tempResult = MatchControlIdRef(exp,initialFrame,env,globals))==KStream.theEmptyStream))
    	{
    		env = env.adjoin((Frame)tempResult.getHead());
    		return env.lookupVariable(UpgradeSymbols.SymbolX);
    	}
    	return VbMemberAtoms.PlaceholderAtom;
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlIdRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp tmpSexp;
    	if((tmpSexp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.IdRef))!=null)
    	{
    		return BindControlName(((Compound)tmpSexp).cdr,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly one element is accepted and bound to SymbolX.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindControlName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(!((exp==Compound.nil)||(exp.cdr!=Compound.nil))){
    		cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, exp.car));
    		return cframe;
    	}
    	return KStream.theEmptyStream;
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelCountDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp tmpSexp;
    	if((tmpSexp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.DotRef))!=null)
    	{
    		return MatchSelCountDotRefArgs(((Compound)tmpSexp).cdr,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the first DotRef part to Id before checking the rest. A later failure returns the
    /// empty stream and discards this frame. The remainder must be exactly one element, matched as
    /// an IdRef.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelCountDotRefArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(!((exp==Compound.nil))){
    		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Id, exp.car));
    		exp= exp.cdr;
    	}
    	else{
    		return KStream.theEmptyStream;
    	}
    	if(!((exp==Compound.nil)||(exp.cdr!=Compound.nil))){
    		return MatchSelCountIdRef(exp.car,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelCountIdRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp tmpSexp;
    	if((tmpSexp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.IdRef))!=null)
    	{
    		return MatchSelCountIdRefArgs(((Compound)tmpSexp).cdr,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Succeeds only for an IdRef with exactly one element that equalp the SelCount name, and adds
    /// no bindings. The negated condition requires a non-empty list, no second element and a
    /// matching name.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelCountIdRefArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(!((exp==Compound.nil)||(exp.cdr!=Compound.nil)||!exp.car.equalp(VbMemberAtoms.SelCountName))){
    		return cframe;
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same arity rule as the other Bind*Expression methods: exactly one argument, bound to
    /// Expression.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddItemExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Frame buffer = PairFrame.nil;
    	
    	if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
    	{
    		buffer = buffer.addBinding(new Binding(UpgradeSymbols.Expression, exp.car));
    		
    		return buffer;
    	}
    	return KStream.theEmptyStream;
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAddItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return EvaluateAddItemBody(env, globals);
    }
    /// <summary>
    /// Matches a CallRef on a two-part DotRef target with a one-element ParamList, binding SymbolX,
    /// SymbolY and SymbolZ. It rewrites this to CallOp applied to (DotOp(DotOp(ResArrow(SymbolX),
    /// IdOp Items), IdOp Add), ResArrow(SymbolZ)). A parameter list of any other length does not
    /// match, and Compound.nil is returned.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAddItemBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp exp= env.lookupVariable(UpgradeSymbols.Expression).getHead();
    	
    	Flowable tempResult = null;
    	
    	Frame initialFrame= PairFrame.nil;
    	if(!((tempResult = MatchAddItemCall(exp,initialFrame,env,globals))==KStream.theEmptyStream))
    	{
    		env = env.adjoin((Frame)tempResult.getHead());
    		Flowable callOp = env.lookupVariable(UpgradeSymbols.CallOp);
    		Flowable addDot = env.lookupVariable(UpgradeSymbols.DotOp);
    		Flowable itemsDot = env.lookupVariable(UpgradeSymbols.DotOp);
    		Flowable control = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil),null,globals);
    		Flowable itemsOp = env.lookupVariable(UpgradeSymbols.IdOp);
    		Compound itemsArgs;
    		// Lazily creates and caches in a static slot the one-element argument list holding the
    		// Items name.
    		if (VbMemberAtoms.CompoundSlot091 != null)
    		{
    			itemsArgs = VbMemberAtoms.CompoundSlot091;
    		}
    		else
    		{
    			itemsArgs = new Compound((Sexp)VbMemberAtoms.ItemsName, Compound.nil);
    			VbMemberAtoms.CompoundSlot091 = itemsArgs;
    		}
    		Flowable items = itemsDot.apply(control.crossCons(itemsOp.apply(itemsArgs,null,globals).crossCons(Compound.nil)),null,globals);
    		Flowable addOp = env.lookupVariable(UpgradeSymbols.IdOp);
    		Compound addArgs;
    		// Same static caching, here for the Add name.
    		if (VbMemberAtoms.CompoundSlot112 != null)
    		{
    			addArgs = VbMemberAtoms.CompoundSlot112;
    		}
    		else
    		{
    			addArgs = new Compound((Sexp)VbMemberAtoms.AddName, Compound.nil);
    			VbMemberAtoms.CompoundSlot112 = addArgs;
    		}
    		return callOp.apply(addDot.apply(items.crossCons(addOp.apply(addArgs,null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
    	}
    	return Compound.nil;
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddItemCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp tmpSexp;
    	if((tmpSexp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.CallRef))!=null)
    	{
    		return MatchAddItemCallArgs(((Compound)tmpSexp).cdr,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the DotRef target in the first argument, then flatmaps each frame through label 0
    /// for the parameter list.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddItemCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(!((exp==Compound.nil))){
    		Flowable ret= MatchAddItemTarget(exp.car,cframe,env,globals);
    		return ret.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly one argument must follow the target, and it must be a ParamList.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddItemParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(!((exp==Compound.nil)||(exp.cdr!=Compound.nil))){
    		return MatchAddItemParamList(exp.car,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddItemParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp tmpSexp;
    	if((tmpSexp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.ParamList))!=null)
    	{
    		return BindAddItemValue(((Compound)tmpSexp).cdr,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// The ParamList must hold exactly one element, which is bound to SymbolZ as the value to add.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddItemValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(!((exp==Compound.nil)||(exp.cdr!=Compound.nil))){
    		cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolZ, exp.car));
    		return cframe;
    	}
    	return KStream.theEmptyStream;
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddItemTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Sexp tmpSexp;
    	if((tmpSexp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.DotRef))!=null)
    	{
    		return BindAddItemTarget(((Compound)tmpSexp).cdr,cframe,env,globals);
    	}
    	return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly two parts, bound to SymbolX and SymbolY.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddItemTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	if(exp.Length() ==2)
    	{
    		cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, exp.car));
    		exp = exp.cdr;
    		cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, exp.car));
    		exp = exp.cdr;
    		return cframe;
    	}
    	return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Continuation dispatcher for the flatmap and interleave steps built in this class. For labels
    /// 0, 1, 3, 4 and 5, state holds the rest of the list, env and globals, and arg is the frame
    /// from the previous step. Label 2 is the interleave promise: its state holds the matched
    /// position, the segment start, the root frame, env and globals, and arg is not read. The
    /// labels must match the numbers used where the GenericInternalFunction and GenericPromise
    /// objects are built.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
    	Flowable buffer = null;
    	
    	switch (label)
    	{
    		case (5):
    		{
    			buffer = BindSelectedValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
    			break;
    		}
    		case (4):
    		{
    			buffer = MatchSelectedAssignmentParams((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
    			break;
    		}
    		case (3):
    		{
    			buffer = MatchSelectedCallParams((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
    			break;
    		}
    		case (2):
    		{
    			// Resumes the segment scan one element past the matched position, starting again
    			// from the root frame without the earlier Before binding.
    			buffer = MatchMultiSelectFrom(((Compound)state[0]).cdr,((Compound)state[1]),(Frame)state[2],(Environment)state[3],(Globals)state[4]);
    			break;
    		}
    		case (1):
    		{
    			buffer = BindAfterSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
    			break;
    		}
    		case (0):
    		{
    			buffer = MatchAddItemParams((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
    			break;
    		}
    	}
    	
    	return buffer;
    }
    
    /// <summary>
    /// Selects which rewrite apply performs; the constructor sets it, and getcopy carries it over.
    /// </summary>
    public int closureid = 0;
    
    /// <summary>
    /// Only env is passed to the base closure; globals is not stored, and apply uses the globals
    /// supplied at call time.
    /// </summary>
    public  ChoiceGoal(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    : base(env){
      	closureid= cid;
    }
    
    /// <summary>
    /// Binds arguments according to closureid and runs the matching evaluation. closureid 2 accepts
    /// only an empty argument list and adjoins the empty frame; the others need exactly one
    /// argument. When binding fails, exp decides the result: the CallXOperator value gives the
    /// empty stream, any other SymbolAtom is returned as is, and anything else throws
    /// OutOfTheLanguageException.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    	Flowable ret = null;
    	Flowable nargs = null;
    	switch (closureid)
    	{
    		case (2):
    		{
    			if(args == Compound.nil)
    			{
    				nargs = PairFrame.nil;
    				ret = EvaluateSelCountFallback(env.adjoin((Frame)nargs.getHead()),globals);
    			}
    			else
    			{
    				// Any argument given to the fallback closure counts as an arity mismatch and
    				// is handled below.
    				nargs = KStream.theEmptyStream;
    			}
    			break;
    		}
    		case (3):
    		{
    			nargs = BindSelectedExpression(args, env, globals);
    			if(!(nargs == KStream.theEmptyStream))
    			{
    				ret = EvaluateSelected(env.adjoin((Frame)nargs.getHead()), globals);
    			}
    			break;
    		}
    		case (1):
    		{
    			nargs = BindSelCountExpression(args, env, globals);
    			if(!(nargs == KStream.theEmptyStream))
    			{
    				ret = EvaluateSelCount(env.adjoin((Frame)nargs.getHead()), globals);
    			}
    			break;
    		}
    		case (0):
    		{
    			nargs = BindAddItemExpression(args, env, globals);
    			if(!(nargs == KStream.theEmptyStream))
    			{
    				ret = EvaluateAddItem(env.adjoin((Frame)nargs.getHead()), globals);
    			}
    			break;
    		}
    	}
    	
    	if(nargs == KStream.theEmptyStream){
    		// For example, a one-argument closure applied to two arguments with exp a symbol
    		// returns that symbol instead of a rewrite.
    		if(exp == UpgradeSymbols.CallXOperator)
    		{
    			ret = KStream.theEmptyStream;
    		}
    		else if (exp is SymbolAtom)
    		{
    			ret = exp;
    		}
    		else
    		{
    			throw new OutOfTheLanguageException(exp);
    		}
    	}
    	
    	return ret;
    }
    /// <summary>
    /// Rebinds the same rewrite to another environment. globals is passed as null, and the
    /// constructor does not keep it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
      	return new ChoiceGoal(closureid, env, null);
    }
  }
}
