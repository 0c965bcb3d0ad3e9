/*
 * Gathers the pieces of a parsed VB control into a hash of objects plus a leftover property
 * segment, driven by pattern matches over s-expressions. ProcessControlBody defines the shared
 * environment variables (the VbObjects table, the SslistbarProps segment, the current-object slots
 * and the InsertVb flag), then runs two more closures of this class over the control's properties
 * and over the collected table values. The Bind* methods turn an argument list into a frame of
 * parameter bindings, and the Match* methods test one pattern. Both return the empty stream for no
 * match and a frame otherwise, and flatmap continuations chain the parts of multi-part patterns.
 * ProcessArg and StoreGroupObject write their results into VbObjects through Puthash.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.PatternMatching3
{
    [Serializable()]
    public partial class PatternMatchClosure4 : ClosureAtom
    {
        public Flowable BindControlArgs (Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Exactly two arguments are accepted: for (N P), CtrlName is bound to N and CtrlProps
            // to P, while one or three arguments give the empty stream, which marks the binding as
            // failed.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding (new Binding (ParserSymbols.CtrlName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (ParserSymbols.CtrlProps, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The order matters: every variable is defined before either iteration, the first pass
        /// fills VbObjects, RubyList is taken from it afterwards, and the return value reads the
        /// table again once the second pass has finished.
        /// </summary>
        public Flowable ProcessControlBody (Environment env, Globals globals)
        {
            // Each define is forced so the binding exists at once; MakehashEqual and Segment
            // called with no arguments supply a fresh table and an empty segment.
            env.defineVariable (ParserSymbols.VbObjects, env.lookupVariable (ParserSymbols.MakehashEqual).apply (Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable (ParserSymbols.SslistbarProps, env.lookupVariable (ParserSymbols.Segment).apply (Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable (ParserSymbols.VbObject, Compound.nil).forceAllSolutions();
            env.defineVariable (ParserSymbols.VbObjectType, Compound.nil).forceAllSolutions();
            env.defineVariable (ParserSymbols.VbObjectName, SexpressionAtomTable.EmptyText).forceAllSolutions();
            env.defineVariable (ParserSymbols.InsertVb, Globals.FALSE).forceAllSolutions();
            // Closure number 5 is built over this same environment and applied to each element of
            // CtrlProps, so it reads and updates the variables defined just above.
            env.lookupVariable (ParserSymbols.IterSegment).apply (new PatternMatchClosure4 (5, env, globals).crossCons (env.lookupVariable (ParserSymbols.CtrlProps).crossCons (Compound.nil)), null, globals).forceAllSolutions();
            // RubyList is a snapshot of the table values made after the first pass, so entries
            // stored by that pass are what the second pass iterates over.
            env.defineVariable (ParserSymbols.RubyList, env.lookupVariable (ParserSymbols.HashtableValuesToSegment).apply (env.lookupVariable (ParserSymbols.VbObjects).crossCons (Compound.nil), null, globals)).forceAllSolutions();
            env.lookupVariable (ParserSymbols.IterSegment).apply (new PatternMatchClosure4 (6, env, globals).crossCons (env.lookupVariable (ParserSymbols.RubyList).crossCons (Compound.nil)), null, globals).forceAllSolutions();
            // The result is one segment holding the table values followed by the SslistbarProps
            // contents, both read after every iteration has run.
            return env.lookupVariable (ParserSymbols.Segment).apply (env.lookupVariable (ParserSymbols.HashtableValuesToSegment).apply (env.lookupVariable (ParserSymbols.VbObjects).crossCons (Compound.nil), null, globals).crossAppend (env.lookupVariable (ParserSymbols.SslistbarProps).crossAppend (Compound.nil)), null, globals);
        }
        
        public Flowable BindLetterArgs (Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // The condition holds only for a list of exactly one element; an empty list or a list
            // of two or more gives the empty stream.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                cframe = cframe.addBinding (new Binding (ParserSymbols.LetterX, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ProcessLetterBody (Environment env, Globals globals)
        {
            return MatchLetter (env, globals);
        }
        
        public Flowable MatchLetter (Environment env, Globals globals)
        {
            // Only the head of the LetterX value is matched; any further solutions are ignored.
            Sexp vexp = env.lookupVariable (ParserSymbols.LetterX).getHead();
            Flowable matchResult = null;
            Frame cframe = PairFrame.nil;
            // On a match only the first frame of the result is adjoined before the group object is
            // stored; a value that is not a group object yields nil and changes nothing.
            if ((matchResult = MatchRubyObject (vexp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin ((Frame)matchResult.getHead());
                return StoreGroupObject (env, globals);
            }
            
            matchResult = PairFrame.nil;
            return Compound.nil;
        }
        
        public Flowable StoreGroupObject (Environment env, Globals globals)
        {
            // The name and property list bound by MatchNameAndProps are passed through
            // ProcessSslistbarGroupProperties, and that call's head must be a SegmentAtom for
            // anything to be stored.
            Sexp vexp = env.lookupVariable (ParserSymbols.ProcessSslistbarGroupProperties).apply (env.lookupVariable (ParserSymbols.RName).crossCons (env.lookupVariable (ParserSymbols.RProps).crossCons (Compound.nil)), null, globals).getHead();
            Flowable matchResult = null;
            Frame cframe = PairFrame.nil;
            if ((matchResult = MatchGroupPropsSegment (vexp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin ((Frame)matchResult.getHead());
                // The entry is keyed by RName. Because SsgroupProps is joined with crossAppend
                // rather than crossCons, it supplies the tail of the argument list after type and
                // name instead of one nested element.
                return env.lookupVariable (ParserSymbols.Puthash).apply (env.lookupVariable (ParserSymbols.RName).crossCons (env.lookupVariable (ParserSymbols.VbObjects).crossCons (env.lookupVariable (ParserSymbols.RubyObject).apply (env.lookupVariable (ParserSymbols.RType).crossCons (env.lookupVariable (ParserSymbols.RName).crossCons (env.lookupVariable (ParserSymbols.SsgroupProps).crossAppend (Compound.nil))), null, globals).crossCons (Compound.nil))), null, globals);
            }
            
            matchResult = PairFrame.nil;
            return Compound.nil;
        }
        
        public Flowable MatchGroupPropsSegment (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Anything other than a SegmentAtom gives no match, so a plain list returned by the
            // property processor is not stored.
            if (exp is SegmentAtom)
            {
                return MatchGroupPropsCompound (((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchGroupPropsCompound (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindGroupProps (exp, exp, cframe, env, globals);
        }
        
        public Flowable BindGroupProps (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The whole list becomes SsgroupProps and nothing is consumed; an empty list gives an
            // empty segment and still counts as a match.
            return cframe = cframe.addBinding (new Binding (ParserSymbols.SsgroupProps, new SegmentAtom (exp, Compound.nil)));
        }
        
        public Flowable MatchRubyObject (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The helper returns null unless the expression is a compound headed by the RubyObject
            // functor; on success it is cast so the argument list after the functor can be taken.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) != null)
            {
                return MatchRubyObjectArgs (((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchRubyObjectArgs (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first argument must be a group type marker. Continuation 31 of this closure
                // then receives each frame from that match together with the remaining arguments,
                // env and globals.
                Flowable flatmap = MatchObjectType (exp.car, cframe, env, globals);
                PatternMatchClosure4 identity = this;
                int method = 31;
                // flatmap keeps the empty stream empty, so a failed type match never reaches the
                // continuation.
                return flatmap.flatmap ((InternalFunction)new GenericInternalFunction(identity, method, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchNameAndProps (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (N P1 P2), RName becomes N and RProps the segment (P1 P2); for (N) alone, RProps
            // is an empty segment, and an empty list is no match.
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding (new Binding (ParserSymbols.RName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindRProps (exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRProps (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding (new Binding (ParserSymbols.RProps, new SegmentAtom (exp, Compound.nil)));
        }
        
        public Flowable MatchObjectType (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable flatmap = null;
            // MatchTypeMarker adds no bindings, so continuation 30 receives the unchanged frame
            // together with the full type expression, exp.
            flatmap = MatchTypeMarker (exp, cframe, env, globals);
            Flowable identity = flatmap;
            PatternMatchClosure4 fib = this;
            int method = 30;
            return identity.flatmap ((InternalFunction)new GenericInternalFunction(fib, method, new object[] {exp, env, globals}));
        }
        
        public Flowable BindRType (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // RType holds the whole type-marker expression, not just the name inside it.
            cframe = cframe.addBinding (new Binding (ParserSymbols.RType, exp));
            return cframe;
        }
        
        public Flowable MatchTypeMarker (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The same functor check as in MatchRubyObject, applied here with the TypeMarker
            // functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
            {
                return MatchTypeMarkerArgs (((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchTypeMarkerArgs (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The marker must have exactly one argument equal under equalp to SSGroupName; then
            // the frame is returned unchanged as a single successful match.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp (SexpressionAtomTable.SSGroupName)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindArgArgs (Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Exactly one argument is accepted and bound to Arg.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                cframe = cframe.addBinding (new Binding (ParserSymbols.Arg, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ProcessArg (Environment env, Globals globals)
        {
            // The current-object slots are reset before each argument, so values from the previous
            // argument cannot leak into this one. setVariable updates the bindings that
            // ProcessControlBody defined.
            env.setVariable (ParserSymbols.InsertVb, Globals.FALSE).forceAllSolutions();
            env.setVariable (ParserSymbols.VbObject, Compound.nil).forceAllSolutions();
            env.setVariable (ParserSymbols.VbObjectType, Compound.nil).forceAllSolutions();
            env.setVariable (ParserSymbols.VbObjectName, SexpressionAtomTable.EmptyText).forceAllSolutions();
            // Dispatch is forced first, so InsertVb is read only after every effect of handling
            // this argument has taken place.
            DispatchArg (env, globals).forceAllSolutions();
            // InsertVb is compared by reference with Globals.FALSE; when it is still FALSE nothing
            // is registered and TRUE is returned.
            return env.lookupVariable (ParserSymbols.InsertVb).getHead() == Globals.FALSE ? Globals.TRUE: RegisterVbObject (env, globals);
        }
        
        public Flowable RegisterVbObject (Environment env, Globals globals)
        {
            // The object name is qualified as CurrentModuleName, DotText and VbObjectName joined
            // by StringAppend, and that key is recorded in PropertiesTable with IsAVariable.
            env.lookupVariable (ParserSymbols.PutPropCharac).apply (env.lookupVariable (ParserSymbols.PropertiesTable).crossCons (env.lookupVariable (ParserSymbols.StringAppend).apply (env.lookupVariable (ParserSymbols.CurrentModuleName).crossCons (SexpressionAtomTable.DotText.crossCons (env.lookupVariable (ParserSymbols.VbObjectName).crossCons (Compound.nil))), null, globals).crossCons (env.lookupVariable (ParserSymbols.IsAVariable).crossCons (Compound.nil))), null, globals).forceAllSolutions();
            // The unqualified name is also filed under the current module in UserTypes together
            // with VbObjectType.
            env.lookupVariable (ParserSymbols.AddtoMultiplehash).apply (env.lookupVariable (ParserSymbols.VbObjectName).crossCons (env.lookupVariable (ParserSymbols.CurrentModuleName).crossCons (env.lookupVariable (ParserSymbols.UserTypes).crossCons (env.lookupVariable (ParserSymbols.VbObjectType).crossCons (Compound.nil)))), null, globals).forceAllSolutions();
            // The object itself is stored in VbObjects under its unqualified name; this call's
            // result is what ProcessArg returns.
            return env.lookupVariable (ParserSymbols.Puthash).apply (env.lookupVariable (ParserSymbols.VbObjectName).crossCons (env.lookupVariable (ParserSymbols.VbObjects).crossCons (env.lookupVariable (ParserSymbols.VbObject).crossCons (Compound.nil))), null, globals);
        }
        
        public Flowable DispatchArg (Environment env, Globals globals)
        {
            Sexp vexp = env.lookupVariable (ParserSymbols.Arg).getHead();
            Flowable matchResult = null;
            Frame cframe = PairFrame.nil;
            // The patterns are tried in order and the first match wins, so an argument fitting
            // several patterns is handled only by the earliest one.
            if ((matchResult = MatchFunctorStream (vexp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin ((Frame)matchResult.getHead());
                return RunFallbackSetup (env, globals);
            }
            else
            {
                if ((matchResult = MatchFunctorCall (vexp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin ((Frame)matchResult.getHead());
                    return RunInitialization (env, globals);
                }
                else
                {
                    if ((matchResult = MatchRest (vexp, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        // A MatchRest match returns nil at once: its frame is not adjoined and no
                        // variable changes.
                        return Compound.nil;
                    }
                    else
                    {
                        if ((matchResult = MatchSequenceHead (vexp, cframe, env, globals)) != KStream.theEmptyStream)
                        {
                            env = env.adjoin ((Frame)matchResult.getHead());
                            return ExecuteRule (env, globals);
                        }
                        else
                        {
                            matchResult = PairFrame.nil;
                            env = env.adjoin ((Frame)matchResult.getHead());
                            // An argument that fits none of the patterns is appended to the end of
                            // SslistbarProps, which ProcessControlBody places after the table
                            // values in its result.
                            return env.setVariable (ParserSymbols.SslistbarProps, env.lookupVariable (ParserSymbols.Segment).apply (env.lookupVariable (ParserSymbols.SslistbarProps).crossAppend (env.lookupVariable (ParserSymbols.Arg).crossCons (Compound.nil)), null, globals));
                        }
                    }
                }
            }
        }
    }
}
