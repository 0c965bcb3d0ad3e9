/*
 * Rewrites an argument list by pattern matching. A closure whose closureid picks one of four rule
 * variants first checks that the first argument is a TypeMarker form holding only LabelName. It
 * then binds the second argument to Name and searches the remaining arguments for a VbProp element
 * with a given property name and value. Each step returns a frame or the empty stream, and flatmap
 * hands every frame to call with a numeric label that picks the next method. The elements around
 * the match are bound as SegmentAtom values S0, S1 (and S2 in the Rep variant), and later split
 * points are produced lazily through GenericPromise. apply rebuilds the list from those bindings
 * and passes it to the function bound to VbObjectMarker, for the first match or for every match.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.PatternMatching3
{
	/// <summary>
	/// Four rule variants share this class. closureid selects one in apply: 3 is the plain variant,
	/// 2 Alt, 1 Opt and 0 Rep. call routes continuation labels 21 to 17, 16 to 12, 11 to 7 and 6 to
	/// 0 to the methods of those variants in that order. Each method takes the current frame as
	/// cframe, reassigns it to the result of addBinding, and returns it either as a Flowable result
	/// or as KStream.theEmptyStream on failure.
	/// </summary>
	[Serializable()]
	public class PatternMatchClosure2 : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry point for the plain variant. It starts from the empty PairFrame.nil and matches
        /// the first argument through MatchElement. For each resulting frame it continues with
        /// label 20 on the remaining arguments, which leads to BindLeadingSegment. An empty
        /// argument list gives the empty stream before any matching is done.
        /// </summary>
        public Flowable MatchPatternList(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame iframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // GenericInternalFunction stores exp.cdr, env and globals as state[0], state[1]
                // and state[2]. Call case 20 receives them together with the frame produced by
                // MatchElement as arg.
                return MatchElement(exp.car,iframe,env,globals).flatmap(new GenericInternalFunction(this,(int)20,exp.cdr,env,globals));
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Name to the second argument and starts the segment search on the list after it.
        /// Example: for the remaining arguments (N p1 P p2), Name becomes N and MatchSegmentTail
        /// begins with exp and iseg both at (p1 P p2). With no second argument the result is the
        /// empty stream, so an argument list of one element never matches.
        /// </summary>
        public Flowable BindLeadingSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Passing the same list as exp and as iseg makes S0 start out as an empty segment.
            return MatchSegmentTail(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Tries each position from exp onward as the place of the property element, with
        /// everything from iseg up to that position bound as S0. It returns at the first position
        /// that yields any frame, and combines those frames through interleave with a promise that
        /// resumes the search one element later. A list with no matching position gives the empty
        /// stream.
        /// </summary>
        public Flowable MatchSegmentTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // saveframe is the frame before S0 is added. The promise resumes from it, so the
            // resumed call binds its own S0 instead of adding a second S0 binding on top of this
            // one.
            Kablok.Runtime.evaluator.environments.Frame saveframe = cframe;
            Flowable r = null;
            // The segment runs from iseg up to exp. It starts empty, and setEnd extends it as the
            // loop advances. The S0 binding refers to this same SegmentAtom object, so extending
            // it changes what S0 holds in cframe without adding a new binding.
            Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom i = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0,(Flowable)i));
            // Worked trace for the list (p1 P p2), with P = (VbProp AlignmentName Integer0 X). p1
            // is not a VbProp form, so the first try is empty. exp then moves to (P p2) and S0
            // becomes (p1). P matches with DefaultFlag1 = X and S1 = (p2), so the loop returns.
            while(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Failure is detected by reference comparison with the singleton
                // KStream.theEmptyStream. Every failing path in this class must therefore return
                // exactly that object, or it would be taken for a match.
                if((r = MatchRemainingElements(exp,cframe,env,globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The promise keeps exp, iseg, saveframe, env and globals as state[0] to
                    // state[4]. Call case 19 resumes with state[0].cdr, so the later search counts
                    // the element just matched as part of S0. Returning here ends the loop, so i
                    // is not extended after frames that refer to it have been handed out.
                    return r.interleave(new GenericPromise(this,(int)19,exp,iseg,saveframe,env,globals));
                }
                // Moves the candidate position forward and extends S0 to cover the element just
                // rejected; the two steps must stay together so that S0 always ends where the
                // candidate begins.
                exp = exp.cdr;
                i.setEnd(exp);
            }
            // Reached only when exp is nil, and MatchRemainingElements returns the empty stream
            // for nil, so a list with no matching element ends here with no frames.
            return MatchRemainingElements(exp,cframe,env,globals);
        }

        /// <summary>
        /// Tests exp.car as the property element through MatchFunctorHead. For each frame it
        /// yields, it continues with label 18 carrying exp.cdr, so that everything after the
        /// matched element becomes S1.
        /// </summary>
        public Flowable MatchRemainingElements(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // State for label 18 is exp.cdr, env and globals; call hands the frame from
                // MatchFunctorHead to StartSegmentMatch as cframe.
                return MatchFunctorHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,(int)18,exp.cdr,env,globals));
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reached from call case 18 with the list after the matched element. It binds that whole
        /// tail as S1, so the plain variant allows one property element between S0 and S1.
        /// </summary>
        public Flowable StartSegmentMatch(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            return BindWholeSegment(exp,exp,cframe,env,globals);
        }

        public Flowable BindWholeSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // S1 is a SegmentAtom from exp to nil, so it covers every remaining element, including
            // the case where none remain.
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1,(Flowable)(new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            // The frame itself is returned as the Flowable result; elsewhere in this class flatmap
            // is called directly on such a frame.
            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression with ParserSymbols.VbProp returns null when exp fails its
        /// check, and this path then ends with the empty stream. Otherwise the result is cast to
        /// Compound, and its cdr, which holds the form's arguments, goes to MatchBindingForm.
        /// </summary>
        public Flowable MatchFunctorHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp)) != null)
            {
                return MatchBindingForm(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only argument lists of exactly three items. The first must equal AlignmentName
        /// and the second Integer0 under equalp, and then DefaultFlag1 is bound to the third.
        /// Example: (AlignmentName Integer0 X) binds DefaultFlag1 = X, while (AlignmentName
        /// Integer0), or a list with any other second item, gives the empty stream.
        /// </summary>
        public Flowable MatchBindingForm(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // The length check comes first, so the car accesses and the binding below are reached
            // only on a list of three elements.
            if(exp.Length() == 3)
            {
                if(!exp.car.equalp(SexpressionAtomTable.AlignmentName))
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if(!exp.car.equalp(SexpressionAtomTable.Integer0))
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefaultFlag1,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Type to the first argument before checking it, then continues with label 17, which
        /// runs MatchSingleElement on the same expression with that frame. If the check fails, the
        /// frame and its Type binding are discarded together.
        /// </summary>
        public Flowable MatchElement(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            Flowable r = null;
            // The Type binding is what ApplyMatchClause later places at the head of the rebuilt
            // list.
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type,(Flowable)exp));
            r = cframe;
            return r.flatmap(new GenericInternalFunction(this,(int)17,exp,env,globals));
        }

        /// <summary>
        /// Target of call case 17; it only forwards to MatchFunctorElement.
        /// </summary>
        public Flowable MatchSingleElement(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorElement(exp,cframe,env,globals);
        }

        public Flowable MatchFunctorElement(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // Checks the first argument against ParserSymbols.TypeMarker. On success, the form's
            // arguments go to MatchNilTerminator.
            if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeMarker)) != null)
            {
                return MatchNilTerminator(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchNilTerminator(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the form has exactly one argument and that argument equals
            // LabelName. An empty argument list, a second argument or any other value gives the
            // empty stream. On success the incoming frame, which already holds Type, is returned
            // unchanged.
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.LabelName))
            {
                return cframe;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds the replacement list from the bindings visible in env: Type, then Name, then the
        /// elements of S0 and then those of S1, spliced in by crossAppend. It applies the function
        /// bound to VbObjectMarker to that list, with null as the expression. The matched property
        /// element lies between S0 and S1, so it is left out. Example: arguments (T N p1 P p2)
        /// produce the call argument (T N p1 p2).
        /// </summary>
        public Flowable ApplyMatchClause(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
        }

        /// <summary>
        /// Same pipeline as MatchPatternList for closureid 2. Labels 15 to 12 make call route each
        /// step to the Alt methods instead of the plain ones.
        /// </summary>
        public Flowable MatchPatternListAlt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame iframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Label 15 leads to BindLeadingSegmentAlt with the arguments after the first one.
                return MatchElementAlt(exp.car,iframe,env,globals).flatmap(new GenericInternalFunction(this,(int)15,exp.cdr,env,globals));
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Name to the second argument and searches the rest. With no second argument the
        /// result is the empty stream.
        /// </summary>
        public Flowable BindLeadingSegmentAlt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchSegmentTailAlt(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Same search as MatchSegmentTail, but it uses MatchRemainingElementsAlt and resumes
        /// through label 14.
        /// </summary>
        public Flowable MatchSegmentTailAlt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame saveframe = cframe;
            Flowable r = null;
            Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom i = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0,(Flowable)i));
            while(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if((r = MatchRemainingElementsAlt(exp,cframe,env,globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Call case 14 resumes one element past exp with the original iseg and the
                    // frame saved before S0.
                    return r.interleave(new GenericPromise(this,(int)14,exp,iseg,saveframe,env,globals));
                }
                exp = exp.cdr;
                i.setEnd(exp);
            }
            return MatchRemainingElementsAlt(exp,cframe,env,globals);
        }

        /// <summary>
        /// Tests exp.car through MatchFunctorHeadAlt. Label 13 then binds everything after it as
        /// S1.
        /// </summary>
        public Flowable MatchRemainingElementsAlt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchFunctorHeadAlt(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,(int)13,exp.cdr,env,globals));
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reached from call case 13; binds the whole remaining tail as S1.
        /// </summary>
        public Flowable StartSegmentMatchAlt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            return BindWholeSegmentAlt(exp,exp,cframe,env,globals);
        }

        public Flowable BindWholeSegmentAlt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // S1 covers every element after the matched property, up to nil.
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1,(Flowable)(new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            return cframe;
        }

        public Flowable MatchFunctorHeadAlt(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // A VbProp form passes its arguments to MatchBindingFormAlt; anything else ends this
            // path.
            if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp)) != null)
            {
                return MatchBindingFormAlt(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Differs from MatchBindingForm only in the values it tests. The first item must be
        /// UseMnemonicName and the second Globals.TRUE, and then DefaultFlag1 is bound to the
        /// third. Lists that do not have exactly three items give the empty stream.
        /// </summary>
        public Flowable MatchBindingFormAlt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if(exp.Length() == 3)
            {
                if(!exp.car.equalp(SexpressionAtomTable.UseMnemonicName))
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if(!exp.car.equalp(Kablok.Runtime.evaluator.Globals.TRUE))
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefaultFlag1,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Type to the first argument, then checks it through label 12 and
        /// MatchSingleElementAlt.
        /// </summary>
        public Flowable MatchElementAlt(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            Flowable r = null;
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type,(Flowable)exp));
            r = cframe;
            return r.flatmap(new GenericInternalFunction(this,(int)12,exp,env,globals));
        }

        /// <summary>
        /// Target of call case 12; forwards to MatchFunctorElementAlt.
        /// </summary>
        public Flowable MatchSingleElementAlt(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorElementAlt(exp,cframe,env,globals);
        }

        public Flowable MatchFunctorElementAlt(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // The first argument must be a TypeMarker form, whose arguments are checked by
            // MatchNilTerminatorAlt.
            if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeMarker)) != null)
            {
                return MatchNilTerminatorAlt(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchNilTerminatorAlt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument equal to LabelName, and returns the frame unchanged
            // when it is found.
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.LabelName))
            {
                return cframe;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rebuilds the list as Type, Name, then the elements of S0 and of S1, leaving out the
        /// matched UseMnemonicName element, and applies the VbObjectMarker binding to it.
        /// </summary>
        public Flowable ApplyMatchClauseAlt(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
        }

        /// <summary>
        /// Same pipeline for closureid 1, with labels 10 to 7 routing to the Opt methods.
        /// </summary>
        public Flowable MatchPatternListOpt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame iframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Label 10 leads to BindLeadingSegmentOpt with the arguments after the first one.
                return MatchElementOpt(exp.car,iframe,env,globals).flatmap(new GenericInternalFunction(this,(int)10,exp.cdr,env,globals));
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Name to the second argument and searches the rest. With no second argument the
        /// result is the empty stream.
        /// </summary>
        public Flowable BindLeadingSegmentOpt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchSegmentTailOpt(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Same search as MatchSegmentTail, using MatchRemainingElementsOpt and resuming through
        /// label 9.
        /// </summary>
        public Flowable MatchSegmentTailOpt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame saveframe = cframe;
            Flowable r = null;
            Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom i = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0,(Flowable)i));
            while(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if((r = MatchRemainingElementsOpt(exp,cframe,env,globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Call case 9 continues with the element after exp, keeping iseg so that S0
                    // still starts at the third argument.
                    return r.interleave(new GenericPromise(this,(int)9,exp,iseg,saveframe,env,globals));
                }
                exp = exp.cdr;
                i.setEnd(exp);
            }
            return MatchRemainingElementsOpt(exp,cframe,env,globals);
        }

        /// <summary>
        /// Tests exp.car through MatchFunctorHeadOpt. Label 8 then binds the tail after it as S1.
        /// </summary>
        public Flowable MatchRemainingElementsOpt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchFunctorHeadOpt(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,(int)8,exp.cdr,env,globals));
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reached from call case 8; binds the whole remaining tail as S1.
        /// </summary>
        public Flowable StartSegmentMatchOpt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            return BindWholeSegmentOpt(exp,exp,cframe,env,globals);
        }

        public Flowable BindWholeSegmentOpt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1,(Flowable)(new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            return cframe;
        }

        public Flowable MatchFunctorHeadOpt(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // A VbProp form passes its arguments to MatchBindingFormOpt; anything else ends this
            // path.
            if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp)) != null)
            {
                return MatchBindingFormOpt(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly three items: VisibleName first and Globals.TRUE second, both compared
        /// with equalp. It then binds DefaultFlag1 to the third item.
        /// </summary>
        public Flowable MatchBindingFormOpt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if(exp.Length() == 3)
            {
                if(!exp.car.equalp(SexpressionAtomTable.VisibleName))
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if(!exp.car.equalp(Kablok.Runtime.evaluator.Globals.TRUE))
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefaultFlag1,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Type to the first argument, then checks it through label 7 and
        /// MatchSingleElementOpt.
        /// </summary>
        public Flowable MatchElementOpt(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            Flowable r = null;
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type,(Flowable)exp));
            r = cframe;
            return r.flatmap(new GenericInternalFunction(this,(int)7,exp,env,globals));
        }

        /// <summary>
        /// Target of call case 7; forwards to MatchFunctorElementOpt.
        /// </summary>
        public Flowable MatchSingleElementOpt(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorElementOpt(exp,cframe,env,globals);
        }

        public Flowable MatchFunctorElementOpt(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // The first argument must be a TypeMarker form, whose arguments are checked by
            // MatchNilTerminatorOpt.
            if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeMarker)) != null)
            {
                return MatchNilTerminatorOpt(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchNilTerminatorOpt(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument equal to LabelName, and returns the frame unchanged
            // when it is found.
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.LabelName))
            {
                return cframe;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rebuilds the list as Type, Name, then the elements of S0 and of S1, leaving out the
        /// matched VisibleName element, and applies the VbObjectMarker binding to it.
        /// </summary>
        public Flowable ApplyMatchClauseOpt(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
        }

        /// <summary>
        /// Entry point for closureid 0, with labels 5 to 0. After the same head checks, it looks
        /// for two property elements in order: a BackColorName form with any value, and later a
        /// BackStyleName form whose value is Integer0. The elements before, between and after them
        /// are bound as S0, S1 and S2.
        /// </summary>
        public Flowable MatchPatternListRep(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame iframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Label 5 leads to BindLeadingSegmentRep with the arguments after the first one.
                return MatchPatternHeadRep(exp.car,iframe,env,globals).flatmap(new GenericInternalFunction(this,(int)5,exp.cdr,env,globals));
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Name to the second argument and starts the outer search over the rest. With no
        /// second argument the result is the empty stream.
        /// </summary>
        public Flowable BindLeadingSegmentRep(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchSegmentTailRep(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Outer search: S0 runs from the third argument up to the candidate, and
        /// MatchRemainingElementsRep tests the candidate for the BackColorName form. The promise
        /// with label 4 resumes one element later from saveframe.
        /// </summary>
        public Flowable MatchSegmentTailRep(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame saveframe = cframe;
            Flowable r = null;
            Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom i = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0,(Flowable)i));
            while(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if((r = MatchRemainingElementsRep(exp,cframe,env,globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return r.interleave(new GenericPromise(this,(int)4,exp,iseg,saveframe,env,globals));
                }
                exp = exp.cdr;
                i.setEnd(exp);
            }
            return MatchRemainingElementsRep(exp,cframe,env,globals);
        }

        /// <summary>
        /// Tests exp.car through MatchElementRep. Label 3 then starts the inner search on the
        /// elements after it.
        /// </summary>
        public Flowable MatchRemainingElementsRep(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchElementRep(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,(int)3,exp.cdr,env,globals));
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reached from call case 3. Instead of binding the tail as one segment, it starts a second
        /// search over the elements that follow the BackColorName element.
        /// </summary>
        public Flowable StartSegmentMatchRep(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            return MatchTailSegmentRep(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Inner search: S1 runs from the element after the BackColorName form up to the candidate,
        /// which MatchRemainingTailRep tests for the BackStyleName form. The promise with label 2
        /// resumes one element later from saveframe, which already holds S0 and DefaultFlag1 but
        /// not S1. A BackStyleName form placed before the BackColorName one is never found by this
        /// search.
        /// </summary>
        public Flowable MatchTailSegmentRep(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame saveframe = cframe;
            Flowable r = null;
            Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom i = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            // This segment is bound as S1, not S0, because the outer search already bound S0 in
            // cframe.
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1,(Flowable)i));
            while(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if((r = MatchRemainingTailRep(exp,cframe,env,globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return r.interleave(new GenericPromise(this,(int)2,exp,iseg,saveframe,env,globals));
                }
                exp = exp.cdr;
                i.setEnd(exp);
            }
            // Reached only when exp is nil, and that input always gives the empty stream, so a
            // BackColorName element with no BackStyleName form after it produces no frame.
            return MatchRemainingTailRep(exp,cframe,env,globals);
        }

        /// <summary>
        /// Tests exp.car through MatchFunctorHeadRep. Label 1 then binds everything after it as S2.
        /// </summary>
        public Flowable MatchRemainingTailRep(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchFunctorHeadRep(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,(int)1,exp.cdr,env,globals));
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reached from call case 1; binds the whole remaining tail as S2.
        /// </summary>
        public Flowable StartTailSegmentRep(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegmentRep(exp,exp,cframe,env,globals);
        }

        public Flowable BindTailSegmentRep(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // S2 covers every element after the BackStyleName form, up to nil.
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2,(Flowable)(new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            return cframe;
        }

        /// <summary>
        /// A VbProp form passes its arguments to MatchGuardedBindingRep; anything else ends this
        /// path.
        /// </summary>
        public Flowable MatchFunctorHeadRep(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp)) != null)
            {
                return MatchGuardedBindingRep(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly three items: BackStyleName first and Integer0 second. It binds
        /// DefaultFlag2 to the third, a separate name from DefaultFlag1, so the frame keeps both
        /// values.
        /// </summary>
        public Flowable MatchGuardedBindingRep(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if(exp.Length() == 3)
            {
                if(!exp.car.equalp(SexpressionAtomTable.BackStyleName))
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if(!exp.car.equalp(SexpressionAtomTable.Integer0))
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefaultFlag2,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Unlike MatchElement, this binds nothing before checking. The candidate must be a VbProp
        /// form, whose arguments go to MatchBindingFormRep.
        /// </summary>
        public Flowable MatchElementRep(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp)) != null)
            {
                return MatchBindingFormRep(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly three items with BackColorName first, and binds DefaultFlag1 to the
        /// third.
        /// </summary>
        public Flowable MatchBindingFormRep(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if(exp.Length() == 3)
            {
                if(!exp.car.equalp(SexpressionAtomTable.BackColorName))
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // The second item is skipped without any comparison, so a BackColorName form
                // matches whatever its value is.
                exp = exp.cdr;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefaultFlag1,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Type to the first argument, then checks it through label 0 and
        /// MatchSingleElementRep.
        /// </summary>
        public Flowable MatchPatternHeadRep(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            Flowable r = null;
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type,(Flowable)exp));
            r = cframe;
            return r.flatmap(new GenericInternalFunction(this,(int)0,exp,env,globals));
        }

        /// <summary>
        /// Target of call case 0; forwards to MatchFunctorElementRep.
        /// </summary>
        public Flowable MatchSingleElementRep(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorElementRep(exp,cframe,env,globals);
        }

        public Flowable MatchFunctorElementRep(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // The first argument must be a TypeMarker form, whose arguments are checked by
            // MatchNilTerminatorRep.
            if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeMarker)) != null)
            {
                return MatchNilTerminatorRep(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchNilTerminatorRep(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument equal to LabelName, and returns the frame unchanged
            // when it is found.
            if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.LabelName))
            {
                return cframe;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rebuilds the list as Type, Name, the elements of S0, then a new element, then the
        /// elements of S1 and of S2. The new element is the result of applying the VbProp binding
        /// to (BackColorName, the value of WfcTransparentColor, Globals.FALSE). Example: (T N a C b
        /// S c), with C the BackColorName form and S the BackStyleName form, becomes (T N a C2 b
        /// c), where C2 is the newly built element. So C is replaced and S is dropped.
        /// </summary>
        public Flowable ApplyMatchClauseRep(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.BackColorName.crossCons(env.lookupVariable(ParserSymbols.WfcTransparentColor).crossCons(Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.S2).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),null,globals);
        }

        /// <summary>
        /// Selects the variant in apply. The constructor sets it, and getcopy carries it over to
        /// copies.
        /// </summary>
        public int closureid = (int)0;

        /// <summary>
        /// Continuation dispatcher called by GenericInternalFunction and GenericPromise with the
        /// label they were created with. state holds the extra values given when they were created,
        /// in the same order, and arg is the value being continued with.
        /// </summary>
        public override Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable r = null;
            switch (label)
        {
            case 21: 
                // Last step of the all-matches mode. It takes the frame from arg.getHead(),
                // adjoins it to this closure's env and stores the result in the static
                // InternalFunction.addjoinresult, then builds the clause from it. state[0] is
                // globals, the only value stored for this label.
                Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                r = ApplyMatchClause(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Globals)state[(int)0]);
                break;
            case 20: 
                // arg is the frame after the first argument matched, and state[0] is the argument
                // list after the first element.
                r = BindLeadingSegment((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Environment)state[(int)1],(Globals)state[(int)2]);
                break;
            case 19: 
                // Resumes the segment search one element past the position that matched, using the
                // original iseg and the frame saved before S0 was bound.
                r = MatchSegmentTail(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0]).cdr,(Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)1],(Kablok.Runtime.evaluator.environments.Frame)state[(int)2],(Environment)state[(int)3],(Globals)state[(int)4]);
                break;
            case 18: 
                // arg is the frame holding DefaultFlag1, and state[0] is the list after the
                // matched element, which becomes S1.
                r = StartSegmentMatch((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Environment)state[(int)1],(Globals)state[(int)2]);
                break;
            case 17: 
                // state[0] is the first argument; arg is the frame that already holds its Type
                // binding.
                r = MatchSingleElement((Kablok.Runtime.parser.sexpressions.Sexp)state[(int)0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Environment)state[(int)1],(Globals)state[(int)2]);
                break;
            case 16: 
                // Same final step as case 21, building the clause with ApplyMatchClauseAlt.
                Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                r = ApplyMatchClauseAlt(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Globals)state[(int)0]);
                break;
            case 15: 
                r = BindLeadingSegmentAlt((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Environment)state[(int)1],(Globals)state[(int)2]);
                break;
            case 14: 
                // Resumes the Alt segment search one element further on, with iseg and the saved
                // frame.
                r = MatchSegmentTailAlt(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0]).cdr,(Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)1],(Kablok.Runtime.evaluator.environments.Frame)state[(int)2],(Environment)state[(int)3],(Globals)state[(int)4]);
                break;
            case 13: 
                r = StartSegmentMatchAlt((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Environment)state[(int)1],(Globals)state[(int)2]);
                break;
            case 12: 
                r = MatchSingleElementAlt((Kablok.Runtime.parser.sexpressions.Sexp)state[(int)0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Environment)state[(int)1],(Globals)state[(int)2]);
                break;
            case 11: 
                // Same final step as case 21, building the clause with ApplyMatchClauseOpt.
                Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                r = ApplyMatchClauseOpt(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Globals)state[(int)0]);
                break;
            case 10: 
                r = BindLeadingSegmentOpt((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Environment)state[(int)1],(Globals)state[(int)2]);
                break;
            case 9: 
                // Resumes the Opt segment search one element further on, with iseg and the saved
                // frame.
                r = MatchSegmentTailOpt(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0]).cdr,(Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)1],(Kablok.Runtime.evaluator.environments.Frame)state[(int)2],(Environment)state[(int)3],(Globals)state[(int)4]);
                break;
            case 8: 
                r = StartSegmentMatchOpt((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Environment)state[(int)1],(Globals)state[(int)2]);
                break;
            case 7: 
                r = MatchSingleElementOpt((Kablok.Runtime.parser.sexpressions.Sexp)state[(int)0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Environment)state[(int)1],(Globals)state[(int)2]);
                break;
            case 6: 
                // Same final step as case 21, building the clause with ApplyMatchClauseRep.
                Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                r = ApplyMatchClauseRep(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Globals)state[(int)0]);
                break;
            case 5: 
                r = BindLeadingSegmentRep((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Environment)state[(int)1],(Globals)state[(int)2]);
                break;
            case 4: 
                // Resumes the outer Rep search, which looks for the BackColorName form, one
                // element further on.
                r = MatchSegmentTailRep(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0]).cdr,(Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)1],(Kablok.Runtime.evaluator.environments.Frame)state[(int)2],(Environment)state[(int)3],(Globals)state[(int)4]);
                break;
            case 3: 
                // arg holds S0 and DefaultFlag1, and state[0] is the list after the BackColorName
                // form, where the inner search starts.
                r = StartSegmentMatchRep((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Environment)state[(int)1],(Globals)state[(int)2]);
                break;
            case 2: 
                // Resumes the inner Rep search, which looks for the BackStyleName form, one
                // element further on, keeping S0 and DefaultFlag1 from the saved frame.
                r = MatchTailSegmentRep(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0]).cdr,(Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)1],(Kablok.Runtime.evaluator.environments.Frame)state[(int)2],(Environment)state[(int)3],(Globals)state[(int)4]);
                break;
            case 1: 
                // state[0] is the list after the BackStyleName form, which becomes S2.
                r = StartTailSegmentRep((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Environment)state[(int)1],(Globals)state[(int)2]);
                break;
            case 0: 
                r = MatchSingleElementRep((Kablok.Runtime.parser.sexpressions.Sexp)state[(int)0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Environment)state[(int)1],(Globals)state[(int)2]);
                break;
        }
            return r;
        }

        /// <summary>
        /// cid selects the variant. env is passed to the ClosureAtom base, whose env the final
        /// steps adjoin matched frames to.
        /// </summary>
        public PatternMatchClosure2(int cid,Kablok.Runtime.evaluator.environments.Environment env,Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// args is the argument list to match, and exp selects the mode. When exp is
        /// ParserSymbols.Callxoperator, every match is returned as a stream by flatmap with the
        /// variant's final label. Otherwise only the first frame, a.getHead(), is used, and the
        /// clause result is returned directly.
        /// </summary>
        public override Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
            var r = default(Flowable);
            var a = default(Flowable);
            switch (closureid)
        {
            case 3: 
                a = MatchPatternList(args,env,globals);
                // A stream other than the empty singleton means at least one match. Adjoining the
                // frame to env makes Type, Name and the segment bindings reachable through
                // lookupVariable in the clause methods.
                if(a != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if(exp != ParserSymbols.Callxoperator)
                    {
                        r = ApplyMatchClause(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)a.getHead()),globals);
                    }
                    else
                    {
                        // Clause construction is deferred to call case 21, which runs once for
                        // each frame that the stream yields.
                        r = a.flatmap(new GenericInternalFunction(this,(int)21,globals));
                    }
                }
                break;
            case 2: 
                a = MatchPatternListAlt(args,env,globals);
                if(a != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if(exp != ParserSymbols.Callxoperator)
                    {
                        r = ApplyMatchClauseAlt(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)a.getHead()),globals);
                    }
                    else
                    {
                        r = a.flatmap(new GenericInternalFunction(this,(int)16,globals));
                    }
                }
                break;
            case 1: 
                a = MatchPatternListOpt(args,env,globals);
                if(a != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if(exp != ParserSymbols.Callxoperator)
                    {
                        r = ApplyMatchClauseOpt(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)a.getHead()),globals);
                    }
                    else
                    {
                        r = a.flatmap(new GenericInternalFunction(this,(int)11,globals));
                    }
                }
                break;
            case 0: 
                a = MatchPatternListRep(args,env,globals);
                if(a != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if(exp != ParserSymbols.Callxoperator)
                    {
                        r = ApplyMatchClauseRep(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)a.getHead()),globals);
                    }
                    else
                    {
                        r = a.flatmap(new GenericInternalFunction(this,(int)6,globals));
                    }
                }
                break;
        }
            // Handles the case of no match. In stream mode the empty stream is returned. Otherwise
            // a symbol exp is returned as it is, and any other exp raises
            // OutOfTheLanguageException.
            if(a == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if(exp == ParserSymbols.Callxoperator)
                {
                    r = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if(exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        r = exp;
                    }
                    else
                    {
                        throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Builds a closure with the same closureid bound to the given environment. globals is
        /// passed as null, and the constructor only forwards env to the base.
        /// </summary>
        public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PatternMatchClosure2(closureid,env,null);
        }
    }
}
