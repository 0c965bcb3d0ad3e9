/*
 * Implements four pattern-matching special forms, chosen by closureid, that inspect and rewrite
 * argument lists of type and variable expressions. Each form first matches its argument list
 * against a pattern and gets either theEmptyStream or a lazy stream of Frames with bindings such
 * as VarName, VarType, S1, S2, Options or Type1. The first frame is adjoined onto the closure's
 * env, and a body then looks those bindings up and calls runtime procedures by symbol. Segment
 * patterns try each split point of a list in order and continue lazily through GenericPromise and
 * GenericInternalFunction objects, which re-enter the class through call with a numeric label and
 * a saved state array. When nothing matches, apply returns theEmptyStream for a Callxoperator
 * call, returns a symbol exp unchanged, and throws otherwise.
 */
namespace Zenletia.VBUpgrade.Closures20
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// A ClosureAtom whose behaviour is chosen by closureid; env, inherited from the base class, is
    /// the scope onto which every match result is adjoined before a body runs.
    /// </summary>
    [System.Serializable()]
    public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the form in apply: 3 is the two-binding segment rewrite, 2 the three-argument
        /// define form, 1 the search for an AmpFunType element, and 0 the two-type form. getcopy
        /// carries the value over to the copy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; only cid and env are kept, which is why getcopy can
        /// pass null for it.
        /// </summary>
        public SpecialFormClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
closureid = cid;
        }

        /// <summary>
        /// args is the argument list to match. exp is compared by reference with
        /// UpgradeSymbols.Callxoperator to choose between using only the first matching frame and
        /// mapping the body over every frame; it is also the value returned or reported when
        /// nothing matches.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
/*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
// Every branch has the same shape: a matcher returns theEmptyStream on failure or a stream of
// frames, and the head frame is adjoined to this.env so that the body can read the bindings by
// symbol.
switch (this.closureid)
{
    case 3 :
        // Succeeds only for exactly three arguments whose third is a segment holding an Epair
        // entry for the first argument; see EvalTwoBindingForm.
        cframe = this.EvalTwoBindingForm(args, this.env, globals);
        if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/)
        {
            // Outside Callxoperator only the first solution is used. With it, flatmap feeds every
            // frame through call label 9, which runs EvalCondition once per frame, so one result
            // is produced for each matching position in the segment.
            if (exp != UpgradeSymbols.Callxoperator)
            {
                result = EvalCondition(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
            }
            else
            {
                result = cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {globals}));
            }
        }
        break;
    case 2 :
        // Needs exactly three arguments, bound to VarName, VarType and LocalScope. There is no
        // segment search here, so at most one frame comes back.
        cframe = this.ParseThreeArgForm(args, this.env, globals);
        if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/)
        {
            result = this.EvalDefineForm(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
        }
        break;
    case 1 :
        // Searches the whole argument list for an AmpFunType element; a list without one yields
        // theEmptyStream.
        cframe = this.EvalLambdaForm(args, this.env, globals);
        if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/)
        {
            if (exp != UpgradeSymbols.Callxoperator)
            {
                result = this.EvalLetBody(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
            }
            else
            {
                // Label 3 re-runs EvalLetBody with each frame adjoined to this.env. For args (a
                // (AmpFunType t <empty>) b (AmpFunType u <empty>)), this path gives two results,
                // one per matched element, while the other path gives only the first.
                result = cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {globals}));
            }
        }
        break;
    case 0 :
        // Exactly two arguments, bound to Type1 and Type2.
        cframe = this.ParseLetForm(args, this.env, globals);
        if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/)
        {
            result = this.EvalLetStar(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
        }
        break;
}
// Reached whenever the match in the chosen branch failed. cframe is compared by reference with the
// shared theEmptyStream instance, and every matcher here returns that instance on failure.
if (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/)
{
    if (exp == UpgradeSymbols.Callxoperator)
    {
        // In Callxoperator mode a failed match means no solutions rather than an error.
        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
    }
    else
    {
        // A symbol passed as exp is returned unchanged, so an unmatched call on a symbol evaluates
        // to that symbol; any other exp is reported through OutOfTheLanguageException.
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom/*symbol.atom*/)
        {
            result = exp;
        }
        else
        {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
    }
}
            return result;
        }

        /// <summary>
        /// Rebinds the same form to a new environment. Passing null for globals works because the
        /// constructor does not read it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.Closures20.SpecialFormClosure(this.closureid, env, /*null*/null);
        }

        /// <summary>
        /// Matches (name type segment): the first two elements are bound to VarName and VarType,
        /// and the list must end right after the third. For (x t &lt;seg&gt;) this gives VarName=x
        /// and VarType=t and sends &lt;seg&gt; to EvalSegmentOperand. An empty, one-element or
        /// two-element list returns early, and four or more elements fail at the last test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTwoBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)
{
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.VarName, exp.car));
    exp = exp.cdr;
}
else
{
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
}
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)
{
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.VarType, exp.car));
    exp = exp.cdr;
}
else
{
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
}
// Both conditions are needed: the first rejects a list that ended after two elements, and the
// second rejects one with extra elements after the third.
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/ && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)
{
    return this.EvalSegmentOperand(exp.car, cframe, env, globals);
}
else
{
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
}
        }

        /// <summary>
        /// Only a SegmentAtom can match. Its elements are extracted with segmentValue and searched;
        /// any other expression fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSegmentOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom/*segment.atom*/)
            {
                result = this.EvalSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom/*segment.atom*/)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // exp is passed twice: once as the cursor that advances through the list and once as
            // the fixed start of the S1 prefix.
            result = this.EvalSegmentSequence(exp, exp, cframe, env, globals);
            return result;
        }

        /// <summary>
        /// Tries each position of exp in turn as the place of the matched element, with S1 bound to
        /// the elements skipped before it. It returns as soon as one position yields frames and
        /// defers the later positions to a GenericPromise, so solutions come out in list order and
        /// only as far as they are consumed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

Zenletia.Kablok.Runtime.evaluator.environments.Frame vframe = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ocframe = null;
// vframe keeps the frame as it was before S1 was bound, so the resumed search under label 8 binds
// a fresh S1 instead of stretching this one.
vframe = cframe;
// iseg_ref spans from iseg up to exp. At the start both are the same list, so S1 is empty.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg_ref = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
// S1 is bound once before the loop, and the same atom is then changed by setEnd. Later match
// attempts therefore see the prefix grow without rebinding it.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.S1, iseg_ref));
while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)
{
    if ((ocframe = this.EvalOperandSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/)
    {
        // The promise holds exp, not exp.cdr; label 8 takes the cdr when it is forced, so the next
        // attempt starts one element past the matched one. Example: for (a b c) with only b
        // matching, the first frames have S1=(a) and S2=(c), and the promise resumes at (c) with
        // S1=(a b).
        return ocframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, 
        new object[]{exp, iseg, vframe, env, globals}
    ));
    }
    else
    {
        // After a failed attempt the cursor moves on, and setEnd stretches S1 to cover the element
        // just skipped.
        exp = exp.cdr;
        iseg_ref.setEnd(exp);
    }
}
// exp is nil at this point, and EvalOperandSequence returns theEmptyStream for nil, so a list with
// no matching element ends in failure.
result = this.EvalOperandSequence(exp, cframe, env, globals);
            return result;
        }

        /// <summary>
        /// Matches the element at exp.car with EvalHeadOperand. For each resulting frame, label 7
        /// binds S2 to the remaining elements exp.cdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalOperandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)
            {
                result = this.EvalHeadOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        /// <summary>
        /// Called from call label 7 with the frame that EvalHeadOperand produced as cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            result = this.BindSegmentRest(exp, exp, cframe, env, globals);
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // S2 spans from exp to the end of the list, so every element after the matched one is
            // kept. When the matched element was last, exp is nil and S2 spans nil to nil.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)));
            return cframe;
        }

        /// <summary>
        /// Accepts only an expression that wfeFunctorCheckExpression recognises under
        /// UpgradeSymbols.Epair. The cdr of what it returns, which holds the arguments after the
        /// functor, goes to EvalOperandChain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair)) != null)
            {
                result = this.EvalOperandChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        /// <summary>
        /// The first Epair argument must match EvalFunctorCall, and label 6 then hands the
        /// remaining arguments to BindSingleValue for each frame. The element searched for
        /// therefore has the shape (Epair (AmpVariant name) other).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalOperandChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)
            {
                result = this.EvalFunctorCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Rejects zero remaining arguments or more than one. For (Epair (AmpVariant x) t) the
            // rest is (t), and OtherType becomes t.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/ || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            else
            {
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.OtherType, exp.car));
                    result = cframe;
                }
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // AmpVariant here must carry exactly one argument, which MatchEqualpBinding checks
            // against VarName.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null)
            {
                result = this.MatchEqualpBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualpBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // VarName is read from cframe, which already holds it from EvalTwoBindingForm, so only
            // an entry naming the same variable by equalp matches. The conditions short-circuit,
            // and getBinding runs only for a single-argument list.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/ || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/ || ! cframe.getBinding(UpgradeSymbols.VarName).firstValue().equalp(exp.car))
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            else
            {
                {
                    // The frame is returned unchanged, so success here adds no binding.
                    result = cframe;
                }
            }
            return result;
        }

        /// <summary>
        /// Compares OtherType, the second argument of the matched Epair entry, with VarType using
        /// the Equal procedure from env. Equal values return VbNameTable.Case1Text without
        /// rebuilding anything; otherwise EvalConditionBranches rewrites the entry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
// The argument list is built innermost first: crossCons puts VarType in front of nil and then
// OtherType in front of that, giving (OtherType VarType). Only the head of the result is tested,
// by reference, against Globals.FALSE.
tmp = env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.OtherType).crossCons(env.lookupVariable(UpgradeSymbols.VarType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals);
if (tmp.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/)
{
    result = this.EvalConditionBranches(env, globals);
}
else
{
    // Case1Text becomes the form's value, and LocalScopeStar is not set on this path.
    result = VbNameTable.Case1Text;
}
            return result;
        }

        /// <summary>
        /// Rebuilds the segment with VarType merged into the matched entry's second argument and
        /// stores it in LocalScopeStar. When that argument is itself an AmpVariant form, VarType is
        /// appended to its options unless SegmentIncludes reports that it is already present, in
        /// which case Case2Text is returned. Otherwise a new AmpVariant of the old and new values
        /// replaces it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalConditionBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

Zenletia.Kablok.Runtime.parser.sexpressions.Sexp nseg = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_3 = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
tmp = null;
// Only the head of OtherType's value is matched. EvalFunctorHead starts from PairFrame.nil, so the
// frame it returns holds the Options binding for this check, which is then adjoined on top of env.
nseg = env.lookupVariable(UpgradeSymbols.OtherType).getHead();
tmp = this.EvalFunctorHead(nseg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/)
{
    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmp.getHead()));
    // Tests whether VarType is already among Options. A #f answer leads to the rewrite; any other
    // value leads to Case2Text.
    if (env.lookupVariable(UpgradeSymbols.SegmentIncludes).apply(env.lookupVariable(UpgradeSymbols.VarType).crossCons(env.lookupVariable(UpgradeSymbols.Options).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/)
    {
        // S1 and S2 are spliced in with crossAppend while the rebuilt entry is added with
        // crossCons, so every element before and after the matched entry stays in place. Example:
        // S1=(p), S2=(q), Options=(u) and VarType v give Segment applied to (p e q), where e is
        // Epair applied to the name and to AmpVariant applied to (u v).
        result = env.setVariable(UpgradeSymbols.LocalScopeStar, env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.S1).crossAppend(env.lookupVariable(UpgradeSymbols.Epair).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.AmpVariant).apply(env.lookupVariable(UpgradeSymbols.Options).crossAppend(env.lookupVariable(UpgradeSymbols.VarType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals).crossCons(env.lookupVariable(UpgradeSymbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/))), /*null*/null, globals));
    }
    else
    {
        // Case2Text is returned, and LocalScopeStar is left unchanged.
        result = VbNameTable.Case2Text;
    }
}
else
{
    tmp_3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // The fallback still adjoins a frame taken from PairFrame.nil, which carries no binding from a
    // match. The rebuild below reads only variables bound by the earlier match.
    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmp_3.getHead()));
    // Here the old OtherType and VarType become the two arguments of a new AmpVariant. For
    // example, OtherType t and VarType v give the entry Epair applied to the name and to
    // AmpVariant applied to (t v), placed between S1 and S2.
    result = env.setVariable(UpgradeSymbols.LocalScopeStar, env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.S1).crossAppend(env.lookupVariable(UpgradeSymbols.Epair).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.AmpVariant).apply(env.lookupVariable(UpgradeSymbols.OtherType).crossCons(env.lookupVariable(UpgradeSymbols.VarType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals).crossCons(env.lookupVariable(UpgradeSymbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/))), /*null*/null, globals));
}
            return result;
        }

        /// <summary>
        /// Matches an AmpVariant form with any number of arguments and binds them all to Options,
        /// unlike EvalFunctorCall, which demands exactly one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null)
            {
                result = this.EvalFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            result = this.BindFunctorArgs(exp, exp, cframe, env, globals);
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Options spans the whole argument list from exp to its end, so (AmpVariant a b) gives
            // Options=(a b) and a bare (AmpVariant) gives an empty Options.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Options, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)));
            return cframe;
        }

        /// <summary>
        /// Length is checked first so that the three car and cdr steps below cannot run past the
        /// list; any other length yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThreeArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp.Length() == 3)
{
    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.VarName, exp.car));
    exp = exp.cdr;
    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.VarType, exp.car));
    exp = exp.cdr;
    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.LocalScope, exp.car));
    exp = exp.cdr;
    {
        result = frame;
    }
}
else
{
    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
}
            return result;
        }

        /// <summary>
        /// Runs steps that depend on one another through env. ModuleVar is defined first and
        /// NewVarName next; then NewVarName may be replaced, the rename is recorded, and finally
        /// LocalScopeStar is set. Reordering them breaks later lookups, because EvalReducedTest
        /// reads ModuleVar and the final comparison reads NewVarName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDefineForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_0 = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_1 = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_2 = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_3 = null;
// The statement after these declarations defines ModuleVar as nil when EvalPredicateValue gives
// #f. Otherwise it uses the result of the GetModule procedure, found through SymbolTableStar,
// applied to VarType. forceAllSolutions is called on the result, and its return value is dropped.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_4 = null;
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ModuleVar, (EvalPredicateValue(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/ ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/ : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetModule, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.VarType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/), /*null*/null, globals)))).forceAllSolutions();
// tmp_0 is the negation of IsDesignMode: #f in design mode and #t otherwise. The next statement
// defines NewVarName as VarName itself when tmp_0 is #f, and as ExtensibilityLocalRenaming applied
// to VarName when it is #t.
if (env.lookupVariable(UpgradeSymbols.IsDesignMode).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/)
{
    tmp_1 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/;
    tmp_0 = tmp_1;
}
else
{
    tmp_0 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE/*#t*/;
}
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.NewVarName, (tmp_0.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/ ? env.lookupVariable(UpgradeSymbols.VarName) : env.lookupVariable(UpgradeSymbols.ExtensibilityLocalRenaming).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/), /*null*/null, globals)))).forceAllSolutions();
// tmp_4 is #f when IsKeywordInConflictInContext rejects NewVarName, and otherwise the value of
// ProcessingSubBody. The statement after this block flatmaps tmp_4 through label 5
// (EvalReducedTest), which keeps a non-#f value and replaces #f by a second test. A non-#f outcome
// sets NewVarName to RsGetRenamedIdentifier applied to VarName.
if (env.lookupVariable(UpgradeSymbols.IsKeywordInConflictInContext).apply(env.lookupVariable(UpgradeSymbols.NewVarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/), /*null*/null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/)
{
    tmp_4 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/;
}
else
{
    tmp_4 = env.lookupVariable(UpgradeSymbols.ProcessingSubBody);
}
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(tmp_4.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {env, globals})).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/ ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/ : env.setVariable(UpgradeSymbols.NewVarName, env.lookupVariable(UpgradeSymbols.RsGetRenamedIdentifier).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/), /*null*/null, globals)))).forceAllSolutions();
// tmp_3 is #t only when StringEq reports VarName and NewVarName as different. In that case the
// following statement calls SetRenamesLocalVar with both names; otherwise it evaluates to #t and
// does nothing.
if (env.lookupVariable(UpgradeSymbols.StringEq).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.NewVarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/)
{
    tmp_2 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/;
    tmp_3 = tmp_2;
}
else
{
    tmp_3 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE/*#t*/;
}
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(tmp_3.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/ ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE/*#t*/ : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetRenamesLocalVar, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.NewVarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals))).forceAllSolutions();
    // The entry built here uses VarName, not NewVarName. It is Epair applied to VarName and to
    // AmpVariant applied to (VarType), and ConsSegment places it onto LocalScope. The setVariable
    // result is the value of the form.
    result = env.setVariable(UpgradeSymbols.LocalScopeStar, env.lookupVariable(UpgradeSymbols.ConsSegment).apply(env.lookupVariable(UpgradeSymbols.Epair).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.AmpVariant).apply(env.lookupVariable(UpgradeSymbols.VarType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/), /*null*/null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals).crossCons(env.lookupVariable(UpgradeSymbols.LocalScope).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals));
            return result;
        }

        /// <summary>
        /// Works as an or over a constant condition: a non-#f arg is returned as it is, while #f
        /// falls through to a four-step test. A symbolic arg cannot be decided here, so it throws
        /// UnknownErrorException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalReducedTest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // The comparison is by reference with Globals.FALSE, so only that instance counts as
            // false.
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_0 = null;
                // The chain requires, in order, that ModuleVar is a string, CurrentSubName equals
                // VarName, ModuleVar equals CurrentModuleName and the TypeDeclInfo lookup is not
                // null. The first failing step fixes tmp_0 at #f, and the later steps are not
                // called.
                if (env.lookupVariable(UpgradeSymbols.IsString).apply(env.lookupVariable(UpgradeSymbols.ModuleVar).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/), /*null*/null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/)
                {
                    if (env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.CurrentSubName).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/)
                    {
                        if (env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.ModuleVar).crossCons(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/)
                        {
                            // The key is ModuleVar, VbNameTable.DotText and VarName joined by
                            // StringAppend and looked up with GetHash in TypeDeclInfo. An IsNull
                            // result gives #f, and a found entry gives #t.
                            if (env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.GetHash).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.ModuleVar).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.DotText).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/))), /*null*/null, globals).crossCons(env.lookupVariable(UpgradeSymbols.TypeDeclInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/), /*null*/null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/)
                            {
                                tmp = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/;
                                tmp_0 = tmp;
                            }
                            else
                            {
                                tmp_0 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE/*#t*/;
                            }
                        }
                        else
                        {
                            tmp_0 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/;
                        }
                    }
                    else
                    {
                        tmp_0 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/;
                    }
                }
                else
                {
                    tmp_0 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/;
                }
                // The computed value passes through label 4, ReduceConstantTest, which again
                // rejects a symbolic value before returning it.
                result = tmp_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {env, globals}));
            }
            else
            {
                result = arg;
            }
            return result;
        }

        /// <summary>
        /// The final stage of the chain built in EvalReducedTest. It returns #f for #f and any
        /// other constant unchanged, and throws for a symbolic value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantTest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/)
            {
                result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/;
            }
            else
            {
                result = arg;
            }
            return result;
        }

        /// <summary>
        /// Gives #t when the head of VarType is a VbUserType according to AMHelper.isType.
        /// Otherwise it falls back to AddResultFrame and gives #f when that returns a frame. The
        /// frame itself is dropped; only whether one came back matters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPredicateValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
expr = env.lookupVariable(UpgradeSymbols.VarType).getHead();
cframe = this.CheckTypeMatch(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/)
{
    result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE/*#t*/;
}
else
{
    cframe = this.AddResultFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/)
    {
        result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE/*#f*/;
    }
    else
    {
        // Reached only when AddResultFrame returns theEmptyStream.
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VbNameTable.MatchCaseFlag);
    }
}
            return result;
        }

        /// <summary>
        /// Binds KeywordElse to expr without any test, as the catch-all alternative after
        /// CheckTypeMatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddResultFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.KeywordElse, expr));
            return cframe;
        }

        /// <summary>
        /// Passes cframe through unchanged when AMHelper.isType accepts expr as VbUserType, and
        /// returns theEmptyStream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            if (! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbUserType, expr, env, globals))
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            else
            {
                {
                    result = cframe;
                }
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLambdaForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            /*declare*/ Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Starts the segment search over the argument list itself, with PairFrame.nil as the initial frame
// and an empty S1.
result = this.EvalLambdaBody(exp, exp, cframe, env, globals);
            return result;
        }

        /// <summary>
        /// Uses the same split search as EvalSegmentSequence, but looks for AmpFunType elements and
        /// resumes through call label 2. Each position is tried in turn and S1 is stretched by
        /// setEnd after a failure. The first success returns its frames interleaved with a promise
        /// for the positions after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLambdaBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

Zenletia.Kablok.Runtime.evaluator.environments.Frame vframe = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ocframe = null;
// vframe is kept so that label 2 restarts from the frame without this S1 binding and binds a fresh
// prefix.
vframe = cframe;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg_ref = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.S1, iseg_ref));
while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)
{
    if ((ocframe = this.EvalLambdaSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/)
    {
        // As in EvalSegmentSequence, the promise stores the matched position itself, and label 2
        // takes its cdr when forced.
        return ocframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, 
        new object[]{exp, iseg, vframe, env, globals}
    ));
    }
    else
    {
        exp = exp.cdr;
        iseg_ref.setEnd(exp);
    }
}
// exp is nil here, so this call yields theEmptyStream, and an argument list with no AmpFunType
// element fails.
result = this.EvalLambdaSequence(exp, cframe, env, globals);
            return result;
        }

        /// <summary>
        /// Matches exp.car with EvalLambdaHead. For each resulting frame, label 1 then binds S2 to
        /// exp.cdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLambdaSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)
            {
                result = this.EvalLambdaHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLambdaArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            result = this.BindLambdaRest(exp, exp, cframe, env, globals);
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLambdaRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // S2 covers everything after the matched element, up to the end of the list.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)));
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLambdaHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Accepts only a form that wfeFunctorCheckExpression recognises under AmpFunType, and
            // sends the arguments after the functor to ParseLambdaParams.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpFunType)) != null)
            {
                result = this.ParseLambdaParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseLambdaParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Requires exactly two arguments: the first is bound to TheType, and the second must
            // be a SegmentAtom whose isEmpty is true. For (AmpFunType t <empty>) the frame gains
            // TheType=t, while a non-empty or non-segment second argument fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TheType, exp.car));
                exp = exp.cdr;
                // The cast runs only after the is check succeeds, because && stops at the first
                // false operand.
                if (exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom/*segment.atom*/ && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom/*segment.atom*/)exp.car).isEmpty())
                {
                    exp = exp.cdr;
                    {
                        result = cframe;
                    }
                }
                else
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
                }
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLetBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Calls HighestAdditionableType on the argument list with the matched AmpFunType
            // element replaced by its TheType, giving S1, then TheType, then S2. Example: args (a
            // (AmpFunType t <empty>) b) give HighestAdditionableType applied to (a t b).
            result = env.lookupVariable(UpgradeSymbols.HighestAdditionableType).apply(env.lookupVariable(UpgradeSymbols.S1).crossAppend(env.lookupVariable(UpgradeSymbols.TheType).crossCons(env.lookupVariable(UpgradeSymbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/))), /*null*/null, globals);
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseLetForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Two arguments exactly, bound to Type1 and Type2 in that order; any other length fails.
if (exp.Length() == 2)
{
    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type1, exp.car));
    exp = exp.cdr;
    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type2, exp.car));
    exp = exp.cdr;
    {
        result = frame;
    }
}
else
{
    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
}
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLetStar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            result = this.EvalLetBindings(env, globals);
            return result;
        }

        /// <summary>
        /// Expands both types with ExpandTypeDefaultProps, pairs the results with Epair, and
        /// dispatches on the shape of the head of that pair. When both halves are bare AmpString
        /// forms, the result is AmpString applied to no arguments. When the pair just has two
        /// parts, HighestAdditiveOperationType decides from NewType1 and NewType2, and any other
        /// shape throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLetBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

Zenletia.Kablok.Runtime.parser.sexpressions.Sexp nerro = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
tmp = null;
// Only the head of the Epair result is matched, so any further solutions from Epair are ignored.
nerro = env.lookupVariable(UpgradeSymbols.Epair).apply(env.lookupVariable(UpgradeSymbols.ExpandTypeDefaultProps).apply(env.lookupVariable(UpgradeSymbols.Type1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/), /*null*/null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ExpandTypeDefaultProps).apply(env.lookupVariable(UpgradeSymbols.Type2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/), /*null*/null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals).getHead();
// Tried first because any pair that passes EvalLetEntry would also pass EvalLetValue; this order
// makes the AmpString case win.
tmp = this.EvalLetEntry(nerro, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/)
{
    // The frame from EvalLetEntry carries no bindings, since its matchers only test and return
    // cframe unchanged. The result is AmpString applied to an empty list.
    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmp.getHead()));
    return env.lookupVariable(UpgradeSymbols.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/, /*null*/null, globals);
}
else
{
    tmp = this.EvalLetValue(nerro, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
    if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/)
    {
        // NewType1 and NewType2 are the two parts of the expanded pair, as bound by ParseLetPairs.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmp.getHead()));
        result = env.lookupVariable(UpgradeSymbols.HighestAdditiveOperationType).apply(env.lookupVariable(UpgradeSymbols.NewType1).crossCons(env.lookupVariable(UpgradeSymbols.NewType2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)), /*null*/null, globals);
    }
    else
    {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VbNameTable.MatchCaseFlag);
    }
}
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLetValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Matches any Epair form, whatever its parts look like, and leaves the two-argument
            // check to ParseLetPairs.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair)) != null)
            {
                result = this.ParseLetPairs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseLetPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Exactly two parts are allowed, bound to NewType1 and NewType2; a pair with one or
            // three parts fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.NewType1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.NewType2, exp.car));
                exp = exp.cdr;
                {
                    result = cframe;
                }
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLetEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Matches an Epair form whose two arguments are both AmpString forms without
            // arguments. EvalLetNext checks the first, and label 0 checks the rest with
            // EvalSingleLetHead; success adds no binding.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair)) != null)
            {
                result = this.EvalLetEntries(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLetEntries(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // An Epair with no arguments yields theEmptyStream here.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)
            {
                result = this.EvalLetNext(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSingleLetHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Exactly one argument must remain after the first, so an Epair with one or three
            // parts fails.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/ || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            else
            {
                {
                    result = this.EvalLetHead(exp.car, cframe, env, globals);
                }
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLetHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Accepts an AmpString form, and CheckLetEnd then requires that it has no arguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpString)) != null)
            {
                result = this.CheckLetEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLetEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Only an empty argument list passes; (AmpString x) fails.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)
            {
                result = cframe;
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLetNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Applies the same test as EvalLetHead to the first argument of the pair.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpString)) != null)
            {
                result = this.CheckLetNextEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLetNextEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*declare*/ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*._.*/)
            {
                result = cframe;
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream/*empty.stream*/;
            }
            return result;
        }

        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created above. label names the method to resume, and state holds the values captured at
        /// creation, in the order of the object[] at that site. For the flatmap labels, arg is each
        /// frame or value from the earlier stage; the promise labels 8 and 2 take what they need
        /// from state.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch (label)
{
    case 9 :
        // InternalFunction.addjoinresult is a static field, so it is shared by every caller; it is
        // written here and read on the next line, and the two statements must stay together. The
        // frame is adjoined to this.env, not to an env saved in state.
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
        result = EvalCondition(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
        break;
    case 8 :
        // state[0] is the position where the last match was found, so taking its cdr resumes the
        // search one element further. state[2] is the frame from before S1, so S1 is bound afresh.
        result = this.EvalSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
        break;
    case 7 :
        // arg is the frame from EvalHeadOperand. state holds the list after the matched element,
        // then env and globals.
        result = this.BindSegmentSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
    case 6 :
        // arg is the frame from EvalFunctorCall, and state[0] holds the remaining Epair arguments,
        // which must be exactly one.
        result = this.BindSingleValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
    case 5 :
        // arg is each value of tmp_4 from EvalDefineForm, and state holds that method's env.
        result = this.EvalReducedTest(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
        break;
    case 4 :
        // arg is each value of the condition chain built in EvalReducedTest.
        result = this.ReduceConstantTest(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
        break;
    case 3 :
        // Same shared static field as label 9. Here each frame from EvalLambdaForm is adjoined to
        // this.env before EvalLetBody runs.
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
        result = this.EvalLetBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
        break;
    case 2 :
        // Resumes the AmpFunType search one element past state[0], with state[2] the frame from
        // before S1 and state[1] the fixed start of the prefix.
        result = this.EvalLambdaBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
        break;
    case 1 :
        // arg is the frame from EvalLambdaHead, and state[0] holds the elements after the
        // AmpFunType entry, which become S2.
        result = this.BindLambdaArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
    case 0 :
        // arg is the frame from EvalLetNext, and state[0] holds the remaining Epair arguments,
        // which must be a single argument-free AmpString form.
        result = this.EvalSingleLetHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
}
            return result;
        }
    }
}
