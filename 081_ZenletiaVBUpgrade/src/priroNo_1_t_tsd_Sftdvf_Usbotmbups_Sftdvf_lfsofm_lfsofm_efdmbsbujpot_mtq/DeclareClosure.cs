/*
 * Defines pattern-matching type constructors, and the closures they install, for three declaration
 * forms in the Kablok module-declaration grammar. Each constructor's match walks a Compound list
 * from left to right and adds Bindings to a Frame. It returns that Frame, used directly as a
 * one-element stream, on success, or KStream.theEmptyStream on failure. Where a step yields
 * several frames, matching continues through flatmap and the call dispatcher. execbody installs a
 * ResTo method; its closure, applied with no arguments, reads the bound pieces from the adjoined
 * environment and passes them to an arrow function. Each constructor also defines itself under
 * ParserSymbols.RModuleDeclaration in the environment it receives.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
        /// <summary>
        /// Matches the shape [special modifiers]* ident type [init value]? [modifiers]*. On success
        /// the frame binds IsFixedString, Ident, Tipo, IsInitValue, Modifiers and, when an init
        /// value was taken, InitValue.
        /// </summary>
        [Serializable()]
public class DefConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
    /// <summary>
    /// Creates a constructor bound to env and defines it under functor in that same env; the result
    /// of defineVariable is returned unchanged.
    /// </summary>
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.defineVariable(functor, new DefConstructor(env, globals));
    }
    /// <summary>
    /// Installs ResTo only while env is not yet initialized, so running the body again on an
    /// initialized environment leaves the existing method in place.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ( ! env.IsInitialized())
        {
            env.defineMethod(ParserSymbols.ResTo, new ListBuilderClosure(0, env, globals));
        }
    }
    /// <summary>
    /// Starts from an empty frame and passes exp twice, so that the special-modifier segment begins
    /// at the first element of the list.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return MatchSpecialModifiers(exp, exp, frame, env, globals);
    }
    /// <summary>
    /// Greedily consumes leading elements of type RSpecialModifier and records them as a
    /// SegmentAtom from iseg up to the first non-matching element. For example, with [S1, S2, x,
    /// T], where only S1 and S2 are special modifiers, the segment covers S1 and S2 and matching
    /// moves on at x. It does not retry with a shorter run.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpecialModifiers(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable ffres = null;
        // nframe carries frames produced by the per-element test; cframe carries the IsFixedString
        // binding that the later stages extend.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
        // The segment's end is moved forward as elements are consumed, so the bound atom ends up
        // spanning exactly the matched run.
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        // Binds the segment before the loop runs; because the SegmentAtom object is the one later
        // mutated by setEnd, the binding sees the final end.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.IsFixedString, sa));
        while(exp !=         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            // A non-empty result means exp.car is a special modifier; exp is advanced before the
            // segment end is updated below.
            if ((ffres = MatchSpecialModifier(exp.car, nframe, env, globals)) !=             Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                exp = exp.cdr;
                // A singleton result is followed inline without building a continuation, which
                // keeps the common single-frame case iterative.
                if (ffres.isSingletonStream())
                {
                    nframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ffres.getHead());
                }
                else
                {
                    // When the element test yields several frames, each frame resumes this method
                    // through call with label 1, carrying the remaining list and the original
                    // segment start.
                    return ffres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp, iseg, env, globals}));
                }
            }
            else
            {
                // The first non-special element ends the run, and the rest of the list must then
                // match the ident/type stage.
                return MatchIdentAndType(exp, cframe, env, globals);
            }

            // Extends the segment to the new position, so after k matches it covers the first k
            // elements of the original list.
            sa.setEnd(exp);
        }
        // Reached when every element was a special modifier; MatchIdentAndType then fails, because
        // it needs at least an identifier and a type.
        return MatchIdentAndType(exp, cframe, env, globals);
    }
    /// <summary>
    /// Returns the frame unchanged as a singleton stream when exp has type RSpecialModifier, and
    /// the empty stream otherwise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpecialModifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ( ! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RSpecialModifier, exp, env, globals))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
            return cframe;
    }
    /// <summary>
    /// Requires at least two more elements. The first is bound as Ident without any type test, and
    /// the second must have type RType and is bound as Tipo. A list with zero or one element left
    /// fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentAndType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp !=         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Ident, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        if (exp !=         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RType, exp.car, env, globals))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Tipo, exp.car));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        // Whatever follows the type is handed on to the optional init value stage.
        return MatchOptionalInitValue(exp, cframe, env, globals);
    }
    /// <summary>
    /// Produces the alternatives for an optional init value by building a list headed by a TRUE or
    /// FALSE flag, so that MatchInitValueFlag can record which choice was taken.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalInitValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable ffres;
        // With nothing left, the only alternative is "no init value", and FALSE is consed onto the
        // empty remainder.
        if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ==         exp)
        {
            return MatchInitValueFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
        }

        // If the next element is an RExpression, both readings are tried: consumed as the init
        // value, or left for the modifier stage.
        if ((ffres = MatchInitValue(exp.car, cframe, env, globals)) !=         Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            // Interleave merges the results of both branches. For [e, M], where e is an expression
            // and M a modifier, the TRUE branch binds InitValue e and Modifiers [M]. The FALSE
            // branch succeeds only if e is itself a modifier.
            return MatchInitValueFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ffres), env, globals).interleave(MatchInitValueFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
        }
        else
        {
            // A non-expression next element cannot be an init value, so it is passed unconsumed,
            // behind a FALSE flag, to the modifier stage.
            return MatchInitValueFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
        }
    }
    /// <summary>
    /// Binds InitValue and returns the extended frame as a singleton stream when exp has type
    /// RExpression; the caller casts the result back to Frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression, exp, env, globals))
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.InitValue, exp));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        return cframe;
    }
    /// <summary>
    /// Expects the flag list built by MatchOptionalInitValue. It binds IsInitValue to the TRUE or
    /// FALSE head and starts the modifier stage on the tail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitValueFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp !=         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.IsInitValue, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        // Passes the tail twice so that the Modifiers segment starts at the first element after
        // the init value choice.
        return MatchModifiers(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Works like MatchSpecialModifiers, but tests for RModifier, binds the segment as Modifiers,
    /// resumes through call label 0, and requires the list to be used up afterwards.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiers(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable ffres = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        // The segment is bound before the loop and then extended in place by setEnd, as in the
        // special-modifier stage.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Modifiers, sa));
        while(exp !=         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            if ((ffres = MatchModifier(exp.car, nframe, env, globals)) !=             Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                exp = exp.cdr;
                if (ffres.isSingletonStream())
                {
                    nframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ffres.getHead());
                }
                else
                {
                    // Label 0 routes each frame of a multi-frame result back into MatchModifiers,
                    // with the remaining list and the segment start.
                    return ffres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp, iseg, env, globals}));
                }
            }
            else
            {
                // A non-modifier element leaves input unconsumed, so MatchEnd will return the
                // empty stream.
                return MatchEnd(exp, cframe, env, globals);
            }

            sa.setEnd(exp);
        }
        // All remaining elements were modifiers, so the list is empty and MatchEnd succeeds with
        // cframe.
        return MatchEnd(exp, cframe, env, globals);
    }
    /// <summary>
    /// Returns the frame as a singleton stream when exp has type RModifier, and the empty stream
    /// otherwise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ( ! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RModifier, exp, env, globals))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
            return cframe;
    }
    /// <summary>
    /// Accepts only when the whole list has been consumed; any leftover element makes the match
    /// fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ==         exp)
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Continuation entry used by GenericInternalFunction during flatmap. state holds {remaining
    /// list, segment start, env, globals}, and arg is one frame from the stream. Any label other
    /// than 0 or 1 returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
        switch (label)
        {
            case 1:
                res = MatchSpecialModifiers((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                break;
            case 0:
                res = MatchModifiers((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                break;
        }
        return res;
    }


    /// <summary>
    /// Registers the constructor under ParserSymbols.Def and also defines it in e under
    /// RModuleDeclaration, the type it reports.
    /// </summary>
    public DefConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.Def)
    {
        env = e;
        globals = g;

        {
            type = ParserSymbols.RModuleDeclaration;
            e.defineVariable(ParserSymbols.RModuleDeclaration, this);
        }
    }

}

    /// <summary>
    /// Closure installed as ResTo by DeclareConstructor. With closureid 0 and no arguments, it
    /// applies the DeclareArrow variable to the SubHeader, LibName and Alias values bound by the
    /// match.
    /// </summary>
    [Serializable()]
public class DeclareClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Builds the argument list from the looked-up values: SubHeader and LibName are consed as
    /// single elements, while Alias, a segment, is joined with crossAppend.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(ParserSymbols.DeclareArrow).apply(env.lookupVariable(ParserSymbols.SubHeader).crossCons(env.lookupVariable(ParserSymbols.LibName).crossCons(env.lookupVariable(ParserSymbols.Alias).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
    }
    /// <summary>
    /// Selects which body apply runs; only id 0 has a case, so any other id leaves f and res null
    /// and apply returns null.
    /// </summary>
    public int closureid = 0;
    public DeclareClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
        closureid = cid;
    }
    /// <summary>
    /// Runs the body in a new environment made by adjoining an empty frame when args is nil.
    /// Otherwise it reports failure through the exp argument, as the next steps show.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
        switch (closureid)
        {
            case 0:
                if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ==                 args)
                {
                    // The empty PairFrame is used as a stream whose head is the frame adjoined to
                    // env, so the body's lookups see no new bindings of its own.
                    f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    res = Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(f.getHead())), globals);
                }
                else
                {
                    f = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                break;
        }

        // Reached only when arguments were supplied; the kind of exp decides whether this yields
        // no result, echoes a symbol or throws.
        if (f ==                 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            // Compared by reference: when exp is the CallXOperator symbol itself, the call
            // produces no results rather than an error.
            if (exp ==                 ParserSymbols.CallXOperator)
            {
                res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Any other symbol passed as exp is returned unchanged as the result stream.
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    res = exp;
                }
                else
                {
                    // A non-symbol exp with arguments present is outside what this closure
                    // accepts, and an OutOfTheLanguageException carrying exp is raised.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
        }

        return res;
    }
    /// <summary>
    /// Rebinds a copy to env while keeping closureid; globals is passed as null, and the
    /// constructor ignores it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new DeclareClosure(this.closureid, env, null);
    }
}

    /// <summary>
    /// Matches a list of at least two elements: SubHeader, then LibName, then everything else as
    /// the Alias segment. Neither of the first two elements is type-checked.
    /// </summary>
    [Serializable()]
public class DeclareConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
    /// <summary>
    /// Creates a DeclareConstructor bound to env and defines it under functor there.
    /// </summary>
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.defineVariable(functor, new DeclareConstructor(env, globals));
    }
    /// <summary>
    /// Installs DeclareClosure as ResTo only while env is not yet initialized.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ( ! env.IsInitialized())
        {
            env.defineMethod(ParserSymbols.ResTo, new DeclareClosure(0, env, globals));
        }
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (exp !=         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            // The first element is bound as SubHeader; an empty list fails at once.
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.SubHeader, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        if (exp !=         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            // A one-element list fails here, because LibName is required.
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LibName, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        // Whatever remains, including nothing, goes to MatchAlias, which always succeeds.
        return MatchAlias(exp, exp, frame, env, globals);
    }
    /// <summary>
    /// Binds Alias to a segment from exp to the end of the list. For [h, lib] the segment is empty;
    /// for [h, lib, a, b] it covers a and b. The returned frame is the match result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlias(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Alias, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
    }
    /// <summary>
    /// Registers under ParserSymbols.Declare and, like the other constructors here, defines itself
    /// in e under RModuleDeclaration.
    /// </summary>
    public DeclareConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.Declare)
    {
        env = e;
        globals = g;

        {
            type = ParserSymbols.RModuleDeclaration;
            e.defineVariable(ParserSymbols.RModuleDeclaration, this);
        }
    }

}

    /// <summary>
    /// Closure installed as ResTo by DefListConstructor; its body applies the SeqArrow variable to
    /// an empty argument list and reads no bindings.
    /// </summary>
    [Serializable()]
public class SeqArrowClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// DefListConstructor's match adds no bindings, so nothing is looked up besides SeqArrow
    /// itself.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(ParserSymbols.SeqArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
    }
    public int closureid = 0;
    public SeqArrowClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
        closureid = cid;
    }
    /// <summary>
    /// Same dispatch as DeclareClosure.apply: id 0 with nil args runs Body, supplied args fall
    /// through to the CallXOperator, symbol or exception handling, and other ids return null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
        switch (closureid)
        {
            case 0:
                if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ==                 args)
                {
                    f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    res = Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(f.getHead())), globals);
                }
                else
                {
                    f = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                break;
        }

        if (f ==                 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            if (exp ==                 ParserSymbols.CallXOperator)
            {
                res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    res = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
        }

        return res;
    }
    /// <summary>
    /// Copies keep the closure id and take the new env; globals is not kept.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new SeqArrowClosure(this.closureid, env, null);
    }
}

    /// <summary>
    /// Matches only a two-element list whose elements are both empty SegmentAtoms, and binds
    /// nothing.
    /// </summary>
    [Serializable()]
public class DefListConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.defineVariable(functor, new DefListConstructor(env, globals));
    }
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ( ! env.IsInitialized())
        {
            // Installs SeqArrowClosure as ResTo only while env is not yet initialized.
            env.defineMethod(ParserSymbols.ResTo, new SeqArrowClosure(0, env, globals));
        }
    }
    /// <summary>
    /// Succeeds with the empty frame, so a successful match carries no bindings for the closure to
    /// read.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Length is checked first, so a list of one element or of three or more fails before any
        // element is inspected.
        if (exp.Length() == 2)
        {
            // The first element must be a SegmentAtom and must be empty; a non-segment atom or a
            // segment with content fails.
            if (!(exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp.car)).isEmpty()))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                exp = exp.cdr;
                // The second element gets the same empty-segment test after the list is advanced.
                if (!(exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp.car)).isEmpty()))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    // Both tests passed; the frame returned is still PairFrame.nil.
                    return frame;
                }
            }
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Registers under ParserSymbols.DefList and defines itself in e under RModuleDeclaration.
    /// </summary>
    public DefListConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.DefList)
    {
        env = e;
        globals = g;

        {
            type = ParserSymbols.RModuleDeclaration;
            e.defineVariable(ParserSymbols.RModuleDeclaration, this);
        }
    }

}

    /// <summary>
    /// Closure whose body applies the DefListArrow variable to the values bound to Modifiers and
    /// Decls, consed in that order.
    /// </summary>
    [Serializable()]
public class DefListArrowClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Both Modifiers and Decls must be bound in env or in its parents for the lookups to find
    /// values.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(ParserSymbols.DefListArrow).apply(env.lookupVariable(ParserSymbols.Modifiers).crossCons(env.lookupVariable(ParserSymbols.Decls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    public int closureid = 0;
    public DefListArrowClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
        closureid = cid;
    }
    /// <summary>
    /// Same dispatch as DeclareClosure.apply: id 0 with nil args runs Body in env adjoined with an
    /// empty frame, supplied args go to the CallXOperator, symbol or exception handling, and other
    /// ids return null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
        switch (closureid)
        {
            case 0:
                if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ==                 args)
                {
                    f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    res = Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(f.getHead())), globals);
                }
                else
                {
                    f = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                break;
        }

        if (f ==                 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            if (exp ==                 ParserSymbols.CallXOperator)
            {
                res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    res = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
        }

        return res;
    }
    /// <summary>
    /// Returns a closure with the same id bound to the given env; globals is passed as null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new DefListArrowClosure(this.closureid, env, null);
    }
}
}
