/*
 * Rewrites event-handler call expressions through a closure with four entry points. apply picks a
 * body by closureid, binds the single argument into a new frame, and runs that body in an
 * environment extended with the frame. Bodies 3 and 0 first define a default NewArgsValues. They
 * then match the head of Exp as a call or funcall form and inspect its argument segment,
 * overwriting NewArgsValues when a known shape is found. Last, they build NewParam through a
 * constructor and pass Exp and NewParam to ChangeCallEventParams. Body 1 captures a method name
 * and returns a new closure with id 2, which later passes Exp and that name to
 * ChangeCallEventName; matchers return a Frame on success or KStream.theEmptyStream on failure,
 * and deferred alternatives re-enter the class through call with a numeric label.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq{ 
/// <summary>
/// Each instance holds one closureid that selects its entry point in apply; the environment given
/// to the base constructor supplies every variable the bodies look up.
/// </summary>
[System.Serializable()]
public class RuleClosure4 : ClosureAtom
{

/// <summary>
/// Accepts an argument list of exactly one element and returns a fresh frame binding Exp to it; for
/// example (x) binds Exp to x, while () and (x y) return the empty stream, which apply treats as a
/// failed binding.
/// </summary>
public Flowable BindOneArgument(Compound exp, Environment env, Globals globals) 
{	 Frame aframe=PairFrame.nil;
		Flowable t134986;
		 // True only when exp is non-nil and its cdr is nil, meaning exactly one element.
		 if(!(((object)exp==Compound.nil)||((!(((object)((exp).cdr)==Compound.nil))))))
		{
			aframe = aframe.addBinding(new Binding(Symbols.Exp, (Flowable)(exp).car)); 
			t134986=aframe;
		
		return t134986;
		}
		else
		t134986=KStream.theEmptyStream;
		return t134986;
}

	 /// <summary>
	 /// Body for closureid 3. NewArgsValues is defined before MatchHead runs because MatchTail
	 /// assigns it with setVariable rather than defining it, and NewParam is built after matching
	 /// so it reads the value left by the match; if nothing matches, the default of Nothing()
	 /// followed by four ZeroInt values stays.
	 /// </summary>
	 public Flowable RunAssignments(Environment env, Globals globals) 
 {
 ((env).defineVariable(Symbols.NewArgsValues,((env).lookupVariable(Symbols.ParamSymbol)).apply(((env).lookupVariable(Symbols.NothingSymbol)).apply(Compound.nil,(Flowable)null, globals)
			.crossCons((CachedConstants.ZeroInt).crossCons((CachedConstants.ZeroInt).crossCons((CachedConstants.ZeroInt).crossCons((CachedConstants.ZeroInt).crossCons(Compound.nil)))))
			, (Flowable)null, globals)))
			.forceAllSolutions();
// Begin DoIfThen -------
{MatchHead(env,globals).forceAllSolutions();
}

// NewParam applies NewSymbol to a constructor over the LeaveCellEventArgsTypeName compound plus
// the current NewArgsValues; CompoundSlot073 is created on first use and reused afterwards.
Flowable c134877;
 ((env)).defineVariable(Symbols.NewParam,((env).lookupVariable(Symbols.NewSymbol)).apply(((env).lookupVariable(Symbols.ConstructorSymbol)).apply(CachedConstants.CompoundSlot073 != null?CachedConstants.CompoundSlot073:(CachedConstants.CompoundSlot073=new Compound(CachedConstants.LeaveCellEventArgsTypeName, Compound.nil)),(Flowable)null, globals)
				.crossCons((((env).lookupVariable(Symbols.NewArgsValues))
					.crossCons(Compound.nil)))
				, (Flowable)null, globals)).forceAllSolutions();
 c134877=((env).lookupVariable(Symbols.ChangeCallEventParams)).apply(((env).lookupVariable(Symbols.Exp))
			.crossCons(((env).lookupVariable(Symbols.NewParam))
			.crossCons(Compound.nil))
		, (Flowable)null, globals);
		return c134877; 
  }


	 /// <summary>
	 /// Matches the head of Exp against a call or funcall form, starting from an empty frame. On
	 /// failure it returns nil and the caller's default NewArgsValues stays; on success only the
	 /// first resulting frame is adjoined, supplying FunctionRef and Args to the steps that follow.
	 /// </summary>
	 public Flowable MatchHead(Environment env, Globals globals) 
 {
	 Sexp tmp_1_134883 = ((env).lookupVariable(Symbols.Exp)).getHead();
	Flowable t134883=null;
	Frame init=PairFrame.nil; 
if(((((object)(t134883=MatchExpression(tmp_1_134883,init,env,globals))==KStream.theEmptyStream))))
		{
			return Compound.nil;
		}
		else
		{
			// Reassigning the env parameter keeps the new bindings within this chain of calls;
			// RunAssignments continues with its own env.
			env=env.adjoin((Frame)(object)(t134883).getHead());
return BindNextSegment(env, globals);
			
		}
  }
/// <summary>
/// Defines SpreadRef as an Id wrapped around GetComponentId applied to FunctionRef; the seven-term
/// branch of MatchTail reads it to build both column references.
/// </summary>
public Flowable BindNextSegment(Environment env, Globals globals) 
 {
 ((env).defineVariable(Symbols.SpreadRef,((env).lookupVariable(Symbols.IdSymbol)).apply(((env).lookupVariable(Symbols.GetComponentId)).apply(((env).lookupVariable(Symbols.FunctionRef))
			.crossCons(Compound.nil), (Flowable)null, globals)
			.crossCons(Compound.nil)
		, (Flowable)null, globals))).forceAllSolutions();
return MatchTail(env, globals); 
  }
/// <summary>
/// Tests the head of the Args value as a SegmentAtom and tries two fixed lengths in order, five
/// terms and then seven; any other length or a non-segment leaves NewArgsValues as it was and
/// returns nil.
/// </summary>
public Flowable MatchTail(Environment env, Globals globals) 
 {
	 Sexp tmp_2_134910 = ((env).lookupVariable(Symbols.Args)).getHead();
	Flowable t134910=null;
	Frame init=PairFrame.nil; 
bool tmp_3_134920;
		tmp_3_134920=(((object)(t134910=MatchSegmentFrame(tmp_2_134910,PairFrame.nil,env,globals))==KStream.theEmptyStream));
if(!(tmp_3_134920))
		{
			env=env.adjoin((Frame)(object)(t134910).getHead());
// Five-term case: the bound order Col, Row, NewCol, NewRow is reordered after a leading Nothing()
// value, so the segment (c r nc nr k) gives Param(Nothing(), r, c, nr, nc).
return (env).setVariable(Symbols.NewArgsValues,((env).lookupVariable(Symbols.ParamSymbol)).apply(((env).lookupVariable(Symbols.NothingSymbol)).apply(Compound.nil,(Flowable)null, globals)
					.crossCons(((env).lookupVariable(Symbols.Row))
						.crossCons(((env).lookupVariable(Symbols.Col))
							.crossCons(((env).lookupVariable(Symbols.NewRow))
								.crossCons(((env).lookupVariable(Symbols.NewCol))
								.crossCons(Compound.nil)))))
				, (Flowable)null, globals));
			
		}
		else
		{
			tmp_3_134920=(((object)(t134910=MatchSegmentPattern(tmp_2_134910,PairFrame.nil,env,globals))==KStream.theEmptyStream));
if(!(tmp_3_134920))
		{
			env=env.adjoin((Frame)(object)(t134910).getHead());
// Seven-term case: no column is bound, so both column slots become Dot(SpreadRef, Id ColName); the
// segment (r a b c nr d k) gives Param(Nothing(), r, that Dot form, nr, the same Dot form).
return (env).setVariable(Symbols.NewArgsValues,((env).lookupVariable(Symbols.ParamSymbol)).apply(((env).lookupVariable(Symbols.NothingSymbol)).apply(Compound.nil,(Flowable)null, globals)
				.crossCons(((env).lookupVariable(Symbols.Row))
					.crossCons(((env).lookupVariable(Symbols.DotSymbol)).apply(((env).lookupVariable(Symbols.SpreadRef))
						.crossCons(((env).lookupVariable(Symbols.IdSymbol)).apply(CachedConstants.CompoundSlot074 != null?CachedConstants.CompoundSlot074:(CachedConstants.CompoundSlot074=new Compound(CachedConstants.ColName, Compound.nil)), (Flowable)null, globals)
						.crossCons(Compound.nil)), (Flowable)null, globals)
						.crossCons(((env).lookupVariable(Symbols.NewRow))
							.crossCons(((env).lookupVariable(Symbols.DotSymbol)).apply(((env).lookupVariable(Symbols.SpreadRef))
								.crossCons(((env).lookupVariable(Symbols.IdSymbol)).apply(CachedConstants.CompoundSlot074 != null?CachedConstants.CompoundSlot074:(CachedConstants.CompoundSlot074=new Compound(CachedConstants.ColName, Compound.nil)), (Flowable)null, globals)
								.crossCons(Compound.nil)), (Flowable)null, globals)
							.crossCons(Compound.nil)))))
				, (Flowable)null, globals));
			
		}
		else
		{
			t134910=PairFrame.nil;
			return Compound.nil;
		}
		}
  }
  /// <summary>
  /// Succeeds only for a SegmentAtom whose list BindSevenTerms accepts, returning the extended
  /// frame; a non-segment or a list of any other length yields the empty stream.
  /// </summary>
  public Flowable MatchSegmentPattern(Sexp expr,Frame cframe, Environment env, Globals globals) 
 {
	Flowable t134917;
bool tmp_4_134926;
		tmp_4_134926=(!((expr is SegmentAtom)));
if(!(tmp_4_134926))
		{
			t134917=BindSevenTerms(((SegmentAtom)expr).segmentValue(),cframe,env, globals);
			tmp_4_134926=(!((object)t134917==KStream.theEmptyStream));
if(!(tmp_4_134926))
		{
			return KStream.theEmptyStream;
			
		}
		else
		{
			cframe=(Frame)t134917;
			
		}
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
	return cframe; 
  }
  /// <summary>
  /// Requires exactly seven elements and binds them in order to Row, IsRowWasLast, IsRowChanged,
  /// AllCellsHaveData, NewRow, NewRowIsLast and IsCancel on top of cframe; the length check comes
  /// first so the car/cdr walk never runs past the end.
  /// </summary>
  public Flowable BindSevenTerms(Compound exp,Frame cframe, Environment env, Globals globals) 
 {
if(((exp).Length() == 7))
		{
	cframe=cframe.addBinding(new Binding(Symbols.Row,(Flowable) (exp).car)); 
exp=(exp).cdr;
cframe=cframe.addBinding(new Binding(Symbols.IsRowWasLast,(Flowable) (exp).car)); 
exp=(exp).cdr;
cframe=cframe.addBinding(new Binding(Symbols.IsRowChanged,(Flowable) (exp).car)); 
exp=(exp).cdr;
cframe=cframe.addBinding(new Binding(Symbols.AllCellsHaveData,(Flowable) (exp).car)); 
exp=(exp).cdr;
cframe=cframe.addBinding(new Binding(Symbols.NewRow,(Flowable) (exp).car)); 
exp=(exp).cdr;
cframe=cframe.addBinding(new Binding(Symbols.NewRowIsLast,(Flowable) (exp).car)); 
exp=(exp).cdr;
cframe=cframe.addBinding(new Binding(Symbols.IsCancel,(Flowable) (exp).car)); 
exp=(exp).cdr;
		return cframe; 
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// Same as MatchSegmentPattern, but the segment list must satisfy BindFiveTerms.
  /// </summary>
  public Flowable MatchSegmentFrame(Sexp expr,Frame cframe, Environment env, Globals globals) 
 {
	Flowable t134902;
bool tmp_5_134915;
		tmp_5_134915=(!((expr is SegmentAtom)));
if(!(tmp_5_134915))
		{
			t134902=BindFiveTerms(((SegmentAtom)expr).segmentValue(),cframe,env, globals);
			tmp_5_134915=(!((object)t134902==KStream.theEmptyStream));
if(!(tmp_5_134915))
		{
			return KStream.theEmptyStream;
			
		}
		else
		{
			cframe=(Frame)t134902;
			
		}
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
	return cframe; 
  }
  /// <summary>
  /// Requires exactly five elements, bound in order to Col, Row, NewCol, NewRow and IsCancel; a
  /// list of four or six elements returns the empty stream.
  /// </summary>
  public Flowable BindFiveTerms(Compound exp,Frame cframe, Environment env, Globals globals) 
 {
if(((exp).Length() == 5))
		{
	cframe=cframe.addBinding(new Binding(Symbols.Col,(Flowable) (exp).car)); 
exp=(exp).cdr;
cframe=cframe.addBinding(new Binding(Symbols.Row,(Flowable) (exp).car)); 
exp=(exp).cdr;
cframe=cframe.addBinding(new Binding(Symbols.NewCol,(Flowable) (exp).car)); 
exp=(exp).cdr;
cframe=cframe.addBinding(new Binding(Symbols.NewRow,(Flowable) (exp).car)); 
exp=(exp).cdr;
cframe=cframe.addBinding(new Binding(Symbols.IsCancel,(Flowable) (exp).car)); 
exp=(exp).cdr;
		return cframe; 
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// Tries the call form at once and defers the funcall form in a GenericPromise labelled 4, which
  /// call routes to MatchExpressionDirect. interleave merges both result streams, so the caller's
  /// getHead takes a frame from whichever alternative matched. The deferred alternative starts from
  /// the original frame held in nframe.
  /// </summary>
  public Flowable MatchExpression(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {
	Flowable t134889;
	 Frame nframe=cframe;
t134889=MatchHeadFunctor(exp,cframe,env, globals);
		return ((Flowable)(t134889)).interleave(new GenericPromise(this,4,exp,nframe,env,globals))
				  ; 
  }
  
  /// <summary>
  /// Target of promise label 4; matches the funcall form.
  /// </summary>
  public Flowable MatchExpressionDirect(Sexp exp,Frame cframe, Environment env, Globals globals)
  {
    return MatchArguments(exp,cframe,env,globals);
  }

  /// <summary>
  /// A non-null result from wfeFunctorCheckExpression is taken as the matched funcall compound; its
  /// cdr holds the function followed by its arguments.
  /// </summary>
  public Flowable MatchArguments(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {
	Compound t134888;
if(((t134888=(Compound)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FuncallSymbol))!=null))
		{
			return BindFirstArgument((t134888).cdr,cframe, env, globals);
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// Binds FunctionRef to the first element and hands the rest to BindRemainingSegment; an empty
  /// list has no function, so the match fails.
  /// </summary>
  public Flowable BindFirstArgument(Compound exp,Frame cframe, Environment env, Globals globals) 
 {
if(!((exp==Compound.nil)))
		{
	cframe=cframe.addBinding(new Binding(Symbols.FunctionRef,(Flowable) (exp).car)); 
exp=(exp).cdr;
	
}
else
		{
			return KStream.theEmptyStream;
		}
	return BindRemainingSegment(exp,exp,cframe, env, globals);
  }
  /// <summary>
  /// Binds Args to a SegmentAtom over the remaining list, which may be empty, so (funcall f) still
  /// succeeds with an empty Args segment.
  /// </summary>
  public Flowable BindRemainingSegment(Compound exp,Compound iseg,Frame cframe, Environment env, Globals globals) 
 {
	return cframe=cframe.addBinding(new Binding(Symbols.Args,(Flowable) new SegmentAtom(exp,Compound.nil))); 
  }
  /// <summary>
  /// Same as MatchArguments, but for a form headed by CallSymbol.
  /// </summary>
  public Flowable MatchHeadFunctor(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {
	Compound t134885;
if(((t134885=(Compound)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallSymbol))!=null))
		{
			return BindFirstOperand((t134885).cdr,cframe, env, globals);
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// Binds FunctionRef to the first operand of the call form; an empty operand list fails.
  /// </summary>
  public Flowable BindFirstOperand(Compound exp,Frame cframe, Environment env, Globals globals) 
 {
if(!((exp==Compound.nil)))
		{
	cframe=cframe.addBinding(new Binding(Symbols.FunctionRef,(Flowable) (exp).car)); 
exp=(exp).cdr;
	
}
else
		{
			return KStream.theEmptyStream;
		}
	return BindOperandSegment(exp,exp,cframe, env, globals);
  }
  /// <summary>
  /// Binds Args to a SegmentAtom over the remaining operands; this step cannot fail.
  /// </summary>
  public Flowable BindOperandSegment(Compound exp,Compound iseg,Frame cframe, Environment env, Globals globals) 
 {
	return cframe=cframe.addBinding(new Binding(Symbols.Args,(Flowable) new SegmentAtom(exp,Compound.nil))); 
  }
  /// <summary>
  /// Uses the same one-element rule as BindOneArgument but binds MethodName, which the closure
  /// returned by CreateClosure later reads.
  /// </summary>
  public Flowable BindSingleTerm(Compound exp, Environment env, Globals globals) 
{	 Frame aframe=PairFrame.nil;
		Flowable t134933;
		 if(!(((object)exp==Compound.nil)||((!(((object)((exp).cdr)==Compound.nil))))))
		{
			aframe = aframe.addBinding(new Binding(Symbols.MethodName, (Flowable)(exp).car)); 
			t134933=aframe;
		
		return t134933;
		}
		else
		t134933=KStream.theEmptyStream;
		return t134933;
}
  /// <summary>
  /// Body for closureid 1: returns a new closure with id 2 over env, which now holds MethodName, so
  /// each method name gets its own closure.
  /// </summary>
  public Flowable CreateClosure(Environment env, Globals globals) 
 { 
  return new RuleClosure4(2, env, globals);
  }

/// <summary>
/// Binds Exp for closureid 2, using the same one-element rule.
/// </summary>
public Flowable BindSingleExpression(Compound exp, Environment env, Globals globals) 
{	 Frame aframe=PairFrame.nil;
		Flowable t134929;
		 if(!(((object)exp==Compound.nil)||((!(((object)((exp).cdr)==Compound.nil))))))
		{
			aframe = aframe.addBinding(new Binding(Symbols.Exp, (Flowable)(exp).car)); 
			t134929=aframe;
		
		return t134929;
		}
		else
		t134929=KStream.theEmptyStream;
		return t134929;
}

	 /// <summary>
	 /// Body for closureid 2: Exp comes from this call's argument and MethodName from the
	 /// environment captured when closure 1 created this instance; both go to ChangeCallEventName
	 /// as a two-element list.
	 /// </summary>
	 public Flowable ApplyMappedRule(Environment env, Globals globals) 
 {
 return ((env).lookupVariable(Symbols.ChangeCallEventName)).apply(((env).lookupVariable(Symbols.Exp))
			.crossCons(((env).lookupVariable(Symbols.MethodName))
			.crossCons(Compound.nil))
		, (Flowable)null, globals); 
  }

/// <summary>
/// Binds Exp for closureid 0, using the same one-element rule.
/// </summary>
public Flowable BindSingleInput(Compound exp, Environment env, Globals globals) 
{	 Frame aframe=PairFrame.nil;
		Flowable t134887;
		 if(!(((object)exp==Compound.nil)||((!(((object)((exp).cdr)==Compound.nil))))))
		{
			aframe = aframe.addBinding(new Binding(Symbols.Exp, (Flowable)(exp).car)); 
			t134887=aframe;
		
		return t134887;
		}
		else
		t134887=KStream.theEmptyStream;
		return t134887;
}

	 /// <summary>
	 /// Body for closureid 0, in the same order as RunAssignments. The default NewArgsValues is
	 /// Param applied to two identical Dot chains built from SystemNamespaceName, DateTimeName and
	 /// NowName identifiers. MatchSecondHead may overwrite it before NewParam is built.
	 /// </summary>
	 public Flowable ExpandFirstRule(Environment env, Globals globals) 
 {
 ((env).defineVariable(Symbols.NewArgsValues,((env).lookupVariable(Symbols.ParamSymbol)).apply(((env).lookupVariable(Symbols.DotSymbol)).apply(((env).lookupVariable(Symbols.DotSymbol)).apply(((env).lookupVariable(Symbols.IdSymbol)).apply(CachedConstants.CompoundSlot079 != null?CachedConstants.CompoundSlot079:(CachedConstants.CompoundSlot079=new Compound(CachedConstants.SystemNamespaceName, Compound.nil)), (Flowable)null, globals)
				.crossCons(((env).lookupVariable(Symbols.IdSymbol)).apply(CachedConstants.CompoundSlot078 != null?CachedConstants.CompoundSlot078:(CachedConstants.CompoundSlot078=new Compound(CachedConstants.DateTimeName, Compound.nil)), (Flowable)null, globals)
				.crossCons(Compound.nil)), (Flowable)null, globals)
			.crossCons(((env).lookupVariable(Symbols.IdSymbol)).apply(CachedConstants.CompoundSlot077 != null?CachedConstants.CompoundSlot077:(CachedConstants.CompoundSlot077=new Compound(CachedConstants.NowName, Compound.nil)), (Flowable)null, globals)
			.crossCons(Compound.nil)), (Flowable)null, globals)
		.crossCons(((env).lookupVariable(Symbols.DotSymbol)).apply(((env).lookupVariable(Symbols.DotSymbol)).apply(((env).lookupVariable(Symbols.IdSymbol)).apply(CachedConstants.CompoundSlot079 != null?CachedConstants.CompoundSlot079:(CachedConstants.CompoundSlot079=new Compound(CachedConstants.SystemNamespaceName, Compound.nil)), (Flowable)null, globals)
				.crossCons(((env).lookupVariable(Symbols.IdSymbol)).apply(CachedConstants.CompoundSlot078 != null?CachedConstants.CompoundSlot078:(CachedConstants.CompoundSlot078=new Compound(CachedConstants.DateTimeName, Compound.nil)), (Flowable)null, globals)
				.crossCons(Compound.nil)), (Flowable)null, globals)
			.crossCons(((env).lookupVariable(Symbols.IdSymbol)).apply(CachedConstants.CompoundSlot077 != null?CachedConstants.CompoundSlot077:(CachedConstants.CompoundSlot077=new Compound(CachedConstants.NowName, Compound.nil)), (Flowable)null, globals)
			.crossCons(Compound.nil)), (Flowable)null, globals)
			.crossCons(Compound.nil))
	, (Flowable)null, globals))).forceAllSolutions();
// Begin DoIfThen -------
{MatchSecondHead(env,globals).forceAllSolutions();
}

// NewParam is defined after MatchSecondHead so that any value it set is used, this time with the
// DateRangeEventArgsTypeName constructor.
Flowable c134812;
 ((env)).defineVariable(Symbols.NewParam,((env).lookupVariable(Symbols.NewSymbol)).apply(((env).lookupVariable(Symbols.ConstructorSymbol)).apply(CachedConstants.CompoundSlot075 != null?CachedConstants.CompoundSlot075:(CachedConstants.CompoundSlot075=new Compound(CachedConstants.DateRangeEventArgsTypeName, Compound.nil)),(Flowable)null, globals)
				.crossCons((((env).lookupVariable(Symbols.NewArgsValues))
					.crossCons(Compound.nil)))
				, (Flowable)null, globals)).forceAllSolutions();
 c134812=((env).lookupVariable(Symbols.ChangeCallEventParams)).apply(((env).lookupVariable(Symbols.Exp))
			.crossCons(((env).lookupVariable(Symbols.NewParam))
			.crossCons(Compound.nil))
		, (Flowable)null, globals);
		return c134812; 
  }


	 /// <summary>
	 /// Same head match as MatchHead but through MatchHeadPattern, whose deferred funcall
	 /// alternative uses label 0; success continues to MatchChain with FunctionRef and Args bound.
	 /// </summary>
	 public Flowable MatchSecondHead(Environment env, Globals globals) 
 {
	 Sexp tmp_1_134825 = ((env).lookupVariable(Symbols.Exp)).getHead();
	Flowable t134825=null;
	Frame init=PairFrame.nil; 
if(((((object)(t134825=MatchHeadPattern(tmp_1_134825,init,env,globals))==KStream.theEmptyStream))))
		{
			return Compound.nil;
		}
		else
		{
			env=env.adjoin((Frame)(object)(t134825).getHead());
return MatchChain(env, globals);
			
		}
  }
/// <summary>
/// Tries the specific shape first: a first element that is a funcall of Dot(Id
/// DateTimeHelperTypeName, Id ToStringName) with one argument, which binds RealSelDate. Otherwise
/// any non-empty segment binds its first element to StrSelDate. The order matters because every
/// non-empty segment also fits the second shape; an empty segment fits neither and returns nil.
/// </summary>
public Flowable MatchChain(Environment env, Globals globals) 
 {
	 Sexp tmp_2_134850 = ((env).lookupVariable(Symbols.Args)).getHead();
	Flowable t134850=null;
	Frame init=PairFrame.nil; 
bool tmp_3_134860;
		tmp_3_134860=(((object)(t134850=MatchSegmentTwo(tmp_2_134850,PairFrame.nil,env,globals))==KStream.theEmptyStream));
if(!(tmp_3_134860))
		{
			env=env.adjoin((Frame)(object)(t134850).getHead());
// Both slots of NewArgsValues receive the same RealSelDate value.
return (env).setVariable(Symbols.NewArgsValues,((env).lookupVariable(Symbols.ParamSymbol)).apply(((env).lookupVariable(Symbols.RealSelDate))
					.crossCons(((env).lookupVariable(Symbols.RealSelDate))
					.crossCons(Compound.nil))
				, (Flowable)null, globals));
			
		}
		else
		{
			tmp_3_134860=(((object)(t134850=MatchSegmentOne(tmp_2_134850,PairFrame.nil,env,globals))==KStream.theEmptyStream));
if(!(tmp_3_134860))
		{
			env=env.adjoin((Frame)(object)(t134850).getHead());
return BindPairs(env,globals);
			
		}
		else
		{
			t134850=PairFrame.nil;
			return Compound.nil;
		}
		}
  }
/// <summary>
/// Defines DateSelDate as a funcall of Dot(Id DateTimeName, Id ParseName) on StrSelDate, then sets
/// NewArgsValues to Param(DateSelDate, DateSelDate); for the segment (s x) only s is used and x
/// stays in RestArgs.
/// </summary>
public Flowable BindPairs(Environment env, Globals globals) 
 {
 ((env).defineVariable(Symbols.DateSelDate,((env).lookupVariable(Symbols.FuncallSymbol)).apply(((env).lookupVariable(Symbols.DotSymbol)).apply(((env).lookupVariable(Symbols.IdSymbol)).apply(CachedConstants.CompoundSlot078 != null?CachedConstants.CompoundSlot078:(CachedConstants.CompoundSlot078=new Compound(CachedConstants.DateTimeName, Compound.nil)),(Flowable)null, globals)
				.crossCons(((env).lookupVariable(Symbols.IdSymbol)).apply(CachedConstants.CompoundSlot076 != null?CachedConstants.CompoundSlot076:(CachedConstants.CompoundSlot076=new Compound(CachedConstants.ParseName, Compound.nil)),(Flowable)null, globals)
					.crossCons(Compound.nil)), (Flowable)null, globals)
				.crossCons(((env).lookupVariable(Symbols.StrSelDate))
					.crossCons(Compound.nil))
				, (Flowable)null, globals))).forceAllSolutions();
return (env).setVariable(Symbols.NewArgsValues,((env).lookupVariable(Symbols.ParamSymbol)).apply(((env).lookupVariable(Symbols.DateSelDate))
					.crossCons(((env).lookupVariable(Symbols.DateSelDate))
					.crossCons(Compound.nil))
				, (Flowable)null, globals)); 
  }
  /// <summary>
  /// Accepts any SegmentAtom; the as-cast makes a non-segment fail with the empty stream.
  /// </summary>
  public Flowable MatchSegmentOne(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {
	SegmentAtom t134883;
if(((t134883=exp as SegmentAtom)!=null))
		{
			return BindSegmentValues(((SegmentAtom)t134883).segmentValue(),cframe, env, globals);
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// Needs at least one element, which becomes StrSelDate; an empty segment fails.
  /// </summary>
  public Flowable BindSegmentValues(Compound exp,Frame cframe, Environment env, Globals globals) 
 {
if(!((exp==Compound.nil)))
		{
	cframe=cframe.addBinding(new Binding(Symbols.StrSelDate,(Flowable) (exp).car)); 
exp=(exp).cdr;
	
}
else
		{
			return KStream.theEmptyStream;
		}
	return BindSegmentRemainder(exp,exp,cframe, env, globals);
  }
  /// <summary>
  /// Binds RestArgs to the remaining elements, possibly none.
  /// </summary>
  public Flowable BindSegmentRemainder(Compound exp,Compound iseg,Frame cframe, Environment env, Globals globals) 
 {
	return cframe=cframe.addBinding(new Binding(Symbols.RestArgs,(Flowable) new SegmentAtom(exp,Compound.nil))); 
  }
  public Flowable MatchSegmentTwo(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {
	SegmentAtom t134815;
if(((t134815=exp as SegmentAtom)!=null))
		{
			return MatchSegmentList(((SegmentAtom)t134815).segmentValue(),cframe, env, globals);
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// Matches the first element with MatchFunctorArgs; flatmap then runs label 3 on the remaining
  /// elements for each frame that match produced, binding them to RestArgs.
  /// </summary>
  public Flowable MatchSegmentList(Compound exp,Frame cframe, Environment env, Globals globals) 
 {
if(!((exp==Compound.nil)))
		{
			return MatchFunctorArgs((exp).car,cframe, env, globals).flatmap(new GenericInternalFunction(this,3,(exp).cdr,env,globals))
					 ;
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// Target of label 3: the frame comes from the first element's match and exp is the rest of the
  /// segment.
  /// </summary>
  public Flowable MatchSegmentsFromCompound(Compound exp,Frame cframe, Environment env, Globals globals) 
 {
	return BindSegmentTail(exp,exp,cframe, env, globals); 
  }
  public Flowable BindSegmentTail(Compound exp,Compound iseg,Frame cframe, Environment env, Globals globals) 
 {
	return cframe=cframe.addBinding(new Binding(Symbols.RestArgs,(Flowable) new SegmentAtom(exp,Compound.nil))); 
  }
  /// <summary>
  /// Requires a funcall form; its cdr is the callee followed by the arguments.
  /// </summary>
  public Flowable MatchFunctorArgs(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {
	Compound t134818;
if(((t134818=(Compound)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FuncallSymbol))!=null))
		{
			return MatchFunctorArgsTwo((t134818).cdr,cframe, env, globals);
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// The callee must match MatchFunctorOne; the remaining funcall arguments go to BindTwoTerms
  /// through label 2.
  /// </summary>
  public Flowable MatchFunctorArgsTwo(Compound exp,Frame cframe, Environment env, Globals globals) 
 {
if(!((exp==Compound.nil)))
		{
			return MatchFunctorOne((exp).car,cframe, env, globals).flatmap(new GenericInternalFunction(this,2,(exp).cdr,env,globals))
					 ;
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// Exactly one remaining funcall argument is allowed and is bound to RealSelDate; zero or two
  /// arguments fail.
  /// </summary>
  public Flowable BindTwoTerms(Compound exp,Frame cframe, Environment env, Globals globals) 
{
		 if(!(((object)exp==Compound.nil)||((!(((object)((exp).cdr)==Compound.nil))))))
		{
			cframe = cframe.addBinding(new Binding(Symbols.RealSelDate, (Flowable)(exp).car)); 
		
		return cframe;
		}
		else
		return KStream.theEmptyStream;
}

  /// <summary>
  /// Requires a form headed by DotSymbol.
  /// </summary>
  public Flowable MatchFunctorOne(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {
	Compound t134812;
if(((t134812=(Compound)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol))!=null))
		{
			return MatchFunctorArgsOne((t134812).cdr,cframe, env, globals);
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// The first Dot operand must match MatchMarkerArgs; the remaining operands go to MatchSingleTerm
  /// through label 1.
  /// </summary>
  public Flowable MatchFunctorArgsOne(Compound exp,Frame cframe, Environment env, Globals globals) 
 {
if(!((exp==Compound.nil)))
		{
			return MatchMarkerArgs((exp).car,cframe, env, globals).flatmap(new GenericInternalFunction(this,1,(exp).cdr,env,globals))
					 ;
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// Exactly one remaining Dot operand is accepted and it must match MatchPlainTerm.
  /// </summary>
  public Flowable MatchSingleTerm(Compound exp,Frame cframe, Environment env, Globals globals) 
{
		Flowable t134812;
		 if(!(((object)exp==Compound.nil)||((!(((object)((exp).cdr)==Compound.nil))))))
		{
			return MatchPlainTerm((exp).car,cframe,env,globals);
		
		}
		else
		t134812=KStream.theEmptyStream;
		return t134812;
}

  /// <summary>
  /// Requires an Id form; its contents are checked by CheckEmptyMarker.
  /// </summary>
  public Flowable MatchPlainTerm(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {
	Compound t134831;
if(((t134831=(Compound)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol))!=null))
		{
			return CheckEmptyMarker((t134831).cdr,cframe, env, globals);
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// Succeeds only for a one-element list equal (equalp) to ToStringName and returns cframe
  /// unchanged, binding nothing; a different value, an extra element or an empty list gives the
  /// empty stream.
  /// </summary>
  public Flowable CheckEmptyMarker(Compound exp,Frame cframe, Environment env, Globals globals) 
 {
if(!((((object)exp==Compound.nil)||((!(((object)((exp).cdr)==Compound.nil))||(!(((exp).car).equalp(CachedConstants.ToStringName))))))))
		{
			return cframe;
			
		}
		else
		return KStream.theEmptyStream;
}
  /// <summary>
  /// Requires an Id form; its contents are checked by CheckMarker.
  /// </summary>
  public Flowable MatchMarkerArgs(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {
	Compound t134828;
if(((t134828=(Compound)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol))!=null))
		{
			return CheckMarker((t134828).cdr,cframe, env, globals);
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// Succeeds only for a one-element list equal (equalp) to DateTimeHelperTypeName and returns the
  /// frame unchanged.
  /// </summary>
  public Flowable CheckMarker(Compound exp,Frame cframe, Environment env, Globals globals) 
 {
if(!((((object)exp==Compound.nil)||((!(((object)((exp).cdr)==Compound.nil))||(!(((exp).car).equalp(CachedConstants.DateTimeHelperTypeName))))))))
		{
			return cframe;
			
		}
		else
		return KStream.theEmptyStream;
}
  /// <summary>
  /// Tries the call form at once and defers the funcall form to promise label 0, merging both with
  /// interleave as MatchExpression does.
  /// </summary>
  public Flowable MatchHeadPattern(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {
	Flowable t134840;
	 Frame nframe=cframe;
t134840=MatchPatternHead(exp,cframe,env, globals);
		return ((Flowable)(t134840)).interleave(new GenericPromise(this,0,exp,nframe,env,globals))
				  ; 
  }
  
  /// <summary>
  /// Target of promise label 0.
  /// </summary>
  public Flowable MatchPattern(Sexp exp,Frame cframe, Environment env, Globals globals)
  {
    return MatchPatternFunctor(exp,cframe,env,globals);
  }

  public Flowable MatchPatternFunctor(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {
	Compound t134831;
if(((t134831=(Compound)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FuncallSymbol))!=null))
		{
			// The funcall's cdr holds the function followed by its arguments.
			return BindPatternTerms((t134831).cdr,cframe, env, globals);
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// Binds FunctionRef to the first element; an empty list fails.
  /// </summary>
  public Flowable BindPatternTerms(Compound exp,Frame cframe, Environment env, Globals globals) 
 {
if(!((exp==Compound.nil)))
		{
	cframe=cframe.addBinding(new Binding(Symbols.FunctionRef,(Flowable) (exp).car)); 
exp=(exp).cdr;
	
}
else
		{
			return KStream.theEmptyStream;
		}
	return BindPatternTail(exp,exp,cframe, env, globals);
  }
  /// <summary>
  /// Binds Args to the remaining list, which may be empty.
  /// </summary>
  public Flowable BindPatternTail(Compound exp,Compound iseg,Frame cframe, Environment env, Globals globals) 
 {
	return cframe=cframe.addBinding(new Binding(Symbols.Args,(Flowable) new SegmentAtom(exp,Compound.nil))); 
  }
  public Flowable MatchPatternHead(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {
	Compound t134828;
// Matches a form headed by CallSymbol.
if(((t134828=(Compound)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallSymbol))!=null))
		{
			return BindPatternOperand((t134828).cdr,cframe, env, globals);
			
		}
		else
		{
			return KStream.theEmptyStream;
		}
  }
  /// <summary>
  /// Binds FunctionRef to the first operand; an empty operand list fails.
  /// </summary>
  public Flowable BindPatternOperand(Compound exp,Frame cframe, Environment env, Globals globals) 
 {
if(!((exp==Compound.nil)))
		{
	cframe=cframe.addBinding(new Binding(Symbols.FunctionRef,(Flowable) (exp).car)); 
exp=(exp).cdr;
	
}
else
		{
			return KStream.theEmptyStream;
		}
	return BindPatternRest(exp,exp,cframe, env, globals);
  }
  /// <summary>
  /// Binds Args to the remaining operands.
  /// </summary>
  public Flowable BindPatternRest(Compound exp,Compound iseg,Frame cframe, Environment env, Globals globals) 
 {
	return cframe=cframe.addBinding(new Binding(Symbols.Args,(Flowable) new SegmentAtom(exp,Compound.nil))); 
  }
  /// <summary>
  /// Continuation dispatcher for GenericPromise and GenericInternalFunction. Labels 4 and 0 are
  /// promises whose state is expression, frame, env and globals, and they ignore arg. Labels 1, 2
  /// and 3 are flatmap steps whose state is the remaining list, env and globals, with arg being the
  /// frame from the previous step; an unknown label returns null.
  /// </summary>
  override
public Flowable call(int label, object[] state, Sexp arg)
  {
    Flowable value=null;
    switch(label)
    {
       case 4: value=MatchExpressionDirect((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
       break;
       case 3: value=MatchSegmentsFromCompound((Compound)state[0],(Frame)(object)arg
			,(Environment)state[1],(Globals)state[2]);
       break;
       case 2: value=BindTwoTerms((Compound)state[0],(Frame)(object)arg
			,(Environment)state[1],(Globals)state[2]);
       break;
       case 1: value=MatchSingleTerm((Compound)state[0],(Frame)(object)arg
			,(Environment)state[1],(Globals)state[2]);
       break;
       case 0: value=MatchPattern((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
       break;
		  }
    return value;
  }
  /// <summary>
  /// Selects the apply branch: 0 ExpandFirstRule, 1 CreateClosure, 2 ApplyMappedRule, 3
  /// RunAssignments.
  /// </summary>
  public int closureid = 0;
  	/// <summary>
  	/// globals is accepted but not stored; only env goes to the base constructor.
  	/// </summary>
  	public RuleClosure4(int cid, Environment env, Globals globals)
		:base(env)
	{closureid = cid; 	}
  /// <summary>
  /// Binds args for the branch chosen by closureid and runs its body in env extended with the new
  /// frame. The body's result is returned as is, including nil from a failed head match.
  /// </summary>
  override public Flowable apply(Compound args, Flowable exp, Globals globals)
  {
    Flowable value=null;
 Flowable aframe=null;
 switch(closureid){
 case 2: 
 aframe=BindSingleExpression(args, env, globals);
if(((object)(aframe)!=KStream.theEmptyStream))
		  {
			  value=ApplyMappedRule(env.adjoin((Frame)(object)(aframe).getHead()), globals);
}
break;
 case 3: 
 aframe=BindOneArgument(args, env, globals);
if(((object)(aframe)!=KStream.theEmptyStream))
		  {
			  value=RunAssignments(env.adjoin((Frame)(object)(aframe).getHead()), globals);
}
break;
 case 1: 
 aframe=BindSingleTerm(args, env, globals);
if(((object)(aframe)!=KStream.theEmptyStream))
		  {
			  value=CreateClosure(env.adjoin((Frame)(object)(aframe).getHead()), globals);
}
break;
 case 0: 
 aframe=BindSingleInput(args, env, globals);
if(((object)(aframe)!=KStream.theEmptyStream))
		  {
			  value=ExpandFirstRule(env.adjoin((Frame)(object)(aframe).getHead()), globals);
}
break;
}
// Reached with the empty stream only when binding failed. Then CallXOperator as exp yields the
// empty stream, a SymbolAtom is returned unchanged, and anything else throws
// OutOfTheLanguageException; an id outside 0 to 3 leaves aframe null and null is returned.
if(((object)(aframe)==KStream.theEmptyStream))
{
if(((object)(exp) == Symbols.CallXOperator))
    {
		value=KStream.theEmptyStream;
}
else
{
if(((object)exp is SymbolAtom))
      {
        value=exp;
		  return value;
      }
    else
      throw new OutOfTheLanguageException(exp);
}
}
return value;
  }
  /// <summary>
  /// Rebinds the closure to another environment while keeping closureid; passing null for globals
  /// does not matter because the constructor ignores that parameter.
  /// </summary>
  override public ClosureAtom getcopy(Environment env)
	{
		return new RuleClosure4(closureid,env, null);
	}
}
}
