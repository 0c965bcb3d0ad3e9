/*
 * Implements four built-in procedures in one closure class, selected by closureid: 0 loads a
 * numbered shared temp file, 1 saves content to one, 2 returns its single argument, and 3 runs
 * CleanMixedFile on a CcIfMixed project pattern. apply calls the matching Match…Args method, which
 * checks arity and returns either a Frame of bindings or KStream.theEmptyStream. On success the
 * frame is adjoined to the closure's environment, and the matching Eval… method reads the bindings
 * back through lookupVariable. Save and load build the file name the same way, so a file saved
 * under a number is found by a load with that number.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftNfshf_mtq
{
    [Serializable]
    public class SharedFilesClosure : ClosureAtom
    {
        public Flowable MatchCleanMixedArgs(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from the empty frame; MatchSchArgs extends it while matching the one
            // argument against the CcIfMixed pattern.
            Frame cframe = PairFrame.nil;
            // True only for exactly one argument: an empty list or a list with a second element
            // falls through to the empty stream.
            if (!((exp == Compound.nil) || ((exp).cdr != Compound.nil)))
            { return new MatchSchArgs().apply(new SchMatcherFuncList(new CcIfMixedMatcher(env), null), 
            exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ProjectSymbols.Sch, new SchMatcherFuncList(new CcIfMixedMatcher(env), null), exp.car, env)
            ); }
            else
                { return KStream.theEmptyStream; }
        }

        public Flowable EvalCleanMixed(Environment env, Globals globals)
        {
            // Calls CcIf on a one-element list holding PrjName, then PowerSymbol on the
            // two-element list (Sch, that result), then CleanMixedFile on a one-element list
            // holding that value. PrjName is bound by CcIfMixedMatcher.
            return ((env).lookupVariable(ProjectSymbols.CleanMixedFile)).apply(((env).lookupVariable(ProjectSymbols.PowerSymbol)).apply(((env).lookupVariable(ProjectSymbols.Sch)).crossCons(((env).lookupVariable(ProjectSymbols.CcIf)).apply(((env).lookupVariable(ProjectSymbols.PrjName)).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil),null,globals);
        }

        public Flowable MatchIdentityArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil) || ((exp).cdr != Compound.nil)))
            { cframe = cframe.addBinding(new Binding(ProjectSymbols.Result, exp.car)); return cframe; }
            else
                { return KStream.theEmptyStream; }
        }

        /// <summary>
        /// Returns the argument bound by MatchIdentityArgs unchanged.
        /// </summary>
        public Flowable EvalIdentity(Environment env, Globals globals)
        {
            return (env).lookupVariable(ProjectSymbols.Result);
        }

        public Flowable MatchSaveArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Exactly two arguments are required, taken in order: in (x 7), Content is bound to x
            // and FileNumber to 7.
            if ((exp).Length() == 2)
            { cframe = cframe.addBinding(new Binding(ProjectSymbols.Content, exp.car)); exp = (Compound)exp.cdr; cframe = cframe.addBinding(new Binding(ProjectSymbols.FileNumber, exp.car)); exp = (Compound)exp.cdr; return cframe; }
            else
                { return KStream.theEmptyStream; }
        }

        /// <summary>
        /// FileName is the string concatenation of SolutionPreprocessPath, SharedMarker, the
        /// decimal text of FileNumber and TmpExtension. forceAllSolutions evaluates this definition
        /// before SaveFile looks FileName up.
        /// </summary>
        public Flowable EvalSave(Environment env, Globals globals)
        {
            ((Sexp)(env).defineVariable(ProjectSymbols.FileName, ((env).lookupVariable(ProjectSymbols.StringAppend)).apply(((env).lookupVariable(ProjectSymbols.SolutionPreprocessPath)).crossCons(((Sexp)SharedFileConstants.SharedMarker).crossCons(((env).lookupVariable(ProjectSymbols.NumberToString)).apply(((env).lookupVariable(ProjectSymbols.FileNumber)).crossCons((Flowable)Compound.nil),null,globals).crossCons(((Sexp)SharedFileConstants.TmpExtension).crossCons((Flowable)Compound.nil)))),null,globals))).forceAllSolutions();
            return ((env).lookupVariable(ProjectSymbols.SaveFile)).apply(((env).lookupVariable(ProjectSymbols.FileName)).crossCons(((env).lookupVariable(ProjectSymbols.Content)).crossCons((Flowable)Compound.nil)),null,globals);
        }

        public Flowable MatchLoadArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Accepts exactly one argument, the file number.
            if (!((exp == Compound.nil) || ((exp).cdr != Compound.nil)))
            { cframe = cframe.addBinding(new Binding(ProjectSymbols.FileNumber, exp.car)); return cframe; }
            else
                { return KStream.theEmptyStream; }
        }

        public Flowable EvalLoad(Environment env, Globals globals)
        {
            ((Sexp)(env).defineVariable(ProjectSymbols.FileName, ((env).lookupVariable(ProjectSymbols.StringAppend)).apply(((env).lookupVariable(ProjectSymbols.SolutionPreprocessPath)).crossCons(((Sexp)SharedFileConstants.SharedMarker).crossCons(((env).lookupVariable(ProjectSymbols.NumberToString)).apply(((env).lookupVariable(ProjectSymbols.FileNumber)).crossCons((Flowable)Compound.nil),null,globals).crossCons(((Sexp)SharedFileConstants.TmpExtension).crossCons((Flowable)Compound.nil)))),null,globals))).forceAllSolutions();
            // ProbeFile's first result is compared by reference with Globals.FALSE. A missing file
            // yields the empty list instead of an error; otherwise the file goes to
            // LoadMultilingual.
            return (((object)((env).lookupVariable(ProjectSymbols.ProbeFile)).apply(((env).lookupVariable(ProjectSymbols.FileName)).crossCons((Flowable)Compound.nil),null,globals).getHead()) == ((object)Globals.FALSE) ? Compound.nil :((env).lookupVariable(ProjectSymbols.LoadMultilingual)).apply(((env).lookupVariable(ProjectSymbols.FileName)).crossCons((Flowable)Compound.nil),null,globals));
        }

        /// <summary>
        /// Matches an expression headed by the CcIfMixed symbol with one argument, binding that
        /// argument to PrjName.
        /// </summary>
        [Serializable]
        public class CcIfMixedMatcher : SchMatcherFunc
        {
            Environment env = null;

            public CcIfMixedMatcher(Environment e)
            {
                this.env = e;
            }

            public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // wfeFunctorCheckExpression returns null when the expression is not headed by
                // CcIfMixed; otherwise the result's cdr is the argument list.
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ProjectSymbols.CcIfMixed)) != null))
                { return MatchArguments(((Compound)exp).cdr, cframe, env, globals); }
                else
                    { return KStream.theEmptyStream; }
            }

            public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // Adds PrjName to the frame it is given, so earlier bindings in cframe are kept.
                if (!((exp == Compound.nil) || ((exp).cdr != Compound.nil)))
                { cframe = cframe.addBinding(new Binding(ProjectSymbols.PrjName, exp.car)); return cframe; }
                else
                    { return KStream.theEmptyStream; }
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchFunctor(exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Selects which procedure apply runs; getcopy carries it to the copy.
        /// </summary>
        public int closureid = 0;

        public SharedFilesClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable aux = null;
            // Failed matches are recognized by reference equality with the shared
            // KStream.theEmptyStream object. An id outside 0 to 3 leaves aux and result null, so
            // apply returns null.
            switch (closureid)
            {
                case 3:
                    aux = MatchCleanMixedArgs(args, env, globals);
                    if((aux != KStream.theEmptyStream))
                    { if ((object)exp != (object)ProjectSymbols.CallXOperator)
                        {
                            result = EvalCleanMixed(((env).adjoin((Frame)aux.getHead())), globals);
                        }
                        else
                        {
                            // globals is packed into the state array because call receives no
                            // Globals parameter; call reads it back from state[0].
                            result = aux.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;

                case 2:
                    aux = MatchIdentityArgs(args, env, globals);
                    if((aux != KStream.theEmptyStream))
                    { result = EvalIdentity(((env).adjoin((Frame)aux.getHead())), globals); }
                    break;

                case 1:
                    aux = MatchSaveArgs(args, env, globals);
                    if((aux != KStream.theEmptyStream))
                    { result = EvalSave(((env).adjoin((Frame)aux.getHead())), globals); }
                    break;

                case 0:
                    aux = MatchLoadArgs(args, env, globals);
                    if((aux != KStream.theEmptyStream))
                    { result = EvalLoad(((env).adjoin((Frame)aux.getHead())), globals); }
                    break;
            }

            // When the arguments do not match: a CallXOperator call yields no results, a symbol is
            // returned as is, and any other expression raises OutOfTheLanguageException.
            if((aux == KStream.theEmptyStream))
            { if ((object)exp == (object)ProjectSymbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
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

        public override Flowable call(int label, Object[] state, Sexp arg)
        {

            Flowable result = null;
            switch(label)
            {
                case 0:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult, a field shared across instances, before
                    // evaluation.
                    InternalFunction.addjoinresult = (env).adjoin((Frame)arg.getHead());
                    result = EvalCleanMixed(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Gives a closure with the same procedure id bound to the supplied environment. globals is
        /// passed as null because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SharedFilesClosure(this.closureid, env, null);
        }
    }
}
