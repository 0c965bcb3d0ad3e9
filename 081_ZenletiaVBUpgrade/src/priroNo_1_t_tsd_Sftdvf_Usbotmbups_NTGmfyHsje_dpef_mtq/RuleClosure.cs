/*
 * Holds three rewrite rules in one closure, picked by closureid in apply. Rule 2 matches a method
 * term's arguments and rebuilds them with FlexGridConstants.ColumnsName where ControlsName stood.
 * Rule 1 builds two resize assignments from two boolean predicates, and rule 0 passes a bound
 * cursor to the function bound to MatchFlexGridCursorSymbol. Matching runs as chains of small
 * methods; each tests one functor or list position and returns a frame of bindings on success or
 * KStream.theEmptyStream on failure. Steps that can yield several frames hand the rest of the
 * chain to GenericInternalFunction or GenericPromise objects holding a label and a state array,
 * which call routes back.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NTGmfyHsje_dpef_mtq
{
    using System;
    
    using Zenletia.Kablok.Runtime.parser;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    using Zenletia.Kablok.Runtime.evaluator;
    
    using Zenletia.Kablok.Runtime.evaluator.environments;
    
    
    
    
    using Zenletia.Kablok.Runtime.exceptions;
    
    using Zenletia.Kablok.Runtime.matcher;
    
    using Zenletia.Kablok.Runtime.utils;
    
    using Zenletia.Kablok.Runtime.evaluator.streams;
    
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    /// <summary>
    /// A closure atom whose behaviour is set entirely by closureid; getcopy keeps that id, so a
    /// copy bound to another environment runs the same rule.
    /// </summary>
    [Serializable()]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule that apply runs; apply's switch handles the values 2, 1 and 0.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Stores the rule id and gives the environment to ClosureAtom; the match, build and call
        /// methods read it back through the inherited env field.
        /// </summary>
        public RuleClosure(
                    int cid, 
                    Environment env, 
                    Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Resumes a suspended match step. A deferring method packs its remaining list, environment
        /// and globals into state under a label; flatmap or interleave later passes each produced
        /// frame back as arg, and this switch routes it to the next step with the argument order
        /// the packer used. For example, ExpandHead stores (exp.cdr, env, globals) under 18, so
        /// here state[0] is the argument list after the attribute list and arg is a frame with
        /// Attrs bound.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(
                    int label, 
                    System.Object[] state, 
                    Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 19:
                    // Label 19 comes from rule 2 when every match is wanted: the frame is adjoined
                    // to the closure environment, stored in the shared static
                    // InternalFunction.addjoinresult, and used from there to build the rewritten
                    // method.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = BuildQueryEnvironment(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                // Labels 18, 17 and 16 step through the method's name, Void and Args positions in
                // turn, each taking the list after the position just matched.
                case 18:
                    result = MatchTail(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 17:
                    result = ExpandSecondArg(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 16:
                    result = ExpandThirdArg(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                // Label 15 follows a matched Seq element; the method arguments left after it
                // become the Rest segment.
                case 15:
                    result = ExpandFrameBody(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                // Labels 14 and 12 are the retry promises of the two segment searches; state[2] is
                // the saved start frame, so a retry does not carry the segment binding made by the
                // attempt before it.
                case 14:
                    result = ExpandSegmentList(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                // Label 13 follows a matched assignment and starts the S segment search over the
                // Seq elements after it.
                case 13:
                    result = ExpandRestBody(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 12:
                    result = ExpandRestSegmentList(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                // Label 11 follows a matched Add call; the Seq elements after it become the True
                // segment.
                case 11:
                    result = ExpandPairBody(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                // Labels 10, 9, 8 and 7 work outward through the nested Dot terms of the Add call,
                // each requiring exactly one remaining element.
                case 10:
                    result = MatchSingleElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 9:
                    result = MatchSingleList(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 8:
                    result = MatchTrailingElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                // Label 7 checks the control Id after This() in the innermost Dot.
                case 7:
                    result = MatchLeadingElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                // Labels 6 and 2 bind a whole matched term rather than its parts: state[0] is the
                // assignment for Init under 6 and the attribute list for Attrs under 2.
                case 6:
                    result = BindExpression(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                // Labels 5, 4 and 3 check the remaining parts of the assignment: its New term, the
                // New's parameter marker, and the Id that names the control.
                case 5:
                    result = MatchAlternativeElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 4:
                    result = MatchAlternativeBody(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 3:
                    result = MatchRepeatElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 2:
                    result = BindDelimiter(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                // Label 1 resumes the attribute-list walk when an element produced more than one
                // frame; state holds the unwalked rest, the list start, env and globals.
                case 1:
                    result = ExpandDelimitedSegments(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                // Label 0 is rule 0's all-solutions path and works like label 19, but builds with
                // BuildSymbolQuery.
                case 0:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = BuildSymbolQuery(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Entry of rule 2's match, starting from an empty frame. The first argument must be an
        /// AttributeListSymbol term; every frame it yields goes through label 18 to MatchTail with
        /// the remaining arguments. An empty argument list fails at once with the empty stream.
        /// </summary>
        public Flowable ExpandHead(
                    Compound exp, 
                    Environment env, 
                    Globals globals)
        {
            Frame cframe = (Frame)PairFrame.nil;
            if ((exp != Compound.nil))
            {
                Flowable stream = ExpandDelimited(exp.car, cframe, env, globals);
                RuleClosure thismethod = this;
                // Label 18 makes call resume in MatchTail with the stored tail, env and globals.
                int label = 18;
                System.Object[] statevariables = new System.Object[3];
                statevariables[0] = exp.cdr;
                statevariables[1] = env;
                statevariables[2] = globals;
                return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second argument must equal FlexGridConstants.InitializeComponentName; it is only
        /// compared, not bound, and BuildQueryEnvironment writes the same constant back. The third
        /// must be a VoidSymbol term with no arguments, after which the rest continues at label 17.
        /// </summary>
        public Flowable MatchTail(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            // A missing second argument and a different name both end the match here.
            if (((exp != Compound.nil) && exp.car.equalp(FlexGridConstants.InitializeComponentName)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil))
            {
                Flowable stream = MatchGroupSymbol(exp.car, cframe, env, globals);
                RuleClosure thismethod = this;
                int label = 17;
                System.Object[] statevariables = new System.Object[3];
                statevariables[0] = exp.cdr;
                statevariables[1] = env;
                statevariables[2] = globals;
                return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Fourth argument: an ArgsSymbol term with no arguments, as MatchGroupFunctor requires;
        /// what follows continues at label 16.
        /// </summary>
        public Flowable ExpandSecondArg(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable stream = MatchGroupFunctor(exp.car, cframe, env, globals);
                RuleClosure thismethod = this;
                int label = 16;
                System.Object[] statevariables = new System.Object[3];
                statevariables[0] = exp.cdr;
                statevariables[1] = env;
                statevariables[2] = globals;
                return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Fifth argument: a SeqSymbol term whose elements are searched by the segment matchers;
        /// each frame from that search reaches label 15, which binds whatever arguments come after
        /// the Seq.
        /// </summary>
        public Flowable ExpandThirdArg(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable stream = MatchFunctorBody(exp.car, cframe, env, globals);
                RuleClosure thismethod = this;
                int label = 15;
                System.Object[] statevariables = new System.Object[3];
                statevariables[0] = exp.cdr;
                statevariables[1] = env;
                statevariables[2] = globals;
                return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the list as both the remainder and the segment start, so BindSegment receives the
        /// full tail.
        /// </summary>
        public Flowable ExpandFrameBody(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestSymbol to a segment from exp to the end of the list, so any number of trailing
        /// arguments, none included, is accepted; with seven method arguments, Rest covers the
        /// sixth and seventh. Always succeeds.
        /// </summary>
        public Flowable BindSegment(
                    Compound exp, 
                    Compound iseg, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, ((Compound)(Compound.nil)))));
            return cframe;
        }
        
        /// <summary>
        /// Accepts only a SeqSymbol term and searches its elements for the layout R, assignment, S,
        /// Add call, True.
        /// </summary>
        public Flowable MatchFunctorBody(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol)) != null)
            {
                return ExpandFunctorCdr(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the R search with the segment start equal to the current position, so R begins
        /// empty.
        /// </summary>
        public Flowable ExpandFunctorCdr(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            return ExpandSegmentList(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Finds the first position at which ExpandListRest yields a non-empty stream; the elements
        /// skipped before it form R. With Seq elements [a, b, i, c] where only i starts a match,
        /// the loop fails at a and b, widening R to [a] and then [a, b], succeeds at i, and
        /// interleaves that stream with a promise under label 14 that resumes at c with a fresh
        /// segment.
        /// </summary>
        public Flowable ExpandSegmentList(
                    Compound exp, 
                    Compound iseg, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            // The caller's frame is saved because cframe below gains the R binding, and retries
            // must start without it.
            Frame startFrame = cframe;
            Flowable stream = null;
            // The segment is bound first and then widened in place by setEnd, so the binding in
            // cframe always covers exactly the elements skipped so far.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolR, segment));
            while ((exp != Compound.nil))
            {
                // A non-empty stream means the element at exp can start the rest of the chain;
                // further start positions are deferred instead of tried now.
                if (((stream = ExpandListRest(exp, cframe, env, globals)) != KStream.theEmptyStream))
                {
                    RuleClosure thismethod = this;
                    int label = 14;
                    System.Object[] statevariables = new System.Object[5];
                    // Label 14 reads state[0].cdr, so the retry begins one element after the
                    // current match.
                    statevariables[0] = exp;
                    statevariables[1] = iseg;
                    statevariables[2] = startFrame;
                    statevariables[3] = env;
                    statevariables[4] = globals;
                    return stream.interleave(new GenericPromise(thismethod, label, statevariables));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only after every position failed; with exp now nil, ExpandListRest returns
            // the empty stream.
            return ExpandListRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the element at exp as the control assignment; frames from it go through label 13
        /// to the S search over the elements after it. A nil list fails, which ends the R search.
        /// </summary>
        public Flowable ExpandListRest(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable stream = ExpandAlternatives(exp.car, cframe, env, globals);
                RuleClosure thismethod = this;
                int label = 13;
                System.Object[] statevariables = new System.Object[3];
                statevariables[0] = exp.cdr;
                statevariables[1] = env;
                statevariables[2] = globals;
                return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the S search right after the assignment, again with an empty segment.
        /// </summary>
        public Flowable ExpandRestBody(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            return ExpandRestSegmentList(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same search as ExpandSegmentList, but binds SymbolS, looks for the Add call, and retries
        /// through label 12. The Add call check reads the control name bound while matching the
        /// assignment, so S is searched only after Init and ControlName are in the frame.
        /// </summary>
        public Flowable ExpandRestSegmentList(
                    Compound exp, 
                    Compound iseg, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            Frame startFrame = cframe;
            Flowable stream = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // As with R, the S segment object is widened in place by setEnd below while it is
            // already bound.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolS, segment));
            while ((exp != Compound.nil))
            {
                if (((stream = ExpandListTail(exp, cframe, env, globals)) != KStream.theEmptyStream))
                {
                    RuleClosure thismethod = this;
                    int label = 12;
                    System.Object[] statevariables = new System.Object[5];
                    statevariables[0] = exp;
                    statevariables[1] = iseg;
                    statevariables[2] = startFrame;
                    statevariables[3] = env;
                    statevariables[4] = globals;
                    return stream.interleave(new GenericPromise(thismethod, label, statevariables));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return ExpandListTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the element at exp as the CallSymbol term; its frames continue at label 11 with
        /// the elements after the call.
        /// </summary>
        public Flowable ExpandListTail(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable stream = MatchPairFunctor(exp.car, cframe, env, globals);
                RuleClosure thismethod = this;
                int label = 11;
                System.Object[] statevariables = new System.Object[3];
                statevariables[0] = exp.cdr;
                statevariables[1] = env;
                statevariables[2] = globals;
                return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Hands the Seq elements after the call to BindPairSegment.
        /// </summary>
        public Flowable ExpandPairBody(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            return BindPairSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds TrueSymbol to every Seq element after the call, zero or more, and always succeeds.
        /// </summary>
        public Flowable BindPairSegment(
                    Compound exp, 
                    Compound iseg, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.TrueSymbol, new SegmentAtom(exp, ((Compound)(Compound.nil)))));
            return cframe;
        }
        
        /// <summary>
        /// Requires a CallSymbol term; its first argument must be the Dot chain that ExpandPairList
        /// checks.
        /// </summary>
        public Flowable MatchPairFunctor(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallSymbol)) != null)
            {
                return ExpandPairList(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First call argument: the outer Dot term; its frames continue at label 10, which demands
        /// exactly one further argument.
        /// </summary>
        public Flowable ExpandPairList(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable stream = MatchSingleEntry(exp.car, cframe, env, globals);
                RuleClosure thismethod = this;
                int label = 10;
                System.Object[] statevariables = new System.Object[3];
                statevariables[0] = exp.cdr;
                statevariables[1] = env;
                statevariables[2] = globals;
                return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one element must remain: the call's single argument, a ParamMarkerSymbol term. A
        /// call with zero or two arguments fails here.
        /// </summary>
        public Flowable MatchSingleElement(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return MatchSingleFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a ParamMarkerSymbol term and passes its arguments on.
        /// </summary>
        public Flowable MatchSingleFunctor(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ParamMarkerSymbol)) != null)
            {
                return BindSingleElement(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The marker must hold exactly one argument; it is bound to ParamSymbol and later wrapped
        /// in a fresh ParamMarkerSymbol term by the builder.
        /// </summary>
        public Flowable BindSingleElement(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ParamSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Outer Dot of the call target, of the form Dot(inner, Id(AddName)).
        /// </summary>
        public Flowable MatchSingleEntry(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
            {
                return ExpandEntryList(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the inner Dot first; label 9 then checks the trailing Id against AddName.
        /// </summary>
        public Flowable ExpandEntryList(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable stream = MatchTrailingFunctor(exp.car, cframe, env, globals);
                RuleClosure thismethod = this;
                int label = 9;
                System.Object[] statevariables = new System.Object[3];
                statevariables[0] = exp.cdr;
                statevariables[1] = env;
                statevariables[2] = globals;
                return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one element must follow the inner Dot: the IdMarkerSymbol term naming the
        /// member.
        /// </summary>
        public Flowable MatchSingleList(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return MatchQuotedFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an IdMarkerSymbol term; MatchQuotedTail checks what it holds.
        /// </summary>
        public Flowable MatchQuotedFunctor(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarkerSymbol)) != null)
            {
                return MatchQuotedTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The Id must hold exactly FlexGridConstants.AddName; nothing is bound, since the builder
        /// inserts the same constant.
        /// </summary>
        public Flowable MatchQuotedTail(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(FlexGridConstants.AddName)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Middle Dot, of the form Dot(Dot(This(), Id(name)), Id(ControlsName)).
        /// </summary>
        public Flowable MatchTrailingFunctor(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
            {
                return ExpandTrailingList(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First argument is the innermost Dot; label 8 checks the member Id after it.
        /// </summary>
        public Flowable ExpandTrailingList(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable stream = MatchLeadingFunctor(exp.car, cframe, env, globals);
                RuleClosure thismethod = this;
                int label = 8;
                System.Object[] statevariables = new System.Object[3];
                statevariables[0] = exp.cdr;
                statevariables[1] = env;
                statevariables[2] = globals;
                return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one element must follow the innermost Dot: an IdMarkerSymbol term.
        /// </summary>
        public Flowable MatchTrailingElement(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return MatchTrailingSymbol(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an IdMarkerSymbol term.
        /// </summary>
        public Flowable MatchTrailingSymbol(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarkerSymbol)) != null)
            {
                return MatchTrailingTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The member Id must be exactly FlexGridConstants.ControlsName. It is the one part of the
        /// Add call that BuildQueryEnvironment does not copy; ColumnsName is written in its place.
        /// </summary>
        public Flowable MatchTrailingTail(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(FlexGridConstants.ControlsName)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Innermost Dot, of the form Dot(This(), Id(name)), where name must be the control
        /// assigned earlier.
        /// </summary>
        public Flowable MatchLeadingFunctor(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
            {
                return ExpandLeadingList(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First argument must be This() with no arguments; label 7 then checks the control Id.
        /// </summary>
        public Flowable ExpandLeadingList(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable stream = MatchNegatedFunctor(exp.car, cframe, env, globals);
                RuleClosure thismethod = this;
                int label = 7;
                System.Object[] statevariables = new System.Object[3];
                statevariables[0] = exp.cdr;
                statevariables[1] = env;
                statevariables[2] = globals;
                return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one element must follow This(): the control's IdMarkerSymbol term.
        /// </summary>
        public Flowable MatchLeadingElement(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return MatchLeadingSymbol(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an IdMarkerSymbol term.
        /// </summary>
        public Flowable MatchLeadingSymbol(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarkerSymbol)) != null)
            {
                return MatchLeadingTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The Id's single argument must equal the first value bound to ControlNameSymbol, so the
        /// call must target the control the earlier assignment created. BindRepeatSymbol sets that
        /// binding earlier in the same chain, so it is in cframe whenever this check runs.
        /// </summary>
        public Flowable MatchLeadingTail(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil) && cframe.getBinding(SymbolAtoms.ControlNameSymbol).firstValue().equalp(exp.car)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a ThisSymbol term.
        /// </summary>
        public Flowable MatchNegatedFunctor(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ThisSymbol)) != null)
            {
                return ExpandNegatedList(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// This() must have no arguments.
        /// </summary>
        public Flowable ExpandNegatedList(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tests the element as the control assignment; each frame goes through label 6, which
        /// binds InitSymbol to the whole assignment so the builder can put it back unchanged.
        /// </summary>
        public Flowable ExpandAlternatives(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            Flowable stream = MatchAlternativeFunctor(exp, cframe, env, globals);
            RuleClosure thismethod = this;
            int label = 6;
            System.Object[] statevariables = new System.Object[3];
            statevariables[0] = exp;
            statevariables[1] = env;
            statevariables[2] = globals;
            return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
        }
        
        /// <summary>
        /// Binds InitSymbol to the matched assignment term; always succeeds.
        /// </summary>
        public Flowable BindExpression(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.InitSymbol, exp));
            return cframe;
        }
        
        /// <summary>
        /// Requires an AssignSymbol term of the form Assign(Dot(This(), Id(name)),
        /// New(UserType(DataGridViewTypeName), ParamMarker())).
        /// </summary>
        public Flowable MatchAlternativeFunctor(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AssignSymbol)) != null)
            {
                return ExpandAlternativeList(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Left side first, which binds ControlName; label 5 then checks the right side.
        /// </summary>
        public Flowable ExpandAlternativeList(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable stream = MatchOptionalHead(exp.car, cframe, env, globals);
                RuleClosure thismethod = this;
                int label = 5;
                System.Object[] statevariables = new System.Object[3];
                statevariables[0] = exp.cdr;
                statevariables[1] = env;
                statevariables[2] = globals;
                return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one element must follow the left side: the NewSymbol term.
        /// </summary>
        public Flowable MatchAlternativeElement(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return MatchAlternativeSymbol(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a NewSymbol term.
        /// </summary>
        public Flowable MatchAlternativeSymbol(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.NewSymbol)) != null)
            {
                return ExpandAlternativeTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The New's first argument must be the type term; label 4 checks the parameter marker
        /// after it.
        /// </summary>
        public Flowable ExpandAlternativeTail(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable stream = MatchOptionalFunctor(exp.car, cframe, env, globals);
                RuleClosure thismethod = this;
                int label = 4;
                System.Object[] statevariables = new System.Object[3];
                statevariables[0] = exp.cdr;
                statevariables[1] = env;
                statevariables[2] = globals;
                return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one element must follow the type: an argument-free ParamMarkerSymbol term.
        /// </summary>
        public Flowable MatchAlternativeBody(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return MatchAlternativeHead(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a ParamMarkerSymbol term.
        /// </summary>
        public Flowable MatchAlternativeHead(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ParamMarkerSymbol)) != null)
            {
                return MatchAlternativeEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The marker must have no arguments; unlike the marker in the Add call, nothing is bound
        /// here.
        /// </summary>
        public Flowable MatchAlternativeEnd(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a UserTypeSymbol term.
        /// </summary>
        public Flowable MatchOptionalFunctor(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.UserTypeSymbol)) != null)
            {
                return MatchOptionalTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The type must have exactly one argument equal to FlexGridConstants.DataGridViewTypeName;
        /// any other type ends the match.
        /// </summary>
        public Flowable MatchOptionalTail(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(FlexGridConstants.DataGridViewTypeName)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Left side of the assignment: a DotSymbol term.
        /// </summary>
        public Flowable MatchOptionalHead(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
            {
                return ExpandOptionalList(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First Dot argument must be This(); label 3 then binds the control name.
        /// </summary>
        public Flowable ExpandOptionalList(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable stream = MatchRepeatFunctor(exp.car, cframe, env, globals);
                RuleClosure thismethod = this;
                int label = 3;
                System.Object[] statevariables = new System.Object[3];
                statevariables[0] = exp.cdr;
                statevariables[1] = env;
                statevariables[2] = globals;
                return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one element must follow This(): the IdMarkerSymbol term holding the control
        /// name.
        /// </summary>
        public Flowable MatchRepeatElement(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return MatchRepeatSymbol(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an IdMarkerSymbol term.
        /// </summary>
        public Flowable MatchRepeatSymbol(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarkerSymbol)) != null)
            {
                return BindRepeatSymbol(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds ControlNameSymbol to the Id's single argument; MatchLeadingTail later compares the
        /// Add call's target with it, and the builder reuses it in the rebuilt call.
        /// </summary>
        public Flowable BindRepeatSymbol(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ControlNameSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a ThisSymbol term.
        /// </summary>
        public Flowable MatchRepeatFunctor(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ThisSymbol)) != null)
            {
                return MatchRepeatEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// This() must have no arguments.
        /// </summary>
        public Flowable MatchRepeatEnd(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an ArgsSymbol term with no arguments; the builder emits a fresh Args term built
        /// from an empty list.
        /// </summary>
        public Flowable MatchGroupFunctor(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ArgsSymbol)) != null)
            {
                return MatchGroupEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Fails if the term has any argument.
        /// </summary>
        public Flowable MatchGroupEnd(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a VoidSymbol term with no arguments; the builder emits a fresh one.
        /// </summary>
        public Flowable MatchGroupSymbol(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.VoidSymbol)) != null)
            {
                return MatchGroupTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Fails if the term has any argument.
        /// </summary>
        public Flowable MatchGroupTail(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the attribute-list argument and, through label 2, binds AttrsSymbol to the whole
        /// term so it is copied unchanged into the output.
        /// </summary>
        public Flowable ExpandDelimited(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            Flowable stream = MatchDelimitedFunctor(exp, cframe, env, globals);
            RuleClosure thismethod = this;
            int label = 2;
            System.Object[] statevariables = new System.Object[3];
            statevariables[0] = exp;
            statevariables[1] = env;
            statevariables[2] = globals;
            return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
        }
        
        /// <summary>
        /// Binds AttrsSymbol and always succeeds.
        /// </summary>
        public Flowable BindDelimiter(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.AttrsSymbol, exp));
            return cframe;
        }
        
        /// <summary>
        /// Requires an AttributeListSymbol term; its elements are walked but not constrained.
        /// </summary>
        public Flowable MatchDelimitedFunctor(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AttributeListSymbol)) != null)
            {
                return ExpandDelimitedBody(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the walk at the first attribute, which is also the list start.
        /// </summary>
        public Flowable ExpandDelimitedBody(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            return ExpandDelimitedSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks every attribute with ReturnFrame. While each step yields a single frame, the loop
        /// continues in place with R as the current frame; a step with several frames hands the
        /// rest to label 1. The walk succeeds once exp reaches nil, so an attribute list of any
        /// length, none included, matches, and the frame returned at the end is the cframe passed
        /// in.
        /// </summary>
        public Flowable ExpandDelimitedSegments(
                    Compound exp, 
                    Compound iseg, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            Flowable stream;
            Frame R;
            R = cframe;
            while ((exp != Compound.nil))
            {
                if (((stream = ReturnFrame(exp.car, R, env, globals)) != KStream.theEmptyStream))
                {
                    // Advanced before the branch so the label 1 continuation receives the
                    // attributes after the one just matched.
                    exp = exp.cdr;
                    if (stream.isSingletonStream())
                    {
                        R = ((Frame)(stream.getHead()));
                    }
                    else
                    {
                        RuleClosure thismethod = this;
                        int label = 1;
                        System.Object[] statevariables = new System.Object[4];
                        statevariables[0] = exp;
                        statevariables[1] = iseg;
                        statevariables[2] = env;
                        statevariables[3] = globals;
                        return stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
                    }
                }
                else
                {
                    // A failing element ends the walk; with exp not nil, MatchDelimitedEnd returns
                    // the empty stream.
                    return MatchDelimitedEnd(exp, cframe, env, globals);
                }
            }
            return MatchDelimitedEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts any element and returns the frame it was given, adding no bindings.
        /// </summary>
        public Flowable ReturnFrame(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only on an exhausted list, returning the frame unchanged.
        /// </summary>
        public Flowable MatchDelimitedEnd(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds rule 2's output by applying constructor functions looked up in env. With R=[a],
        /// Init=i, S=[b], Param=p, True=[c] and Rest=[d], the result is Method(Attrs,
        /// InitializeComponentName, Void(), Args(), Seq(a, i, b, Call(Dot(Dot(Dot(This(),
        /// Id(name)), Id(ColumnsName)), Id(AddName)), ParamMarker(p)), c), d). Segment bindings are
        /// joined with crossAppend, single values with crossCons.
        /// </summary>
        public Flowable BuildQueryEnvironment(
                    Environment env, 
                    Globals globals)
        {
            Flowable methodFunction = env.lookupVariable(SymbolAtoms.MethodSymbol);
            Flowable attrsValue = env.lookupVariable(SymbolAtoms.AttrsSymbol);
            StringAtom methodName = FlexGridConstants.InitializeComponentName;
            // Void and Args are rebuilt by applying their constructors to an empty list.
            Flowable voidValue = env.lookupVariable(SymbolAtoms.VoidSymbol).apply(Compound.nil, null, globals);
            Flowable argsValue = env.lookupVariable(SymbolAtoms.ArgsSymbol).apply(Compound.nil, null, globals);
            Flowable seqFunction = env.lookupVariable(SymbolAtoms.SeqSymbol);
            Flowable rValue = env.lookupVariable(SymbolAtoms.SymbolR);
            Flowable initValue = env.lookupVariable(SymbolAtoms.InitSymbol);
            Flowable sValue = env.lookupVariable(SymbolAtoms.SymbolS);
            Flowable callFunction = env.lookupVariable(SymbolAtoms.CallSymbol);
            Flowable outerDotFunction = env.lookupVariable(SymbolAtoms.DotSymbol);
            Flowable innerDotFunction = env.lookupVariable(SymbolAtoms.DotSymbol);
            // controlAccess is Dot(This(), Id(ControlName)), rebuilt from the control name bound
            // by the assignment match.
            Flowable controlAccess = env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ThisSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.ControlNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable columnsIdFunction = env.lookupVariable(SymbolAtoms.IdMarkerSymbol);
            // The one-element argument lists for Id(ColumnsName) and Id(AddName) are built on
            // first use and kept in static FlexGridConstants fields, so later calls reuse the same
            // Compound objects.
            Compound columnsArgs;
            if ((FlexGridConstants.CachedCompound2 != null))
            {
                columnsArgs = FlexGridConstants.CachedCompound2;
            }
            else
            {
                columnsArgs = new Compound(FlexGridConstants.ColumnsName, ((Compound)(Compound.nil)));
                FlexGridConstants.CachedCompound2 = columnsArgs;
            }
            // columnsAccess wraps controlAccess in a further Dot with Id(ColumnsName); the matched
            // ControlsName Id does not reappear.
            Flowable columnsAccess = innerDotFunction.apply(controlAccess.crossCons(columnsIdFunction.apply(columnsArgs, null, globals).crossCons(Compound.nil)), null, globals);
            Flowable addIdFunction = env.lookupVariable(SymbolAtoms.IdMarkerSymbol);
            Compound addArgs;
            if ((FlexGridConstants.CachedCompound1 != null))
            {
                addArgs = FlexGridConstants.CachedCompound1;
            }
            else
            {
                addArgs = new Compound(FlexGridConstants.AddName, ((Compound)(Compound.nil)));
                FlexGridConstants.CachedCompound1 = addArgs;
            }
            return methodFunction.apply(attrsValue.crossCons(methodName.crossCons(voidValue.crossCons(argsValue.crossCons(seqFunction.apply(rValue.crossAppend(initValue.crossCons(sValue.crossAppend(callFunction.apply(outerDotFunction.apply(columnsAccess.crossCons(addIdFunction.apply(addArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ParamMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.ParamSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.TrueSymbol).crossAppend(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.RestSymbol).crossAppend(Compound.nil)))))), null, globals);
        }
        
        /// <summary>
        /// Rule 1's match: exactly three arguments, bound in order to ResX, RowsPredicate and
        /// ColumnsPredicate; any other count fails. For args (g, true, false) the frame maps ResX
        /// to g, RowsPredicate to true and ColumnsPredicate to false.
        /// </summary>
        public Flowable MatchLengthThree(
                    Compound exp, 
                    Environment env, 
                    Globals globals)
        {
            Frame ftmp = (Frame)PairFrame.nil;
            if ((exp.Length() == 3))
            {
                ftmp = ftmp.addBinding(new Binding(SymbolAtoms.ResXSymbol, exp.car));
                exp = exp.cdr;
                ftmp = ftmp.addBinding(new Binding(SymbolAtoms.RowsPredicateSymbol, exp.car));
                exp = exp.cdr;
                ftmp = ftmp.addBinding(new Binding(SymbolAtoms.ColumnsPredicateSymbol, exp.car));
                exp = exp.cdr;
                return ftmp;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Produces two ColonEquals assignments on members of ResX. The AllowUserToResizeColumns
        /// one is handed to the AddPreStats executor for StatementsControlSymbol and forced at
        /// once; the AllowUserToResizeRows one is the return value. Their right sides come from
        /// ComputeBoolQuery and CheckPairAlternatives.
        /// </summary>
        public Flowable BuildSecondQuery(
                    Environment env, 
                    Globals globals)
        {
            Flowable executor = MUtils.the_sexecuting(SymbolAtoms.AddPreStatsSymbol, env.lookupVariable(SymbolAtoms.StatementsControlSymbol));
            Flowable columnsAssignFunction = env.lookupVariable(SymbolAtoms.ColonEqualsSymbol);
            Flowable columnsDotFunction = env.lookupVariable(SymbolAtoms.ColonDotSymbol);
            Flowable columnsResXValue = env.lookupVariable(SymbolAtoms.ResXSymbol);
            Flowable columnsIdFunction = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
            // Id(AllowUserToResizeColumnsName) args are cached in CachedCompound6 on first use.
            Compound resizeColumnsArgs;
            if ((FlexGridConstants.CachedCompound6 != null))
            {
                resizeColumnsArgs = FlexGridConstants.CachedCompound6;
            }
            else
            {
                resizeColumnsArgs = new Compound(FlexGridConstants.AllowUserToResizeColumnsName, ((Compound)(Compound.nil)));
                FlexGridConstants.CachedCompound6 = resizeColumnsArgs;
            }
            // forceAllSolutions evaluates the whole executor stream here; only its effects matter,
            // as its value is discarded.
            executor.apply(columnsAssignFunction.apply(columnsDotFunction.apply(columnsResXValue.crossCons(columnsIdFunction.apply(resizeColumnsArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(ComputeBoolQuery(env, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
            Flowable rowsAssignFunction = env.lookupVariable(SymbolAtoms.ColonEqualsSymbol);
            Flowable rowsDotFunction = env.lookupVariable(SymbolAtoms.ColonDotSymbol);
            Flowable rowsResXValue = env.lookupVariable(SymbolAtoms.ResXSymbol);
            Flowable rowsIdFunction = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
            // Id(AllowUserToResizeRowsName) args are cached in CachedCompound4 on first use.
            Compound resizeRowsArgs;
            if ((FlexGridConstants.CachedCompound4 != null))
            {
                resizeRowsArgs = FlexGridConstants.CachedCompound4;
            }
            else
            {
                resizeRowsArgs = new Compound(FlexGridConstants.AllowUserToResizeRowsName, ((Compound)(Compound.nil)));
                FlexGridConstants.CachedCompound4 = resizeRowsArgs;
            }
            return rowsAssignFunction.apply(rowsDotFunction.apply(rowsResXValue.crossCons(rowsIdFunction.apply(resizeRowsArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(CheckPairAlternatives(env, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Chooses the rows assignment's right side from the (RowsPredicate, ColumnsPredicate)
        /// pair, tried in order: (FALSE,FALSE) gives FALSE, (TRUE,FALSE) gives
        /// ResX.RowHeadersVisible, (FALSE,TRUE) gives FALSE and (TRUE,TRUE) gives
        /// ResX.RowHeadersVisible. Only RowsPredicate decides the outcome; a pair made of anything
        /// other than TRUE and FALSE throws OutOfTheLanguageException.
        /// </summary>
        public Flowable CheckPairAlternatives(
                    Environment env, 
                    Globals globals)
        {
            // The pair is built with the EpairSymbol constructor so the four cases can be matched
            // as Epair terms; getHead takes its first result.
            Sexp pairValue = env.lookupVariable(SymbolAtoms.EpairSymbol).apply(env.lookupVariable(SymbolAtoms.RowsPredicateSymbol).crossCons(env.lookupVariable(SymbolAtoms.ColumnsPredicateSymbol).crossCons(Compound.nil)), null, globals).getHead();
            Flowable stream = null;
            Frame cframe = (Frame)PairFrame.nil;
            if (((stream = CheckRuleBody(pairValue, cframe, env, globals)) != KStream.theEmptyStream))
            {
                return Globals.FALSE;
            }
            if (((stream = CheckTrueFalse(pairValue, cframe, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(stream.getHead())));
                Flowable dotFunction = env.lookupVariable(SymbolAtoms.ColonDotSymbol);
                Flowable resXValue = env.lookupVariable(SymbolAtoms.ResXSymbol);
                Flowable idFunction = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
                Compound headersArgs;
                // Id(RowHeadersVisibleName) args are cached in CachedCompound3, shared with the
                // (TRUE,TRUE) branch below.
                if ((FlexGridConstants.CachedCompound3 != null))
                {
                    headersArgs = FlexGridConstants.CachedCompound3;
                }
                else
                {
                    headersArgs = new Compound(FlexGridConstants.RowHeadersVisibleName, ((Compound)(Compound.nil)));
                    FlexGridConstants.CachedCompound3 = headersArgs;
                }
                return dotFunction.apply(resXValue.crossCons(idFunction.apply(headersArgs, null, globals).crossCons(Compound.nil)), null, globals);
            }
            if (((stream = CheckFalseTrue(pairValue, cframe, env, globals)) != KStream.theEmptyStream))
            {
                return Globals.FALSE;
            }
            if (((stream = CheckPairTrue(pairValue, cframe, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(stream.getHead())));
                Flowable dotFunction = env.lookupVariable(SymbolAtoms.ColonDotSymbol);
                Flowable resXValue = env.lookupVariable(SymbolAtoms.ResXSymbol);
                Flowable idFunction = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
                Compound headersArgs;
                if ((FlexGridConstants.CachedCompound3 != null))
                {
                    headersArgs = FlexGridConstants.CachedCompound3;
                }
                else
                {
                    headersArgs = new Compound(FlexGridConstants.RowHeadersVisibleName, ((Compound)(Compound.nil)));
                    FlexGridConstants.CachedCompound3 = headersArgs;
                }
                return dotFunction.apply(resXValue.crossCons(idFunction.apply(headersArgs, null, globals).crossCons(Compound.nil)), null, globals);
            }
            // Reached when no case matched, for example when a predicate is neither TRUE nor
            // FALSE.
            throw new OutOfTheLanguageException(FlexGridConstants.MatchCaseName);
        }
        
        /// <summary>
        /// (TRUE, TRUE) case for the rows assignment.
        /// </summary>
        public Flowable CheckPairTrue(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EpairSymbol)) != null)
            {
                return MatchBoolTrue(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments, both equal to Globals.TRUE.
        /// </summary>
        public Flowable MatchBoolTrue(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp.Length() == 2))
            {
                if (!exp.car.equalp(Globals.TRUE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!exp.car.equalp(Globals.TRUE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as MatchBoolTrue: exactly two arguments, both TRUE; used by ComputeBoolQuery.
        /// </summary>
        public Flowable MatchBoolTrueTrue(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp.Length() == 2))
            {
                if (!exp.car.equalp(Globals.TRUE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!exp.car.equalp(Globals.TRUE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// (FALSE, TRUE) case for the rows assignment.
        /// </summary>
        public Flowable CheckFalseTrue(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EpairSymbol)) != null)
            {
                return MatchBoolFalse(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments: FALSE, then TRUE.
        /// </summary>
        public Flowable MatchBoolFalse(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp.Length() == 2))
            {
                if (!exp.car.equalp(Globals.FALSE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!exp.car.equalp(Globals.TRUE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// (TRUE, FALSE) case for the rows assignment.
        /// </summary>
        public Flowable CheckTrueFalse(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EpairSymbol)) != null)
            {
                return MatchBoolTrueFalse(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments: TRUE, then FALSE.
        /// </summary>
        public Flowable MatchBoolTrueFalse(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp.Length() == 2))
            {
                if (!exp.car.equalp(Globals.TRUE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!exp.car.equalp(Globals.FALSE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// (FALSE, FALSE) case for the rows assignment.
        /// </summary>
        public Flowable CheckRuleBody(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EpairSymbol)) != null)
            {
                return MatchBoolFalseFalse(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments, both equal to Globals.FALSE.
        /// </summary>
        public Flowable MatchBoolFalseFalse(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp.Length() == 2))
            {
                if (!exp.car.equalp(Globals.FALSE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!exp.car.equalp(Globals.FALSE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Chooses the columns assignment's right side from the same pair: (FALSE,FALSE) and
        /// (TRUE,FALSE) give FALSE, while (FALSE,TRUE) and (TRUE,TRUE) give
        /// ResX.ColumnHeadersVisible, so only ColumnsPredicate decides. With rows TRUE and columns
        /// FALSE, the result is FALSE. Any other pair throws OutOfTheLanguageException.
        /// </summary>
        public Flowable ComputeBoolQuery(
                    Environment env, 
                    Globals globals)
        {
            Sexp pairValue = env.lookupVariable(SymbolAtoms.EpairSymbol).apply(env.lookupVariable(SymbolAtoms.RowsPredicateSymbol).crossCons(env.lookupVariable(SymbolAtoms.ColumnsPredicateSymbol).crossCons(Compound.nil)), null, globals).getHead();
            Flowable stream = null;
            Frame cframe = (Frame)PairFrame.nil;
            if (((stream = MatchBoolSlot(pairValue, cframe, env, globals)) != KStream.theEmptyStream))
            {
                return Globals.FALSE;
            }
            if (((stream = MatchBoolBody(pairValue, cframe, env, globals)) != KStream.theEmptyStream))
            {
                return Globals.FALSE;
            }
            if (((stream = MatchBoolFalseBody(pairValue, cframe, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(stream.getHead())));
                Flowable dotFunction = env.lookupVariable(SymbolAtoms.ColonDotSymbol);
                Flowable resXValue = env.lookupVariable(SymbolAtoms.ResXSymbol);
                Flowable idFunction = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
                Compound headersArgs;
                // CachedCompound5 holds the Id(ColumnHeadersVisibleName) args for both non-FALSE
                // branches.
                if ((FlexGridConstants.CachedCompound5 != null))
                {
                    headersArgs = FlexGridConstants.CachedCompound5;
                }
                else
                {
                    headersArgs = new Compound(FlexGridConstants.ColumnHeadersVisibleName, ((Compound)(Compound.nil)));
                    FlexGridConstants.CachedCompound5 = headersArgs;
                }
                return dotFunction.apply(resXValue.crossCons(idFunction.apply(headersArgs, null, globals).crossCons(Compound.nil)), null, globals);
            }
            if (((stream = MatchBoolTrueBody(pairValue, cframe, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(stream.getHead())));
                Flowable dotFunction = env.lookupVariable(SymbolAtoms.ColonDotSymbol);
                Flowable resXValue = env.lookupVariable(SymbolAtoms.ResXSymbol);
                Flowable idFunction = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
                Compound headersArgs;
                if ((FlexGridConstants.CachedCompound5 != null))
                {
                    headersArgs = FlexGridConstants.CachedCompound5;
                }
                else
                {
                    headersArgs = new Compound(FlexGridConstants.ColumnHeadersVisibleName, ((Compound)(Compound.nil)));
                    FlexGridConstants.CachedCompound5 = headersArgs;
                }
                return dotFunction.apply(resXValue.crossCons(idFunction.apply(headersArgs, null, globals).crossCons(Compound.nil)), null, globals);
            }
            // Reached when no case matched, for example when a predicate is neither TRUE nor
            // FALSE.
            throw new OutOfTheLanguageException(FlexGridConstants.MatchCaseName);
        }
        
        /// <summary>
        /// (TRUE, TRUE) case for the columns assignment.
        /// </summary>
        public Flowable MatchBoolTrueBody(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EpairSymbol)) != null)
            {
                return MatchBoolTrueTrue(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// (FALSE, TRUE) case for the columns assignment; MatchBoolFalseFalseTail tests FALSE, then
        /// TRUE.
        /// </summary>
        public Flowable MatchBoolFalseBody(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EpairSymbol)) != null)
            {
                return MatchBoolFalseFalseTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments: FALSE, then TRUE.
        /// </summary>
        public Flowable MatchBoolFalseFalseTail(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp.Length() == 2))
            {
                if (!exp.car.equalp(Globals.FALSE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!exp.car.equalp(Globals.TRUE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// (TRUE, FALSE) case for the columns assignment.
        /// </summary>
        public Flowable MatchBoolBody(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EpairSymbol)) != null)
            {
                return MatchBoolTrueFalseBody(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments: TRUE, then FALSE.
        /// </summary>
        public Flowable MatchBoolTrueFalseBody(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp.Length() == 2))
            {
                if (!exp.car.equalp(Globals.TRUE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!exp.car.equalp(Globals.FALSE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// (FALSE, FALSE) case for the columns assignment.
        /// </summary>
        public Flowable MatchBoolSlot(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EpairSymbol)) != null)
            {
                return MatchBoolFalseTail2(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments, both FALSE.
        /// </summary>
        public Flowable MatchBoolFalseTail2(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp.Length() == 2))
            {
                if (!exp.car.equalp(Globals.FALSE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!exp.car.equalp(Globals.FALSE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 0's match: exactly one argument, which must be AmpersandDot(x, AmpersandId(c)); x
        /// is bound to XSymbol and c to CursorSymbol.
        /// </summary>
        public Flowable BindSymbolList(
                    Compound exp, 
                    Environment env, 
                    Globals globals)
        {
            Frame ftmp = (Frame)PairFrame.nil;
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return MatchSymbolFunctor(exp.car, ftmp, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an AmpersandDotSymbol term.
        /// </summary>
        public Flowable MatchSymbolFunctor(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol)) != null)
            {
                return MatchSymbolTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first argument to XSymbol; exactly one more must follow, the AmpersandIdSymbol
        /// term. An empty argument list fails before anything is bound.
        /// </summary>
        public Flowable MatchSymbolTail(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return MatchSymbolHead(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an AmpersandIdSymbol term.
        /// </summary>
        public Flowable MatchSymbolHead(
                    Sexp exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandIdSymbol)) != null)
            {
                return MatchSymbolEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The AmpersandId term must hold exactly one argument, which is bound to CursorSymbol.
        /// </summary>
        public Flowable MatchSymbolEnd(
                    Compound exp, 
                    Frame cframe, 
                    Environment env, 
                    Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.CursorSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies the function bound to MatchFlexGridCursorSymbol to a one-element list holding
        /// the cursor value.
        /// </summary>
        public Flowable BuildSymbolQuery(
                    Environment env, 
                    Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.MatchFlexGridCursorSymbol).apply(env.lookupVariable(SymbolAtoms.CursorSymbol).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid on args. exp also sets a mode: when it is
        /// CallXOperatorSymbol, rules 2 and 0 build a result from every matching frame lazily
        /// through flatmap; otherwise only the first frame is used, and rule 1 always uses only its
        /// single frame. On a failed match, CallXOperatorSymbol gives the empty stream, a
        /// SymbolAtom exp is returned as the result, and anything else throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(
                    Compound args, 
                    Flowable exp, 
                    Globals globals)
        {
            Flowable result = null;
            Flowable stream = null;
            switch (closureid)
            {
                case 2:
                    stream = ExpandHead(args, env, globals);
                    if ((stream != KStream.theEmptyStream))
                    {
                        if ((exp != SymbolAtoms.CallXOperatorSymbol))
                        {
                            // Only the head frame is used; later matches offered by the segment
                            // searches are not built.
                            result = BuildQueryEnvironment(env.adjoin(((Frame)(stream.getHead()))), globals);
                        }
                        else
                        {
                            RuleClosure thismethod = this;
                            int label = 19;
                            System.Object[] statevariables = new System.Object[1];
                            statevariables[0] = globals;
                            // Each frame is adjoined and built inside call under label 19, so the
                            // consumer can draw every rewrite.
                            result = stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
                        }
                    }
                    break;
                case 1:
                    stream = MatchLengthThree(args, env, globals);
                    if ((stream != KStream.theEmptyStream))
                    {
                        result = BuildSecondQuery(env.adjoin(((Frame)(stream.getHead()))), globals);
                    }
                    break;
                case 0:
                    stream = BindSymbolList(args, env, globals);
                    if ((stream != KStream.theEmptyStream))
                    {
                        if ((exp != SymbolAtoms.CallXOperatorSymbol))
                        {
                            result = BuildSymbolQuery(env.adjoin(((Frame)(stream.getHead()))), globals);
                        }
                        else
                        {
                            RuleClosure thismethod = this;
                            int label = 0;
                            System.Object[] statevariables = new System.Object[1];
                            statevariables[0] = globals;
                            result = stream.flatmap(new GenericInternalFunction(thismethod, label, statevariables));
                        }
                    }
                    break;
            }
            // A failed match never set result inside the switch, so this fallback decides the
            // outcome.
            if ((stream == KStream.theEmptyStream))
            {
                if ((exp == SymbolAtoms.CallXOperatorSymbol))
                {
                    result = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom))
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Makes a rule with the same id over another environment, passing null for globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure(closureid, env, null);
        }
    }
}
