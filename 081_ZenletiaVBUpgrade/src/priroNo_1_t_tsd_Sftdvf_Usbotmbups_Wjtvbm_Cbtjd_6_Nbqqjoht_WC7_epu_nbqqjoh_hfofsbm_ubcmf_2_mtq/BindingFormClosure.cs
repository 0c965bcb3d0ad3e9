/*
 * Rewrites expression trees for a closure atom whose behaviour is fixed by a numeric id chosen at
 * construction. apply picks one of four paths by closureid. Each path binds its single argument to
 * UpgradeSymbols.Expression in a fresh frame and adjoins that frame to the captured environment.
 * Three of the paths then run a functor matcher that binds the expression's operands to SymbolX,
 * SymbolY and, on one path, Number; on a match a result form is built by applying closures looked
 * up in the environment to argument lists assembled with crossCons, and on no match Compound.nil
 * is returned. When argument binding fails, apply gives the empty stream for CallXOperator,
 * returns any other symbol atom unchanged, and throws for everything else.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq
{
    using System;

    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;

    /// <summary>
    /// Closure atom whose apply dispatches on closureid. Its per-instance state is that id plus the
    /// environment held by the ClosureAtom base, which the methods below read as env; getcopy
    /// rebuilds the same behaviour over another environment.
    /// </summary>
    [Serializable()]
    public class BindingFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
    /// <summary>
    /// Selects the branch of apply: 3 runs the Maximum/LargeChange rewrite, 2 the DesignMode form,
    /// 1 the RightToLeft comparison and 0 the CurrentCultureLcid form. Any other value runs no
    /// binder and no body.
    /// </summary>
    public int closureid = 0;

	/// <summary>
	/// The environment goes to the base class, where apply later reads it as env; only the id is
	/// stored here.
	/// </summary>
	public BindingFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
	{
	    // construct-closure
	    closureid = cid;
	}

    /// <summary>
    /// Binder for closureid 3. It accepts an argument list of exactly one element and returns a new
    /// frame binding Expression to that element. An empty list or a list of two or more elements
    /// gives the empty stream, which apply treats as a failed call. Example: (e) yields {Expression
    /// = e}, while (e f) fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Non-nil with a nil cdr is the one-element case, the only shape accepted.
        if (( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))
        {
                 frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
return frame;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

     /// <summary>
     /// Entry for closureid 3. env must already hold the frame from BindSingleArgument, because the
     /// body reads Expression from it.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFromEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    return EvaluateConditional( env, globals );
}

/// <summary>
/// Tries two shapes of the bound expression in order. The first is a DotRef form with two operands,
/// handled as a read. The second is an AmpAssignOp form whose arguments are a DotRef pair followed
/// by one value, handled as an assignment. The first shape that matches supplies the bindings the
/// built form looks up. If an expression passes both checks, the read branch wins, because it is
/// tested first.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // lookupVariable returns a stream, and getHead takes its first element: the single
        // argument that apply bound to Expression.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr0 = env.lookupVariable( UpgradeSymbols.Expression ).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable job = null;
        // Both matchers start from this empty frame and add their operand bindings on top of it.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A DotRef form with exactly two operands, e.g. (DotRef a b), binds SymbolX = a and
            // SymbolY = b. Any other shape yields the empty stream and moves on to the AmpAssignOp
            // test.
            if( (job = MatchLetBindings(expr0, f, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// The matched frame is adjoined so that the SymbolX lookups below resolve to the operand just
// bound.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) job.getHead());
            // Any head other than Globals.FALSE counts as true, so every non-FALSE value bound to
            // IsDesignMode takes this branch.
            if ((env.lookupVariable( UpgradeSymbols.IsDesignMode ).getHead()  != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                // Builds DotOp applied to two arguments: ResArrow applied to the value of SymbolX,
                // and IdOp applied to a one-element list holding MaximumName. That list lives in
                // VbMemberAtoms.CompoundSlot013; it is created on first use and reused after that.
                // Each nested apply gets its arguments as a crossCons chain ending in
                // Compound.nil, and null for its expression parameter.
                return env.lookupVariable( UpgradeSymbols.DotOp ).apply( env.lookupVariable( UpgradeSymbols.ResArrow ).apply( env.lookupVariable( UpgradeSymbols.SymbolX ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.IdOp ).apply( VbMemberAtoms.CompoundSlot013 != null ? VbMemberAtoms.CompoundSlot013 :  (VbMemberAtoms.CompoundSlot013 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( VbMemberAtoms.MaximumName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals);
            }
            else
            {
                // Builds ParenExpr(PlusOp(MinusOp(DotOp(X, Maximum), DotOp(X, LargeChange)),
                // OneValue)), where X is ResArrow of SymbolX and each member name passes through
                // IdOp. MinusOp sits inside PlusOp, so the MinusOp form is PlusOp's first argument
                // and OneValue its second. Moving a crossCons call changes the shape of the tree
                // that is produced.
                return env.lookupVariable( UpgradeSymbols.ParenExpr ).apply( env.lookupVariable( UpgradeSymbols.PlusOp ).apply( env.lookupVariable( UpgradeSymbols.MinusOp ).apply( env.lookupVariable( UpgradeSymbols.DotOp ).apply( env.lookupVariable( UpgradeSymbols.ResArrow ).apply( env.lookupVariable( UpgradeSymbols.SymbolX ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.IdOp ).apply( VbMemberAtoms.CompoundSlot013 != null ? VbMemberAtoms.CompoundSlot013 :  (VbMemberAtoms.CompoundSlot013 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( VbMemberAtoms.MaximumName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.DotOp ).apply( env.lookupVariable( UpgradeSymbols.ResArrow ).apply( env.lookupVariable( UpgradeSymbols.SymbolX ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.IdOp ).apply( VbMemberAtoms.CompoundSlot012 != null ? VbMemberAtoms.CompoundSlot012 :  (VbMemberAtoms.CompoundSlot012 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( VbMemberAtoms.LargeChangeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals) .crossCons( (( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMemberAtoms.OneValue).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals);
            }
}


    else if( (job = MatchFunctorClause(expr0, f, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// Same layering as the read branch, now with SymbolX, SymbolY and Number bound by the AmpAssignOp
// match.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) job.getHead());
            // The same IsDesignMode test picks between a plain assignment and one whose right side
            // is wrapped in arithmetic operators.
            if ((env.lookupVariable( UpgradeSymbols.IsDesignMode ).getHead()  != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                // Builds AssignOp(DotOp(X, Maximum), ForceType(IntegerRefType(), Number)).
                // IntegerRefType is applied to an empty argument list, and Number is the value
                // that AddFrameBinding bound from the last argument.
                return env.lookupVariable( UpgradeSymbols.AssignOp ).apply( env.lookupVariable( UpgradeSymbols.DotOp ).apply( env.lookupVariable( UpgradeSymbols.ResArrow ).apply( env.lookupVariable( UpgradeSymbols.SymbolX ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.IdOp ).apply( VbMemberAtoms.CompoundSlot013 != null ? VbMemberAtoms.CompoundSlot013 :  (VbMemberAtoms.CompoundSlot013 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( VbMemberAtoms.MaximumName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.ForceType ).apply( env.lookupVariable( UpgradeSymbols.IntegerRefType ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.Number ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals);
            }
            else
            {
                // Builds AssignOp(DotOp(X, Maximum),
                // ParenExpr(MinusOp(PlusOp(ForceType(IntegerRefType(), Number), DotOp(X,
                // LargeChange)), OneValue))). Compared with the read form, the PlusOp and MinusOp
                // nesting is swapped: the LargeChange term sits under PlusOp here but under
                // MinusOp there. OneValue is the second argument of the outer operator in both
                // forms.
                return env.lookupVariable( UpgradeSymbols.AssignOp ).apply( env.lookupVariable( UpgradeSymbols.DotOp ).apply( env.lookupVariable( UpgradeSymbols.ResArrow ).apply( env.lookupVariable( UpgradeSymbols.SymbolX ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.IdOp ).apply( VbMemberAtoms.CompoundSlot013 != null ? VbMemberAtoms.CompoundSlot013 :  (VbMemberAtoms.CompoundSlot013 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( VbMemberAtoms.MaximumName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.ParenExpr ).apply( env.lookupVariable( UpgradeSymbols.MinusOp ).apply( env.lookupVariable( UpgradeSymbols.PlusOp ).apply( env.lookupVariable( UpgradeSymbols.ForceType ).apply( env.lookupVariable( UpgradeSymbols.IntegerRefType ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.Number ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.DotOp ).apply( env.lookupVariable( UpgradeSymbols.ResArrow ).apply( env.lookupVariable( UpgradeSymbols.SymbolX ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.IdOp ).apply( VbMemberAtoms.CompoundSlot012 != null ? VbMemberAtoms.CompoundSlot012 :  (VbMemberAtoms.CompoundSlot012 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( VbMemberAtoms.LargeChangeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals) .crossCons( (( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMemberAtoms.OneValue).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals);
            }
}
else
{
// Neither shape matched, so no rewrite is produced and Compound.nil is returned.
job = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
   /// <summary>
   /// Matcher for the assignment shape. It checks that exp has functor AmpAssignOp and, if so,
   /// walks the argument list.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
 // A null result means the functor did not match. On success the returned expression replaces exp
 // and is treated as a Compound.
 if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpAssignOp)) != null    )
        {
            // Only the cdr, the argument list without the functor, is passed on.
            return MapOverArguments( ((  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr , cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

     /// <summary>
     /// Matches the first argument as a DotRef pair, then chains the remaining arguments through
     /// flatmap. Each frame that the pair match yields reaches call as arg with label 0, which goes
     /// on to bind Number from the rest of the list. An empty argument list gives the empty stream.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapOverArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
 if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            // state carries exp.cdr, env and globals in that order, and call reads them back as
            // state[0], state[1] and state[2]. The array layout and the label 0 must stay in step
            // with the switch in call.
            return MatchBindingPair(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0,new object[]{ exp.cdr, env, globals }));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
 /// <summary>
 /// Continuation step for the assignment shape. It requires exactly one remaining argument and adds
 /// a Number binding for it to the frame from the DotRef match. Example: for arguments ((DotRef a
 /// b) v) this receives (v) and the frame {SymbolX = a, SymbolY = b}, and returns that frame
 /// extended with Number = v. If the remaining list is (v w) or empty, the result is the empty
 /// stream.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFrameBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))
        {
                 // The frame returned by addBinding is what gets returned, so the Number binding
                 // sits on top of the operand bindings.
                 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Number, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

 /// <summary>
 /// Applies the DotRef check to the first argument of an AmpAssignOp form, starting from the empty
 /// frame passed down from EvaluateConditional.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
 if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.DotRef)) != null    )
        {
            return BindPairToFrame( ((  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr , cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

     /// <summary>
     /// Binds the two operands of a DotRef form in a frame extended from cframe: the first to
     /// SymbolX and the second to SymbolY. Length must be exactly 2, so both (a) and (a b c) give
     /// the empty stream.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
 if ( exp.Length() == 2 )
        {
            // The returned frame is kept, so the SymbolY binding below is added on top of this
            // one.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
            exp = exp.cdr; // consume the argument being curried
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
            exp = exp.cdr; // consume the argument being curried
            return cframe;
        }
        else
        {
            // too-many-or-few args
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
     /// <summary>
     /// DotRef check for the read shape. On success only its operands, the cdr, go on to
     /// BindLetPair.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLetBindings(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
 if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.DotRef)) != null    )
        {
            return BindLetPair( ((  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr , cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

 /// <summary>
 /// Same binding rule as BindPairToFrame: operands (a b) return cframe plus SymbolX = a and SymbolY
 /// = b.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLetPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
 if ( exp.Length() == 2 )
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
            exp = exp.cdr; // consume the argument being curried
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
            exp = exp.cdr; // consume the argument being curried
            return cframe;
        }
        else
        {
            // too-many-or-few args
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
     /// <summary>
     /// Binder for closureid 2. Like the other binders, it needs a one-element argument list and
     /// binds that element to Expression in a new frame; any other length gives the empty stream.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))
        {
                 frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
return frame;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

     /// <summary>
     /// Entry for closureid 2. env already contains the Expression binding added by apply.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    return EvaluateSecondFormBody( env, globals );
}

/// <summary>
/// Builds NotOp(DotOp(ThisExpr(), IdOp(DesignModeName))) when the pass-through step returns
/// something other than the empty stream. The shape of the expression is not examined and no
/// operand bindings are made.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondFormBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // expr0 is read only to be handed to PassThroughFrame, which does not look at it.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr0 = env.lookupVariable( UpgradeSymbols.Expression ).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable job = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // PassThroughFrame returns the PairFrame.nil given here, so the frame adjoined below
            // adds no bindings.
            if( (job = PassThroughFrame(expr0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) job.getHead());
            // ThisExpr is applied to an empty argument list. DesignModeName comes from the
            // one-element list in VbMemberAtoms.CompoundSlot017, which is built on first use and
            // reused after that.
            return env.lookupVariable( UpgradeSymbols.NotOp ).apply( env.lookupVariable( UpgradeSymbols.DotOp ).apply( env.lookupVariable( UpgradeSymbols.ThisExpr ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.IdOp ).apply( VbMemberAtoms.CompoundSlot017 != null ? VbMemberAtoms.CompoundSlot017 :  (VbMemberAtoms.CompoundSlot017 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( VbMemberAtoms.DesignModeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals);
}
else
{
job = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
} 
   /// <summary>
   /// Accepts any expression and returns cframe unchanged. It stands in the position where the
   /// other paths run a functor check.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    { return cframe;
    }

     /// <summary>
     /// Binder for closureid 1, with the same one-element rule as the other binders.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))
        {
                 frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
return frame;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

     /// <summary>
     /// Entry for closureid 1. env already contains the Expression binding added by apply.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    return EvaluateTailFormBody( env, globals );
}

/// <summary>
/// Requires a DotRef form with two operands, then builds EqualityOp(DotOp(ThisExpr(),
/// IdOp(RightToLeftName)), IdOp(RightToLeftYesValue)).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailFormBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr0 = env.lookupVariable( UpgradeSymbols.Expression ).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable job = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Example: (DotRef a b) matches and binds SymbolX = a and SymbolY = b. A DotRef form
            // with one or three operands, or any other functor, falls to the else branch.
            if( (job = MatchTailForm(expr0, f, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) job.getHead());
            // Both IdOp arguments are cached one-element lists: CompoundSlot028 holds
            // RightToLeftName and CompoundSlot027 holds RightToLeftYesValue. Each is built on
            // first use and reused after that.
            return env.lookupVariable( UpgradeSymbols.EqualityOp ).apply( env.lookupVariable( UpgradeSymbols.DotOp ).apply( env.lookupVariable( UpgradeSymbols.ThisExpr ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.IdOp ).apply( VbMemberAtoms.CompoundSlot028 != null ? VbMemberAtoms.CompoundSlot028 :  (VbMemberAtoms.CompoundSlot028 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( VbMemberAtoms.RightToLeftName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals) .crossCons( env.lookupVariable( UpgradeSymbols.IdOp ).apply( VbMemberAtoms.CompoundSlot027 != null ? VbMemberAtoms.CompoundSlot027 :  (VbMemberAtoms.CompoundSlot027 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( VbMemberAtoms.RightToLeftYesValue, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) .crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals);
}
else
{
// An expression that fails the DotRef match gets Compound.nil instead of a rewrite.
job = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
} 
   /// <summary>
   /// DotRef check for closureid 1. The operand list goes to BindTailPair.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
 if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.DotRef)) != null    )
        {
            return BindTailPair( ((  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr , cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

 /// <summary>
 /// Same two-operand rule as BindLetPair. For example, (a b) binds SymbolX = a and SymbolY = b, and
 /// any other length fails.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
 if ( exp.Length() == 2 )
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
            exp = exp.cdr; // consume the argument being curried
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
            exp = exp.cdr; // consume the argument being curried
            return cframe;
        }
        else
        {
            // too-many-or-few args
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
     /// <summary>
     /// Binder for closureid 0, with the same one-element rule as the other binders.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))
        {
                 frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
return frame;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

     /// <summary>
     /// Entry for closureid 0. env already contains the Expression binding added by apply.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFinalForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    return EvaluateFinalFormBody( env, globals );
}

/// <summary>
/// On a DotRef match with two operands, returns IdOp applied to the cached list holding
/// CurrentCultureLcidName; the built form does not reference the matched operands. Without a match,
/// the result is Compound.nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFinalFormBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr0 = env.lookupVariable( UpgradeSymbols.Expression ).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable job = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if( (job = MatchFinalForm(expr0, f, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) job.getHead());
            // CompoundSlot029 is created on the first call and shared by later calls.
            return env.lookupVariable( UpgradeSymbols.IdOp ).apply( VbMemberAtoms.CompoundSlot029 != null ? VbMemberAtoms.CompoundSlot029 :  (VbMemberAtoms.CompoundSlot029 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( VbMemberAtoms.CurrentCultureLcidName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}
else
{
job = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
} 
   /// <summary>
   /// DotRef check for closureid 0. The operand list goes to BindFinalPair.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
 if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.DotRef)) != null    )
        {
            return BindFinalPair( ((  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr , cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

 /// <summary>
 /// Same two-operand rule as the other pair binders: exactly two operands, bound to SymbolX then
 /// SymbolY.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
 if ( exp.Length() == 2 )
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
            exp = exp.cdr; // consume the argument being curried
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
            exp = exp.cdr; // consume the argument being curried
            return cframe;
        }
        else
        {
            // too-many-or-few args
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }


        #region DelayedCallInterface Members

        /// <summary>
        /// Continuation entry for the GenericInternalFunction built in MapOverArguments. Label 0
        /// resumes with AddFrameBinding, taking the remaining arguments, env and globals from state
        /// and the frame from the DotRef match as arg. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval =null;
        switch(label)
        {
        case 0:
        // arg is cast to Frame because the elements of the stream from MatchBindingPair are the
        // frames built by BindPairToFrame.
        return AddFrameBinding( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));

        default:
        break;
        }
        return retval;
        }
        #endregion

    #region Closure Members

    /// <summary>
    /// Runs the binder for closureid over args, using the environment captured at construction. If
    /// the binder succeeds, it evaluates the matching body in that environment extended with the
    /// binder's frame. The exp parameter is used only on the failure path below.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ehead = null;
        {
            // Each case pairs a binder with its evaluator; the binder must succeed before the body
            // runs, because the body reads Expression from the adjoined frame.
            switch(closureid)
            {
case 3:
                // For example, args (e) gives a frame {Expression = e}, while (e f) leaves ehead
                // as the empty stream and skips the body.
                ehead = BindSingleArgument(args, env, globals);
                if( ehead != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
                {
                    // getHead takes the frame the binder returned, and adjoin layers it onto the
                    // captured environment.
                    res = EvaluateFromEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ehead.getHead()), globals);
                }
            break;
            case 2:
                ehead = BindFirstOperand(args, env, globals);
                if( ehead != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
                {
                    res = EvaluateSecondForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ehead.getHead()), globals);
                }
            break;
            case 1:
                ehead = BindHeadArgument(args, env, globals);
                if( ehead != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
                {
                    res = EvaluateTailForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ehead.getHead()), globals);
                }
            break;
            case 0:
                ehead = BindTailArgument(args, env, globals);
                if( ehead != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
                {
                    res = EvaluateFinalForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ehead.getHead()), globals);
                }
            break;
            default:
            break;
            }
        }
        // The binder rejected args because the list did not have exactly one element, so exp is
        // handled instead of producing a rewrite.
        if( ehead == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
        {

            // Reference comparison with the CallXOperator symbol. A match yields the empty stream
            // rather than a value.
            if(exp == UpgradeSymbols.CallXOperator )
            {
                res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
            {
                // Any other symbol atom is passed back as it is.
                res = exp;
            }
            else
            {
                // Anything that is not a symbol atom raises OutOfTheLanguageException carrying
                // exp.
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
        }

        return res;
    }

     /// <summary>
     /// Creates a closure with the same closureid bound to the given environment. globals is passed
     /// as null; the constructor stores only the id and hands the environment to the base.
     /// </summary>
     public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
     {
        return new BindingFormClosure( closureid, env, null );
     }
    #endregion
}
}
