/*
 * Defines four pattern properties for a Kablok-runtime matcher over VB upgrade expressions. Each
 * constructor stores the environment and globals and registers the instance in that environment
 * under its own symbol. Each smatch starts from an empty frame and returns a stream: the empty
 * stream when matching fails, otherwise one or more frames of bindings. Steps that can yield
 * several results are chained through flatmap, interleave, GenericInternalFunction and
 * GenericPromise. These come back into the class's call method with a numeric label and a saved
 * state array, and the array order must match what the creating site packed.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{ 
	/// <summary>
	/// Matches a Call expression whose first argument passes IsExpressionArray, unless the
	/// expression has type VbInconsistentExpressionFromSharedFile; a successful frame holds Ref and
	/// Rest.
	/// </summary>
	[Serializable()]
	public class VbAssignableParamByRefProperty : Property
	{
	/// <summary>
	/// Dispatches continuations. Label 2 resumes MatchExpression with state {exp, env, globals} and
	/// a frame as arg. Label 1 runs after the call pattern matched, with state {env, globals} and
	/// the new frame as arg. Label 0 checks one value of a multi-valued test, with state {frame}.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		switch(label)
		  {
		  case 2 :
		    // arg is one frame from the cframe stream; the casts rely on the state order built in
		    // MatchExpression.
		    result = MatchCallAndTest ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		    break;
		  case 1 :
		  	{
		      Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
		      // The test is evaluated in env adjoined with the matched frame, so the Ref binding
		      // made by MatchCallArguments is visible to it.
		      x = TestIsExpressionArray (((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
		      // There are three outcomes: no values rejects the frame, one value is checked here,
		      // and several values are each checked by label 0. With several values the frame is
		      // emitted once per non-FALSE value; for example, values a, FALSE, b give the frame
		      // twice.
		      if (x == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		      else if (x.isSingletonStream())
		       {
		        // A single non-FALSE value keeps the frame, and the method returns it directly
		        // instead of going through result.
		        if (x != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) { return arg; }
		        result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		      else { return x.flatmap(new GenericInternalFunction(this, 0, new Object[] { arg }));
		       }
		      break;
		    }
		  case 0 :
		  	{
		      // arg is one test value and state[0] is the frame saved by label 1; FALSE drops that
		      // frame.
		      if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
		      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		      break;
		    }
		  }
		return result;
	}

	/// <summary>
	/// type and the registered name are the same symbol, Vb6AssignableParamByRef, so the
	/// environment can find this instance by that name once it is constructed.
	/// </summary>
	public VbAssignableParamByRefProperty (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) { env = e; globals = g; type = Symbols.Vb6AssignableParamByRef; env.defineVariable(Symbols.Vb6AssignableParamByRef,(Flowable)this); }
	public override Flowable smatch(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
	{
	  Flowable result = null;
	  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	  // Matching starts from PairFrame.nil, so every binding in a result comes from this match.
	  result = MatchExpression(exp,cframe,env,globals);
	  return result;}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		// This gate is reversed. CheckInconsistentExpression gives a non-empty result only when
		// exp has type VbInconsistentExpressionFromSharedFile, so those expressions are rejected
		// here and all others go on.
		if (!(CheckInconsistentExpression(exp,cframe,env,globals) == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		result = cframe;
		// cframe is treated as a stream of frames, and each frame is passed to label 2 together
		// with exp, env and globals in that order.
		result = result.flatmap(new GenericInternalFunction(this, 2, new Object[] { exp, env, globals }));
		return result; 
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallAndTest  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = MatchCallPattern (exp,cframe,env,globals);
		// Every frame the call pattern produces is sent to label 1, which runs the
		// IsExpressionArray test on it.
		result = result.flatmap(new GenericInternalFunction(this, 1, new Object[] { env, globals }));
		return result; 
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestIsExpressionArray  (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Builds the one-element argument list (Ref) and applies the IsExpressionArray function
		// looked up in env. Both names must resolve, which label 1 ensures by adjoining the frame
		// that binds Ref.
		return env.lookupVariable(Symbols.IsExpressionArray).apply(env.lookupVariable(Symbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallPattern  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return MatchCallFunctor (exp,cframe,env,globals);}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallFunctor  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// wfeFunctorCheckExpression gives null when exp is not headed by CallSymbol; otherwise the
		// cdr of its result is the argument list.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.CallSymbol)) != null) return MatchCallArguments (((Compound)exp).cdr,cframe,env,globals);
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  // A call with no arguments fails. Otherwise the first argument is bound to Ref and the rest
	  // of the list is passed on; for example, (Call a b c) binds Ref to a and passes (b c) to
	  // BindRest.
	  if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { cframe = cframe.addBinding(new Binding(Symbols.Ref,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; return BindRest(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds Rest to a SegmentAtom spanning the remaining arguments up to nil and returns the
	/// extended frame. For (b c), Rest covers b and c; with a single argument, Rest covers the
	/// empty list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {return  cframe = cframe.addBinding(new Binding(Symbols.Rest,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));  }
	public Zenletia. Kablok.Runtime.evaluator.streams.Flowable CheckInconsistentExpression  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Returns the frame when the type check holds and the empty stream otherwise.
		// MatchExpression treats a non-empty result here as a rejection.
		if (!AMHelper.isType(Symbols.VbInconsistentExpressionFromSharedFile,exp,env,globals)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		return cframe;}
	}
	/// <summary>
	/// Matches either the Null or the NullString functor applied to no arguments; a match adds no
	/// bindings to the frame.
	/// </summary>
	[Serializable()]
	public class VbNullProperty : Property
	{
	/// <summary>
	/// Label 0 is the only continuation here: the deferred NullString branch, with state {exp,
	/// frame, env, globals}.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		switch(label)
		  {
		  case 0 :
		    result = MatchSecondAlternative ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);  break;
		  }
		return result;
	}

	public VbNullProperty (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) { env = e; globals = g; type = Symbols.VbNull; env.defineVariable(Symbols.VbNull,(Flowable)this); }
	public override Flowable smatch(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
	{
	  Flowable result = null;
	  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	  result = MatchAlternatives(exp,cframe,env,globals);
	  return result;}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The incoming frame is kept in its own variable so that the deferred branch starts from
		// the same frame as the Null branch.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		result = MatchNullFunctor (exp,cframe,env,globals);
		// interleave merges the Null branch's stream with the NullString branch, which is wrapped
		// in a GenericPromise that comes back through call with label 0.
		result = result.interleave(new GenericPromise(this, 0, new Object[] { exp, cframe0, env, globals }));
		return result; 
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondAlternative  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return MatchNullStringFunctor (exp,cframe,env,globals);}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNullStringFunctor  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// wfeFunctorCheckExpression gives null for anything not headed by NullStringSymbol, and
		// that yields the empty stream below.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.NullStringSymbol)) != null) return MatchNullStringArguments (((Compound)exp).cdr,cframe,env,globals);
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNullStringArguments  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  // Only an empty argument list matches. NullString() yields the unchanged frame, while
	  // NullString(x) yields the empty stream.
	  if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia. Kablok.Runtime.evaluator.streams.Flowable MatchNullFunctor  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Same functor check as the NullString branch, using NullSymbol.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.NullSymbol)) != null) return MatchNullArguments (((Compound)exp).cdr,cframe,env,globals);
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNullArguments  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  // Null() matches with the frame unchanged; any argument makes the match fail.
	  if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	}
	/// <summary>
	/// Binds the whole input to Classification, then succeeds when SegmentIncludes, applied to it
	/// and a segment built from IsAVariable, gives a non-FALSE value.
	/// </summary>
	[Serializable()]
	public class PVariableClassificationProperty : Property
	{
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		switch(label)
		  {
		  // Label 0 receives one test value as arg, and the frame saved by TestMatch as state[0].
		  case 0 :
		
		  	// A non-FALSE value keeps the frame; FALSE drops it by returning the empty stream.
		  	if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
		    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    break;
		  }
		return result;
	}

	/// <summary>
	/// Registers this instance under PVariableClassification, which is also its type symbol.
	/// </summary>
	public PVariableClassificationProperty (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) { env = e; globals = g; type = Symbols.PVariableClassification; env.defineVariable(Symbols.PVariableClassification,(Flowable)this); }
	public override Flowable smatch(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
	{
	  Flowable result = null;
	  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	  // The binding is made first, so the test can read Classification from the adjoined frame.
	  result = TestMatch(BindClassification(exp,cframe,env,globals),env,globals);
	  return result;}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestMatch  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		// An empty binding result is returned at once, before it would be cast to a Frame below.
		if (matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		result = null;
		// matchresult is cast to a Frame and adjoined to env, so the test sees Classification.
		result = IsVariableSegment (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
		// Same three-way handling as the by-ref property. No values fails, a single value is
		// checked here, and several values are each checked by label 0, which emits the frame once
		// per non-FALSE value.
		if (result == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else if (result.isSingletonStream())
		 {
		  if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult;
		  else result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		else { result = ((Kablok.Runtime.evaluator.streams.Flowable)result).flatmap(new GenericInternalFunction(this, 0, new Object[] { matchresult })); }
		return result;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsVariableSegment  (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Applies Segment to the list (IsAVariable), then applies SegmentIncludes to the
		// Classification value followed by that segment. SegmentIncludes, Classification, Segment
		// and IsAVariable must all resolve in env or in the adjoined frame.
		return env.lookupVariable(Symbols.SegmentIncludes).apply(env.lookupVariable(Symbols.Classification).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.IsAVariable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
	/// <summary>
	/// Extends the empty frame with a single binding, Classification, which holds the unmatched
	/// input expression.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClassification  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {return cframe = cframe.addBinding(new Binding(Symbols.Classification,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)); }
	}
	/// <summary>
	/// Works like PVariableClassificationProperty, except that the segment passed to
	/// SegmentIncludes is built from seven property and field tests instead of one.
	/// </summary>
	[Serializable()]
	public class PPropertyClassificationProperty : Property
	{
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		switch(label)
		  {
		  case 0 :
		
		  	// One test value arrives as arg; a non-FALSE value returns the frame saved in
		  	// state[0], and FALSE drops it.
		  	if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
		    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    break;
		  }
		return result;
	}

	/// <summary>
	/// Registers this instance under PPropertyClassification, which is also its type symbol.
	/// </summary>
	public PPropertyClassificationProperty (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) { env = e; globals = g; type = Symbols.PPropertyClassification; env.defineVariable(Symbols.PPropertyClassification,(Flowable)this); }
	public override Flowable smatch(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
	{
	  Flowable result = null;
	  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	  // The input is bound first, then tested in env adjoined with that binding.
	  result = TestMatch(BindClassification(exp,cframe,env,globals),env,globals);
	  return result;}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestMatch  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		if (matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		result = null;
		// Same evaluation as the variable case; only the segment contents differ.
		result = IsPropertySegment (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
		if (result == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else if (result.isSingletonStream())
		 {
		  // A single non-FALSE value returns the frame with Classification bound; a single FALSE
		  // gives the empty stream.
		  if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult;
		  else result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		 }
		else { result = ((Kablok.Runtime.evaluator.streams.Flowable)result).flatmap(new GenericInternalFunction(this, 0, new Object[] { matchresult })); }
		return result;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsPropertySegment  (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Builds the list IsAPropWithLet, IsAPropWithoutLet, IsAPropWithSet, IsAPropWithGet,
		// IsAPropValueByRef, IsAPropDefault, IsAFieldWithAsNew in that order. It applies Segment
		// to that list and then SegmentIncludes to Classification and the result, and each of
		// these names must resolve at call time.
		return env.lookupVariable(Symbols.SegmentIncludes).apply(env.lookupVariable(Symbols.Classification).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.IsAPropWithLet).crossCons(env.lookupVariable(Symbols.IsAPropWithoutLet).crossCons(env.lookupVariable(Symbols.IsAPropWithSet).crossCons(env.lookupVariable(Symbols.IsAPropWithGet).crossCons(env.lookupVariable(Symbols.IsAPropValueByRef).crossCons(env.lookupVariable(Symbols.IsAPropDefault).crossCons(env.lookupVariable(Symbols.IsAFieldWithAsNew).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
	/// <summary>
	/// Binds Classification to the input on the empty frame; this frame is what TestMatch returns
	/// on success.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClassification  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {return cframe = cframe.addBinding(new Binding(Symbols.Classification,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)); }
	}
	
}
