/*
 * Three closure classes route calls to functions bound in the environment they capture, and each
 * instance handles one operation chosen by its closureid. In apply, the id picks a matcher that
 * checks how many arguments were passed and binds each one to a symbol in a new frame; if the
 * count is wrong it returns the empty stream instead. The head of that frame is adjoined to the
 * captured environment, and a continuation looks up the target function and applies it to a list
 * of PThis followed by the bound values in order. When the match fails, apply returns the empty
 * stream for CallXOperator, returns a symbol unchanged, and throws OutOfTheLanguageException for
 * anything else. getcopy rebuilds a closure with the same id over a different environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures3
{
    #region Code for symbols
    /// <summary>
    /// Two operations: id 1 takes exactly one argument, bound as AstFilename, and id 0 takes no
    /// arguments.
    /// </summary>
    [Serializable]
    public class SequenceClosure3 : ClosureAtom
    {
        /// <summary>
        /// Only one id branch runs because closureid is fixed for the instance. result holds either
        /// the match frame or the empty-stream sentinel, and resultExp is what gets returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp , Globals globals)
        {
            Flowable resultExp = null;
            Flowable result = null;
            if (closureid == 1)
            {
                // The bound AstFilename only becomes visible to CallGetOriginalFilename by name
                // after the adjoin on the next line.
                result = MatchAstFilename(args, env, globals);
                if (result != KStream.theEmptyStream)
                {
                    resultExp = CallGetOriginalFilename((env.adjoin((Frame)result.getHead())), globals);
                }
            }
            if (closureid == 0)
            {
                // Id 0 accepts only the empty argument list. There is nothing to bind, so the nil
                // frame is adjoined and the call receives just PThis. Any arguments fall through
                // to the empty-stream path below.
                if (args == Compound.nil)
                {
                    result = PairFrame.nil;
                    resultExp = CallGetBasePreprocessPath((env.adjoin((Frame)result.getHead())), globals);
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            // Reached when a matcher rejects the arguments. For example, id 1 given (a b) produces
            // the empty stream, so the outcome then depends on exp alone.
            if (result == KStream.theEmptyStream)
            {
                // This is a reference comparison against the catalog symbol. A call made through
                // that operator reports a failed match as the empty stream rather than as an
                // error.
                if (exp == SymbolCatalog.CallXOperator)
                {
                    resultExp = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // Any other symbol expression is handed back unevaluated.
                    resultExp = exp;
                }
                else
                {
                    // A non-symbol exp whose arguments also failed to match ends here.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return resultExp;
        }
        /// <summary>
        /// Selects the operation in apply. Only the constructor sets it, and getcopy carries it
        /// over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the environment is passed on to the base class.
        /// </summary>
        public SequenceClosure3(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Keeps the id but swaps the environment. Passing null for globals has no effect, because
        /// the constructor ignores that argument.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SequenceClosure3(closureid, env, null);
        }
        #region Continuation functions
        /// <summary>
        /// Accepts exactly one element: nil fails the first test and a list of two or more fails
        /// the second. For (f) it returns a frame that binds AstFilename to f.
        /// </summary>
        public Flowable MatchAstFilename(Compound exp, Environment env, Globals globals)
        {
            Frame t = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                t = t.addBinding(new Binding(SymbolCatalog.AstFilename, (Flowable)exp.car));
                return t;
            }
        }
        public Flowable CallGetOriginalFilename(Environment env, Globals globals)
        {
            // crossCons builds the list from the innermost nil outward, giving (this AstFilename),
            // and the function is applied with a null exp.
            return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetOriginalFilename).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.AstFilename).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        } 
        public Flowable CallGetBasePreprocessPath(Environment env, Globals globals)
        {
            // The argument list is just (this), because id 0 bound nothing.
            return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetBasePreprocessPath).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        } 
        #endregion Continuation functions
    }
    #endregion Code for symbols
    #region Code for symbols
    /// <summary>
    /// Four operations: ids 3 and 2 take no arguments, id 1 takes one argument bound as Name, and
    /// id 0 takes six arguments bound by MatchComReference.
    /// </summary>
    [Serializable]
    public class SixBindingClosure : ClosureAtom
    {
        public override Flowable apply(Compound args, Flowable exp , Globals globals)
        {
            Flowable resultExp = null;
            Flowable result = null;
            // Ids 3 and 2 use the same zero-argument test and differ only in which continuation
            // they call.
            if (closureid == 3)
            {
                if (args == Compound.nil)
                {
                    result = PairFrame.nil;
                    resultExp = CallGetPreprocessDir((env.adjoin((Frame)result.getHead())), globals);
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            if (closureid == 2)
            {
                if (args == Compound.nil)
                {
                    result = PairFrame.nil;
                    resultExp = CallGetSupportOutDir((env.adjoin((Frame)result.getHead())), globals);
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            if (closureid == 1)
            {
                // Id 1 binds its single argument as Name, which CallRemoveFileFromTargetProject
                // passes after PThis.
                result = MatchName(args, env, globals);
                if (result != KStream.theEmptyStream)
                {
                    resultExp = CallRemoveFileFromTargetProject((env.adjoin((Frame)result.getHead())), globals);
                }
            }
            if (closureid == 0)
            {
                // Id 0 proceeds only when all six positional bindings were made.
                result = MatchComReference(args, env, globals);
                if (result != KStream.theEmptyStream)
                {
                    resultExp = CallAddComReference((env.adjoin((Frame)result.getHead())), globals);
                }
            }
            if (result == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    resultExp = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    resultExp = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return resultExp;
        }
        public int closureid = 0;
        public SixBindingClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            return new SixBindingClosure(closureid, env, null);
        }
        #region Continuation functions
        public Flowable CallGetPreprocessDir(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetPreprocessDir).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        } 
        public Flowable CallGetSupportOutDir(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetSupportOutDir).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        } 
        /// <summary>
        /// Uses the same one-element rule as MatchAstFilename but binds the element as Name.
        /// </summary>
        public Flowable MatchName(Compound exp, Environment env, Globals globals)
        {
            Frame t = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                t = t.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp.car));
                return t;
            }
        }
        public Flowable CallRemoveFileFromTargetProject(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.QualaraProjectInfoRemoveFileFromTargetProject).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        } 
        /// <summary>
        /// Requires exactly six elements and binds them by position. For (a b c d e f) it binds
        /// Name=a, Guid=b, Lcid=c, Major=d, Minor=e and Tool=f; a five- or seven-element list
        /// returns the empty stream.
        /// </summary>
        public Flowable MatchComReference(Compound exp, Environment env, Globals globals)
        {
            Frame t = PairFrame.nil;
            if (exp.Length() != 6)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                // t is reassigned from each addBinding result, and exp advances one cdr per
                // binding so that car reads the next element.
                t = t.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp.car));
                exp = exp.cdr;
                t = t.addBinding(new Binding(SymbolCatalog.Guid, (Flowable)exp.car));
                exp = exp.cdr;
                t = t.addBinding(new Binding(SymbolCatalog.Lcid, (Flowable)exp.car));
                exp = exp.cdr;
                t = t.addBinding(new Binding(SymbolCatalog.Major, (Flowable)exp.car));
                exp = exp.cdr;
                t = t.addBinding(new Binding(SymbolCatalog.Minor, (Flowable)exp.car));
                exp = exp.cdr;
                t = t.addBinding(new Binding(SymbolCatalog.Tool, (Flowable)exp.car));
                exp = exp.cdr;
                return t;
            }
        }
        public Flowable CallAddComReference(Environment env, Globals globals)
        {
            // Seven nested crossCons calls produce (this Name Guid Lcid Major Minor Tool), the
            // same order in which the matcher bound them. Reordering either side changes which
            // value reaches which parameter.
            return env.lookupVariable(SymbolCatalog.QualaraProjectInfoAddComReference).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.Guid).crossCons(env.lookupVariable(SymbolCatalog.Lcid).crossCons(env.lookupVariable(SymbolCatalog.Major).crossCons(env.lookupVariable(SymbolCatalog.Minor).crossCons(env.lookupVariable(SymbolCatalog.Tool).crossCons((Flowable)Compound.nil))))))), (Flowable)null, globals);
        } 
        #endregion Continuation functions
    }
    #endregion Code for symbols
    #region Code for symbols
    /// <summary>
    /// Four operations: id 3 takes two arguments, and ids 2, 1 and 0 take one argument each.
    /// </summary>
    [Serializable]
    public class PairBindingClosure : ClosureAtom
    {
        public override Flowable apply(Compound args, Flowable exp , Globals globals)
        {
            Flowable resultExp = null;
            Flowable result = null;
            if (closureid == 3)
            {
                // Id 3 continues to CallAddReference only when exactly two arguments bound
                // ReferencePath and Guid.
                result = MatchReference(args, env, globals);
                if (result != KStream.theEmptyStream)
                {
                    resultExp = CallAddReference((env.adjoin((Frame)result.getHead())), globals);
                }
            }
            if (closureid == 2)
            {
                // Ids 2 and 1 both bind their single argument as TempFilename but call different
                // functions.
                result = MatchFileTitleArgs(args, env, globals);
                if (result != KStream.theEmptyStream)
                {
                    resultExp = CallGetVb7FileTitle((env.adjoin((Frame)result.getHead())), globals);
                }
            }
            if (closureid == 1)
            {
                result = MatchFilenameArgs(args, env, globals);
                if (result != KStream.theEmptyStream)
                {
                    resultExp = CallGetVb7Filename((env.adjoin((Frame)result.getHead())), globals);
                }
            }
            if (closureid == 0)
            {
                // Id 0 binds its single argument as Name for CallPrettyPrintFile.
                result = MatchPrettyPrintArgs(args, env, globals);
                if (result != KStream.theEmptyStream)
                {
                    resultExp = CallPrettyPrintFile((env.adjoin((Frame)result.getHead())), globals);
                }
            }
            if (result == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    resultExp = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    resultExp = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return resultExp;
        }
        public int closureid = 0;
        public PairBindingClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            return new PairBindingClosure(closureid, env, null);
        }
        #region Continuation functions
        /// <summary>
        /// Requires exactly two elements: (p g) binds ReferencePath to p and Guid to g, and any
        /// other length returns the empty stream.
        /// </summary>
        public Flowable MatchReference(Compound exp, Environment env, Globals globals)
        {
            Frame t = PairFrame.nil;
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                t = t.addBinding(new Binding(SymbolCatalog.ReferencePath, (Flowable)exp.car));
                exp = exp.cdr;
                t = t.addBinding(new Binding(SymbolCatalog.Guid, (Flowable)exp.car));
                exp = exp.cdr;
                return t;
            }
        }
        public Flowable CallAddReference(Environment env, Globals globals)
        {
            // Builds (this ReferencePath Guid), matching the order used by MatchReference.
            return env.lookupVariable(SymbolCatalog.QualaraProjectInfoAddReference).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.ReferencePath).crossCons(env.lookupVariable(SymbolCatalog.Guid).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
        } 
        /// <summary>
        /// Same shape test as MatchFilenameArgs, and it binds the same symbol, so only the
        /// continuation chosen in apply differs.
        /// </summary>
        public Flowable MatchFileTitleArgs(Compound exp, Environment env, Globals globals)
        {
            Frame t = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                t = t.addBinding(new Binding(SymbolCatalog.TempFilename, (Flowable)exp.car));
                return t;
            }
        }
        public Flowable CallGetVb7FileTitle(Environment env, Globals globals)
        {
            // Passes (this TempFilename), reading TempFilename from the frame adjoined in apply.
            return env.lookupVariable(SymbolCatalog.QualaraProjectInfoKgetVb7FileTitle).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.TempFilename).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        } 
        public Flowable MatchFilenameArgs(Compound exp, Environment env, Globals globals)
        {
            Frame t = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                t = t.addBinding(new Binding(SymbolCatalog.TempFilename, (Flowable)exp.car));
                return t;
            }
        }
        public Flowable CallGetVb7Filename(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.QualaraProjectInfoKgetVb7Filename).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.TempFilename).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        } 
        /// <summary>
        /// Binds the one element as Name in a new frame, so it cannot collide with bindings made by
        /// other matchers.
        /// </summary>
        public Flowable MatchPrettyPrintArgs(Compound exp, Environment env, Globals globals)
        {
            Frame t = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                t = t.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp.car));
                return t;
            }
        }
        public Flowable CallPrettyPrintFile(Environment env, Globals globals)
        {
            // Passes (this Name) to the function looked up under
            // QualaraProjectInfoKprettyPrintFile.
            return env.lookupVariable(SymbolCatalog.QualaraProjectInfoKprettyPrintFile).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        } 
        #endregion Continuation functions
    }
    #endregion Code for symbols
}
