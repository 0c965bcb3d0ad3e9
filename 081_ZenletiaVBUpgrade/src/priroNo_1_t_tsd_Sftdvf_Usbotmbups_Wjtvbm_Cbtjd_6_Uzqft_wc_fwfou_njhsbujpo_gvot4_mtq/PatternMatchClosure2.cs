/*
 * Implements five closures over s-expression object descriptions, and closureid picks which one
 * apply runs. A find-group function (3) maps a per-element matcher (4) over a list and returns the
 * group number found on an &RubyObject whose name equals a given name. A collect function (1)
 * takes an SSRibbon-typed property out of an object and appends it to an element list; a base
 * function (0) returns the element list, and a default function (2) returns nil. Each apply runs a
 * Bind...Args method that yields a binding frame, or theEmptyStream when the arguments do not fit,
 * then adjoins that frame to the captured env and runs the matching Apply...Body. Property lists
 * are searched lazily through flatmap and interleave, and deferred steps return through call with
 * a numeric label and a state array whose layout each call site must keep.
 */
using System;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq
{
    /// <summary>
    /// One class serves all five functions. Instances differ only in closureid and the captured
    /// env, so getcopy has to carry closureid over.
    /// </summary>
    [Serializable]
    public class PatternMatchClosure2 : ClosureAtom
    {
        /// <summary>
        /// Accepts exactly two arguments, binding the first to DefCompName and the second to
        /// Elements. Any other count yields theEmptyStream, which sends apply into its no-match
        /// fallback. On a match the frame itself is returned as the single solution.
        /// </summary>
        public Flowable BindFindGroupArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe
                .addBinding(new Binding(MigrationSymbols.DefCompName, (Flowable)exp.car)
                );
                exp = exp.cdr;
                cframe = cframe
                .addBinding(new Binding(MigrationSymbols.Elements, (Flowable)exp.car)
                );
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result starts as nil and is changed only by ExtractGroupNumber inside closure 4, so the
        /// caller gets nil when no element matches. Forcing all solutions of the map runs closure 4
        /// over every element of Elements before Result is read at the end.
        /// </summary>
        public Flowable ApplyFindGroupBody(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(MigrationSymbols.Result,
            (Flowable)Compound.nil))
            .forceAllSolutions();
            // The new closure 4 captures this env, so it can see DefCompName and the Result just
            // defined. MapSegment receives the argument list (closure Elements) and null as exp.
            env.lookupVariable(MigrationSymbols.MapSegment)
            .apply(new PatternMatchClosure2(4, env, globals)
            .crossCons(env.lookupVariable(MigrationSymbols.Elements)
            .crossCons((Flowable)Compound.nil)), null, globals)
            .forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.Result);
        }
        /// <summary>
        /// Accepts exactly one argument because the condition rejects both an empty list and any
        /// list with a second element. For example, (x) binds Ssribbon to x, while () and (x y)
        /// give theEmptyStream.
        /// </summary>
        public Flowable BindSsribbonArg(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe
                .addBinding(new Binding(MigrationSymbols.Ssribbon, (Flowable)exp.car)
                );
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ApplySsribbonBody(Environment env, Globals globals)
        {
            return ExtractGroupNumber((Environment)env, globals);
        }
        /// <summary>
        /// Takes only the first solution of Ssribbon and tries the group-number pattern on it,
        /// starting from an empty frame. On a match, the first match frame is adjoined so
        /// GroupNumber is visible, Result is set to it, and setVariable's result is returned.
        /// Otherwise the method returns nil and leaves Result alone. Each matching element sets
        /// Result again, so a later match overwrites an earlier one.
        /// </summary>
        public Flowable ExtractGroupNumber(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.Ssribbon).getHead();
            Flowable a = null;
            Frame cframe = PairFrame.nil;
            if ((a = MatchGroupRubyObject(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)a.getHead());
                return env.setVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.GroupNumber));
            }
            else
            {
                a = PairFrame.nil;
                return Compound.nil;
            }
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null unless the expression is an &amp;RubyObject form.
        /// Only its argument list (cdr) is matched further.
        /// </summary>
        public Flowable MatchGroupRubyObject(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpRubyObject)) != null)
            {
                return MatchGroupRubyObjectArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches (type name prop...). Type binds the first argument and RubyName binds the
        /// second, and the frame survives only if FilterRubyName finds RubyName equal to
        /// DefCompName. Each surviving frame then goes to the property search through label 10.
        /// Fewer than two arguments give theEmptyStream.
        /// </summary>
        public Flowable MatchGroupRubyObjectArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                cframe = cframe
                .addBinding(new Binding(MigrationSymbols.Type, (Flowable)exp.car)
                );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                Flowable streamExp = FilterRubyName(BindRubyName(exp.car, cframe, env, globals), env, globals);
                // The state layout for label 10 is {remaining props, env, globals}. call reads it
                // in that order and takes the frame from arg.
                return streamExp.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the segment search with an empty leading segment, because iseg and exp both point
        /// at the start of the property list.
        /// </summary>
        public Flowable MatchGroupProps(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchGroupPropsSegment((Compound)exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Lazily yields a match at every position where a property matches the group-number
        /// pattern. Props1 covers properties from iseg up to the current one, and the loop moves
        /// exp and the segment end until MatchGroupPropsTail succeeds. Those frames are then
        /// interleaved with a label-9 promise that resumes one position later. Example with props
        /// (a b P c), where P is (&amp;VbProp GroupNumberName 3): a and b fail, so Props1=(a b),
        /// GroupNumber=3, Flag=() and Props2=(c), and the promise retries from (c).
        /// </summary>
        public Flowable MatchGroupPropsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // old_frame is the frame before Props1 was bound. Resuming from it through label 9
            // binds a fresh segment instead of stacking a second Props1.
            Frame old_frame = cframe;
            Flowable a = null;
            // This one SegmentAtom is moved by setEnd inside the loop. The frame built next refers
            // to it, so the bound Props1 always ends at the position being tried.
            SegmentAtom sa = new SegmentAtom((Compound)iseg, (Compound)exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Props1, (Flowable)sa));
            while (exp != Compound.nil)
            {
                if ((a = MatchGroupPropsTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable processedExp = a;
                    return processedExp.interleave(new GenericPromise(this, 9, new object[] { exp, iseg, old_frame, env, globals }));
                }
                exp = exp.cdr;
                sa.setEnd((Compound)exp);
            }
            // exp is nil after the loop, so this returns theEmptyStream, meaning no position
            // matched.
            return MatchGroupPropsTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the head property against the group-number pattern, and for each resulting frame
        /// binds the properties after it to Props2 through label 8. An empty list cannot match.
        /// </summary>
        public Flowable MatchGroupPropsTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matchexp = MatchGroupNumberProp(exp.car, cframe, env, globals);
                return matchexp.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindGroupProps2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindGroupProps2Segment((Compound)exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Props2 to everything from exp to the end of the list and returns that frame as the
        /// single solution.
        /// </summary>
        public Flowable BindGroupProps2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Props2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Only an &amp;VbProp form continues; its argument list is matched next.
        /// </summary>
        public Flowable MatchGroupNumberProp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpVbProp)) != null)
            {
                return MatchGroupNumberPropArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches (GroupNumberName value flag...). The first argument must be equalp to
        /// ControlEventAtoms.GroupNumberName, the second binds GroupNumber, and any remaining
        /// arguments become the Flag segment, which may be empty. For example, (GroupNumberName 3)
        /// gives GroupNumber=3 with an empty Flag, while (OtherName 3) or (GroupNumberName) give
        /// theEmptyStream.
        /// </summary>
        public Flowable MatchGroupNumberPropArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool isEmpty = exp == Compound.nil || !exp.car.equalp((Sexp)ControlEventAtoms.GroupNumberName);
            if (!isEmpty)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                cframe = cframe
                .addBinding(new Binding(MigrationSymbols.GroupNumber, (Flowable)exp.car)
                );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindFlagSegment((Compound)exp, exp, cframe, env, globals);
        }
        public Flowable BindFlagSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Flag, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Keeps the frame matchresult only where EqualQuery, evaluated with that frame adjoined,
        /// reports DefCompName and RubyName equal. An empty answer drops the frame, and a singleton
        /// answer keeps it unless the answer is Globals.FALSE. A longer answer stream goes through
        /// label 7, which yields the frame once for each non-FALSE answer.
        /// </summary>
        public Flowable FilterRubyName(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable rv = null;
            // matchresult is the frame from BindRubyName, so RubyName comes from it, while
            // DefCompName comes from the closure's environment.
            rv = RubyNameMatchesDefCompName(env.adjoin((Frame)matchresult), globals);
            if (rv == KStream.theEmptyStream)
            {
                rv = KStream.theEmptyStream;
            }
            else if (rv.isSingletonStream())
            {
                if (rv != Globals.FALSE)
                {
                    rv = matchresult;
                }
                else
                {
                    rv = KStream.theEmptyStream;
                }
            }
            else
            {
                rv = rv.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
            }
            return rv;
        }
        /// <summary>
        /// Applies the function bound to EqualQuery to the list (DefCompName RubyName), with null
        /// as exp.
        /// </summary>
        public Flowable RubyNameMatchesDefCompName(Environment env, Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.EqualQuery)
                   .apply(env.lookupVariable(MigrationSymbols.DefCompName)
                          .crossCons(env.lookupVariable(MigrationSymbols.RubyName)
                                     .crossCons((Flowable)Compound.nil)),
                          null,
                          (Globals)globals);
        }
        public Flowable BindRubyName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MigrationSymbols.RubyName, (Flowable)exp));
        }
        /// <summary>
        /// Closure 2 takes exactly two arguments. The first binds DefCompName, and the second must
        /// be a SegmentAtom whose segment value binds Rest. (name seg) matches, while (name) and
        /// (name seg extra) yield theEmptyStream.
        /// </summary>
        public Flowable BindDefaultArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                cframe = cframe
                .addBinding(new Binding(MigrationSymbols.DefCompName, (Flowable)exp.car)
                );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            isEmpty = exp == Compound.nil || !(exp.cdr == Compound.nil);
            if (!isEmpty)
            {
                return MatchRestSegment(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a SegmentAtom argument matches; any other expression gives theEmptyStream.
        /// </summary>
        public Flowable MatchRestSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return BindRestValue((Compound)((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindRestValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSegment((Compound)exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Rest becomes a segment over the whole value, from its start to nil.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// The default body ignores its bindings and always returns nil.
        /// </summary>
        public Flowable ApplyDefaultBody(Environment env, Globals globals)
        {
            return Compound.nil;
        }
        /// <summary>
        /// Closure 1 takes exactly two arguments: Elements and an &amp;RubyObject form. That form's
        /// arguments (type name prop...) bind RubyObjectType and RubyObjectName, and its properties
        /// are then searched for an SSRibbon-typed &amp;RubyObject.
        /// </summary>
        public Flowable BindCollectArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                cframe = cframe
                .addBinding(new Binding(MigrationSymbols.Elements, (Flowable)exp.car)
                );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            isEmpty = exp == Compound.nil || !(exp.cdr == Compound.nil);
            if (!isEmpty)
            {
                return MatchCollectRubyObject(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchCollectRubyObject(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpRubyObject)) != null)
            {
                return MatchCollectRubyObjectArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least a type and a name. If no properties follow them, the segment search skips
        /// its loop and finds nothing.
        /// </summary>
        public Flowable MatchCollectRubyObjectArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                cframe = cframe
                .addBinding(new Binding(MigrationSymbols.RubyObjectType, (Flowable)exp.car)
                );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                cframe = cframe
                .addBinding(new Binding(MigrationSymbols.RubyObjectName, (Flowable)exp.car)
                );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchCollectPropsSegment((Compound)exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Runs the same lazy search as MatchGroupPropsSegment, with label 4 as the resume promise.
        /// Props1 holds the properties before the matching one, and the match frame adds
        /// SsribbonObject plus Props2 for the properties after it. Every matching property produces
        /// its own frames, so an object with two SSRibbon properties yields two answers.
        /// </summary>
        public Flowable MatchCollectPropsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame old_frame = cframe;
            Flowable a = null;
            SegmentAtom sa = new SegmentAtom((Compound)iseg, (Compound)exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Props1, (Flowable)sa));
            while (exp != Compound.nil)
            {
                if ((a = MatchCollectPropsTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable processedExp = a;
                    return processedExp.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, old_frame, env, globals }));
                }
                exp = exp.cdr;
                sa.setEnd((Compound)exp);
            }
            return MatchCollectPropsTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries the head property with MatchSsribbonProp and binds the properties after it to
        /// Props2 through label 3. An empty list gives theEmptyStream.
        /// </summary>
        public Flowable MatchCollectPropsTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matchexp = MatchSsribbonProp(exp.car, cframe, env, globals);
                return matchexp.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindCollectProps2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindCollectProps2Segment((Compound)exp, exp, cframe, env, globals);
        }
        public Flowable BindCollectProps2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Props2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Checks the property's shape first. Label 2 then binds SsribbonObject to the whole
        /// original property expression, which is why exp is kept in the state array.
        /// </summary>
        public Flowable MatchSsribbonProp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable a = null;
            a = MatchSsribbonRubyObject(exp, cframe, env, globals);
            Flowable processedExp = a;
            return processedExp.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
        }
        public Flowable BindSsribbonObject(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.SsribbonObject, (Flowable)exp));
            return cframe;
        }
        public Flowable MatchSsribbonRubyObject(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpRubyObject)) != null)
            {
                return MatchSsribbonRubyObjectArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument must be the &amp;Type form, and the arguments after it bind Rest
        /// through label 1. An &amp;RubyObject with no arguments gives theEmptyStream.
        /// </summary>
        public Flowable MatchSsribbonRubyObjectArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matchexp = MatchSsribbonType(exp.car, cframe, env, globals);
                return matchexp.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSsribbonRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSsribbonRestSegment((Compound)exp, exp, cframe, env, globals);
        }
        public Flowable BindSsribbonRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        public Flowable MatchSsribbonType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpType)) != null)
            {
                return MatchSsribbonTypeArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one argument that is equalp to ControlEventAtoms.SSRibbonName, and
        /// returns the frame unchanged without adding a binding. (&amp;Type SSRibbonName) matches,
        /// while (&amp;Type SSRibbonName x) and (&amp;Type Other) do not.
        /// </summary>
        public Flowable MatchSsribbonTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)ControlEventAtoms.SSRibbonName)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Appends SsribbonObject to the end of Elements, passes that list through the function
        /// bound to Segment, and stores the result back into Elements. All solutions are forced so
        /// the update runs before Elements is read. Next it calls GetSsribbonElements with Elements
        /// and the result of applying AmpRubyObject to (type name Props1... Props2...), which
        /// leaves the SSRibbon property out. Example: Elements (e1) with object (&amp;RubyObject T
        /// N p1 R p2) gives (e1 R) to Segment and (T N p1 p2) to AmpRubyObject.
        /// </summary>
        public Flowable ApplyCollectBody(Environment env, Globals globals)
        {
            env.setVariable(MigrationSymbols.Elements, env.lookupVariable(MigrationSymbols.Segment)
            .apply(env.lookupVariable(MigrationSymbols.Elements)
            .crossAppend(env.lookupVariable(MigrationSymbols.SsribbonObject)
            .crossCons((Flowable)Compound.nil)), null, globals))
            .forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.GetSsribbonElements)
            .apply(env.lookupVariable(MigrationSymbols.Elements)
            .crossCons(env.lookupVariable(MigrationSymbols.AmpRubyObject)
            .apply(env.lookupVariable(MigrationSymbols.RubyObjectType)
            .crossCons(env.lookupVariable(MigrationSymbols.RubyObjectName)
            .crossCons(env.lookupVariable(MigrationSymbols.Props1)
            .crossAppend(env.lookupVariable(MigrationSymbols.Props2)
            .crossAppend((Flowable)Compound.nil)))), null, globals)
            .crossCons((Flowable)Compound.nil)), null, globals);
        }
        /// <summary>
        /// Closure 0 takes exactly two arguments: Elements and an &amp;RubyObject with at least a
        /// type and a name. All remaining properties bind Props1 without any search, so every such
        /// object matches.
        /// </summary>
        public Flowable BindBaseArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                cframe = cframe
                .addBinding(new Binding(MigrationSymbols.Elements, (Flowable)exp.car)
                );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            isEmpty = exp == Compound.nil || !(exp.cdr == Compound.nil);
            if (!isEmpty)
            {
                return MatchBaseRubyObject(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchBaseRubyObject(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpRubyObject)) != null)
            {
                return MatchBaseRubyObjectArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchBaseRubyObjectArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                cframe = cframe
                .addBinding(new Binding(MigrationSymbols.RubyObjectType, (Flowable)exp.car)
                );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                cframe = cframe
                .addBinding(new Binding(MigrationSymbols.RubyObjectName, (Flowable)exp.car)
                );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindBaseProps1Segment((Compound)exp, exp, cframe, env, globals);
        }
        public Flowable BindBaseProps1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Props1, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// The base body returns Elements unchanged.
        /// </summary>
        public Flowable ApplyBaseBody(Environment env, Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.Elements);
        }
        /// <summary>
        /// Selects the argument pattern and body that apply uses: 0 base, 1 collect, 2 default, 3
        /// find-group and 4 per-element group-number extraction. Any other value matches no case in
        /// apply.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored, which is why getcopy can pass null for it.
        /// </summary>
        public PatternMatchClosure2(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Dispatches the deferred steps built with GenericInternalFunction and GenericPromise in
        /// this class. label picks the step, state carries the values captured at the call site,
        /// and arg is the current solution, usually a Frame. Each case must read the state indices
        /// in the same order as the array built where its label is used.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable rv = null;
            switch (label)
            {
                case 10:
                    rv = MatchGroupProps((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 9:
                    // Resumes the segment search one property past the matched position
                    // (state[0].cdr), using the frame saved before Props1 was bound.
                    rv = MatchGroupPropsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 8:
                    rv = BindGroupProps2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    // arg is one EqualQuery answer: a non-FALSE answer yields the saved frame, and
                    // FALSE drops it.
                    if (arg != Globals.FALSE)
                    {
                        rv = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 6:
                    // addjoinresult is a static field of InternalFunction, so it is overwritten by
                    // each adjoin here just before the body runs on that environment.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    rv = ApplyDefaultBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    rv = ApplyCollectBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 4:
                    rv = MatchCollectPropsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 3:
                    rv = BindCollectProps2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    rv = BindSsribbonObject((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    rv = BindSsribbonRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    rv = ApplyBaseBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return rv;
        }
        /// <summary>
        /// Matches args against the pattern that closureid selects, then runs the body. Unless exp
        /// is Callxoperator, only the first binding frame is used and the body runs once. Under
        /// Callxoperator, every frame goes through the body via labels 0, 5 and 6, giving a stream
        /// of results. Cases 3 and 4 use the first frame whatever exp is.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable rv = null;
            Flowable bstream = null;
            switch (closureid)
            {
                case 4:
                    bstream = BindSsribbonArg(args, env, globals);
                    if (bstream != KStream.theEmptyStream)
                    {
                        rv = ApplySsribbonBody(env.adjoin((Frame)bstream.getHead()), globals);
                    }
                    break;
                case 3:
                    bstream = BindFindGroupArgs(args, env, globals);
                    if (bstream != KStream.theEmptyStream)
                    {
                        rv = ApplyFindGroupBody(env.adjoin((Frame)bstream.getHead()), globals);
                    }
                    break;
                case 2:
                    bstream = BindDefaultArgs(args, env, globals);
                    if (bstream != KStream.theEmptyStream)
                    {
                        if (exp != MigrationSymbols.Callxoperator)
                        {
                            rv = ApplyDefaultBody(env.adjoin((Frame)bstream.getHead()), globals);
                        }
                        else
                        {
                            Flowable processedExp = bstream;
                            rv = processedExp.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    bstream = BindCollectArgs(args, env, globals);
                    if (bstream != KStream.theEmptyStream)
                    {
                        if (exp != MigrationSymbols.Callxoperator)
                        {
                            rv = ApplyCollectBody(env.adjoin((Frame)bstream.getHead()), globals);
                        }
                        else
                        {
                            Flowable processedExp = bstream;
                            rv = processedExp.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    bstream = BindBaseArgs(args, env, globals);
                    if (bstream != KStream.theEmptyStream)
                    {
                        if (exp != MigrationSymbols.Callxoperator)
                        {
                            rv = ApplyBaseBody(env.adjoin((Frame)bstream.getHead()), globals);
                        }
                        else
                        {
                            Flowable processedExp = bstream;
                            rv = processedExp.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Runs only when the arguments did not match. Under Callxoperator an empty stream
            // means no answer, a SymbolAtom exp is returned as it is, and any other exp throws
            // OutOfTheLanguageException.
            if (bstream == KStream.theEmptyStream)
            {
                if (exp == MigrationSymbols.Callxoperator)
                {
                    rv = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    rv = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return rv;
        }
        /// <summary>
        /// A copy keeps closureid but captures the new env, so it runs the same function over
        /// different bindings.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PatternMatchClosure2(closureid, env, null);
        }
    }
}
