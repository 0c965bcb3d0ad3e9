#pragma warning disable 108, 162

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
    using System;
    
    
    /// <summary>
    /// Matches a Using form whose second argument is tested against
    /// RBlockEndingWithFunctionReturnAtom, the same atom the constructor binds to this instance in
    /// the environment; results carry a HeaderAtom binding for the first argument.
    /// </summary>
    [System.Serializable()]
    public class TypedBindingMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {
        
        /// <summary>
        /// When wfeFunctorCheckExpression accepts exp against UsingKeyword it returns a non-null
        /// expression, which is cast to Compound so that its cdr, the arguments after the functor,
        /// can go to MatchUsingArguments; a rejected exp gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUsing(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.UsingKeyword)) != null)
            {
                // The cast relies on the checked expression being a Compound; only the cdr is
                // passed on, so the Using functor itself plays no further part.
                return MatchUsingArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Yields at most one frame, because the body test is a boolean and adds no bindings.
        /// Example: for arguments (H B) the length is 2, HeaderAtom is bound to H, and if B passes
        /// isType the frame with that one extra binding is returned; for (H) or (H B C) the length
        /// test fails at once and the empty stream comes back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUsingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // a is true when the argument count is not exactly two; the same variable is reused
            // below for the type test, so the branches read as failure when a is true.
            bool a = !(exp.Length() == 2);
            if (!a)
            {
                // The frame returned by addBinding is kept in cframe, so the HeaderAtom binding is
                // part of the frame returned on success and is dropped together with it when the
                // body check fails.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.HeaderAtom, exp.car));
                exp = exp.cdr;
                // The second argument must satisfy RBlockEndingWithFunctionReturnAtom, the atom
                // this matcher's own constructor defines, and the boolean result leaves cframe as
                // it is.
                a = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, exp.car, env, globals);
                if (!a)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    // The frame itself is returned where a Flowable is expected and stands as the
                    // single result.
                    return cframe;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Stores env and globals in the inherited members, sets type, and defines
        /// RBlockEndingWithFunctionReturnAtom in env with this instance as its value, so later
        /// lookups of that atom in env reach this matcher.
        /// </summary>
        public TypedBindingMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            env = e;
            globals = g;
            type = VbStatementSymbols.RBlockEndingWithFunctionReturnAtom;
            env.defineVariable(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, this);
        }
        
        /// <summary>
        /// Every match starts from PairFrame.nil, the empty frame, so a result carries only the
        /// HeaderAtom binding made here. The env and globals parameters hide the stored fields of
        /// the same names, and the parameters are what gets passed down.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            a = MatchUsing(exp, b, env, globals);
            return a;
        }
    }
    
    /// <summary>
    /// Matches a compound whose first element is an exit, return or break keyword, bare or wrapped
    /// as a typed expression, and captures every element after it as a segment bound to RestAtom.
    /// </summary>
    [System.Serializable()]
    public class SegmentMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {
        
        /// <summary>
        /// wfeCheckExpression returns null to reject exp, which gives the empty stream; otherwise
        /// its result is cast to Compound and handed to MatchCompound with the caller's frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Compound.nil, the list with no elements, gives the empty stream. Otherwise the head is
        /// tested by MatchExitOrBreak, and flatmap passes each frame it yields to call with label
        /// 11. Example: for [ExitDoKeyword, x, y] only the ExitDo alternative succeeds, giving one
        /// frame, and label 11 then binds RestAtom to a segment over [x, y].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The state order cdr, env, globals must match the casts of state[0], state[1] and
                // state[2] in case 11 of call; the matched frame arrives there as the arg
                // parameter, not in state.
                return MatchExitOrBreak(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reached from case 11 with the tail that follows the keyword and a frame produced by a
        /// keyword match; it delegates with exp passed for both segment arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Wraps exp in a SegmentAtom closed by Compound.nil and binds it to RestAtom; the frame
        /// returned by addBinding is the single result. The tail is bound whatever its length, with
        /// no check on its contents.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.RestAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Tries the keyword alternatives as a fixed chain: MatchExit here first, then labels 10
        /// down to 0 in call, each case running one keyword test and interleaving a promise for the
        /// next lower label, with label 0 ending the chain. The incoming frame, held in a, is
        /// stored in each promise's state so every alternative starts from the same frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitOrBreak(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            b = MatchExit(exp, cframe, env, globals);
            // The state order exp, frame, env, globals must line up with the state[0] to state[3]
            // casts used by cases 10 through 0 of call.
            return b.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] {
                        exp,
                        a,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Accepts exp when it equals BreakForKeyword or is a typed expression whose inner
        /// expression equals it; the frame then passes through unchanged as the one result, and any
        /// other exp gives the empty stream. This is the last alternative, reached through label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakFor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // typedExpressionp is tested before getExpression, so the short-circuit && calls
            // getExpression only on typed expressions; the same guard shape is used by every
            // keyword test below.
            if (!(exp.equalp(VbStatementSymbols.BreakForKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.BreakForKeyword))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same bare-or-typed test against BreakDoKeyword, returning the frame unchanged; reached
        /// through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakDo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(VbStatementSymbols.BreakDoKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.BreakDoKeyword))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same bare-or-typed test against BreakKeyword, returning the frame unchanged; reached
        /// through label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreak(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(VbStatementSymbols.BreakKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.BreakKeyword))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same bare-or-typed test against ReturnKeyword, returning the frame unchanged; reached
        /// through label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturn(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(VbStatementSymbols.ReturnKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.ReturnKeyword))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same bare-or-typed test against ExitSubEventkeypressKeyword, returning the frame
        /// unchanged; reached through label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitSubEventkeypressAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(VbStatementSymbols.ExitSubEventkeypressKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.ExitSubEventkeypressKeyword))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same bare-or-typed test against ExitPropertyKeyword, returning the frame unchanged;
        /// reached through label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitProperty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(VbStatementSymbols.ExitPropertyKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.ExitPropertyKeyword))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same bare-or-typed test against ExitSubEventkeypressKeyword, returning the frame
        /// unchanged; reached through label 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitSubEventkeypress(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(VbStatementSymbols.ExitSubEventkeypressKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.ExitSubEventkeypressKeyword))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same bare-or-typed test against ExitSubKeyword, returning the frame unchanged; reached
        /// through label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitSub(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(VbStatementSymbols.ExitSubKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.ExitSubKeyword))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same bare-or-typed test against ExitFunctionKeyword, returning the frame unchanged;
        /// reached through label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(VbStatementSymbols.ExitFunctionKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.ExitFunctionKeyword))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same bare-or-typed test against ExitDoKeyword, returning the frame unchanged; reached
        /// through label 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitDo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(VbStatementSymbols.ExitDoKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.ExitDoKeyword))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same bare-or-typed test against ExitForKeyword, returning the frame unchanged; reached
        /// through label 10.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitFor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(VbStatementSymbols.ExitForKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.ExitForKeyword))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same bare-or-typed test against ExitKeyword, returning the frame unchanged; this is the
        /// first alternative and is called directly from MatchExitOrBreak rather than through a
        /// label.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExit(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(VbStatementSymbols.ExitKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(VbStatementSymbols.ExitKeyword))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Dispatches deferred work by label: 11 comes from the flatmap in MatchCompound and
        /// receives the matched frame as arg; 10 down to 1 each run one keyword test and interleave
        /// a promise for the next lower label; 0 runs the last test alone. For labels 0 to 10 arg
        /// is not read and the frame comes from state[1]. A label outside 0 to 11 leaves a as null,
        /// which is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            switch (label)
            {
                // state holds tail, env and globals in that order; arg is cast to Frame, so the
                // flatmap must only ever pass frames here.
                case 11:
                    
                    a = BindRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Example of the chain: for exp equal to ExitDoKeyword, case 10 gets the empty
                // stream from MatchExitFor and interleaves label 9, whose MatchExitDo returns the
                // frame, so the combined stream carries that frame, while the lower labels, whose
                // keywords differ from ExitDoKeyword, add nothing.
                case 10:
                    
                    a = MatchExitFor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                    break;
                case 9:
                    
                    a = MatchExitDo(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                    break;
                case 8:
                    
                    a = MatchExitFunction(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                    break;
                case 7:
                    
                    a = MatchExitSub(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                    break;
                case 6:
                    
                    a = MatchExitSubEventkeypress(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                    break;
                case 5:
                    
                    a = MatchExitProperty(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                    break;
                case 4:
                    
                    a = MatchExitSubEventkeypressAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                    break;
                case 3:
                    
                    a = MatchReturn(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                    break;
                case 2:
                    
                    a = MatchBreak(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                    break;
                case 1:
                    
                    a = MatchBreakDo(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])),
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                    break;
                // Label 0 ends the chain: MatchBreakFor's result is returned directly and no
                // further promise is created.
                case 0:
                    
                    a = MatchBreakFor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
            }
            return a;
        }
        
        /// <summary>
        /// Follows the same registration as TypedBindingMatcher, storing env and globals, setting
        /// type, and defining RFinalizerStatementAtom in env with this instance as its value.
        /// </summary>
        public SegmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            env = e;
            globals = g;
            type = VbStatementSymbols.RFinalizerStatementAtom;
            env.defineVariable(VbStatementSymbols.RFinalizerStatementAtom, this);
        }
        
        /// <summary>
        /// Each match begins from the empty PairFrame.nil, and the keyword tests add no bindings,
        /// so a successful result holds only the RestAtom binding made by BindRestSegment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            a = MatchExpression(exp, b, env, globals);
            return a;
        }
    }
}
