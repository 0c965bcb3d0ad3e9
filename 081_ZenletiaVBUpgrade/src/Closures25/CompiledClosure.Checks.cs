/*
 * Solves goal lists made of label and goto forms over a frame of bindings, and runs a fixed series
 * of declaration checks for a query. A goto form binds XSymbol to its single argument in a new
 * frame. A label form succeeds only when XSymbol's first value equals its single argument.
 * SolveBody walks the goal list, binding S3 to a segment that grows as goals are skipped, and
 * SolveGoals chains each head goal into the rest through flatmap. EvaluateQuery runs the check
 * helpers and, depending on their TRUE or FALSE results, evaluates the matching declarations.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.Closures25 {
public partial class CompiledClosure : ClosureAtom {

    /// <summary>
    /// Tries each suffix of exp in turn. On the first suffix whose goals give a non-empty stream,
    /// it interleaves those results with a promise that carries the original frame, so later
    /// suffixes are solved lazily.
    /// </summary>
    public Flowable  SolveBody( Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals) {
        Frame  startingFrame = cframe;
        Flowable  flowableFirstValue = null;
        SegmentAtom  segmentAtom = new SegmentAtom(iseg, exp);
        // S3 holds a segment from iseg to the current suffix; startingFrame keeps the frame
        // without this binding for the promise.
        cframe = cframe.addBinding(new Binding( SymbolRegistry.S3,  segmentAtom));

        while (exp != Compound.nil) {
            if ((flowableFirstValue = SolveGoals(exp, cframe, env, globals)) != KStream.theEmptyStream)
                return flowableFirstValue.interleave(new GenericPromise( this, 1, exp, iseg,
                               startingFrame, env, globals ));
                               
            exp = exp.cdr;
            // Moving the segment end in place keeps the S3 binding in cframe pointing at the
            // suffix now being tried.
            segmentAtom.setEnd(exp);
        }
        // Here exp is nil, so this yields the empty stream.
        return SolveGoals(exp, cframe, env, globals);
    }

    public Flowable  SolveGoals( Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
        // The head goal's frames are flatmapped into a function that carries the remaining goals;
        // a nil list gives the empty stream.
        if (exp != Compound.nil)
            return SolveFunctorCall( exp.car,  cframe,  env,  globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
        else
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds S4 to a segment running from exp to nil and returns the extended frame as the single
    /// result.
    /// </summary>
    public Flowable  Solve( Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
        return BindSegment( exp,  exp,  cframe,  env,  globals);
    }

    public Flowable  BindSegment( Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals) {
        return cframe = cframe.addBinding(new Binding(  SymbolRegistry.S4,
                                new SegmentAtom( exp, Compound.nil)));
    }

    public Flowable  SolveFunctorCall( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
        // Only a label form is checked; anything else fails with the empty stream.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.LabelMarker)) != null)
            return UnifyFirstValue( ((Compound)exp).cdr,  cframe,  env,  globals);
        else
            return KStream.theEmptyStream;
    }
    public Flowable  UnifyFirstValue( Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
        // Fails unless exactly one argument is given and it is equalp to XSymbol's first value.
        // Short-circuiting skips the binding lookup for nil or multi-argument lists. For example,
        // (label a) passes only if XSymbol's first value is a.
        if (exp == Compound.nil || exp.cdr != Compound.nil
                || !cframe.getBinding( SymbolRegistry.XSymbol).firstValue().equalp(exp.car))
           return KStream.theEmptyStream;
        else
           return cframe;
    }

    public Flowable  SolveSpecialForm( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
        // Accepts only a goto form and hands its argument list to BindArgument.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.GotoMarker)) != null)
            return BindArgument( ((Compound)exp).cdr,  cframe,  env,  globals);
        else
            return KStream.theEmptyStream;
    }

    public Flowable  BindArgument( Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
        // Exactly one argument is required; the new frame binding XSymbol to it is the only
        // result.
        if (exp != Compound.nil && exp.cdr == Compound.nil){
           cframe = cframe.addBinding(new Binding( SymbolRegistry.XSymbol, exp.car));
           return cframe;}
        else
           return KStream.theEmptyStream;
    }

    public Flowable  EvaluateQuery( Environment  env, Globals  globals) {
        // Each step is forced to all solutions so its effects happen before the next step starts.
        env.lookupVariable( SymbolRegistry.CheckCaseSensitiveName).apply(Compound.nil,null,globals).forceAllSolutions();
        // In the next three statements, a FALSE check skips the declaration and yields TRUE;
        // otherwise SkeletonEval runs on GetDecl, SetDecl and LetDecl, in that order.
        MUtils.the_sexecuting( SymbolRegistry.CheckImplementingMemberToPreprocess,env.lookupVariable( SymbolRegistry.InterfacesManager)).apply(env.lookupVariable( SymbolRegistry.NameSymbol).crossCons(Compound.nil),null,globals).forceAllSolutions();
        ((CheckThirdHead(env, globals).getHead()==Globals.FALSE)?Globals.TRUE:(MUtils.the_sexecuting( SymbolRegistry.SkeletonEval,env.lookupVariable( SymbolRegistry.GetDecl))).apply(Compound.nil,null,globals)).forceAllSolutions();
        ((CheckSecondHead(env, globals).getHead()==Globals.FALSE)?Globals.TRUE:(MUtils.the_sexecuting( SymbolRegistry.SkeletonEval,env.lookupVariable( SymbolRegistry.SetDecl))).apply(Compound.nil,null,globals)).forceAllSolutions();
        ((CheckHeadMatches(env, globals).getHead()==Globals.FALSE)?Globals.TRUE:(MUtils.the_sexecuting( SymbolRegistry.SkeletonEval,env.lookupVariable( SymbolRegistry.LetDecl))).apply(Compound.nil,null,globals)).forceAllSolutions();
        // For a non-indexer this returns TRUE. Otherwise it passes PpinfoAddIndexerName one
        // argument: the StringAppend of the current module name, the dot separator and the name.
        return env.lookupVariable( SymbolRegistry.IsIndexer).apply(Compound.nil,null,globals).getHead()==Globals.FALSE?Globals.TRUE:env.lookupVariable( SymbolRegistry.PpinfoAddIndexerName).apply(env.lookupVariable( SymbolRegistry.StringAppend).apply(env.lookupVariable( SymbolRegistry.CurrentModuleName).crossCons(( (InteropAtoms.DotSeparator)).crossCons(env.lookupVariable( SymbolRegistry.NameSymbol).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil),null,globals);
    }

    public Flowable  CheckHeadMatches( Environment  env, Globals  globals) {
        // Tests the head of LetDecl's value against an empty frame and reduces the result to TRUE
        // or FALSE.
        Sexp exprValue = env.lookupVariable( SymbolRegistry.LetDecl).getHead();
        Flowable  flowableFin = null;
        if ((flowableFin = CheckHeadType( exprValue,  PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            return Globals.TRUE;
        } else {
            return Globals.FALSE;
        }
    }

    public Flowable  CheckHeadType( Sexp  expr, Frame  cframe, Environment  env, Globals  globals) {
        // Succeeds with the given frame only when expr is a JavaSinglePropDeclaration.
        if (!AMHelper.isType( SymbolRegistry.JavaSinglePropDeclaration,  expr, env, globals))
            return KStream.theEmptyStream;
        else
            return cframe;
    }

    public Flowable  CheckSecondHead( Environment  env, Globals  globals) {
        // Same test as CheckHeadMatches, applied to SetDecl.
        Sexp exprValue = env.lookupVariable( SymbolRegistry.SetDecl).getHead();
        Flowable  flowableFin = null;
        if ((flowableFin = CheckSecondType( exprValue,  PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            return Globals.TRUE;
        } else {
            return Globals.FALSE;
        }
    }

    public Flowable  CheckSecondType( Sexp  expr, Frame  cframe, Environment  env, Globals  globals) {
        if (!AMHelper.isType( SymbolRegistry.JavaSinglePropDeclaration,  expr, env, globals))
            return KStream.theEmptyStream;
        else
            return cframe;
    }

    public Flowable  CheckThirdHead( Environment  env, Globals  globals) {
        // Same test as CheckHeadMatches, applied to GetDecl.
        Sexp exprValue = env.lookupVariable( SymbolRegistry.GetDecl).getHead();
        Flowable  flowableFin = null;
        if ((flowableFin = CheckThirdType( exprValue,  PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            return Globals.TRUE;
        } else {
            return Globals.FALSE;
        }
    }

    public Flowable  CheckThirdType( Sexp  expr, Frame  cframe, Environment  env, Globals  globals) {
        if (!AMHelper.isType( SymbolRegistry.JavaSinglePropDeclaration,  expr, env, globals))
            return KStream.theEmptyStream;
        else
            return cframe;
    }
}
}
