/*
 * Builds syntax trees for data-binding declarations through one pattern-matching closure type,
 * where closureid picks which of five match-and-build bodies apply runs. Each body first matches
 * its argument list into a Frame, or gets KStream.theEmptyStream on failure. It then evaluates in
 * the closure's environment extended by that frame, building trees from keyword constructors
 * looked up in the environment. Deferred steps come back through call, which dispatches on an
 * integer label stored in a GenericInternalFunction or GenericPromise together with the state
 * array that step needs. Two bodies check the switchable feature manager for the ADO and RDO
 * common features and emit output only when neither is on, and bodies map new BindingStream
 * instances with other ids over list elements via the MapSegment variable.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Evaluation4
{
	[Serializable()]
	public class BindingStream : ClosureAtom
	{
		/// <summary>
		/// Selects the body that apply runs: 0 declarations, 1 element, 2 bindings declaration, 3
		/// dispose call, 4 constant false; getcopy keeps it.
		/// </summary>
		public int closureid = 0;
    public BindingStream(int cid,Environment env, Globals globals)
      :base(env)
      {
      	closureid = cid;
      }
	/// <summary>
	/// Accepts exactly two arguments and binds neither, so body 4 sees only the captured
	/// environment; any other length gives the empty stream, meaning no match.
	/// </summary>
	public Flowable MatchIgnoredPairArgs(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp.Length() == 2)
		{
			exp = exp.cdr;
			exp = exp.cdr;
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body for closure 4: yields false whatever the environment holds.
	/// </summary>
	public Flowable EvaluateFalse(Environment env, Globals globals)
	{
return Globals.FALSE;
	} // end of EvaluateFalse
	/// <summary>
	/// Matches exactly two arguments, binding the first as Declarations and the second as
	/// DimNewDataBindingsCollection; any other length gives no match.
	/// </summary>
	public Flowable MatchDeclarationsAndBindings(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp.Length() == 2)
		{
			frame = frame.addBinding(new Binding(GeneratorSymbols.DeclarationsSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(GeneratorSymbols.DimNewDataBindingsCollectionSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body for closure 2: returns a Segment holding the Declarations elements followed by an extra
	/// part that exists only when both feature checks answer false.
	/// </summary>
	public Flowable BuildDataBindingsDeclaration(Environment env, Globals globals)
	{
		Flowable v0 = env.lookupVariable(GeneratorSymbols.SegmentSymbol);
		Flowable v1 = env.lookupVariable(GeneratorSymbols.DeclarationsSymbol);
		// Asks whether the ADO common feature is on; label 5 continues in OnAdoFeatureForBindings,
		// which falls back to the RDO check, so if_pred0 carries the ADO answer or, if that is
		// false, the RDO answer.
		Flowable v2 = MUtils.the_sexecuting(GeneratorSymbols.IsFeatureOnSymbol, env.lookupVariable(GeneratorSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(GeneratorSymbols.SwFeatureAdoCommonSymbol).crossCons(Compound.nil), null, globals);
		int label2 = 5;
		Object[] state2 = new Object[2];
		state2[0] = env;
		state2[1] = globals;
		Flowable if_pred0 = v2.flatmap(new GenericInternalFunction(this, label2, state2));
		Flowable v4;
		// Negates the combined check: v4 is TRUE only when both features answered false.
		if (if_pred0.getHead() != Globals.FALSE)
		{
			Flowable v3 = Globals.FALSE;
			v4 = v3;
		}
		else
		{
			v4 = Globals.TRUE;
		}
		Flowable if_pred1 = v4;
		Flowable v10;
		if (if_pred1.getHead() != Globals.FALSE)
		{
			Flowable v5 = env.lookupVariable(GeneratorSymbols.SegmentSymbol);
			Flowable v6 = env.lookupVariable(GeneratorSymbols.BlankLineKeywordSymbol);
			Compound v7;
			// The one-element list holding BindingAtoms.OneValue is built once, stored in
			// BindingAtoms.CachedCompoundTwo, shared by every later call, and reused below for the
			// trailing blank line.
			if (BindingAtoms.CachedCompoundTwo != null)
			{
				v7 = BindingAtoms.CachedCompoundTwo;
			}
			else
			{
				v7 = new Compound(BindingAtoms.OneValue,Compound.nil);
				BindingAtoms.CachedCompoundTwo = v7;
			}

			Flowable v8 = v6.apply(v7, null, globals);
			Flowable v9 = env.lookupVariable(GeneratorSymbols.VbSubDeclKeywordSymbol);
			// Modifier segment for the generated sub, holding Overrides then Protected, in that
			// order.
			Flowable v11 = env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(env.lookupVariable(GeneratorSymbols.OverridesModifierKeywordSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(GeneratorSymbols.ProtectedModifierKeywordSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			Flowable v12 = env.lookupVariable(GeneratorSymbols.VoidKeywordSymbol).apply(Compound.nil, null, globals);
			StringAtom v13 = BindingAtoms.OnClosingEvent;
			Flowable v14 = env.lookupVariable(GeneratorSymbols.SegmentSymbol);
			Flowable v15 = env.lookupVariable(GeneratorSymbols.VbArgKeywordSymbol);
			BooleanAtom v16 = Globals.FALSE;
			Flowable v17 = env.lookupVariable(GeneratorSymbols.ConstructorKeywordSymbol);
			Compound v18;
			if (BindingAtoms.CachedCompoundOne != null)
			{
				v18 = BindingAtoms.CachedCompoundOne;
			}
			else
			{
				v18 = new Compound(BindingAtoms.CancelEventArgsType,Compound.nil);
				BindingAtoms.CachedCompoundOne = v18;
			}

			// Builds the sub declaration from modifiers, Void, the name
			// BindingAtoms.OnClosingEvent, a parameter Segment with one VbArg of FALSE, a
			// Constructor of BindingAtoms.CancelEventArgsType and BindingAtoms.EventParameter, an
			// empty Segment, and a Seq whose items come from mapping a closure 3, which builds
			// Dispose calls, over DimNewDataBindingsCollection.
			Flowable v19 = v9.apply(v11.crossCons(v12.crossCons(v13.crossCons(v14.apply(v15.apply(v16.crossCons(v17.apply(v18, null, globals).crossCons(BindingAtoms.EventParameter.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(GeneratorSymbols.SeqKeywordSymbol).apply(env.lookupVariable(GeneratorSymbols.MapSegmentSymbol).apply(new BindingStream(3,env,globals).crossCons(env.lookupVariable(GeneratorSymbols.DimNewDataBindingsCollectionSymbol).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals);
			Flowable v20 = env.lookupVariable(GeneratorSymbols.BlankLineKeywordSymbol);
			Compound v21;
			if (BindingAtoms.CachedCompoundTwo != null)
			{
				v21 = BindingAtoms.CachedCompoundTwo;
			}
			else
			{
				v21 = new Compound(BindingAtoms.OneValue,Compound.nil);
				BindingAtoms.CachedCompoundTwo = v21;
			}

			// Puts the sub between two blank lines inside one Segment.
			v10 = v5.apply(v8.crossCons(v19.crossCons(v20.apply(v21, null, globals).crossCons(Compound.nil))), null, globals);
		}
		else
		{
			// When either feature is on, the extra part is an empty Segment, so only the
			// declarations remain.
			v10 = env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
		}
		// crossAppend splices the Declarations elements and then v10 into one argument list
		// instead of nesting them.
		return v0.apply(v1.crossAppend(v10.crossAppend(Compound.nil)), null, globals);
	} // end of BuildDataBindingsDeclaration
	/// <summary>
	/// Continuation for label 5, receiving the ADO answer. A symbolic answer cannot be decided and
	/// throws. A false answer chains the RDO check under label 4, and any other value is passed on
	/// as the result.
	/// </summary>
	public Flowable OnAdoFeatureForBindings(Sexp arg, Environment env, Globals globals)
	{
		if (arg.symbolicP())
		{
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE)
		{
			Flowable v26 = MUtils.the_sexecuting(GeneratorSymbols.IsFeatureOnSymbol, env.lookupVariable(GeneratorSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(GeneratorSymbols.SwFeatureRdoCommonSymbol).crossCons(Compound.nil), null, globals);
			int label27 = 4;
			Object[] state27 = new Object[2];
			state27[0] = env;
			state27[1] = globals;
			return v26.flatmap(new GenericInternalFunction(this, label27, state27));
		}
		else
		{
			return arg;
		}
	}
	/// <summary>
	/// Continuation for label 4: rejects a symbolic answer and otherwise returns the RDO answer
	/// unchanged, so FALSE stays FALSE.
	/// </summary>
	public Flowable OnRdoFeatureForBindings(Sexp arg, Environment env, Globals globals)
	{
		if (arg.symbolicP())
		{
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE)
		{
			return Globals.FALSE;
		}
		else
		{
			return arg;
		}
	}
	/// <summary>
	/// Matches a list of exactly one element and binds it as Identifier; an empty or longer list
	/// gives no match.
	/// </summary>
	public Flowable MatchIdentifierArg(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			frame = frame.addBinding(new Binding(GeneratorSymbols.IdentifierSymbol, (Flowable) exp.car));
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body for closure 3: builds Call(Dot(Id(Identifier), Id(BindingAtoms.DisposeName))), with the
	/// one-element list around DisposeName cached in BindingAtoms.CachedCompoundSix.
	/// </summary>
	public Flowable BuildDisposeCall(Environment env, Globals globals)
	{
		Flowable v30 = env.lookupVariable(GeneratorSymbols.CallKeywordSymbol);
		Flowable v31 = env.lookupVariable(GeneratorSymbols.DotKeywordSymbol);
		Flowable v32 = env.lookupVariable(GeneratorSymbols.IdKeywordSymbol).apply(env.lookupVariable(GeneratorSymbols.IdentifierSymbol).crossCons(Compound.nil), null, globals);
		Flowable v33 = env.lookupVariable(GeneratorSymbols.IdKeywordSymbol);
		Compound v34;
		if (BindingAtoms.CachedCompoundSix != null)
		{
			v34 = BindingAtoms.CachedCompoundSix;
		}
		else
		{
			v34 = new Compound(BindingAtoms.DisposeName,Compound.nil);
			BindingAtoms.CachedCompoundSix = v34;
		}

		return v30.apply(v31.apply(v32.crossCons(v33.apply(v34, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// Matches a list of exactly one element and binds it as Declarations.
	/// </summary>
	public Flowable MatchDeclarationsArg(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			frame = frame.addBinding(new Binding(GeneratorSymbols.DeclarationsSymbol, (Flowable) exp.car));
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body for closure 0: runs the same ADO-then-RDO check as BuildDataBindingsDeclaration,
	/// through labels 3 and 2.
	/// </summary>
	public Flowable EvaluateDeclarations(Environment env, Globals globals)
	{
		Flowable v6 = MUtils.the_sexecuting(GeneratorSymbols.IsFeatureOnSymbol, env.lookupVariable(GeneratorSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(GeneratorSymbols.SwFeatureAdoCommonSymbol).crossCons(Compound.nil), null, globals);
		int label7 = 3;
		Object[] state7 = new Object[2];
		state7[0] = env;
		state7[1] = globals;
		Flowable if_pred3 = v6.flatmap(new GenericInternalFunction(this, label7, state7));
		Flowable v36;
		if (if_pred3.getHead() != Globals.FALSE)
		{
			Flowable v35 = Globals.FALSE;
			v36 = v35;
		}
		else
		{
			v36 = Globals.TRUE;
		}
		Flowable if_pred5 = v36;
		// When either feature is on, returns an empty Segment; otherwise maps a closure 1 over
		// Declarations, so EvaluateElement renders each declaration.
		if (if_pred5.getHead() == Globals.FALSE)
		{
			return env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
		}
		else
		{
			return env.lookupVariable(GeneratorSymbols.MapSegmentSymbol).apply(new BindingStream(1,env,globals).crossCons(env.lookupVariable(GeneratorSymbols.DeclarationsSymbol).crossCons(Compound.nil)), null, globals);
		}
	}
	/// <summary>
	/// Continuation for label 3: throws on a symbolic answer, chains the RDO check under label 2
	/// when ADO answered false, and otherwise passes the answer on.
	/// </summary>
	public Flowable OnAdoFeatureForDeclarations(Sexp arg, Environment env, Globals globals)
	{
		if (arg.symbolicP())
		{
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE)
		{
			Flowable v23 = MUtils.the_sexecuting(GeneratorSymbols.IsFeatureOnSymbol, env.lookupVariable(GeneratorSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(GeneratorSymbols.SwFeatureRdoCommonSymbol).crossCons(Compound.nil), null, globals);
			int label24 = 2;
			Object[] state24 = new Object[2];
			state24[0] = env;
			state24[1] = globals;
			return v23.flatmap(new GenericInternalFunction(this, label24, state24));
		}
		else
		{
			return arg;
		}
	}
	/// <summary>
	/// Continuation for label 2: rejects a symbolic answer and otherwise returns it unchanged.
	/// </summary>
	public Flowable OnRdoFeatureForDeclarations(Sexp arg, Environment env, Globals globals)
	{
		if (arg.symbolicP())
		{
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE)
		{
			return Globals.FALSE;
		}
		else
		{
			return arg;
		}
	}
	/// <summary>
	/// Matches a list of exactly one element and binds it as Element.
	/// </summary>
	public Flowable MatchElementArg(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			frame = frame.addBinding(new Binding(GeneratorSymbols.ElementSymbol, (Flowable) exp.car));
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body for closure 1: forces all solutions of the At variable first, then delegates to
	/// BuildElementName.
	/// </summary>
	public Flowable EvaluateElement(Environment env, Globals globals)
	{
    env.lookupVariable(GeneratorSymbols.AtSymbol).forceAllSolutions();
    return BuildElementName(env,globals);
	} // end of EvaluateElement
/// <summary>
/// Uses only the first solution of Element. If it matches a DimList, the first match frame is
/// adjoined and the result is Segment(Name); otherwise the result is an empty Segment.
/// </summary>
public Flowable BuildElementName(Environment env, Globals globals) {
    Sexp v37 = env.lookupVariable(GeneratorSymbols.ElementSymbol).getHead();
    Flowable v38 = null;
    Frame v39 = PairFrame.nil;
    if ((v38 = MatchDimList(v37,v39,env,globals)) != KStream.theEmptyStream) {
      env = env.adjoin((Frame)v38.getHead());
      return env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(Compound.nil),null,globals);
    } else {
      v38 = PairFrame.nil;
      env = env.adjoin((Frame)v38.getHead());
      return env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(Compound.nil,null,globals);
    }
  }

	/// <summary>
	/// Requires the functor DimList, then matches its arguments with the segment matcher.
	/// </summary>
	public Flowable MatchDimList(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) GeneratorSymbols.DimListSymbol)) != null)
		{
			return MatchDimListArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Starts the segment at the first argument with the scan position there too, so Modifiers
	/// begins empty.
	/// </summary>
	public Flowable MatchDimListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchDimListSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches any leading items as Modifiers followed by one final DimNew. For (DimList a b D),
	/// the lists [a,b,D] and [b,D] fail because more than one element remains; at [D] the match
	/// succeeds with Modifiers covering a b and Name taken from D.
	/// </summary>
	public Flowable MatchDimListSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame staticframe = cframe;
		Flowable v43 = null;
		SegmentAtom section = new SegmentAtom(iseg,exp);
		// The binding holds the section object itself, so each later setEnd widens what Modifiers
		// covers without rebinding.
		cframe = cframe.addBinding(new Binding(GeneratorSymbols.ModifiersSymbol, (Flowable) section));
		while (exp != Compound.nil)
		{
			if ((v43 = MatchSingleDimNew(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				Flowable v44 = v43;
				int label45 = 1;
				Object[] state45 = new Object[5];
				state45[0] = exp;
				state45[1] = iseg;
				state45[2] = staticframe;
				state45[3] = env;
				state45[4] = globals;
				// On a match, the results are interleaved with a label 1 promise that resumes one
				// element further using the frame from before Modifiers was bound; since a DimNew
				// matches only as the last element, that resumed search starts at the end and adds
				// nothing.
				return v44.interleave(new GenericPromise(this, label45, state45));
			}
			exp = exp.cdr;
			section.setEnd(exp);
		}
		// exp is nil here, so this returns the empty stream.
		return MatchSingleDimNew(exp, cframe, env, globals);
	}
	/// <summary>
	/// Succeeds only when exactly one element remains and that element is a DimNew.
	/// </summary>
	public Flowable MatchSingleDimNew(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			return MatchDimNew(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchDimNew(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) GeneratorSymbols.DimNewSymbol)) != null)
		{
			return MatchDimNewArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The first argument must match a TypeRef; label 0 then hands the remaining arguments and each
	/// resulting frame to BindDimNewName.
	/// </summary>
	public Flowable MatchDimNewArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			int label50 = 0;
			Object[] state50 = new Object[3];
			state50[0] = exp.cdr;
			state50[1] = env;
			state50[2] = globals;
			return MatchTypeRef(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, label50, state50));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Exactly one remaining argument becomes Name in the frame produced by the TypeRef match; more
	/// or fewer give no match.
	/// </summary>
	public Flowable BindDimNewName(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.NameSymbol, (Flowable) exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchTypeRef(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) GeneratorSymbols.TypeRefSymbol)) != null)
		{
			return MatchTypeRefArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// TypeRef needs a single argument equal under equalp to BindingAtoms.BindingCollectionName; it
	/// binds nothing and returns the incoming frame.
	/// </summary>
	public Flowable MatchTypeRefArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(BindingAtoms.BindingCollectionName))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Resumes a deferred step: the label picks the method, and state holds the values captured when
/// the function or promise was made. arg is the value from the stream being flat-mapped; the label
/// 1 promise does not use it.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg) {
    Flowable v40 = null;
    switch (label) {
      case 5: v40 = OnAdoFeatureForBindings(arg,(Environment) state[0],(Globals) state[1]); break;
      case 4: v40 = OnRdoFeatureForBindings(arg,(Environment) state[0],(Globals) state[1]); break;
      case 3: v40 = OnAdoFeatureForDeclarations(arg,(Environment) state[0],(Globals) state[1]); break;
      case 2: v40 = OnRdoFeatureForDeclarations(arg,(Environment) state[0],(Globals) state[1]); break;
      case 1: v40 = MatchDimListSegment(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]); break;
      case 0: v40 = BindDimNewName((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break;
    }
    return v40;
  }
/// <summary>
/// Runs the body for closureid when its matcher accepts args, adjoining the head of the returned
/// frame stream to the captured environment.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    Flowable v42 = null;
    Flowable v41 = null;
    switch (closureid) {
      case 3: v41 = MatchIdentifierArg(args,env,globals);
        if (v41 != KStream.theEmptyStream)
          v42 = BuildDisposeCall(env.adjoin((Frame)v41.getHead()),globals);
        break;
      case 1: v41 = MatchElementArg(args,env,globals);
        if (v41 != KStream.theEmptyStream)
          v42 = EvaluateElement(env.adjoin((Frame)v41.getHead()),globals);
        break;
      case 4: v41 = MatchIgnoredPairArgs(args,env,globals);
        if (v41 != KStream.theEmptyStream)
          v42 = EvaluateFalse(env.adjoin((Frame)v41.getHead()),globals);
        break;
      case 2: v41 = MatchDeclarationsAndBindings(args,env,globals);
        if (v41 != KStream.theEmptyStream)
          v42 = BuildDataBindingsDeclaration(env.adjoin((Frame)v41.getHead()),globals);
        break;
      case 0: v41 = MatchDeclarationsArg(args,env,globals);
        if (v41 != KStream.theEmptyStream)
          v42 = EvaluateDeclarations(env.adjoin((Frame)v41.getHead()),globals);
        break;
    }
    // When nothing matched, CallXOperatorSymbol gets the empty stream, any other symbol is
    // returned unchanged, and anything else throws OutOfTheLanguageException.
    if (v41 == KStream.theEmptyStream) {
      if (exp == GeneratorSymbols.CallXOperatorSymbol) {
        v42 = KStream.theEmptyStream;
      } else if (exp is SymbolAtom) {
        v42 = exp;
      } else {
        throw new OutOfTheLanguageException(exp);
      }
    }
    return v42;
  }
/// <summary>
/// Recreates this closure on another environment with the same closureid; globals is passed as null
/// because the constructor does not read it.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
    return new BindingStream(this.closureid,env,(Globals)null);  }
	} // end of class BindingStream
}
