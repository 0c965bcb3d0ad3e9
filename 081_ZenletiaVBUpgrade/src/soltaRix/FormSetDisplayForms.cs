/*
 * Defines six statement constructors and five closures for the Kablok evaluator. Each
 * constructor's match checks that an argument list has a fixed length and binds the arguments, by
 * position, to named symbols in a new frame. A wrong length gives the empty stream instead. Its
 * execbody installs a ResTo method while the environment is not yet initialized. Five of those
 * methods are the closures defined here; the input-font one uses CrossConsClosure3. Each closure's
 * apply, called with no arguments, reads the bound values from its captured environment, builds a
 * list from them, and applies a per-statement result value looked up in the environment to that
 * list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.soltaRix 
{
    /// <summary>
    /// Handles the two-argument form (window path, font); unlike the other constructors, its ResTo
    /// method is a CrossConsClosure3 with id 0 rather than a closure class declared alongside it.
    /// </summary>
    [Serializable]
    public class FormSetInputFontConstructor : TypeConstructor
    {
        /// <summary>
        /// Building the constructor already binds it under RStatement; defineVariable then binds it
        /// under functor, and its return value is passed straight back to the caller.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor,
                new FormSetInputFontConstructor(env, globals));
        }

        /// <summary>
        /// The IsInitialized guard means ResTo is installed only while it reports false; once it
        /// reports true, later calls add nothing.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.ResTo,
                    new CrossConsClosure3(0, env, globals));
            }
        }

        /// <summary>
        /// Worked example: for (w f), Length() is 2, so the frame binds FormWindowPath to w and
        /// Font to f; for (w) or (w f x) no bindings are made and the empty stream is returned.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // addBinding's result is reassigned each time, so the frame that is kept and returned
            // is the one holding all bindings, built up from the empty PairFrame.nil.
            Frame varsvals = PairFrame.nil;
            if (exp.Length() == 2)
            {
                varsvals = varsvals.addBinding(new Binding(SymbolCatalog.FormWindowPath,
                    exp.car));
                // Stepping to the cdr makes exp.car the second argument, which is bound next;
                // binding order follows argument order.
                exp = exp.cdr;
                varsvals = varsvals.addBinding(new Binding(SymbolCatalog.Font,
                    exp.car));
                exp = exp.cdr;
                return varsvals;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Stores env and globals in inherited fields, tags the instance as an RStatement and binds
        /// it under RStatement in e while still in the constructor, before any caller's Define
        /// binds the functor.
        /// </summary>
        public FormSetInputFontConstructor(Environment e, Globals g) :
            base(SymbolCatalog.FormSetInputFont)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }

    /// <summary>
    /// ResTo method for the three-value input colour statement, created with id 0 by
    /// FormSetInputColorConstructor.execbody.
    /// </summary>
    [Serializable]
    public class FormSetInputColorClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the body apply runs; execbody always creates it as 0, and getcopy carries the
        /// same id into copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Looks up FormSetInputColorResult and applies it, with a null expression, to a list
        /// chained by crossCons onto Compound.nil in the order window path, foreground, background;
        /// with w, red and blue bound this is the list (w red blue).
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormSetInputColorResult).apply(env.lookupVariable(SymbolCatalog.FormWindowPath).crossCons(env.lookupVariable(SymbolCatalog.Fore).crossCons(env.lookupVariable(SymbolCatalog.Back).crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Only env reaches the base class; globals is not stored, so closures built with a null
        /// globals behave the same.
        /// </summary>
        public FormSetInputColorClosure(int cid, Environment env, Globals globals) :
            base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// env here is the field set through base(env), not a parameter, so the lookups in Evaluate
        /// see the bindings of the environment the closure was built or copied with.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable newflow = null;
            int closurex181 = closureid;
            if (closurex181 != 0)
            {
            }
            else
            {
                // A call with no arguments is the only path that evaluates the statement; any
                // argument list counts as a non-match.
                if (args == Compound.nil)
                {
                    // Adjoining the head of the empty PairFrame.nil adds no bindings from args;
                    // Evaluate still reads the values bound around the closure.
                    newflow = PairFrame.nil;
                    result = Evaluate(env.adjoin((Frame)newflow.getHead()),
                        globals);
                }
                else
                {
                    newflow = KStream.theEmptyStream;
                }
            }
            // Non-match handling: the second argument decides the result instead of the
            // evaluation.
            if (newflow == KStream.theEmptyStream)
            {
                // CallxOperator turns a non-match into the empty stream rather than an error.
                if (exp == SymbolCatalog.CallxOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol is handed back unchanged as the result.
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        // Non-symbol expressions that fail to match raise
                        // OutOfTheLanguageException to the caller.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The copy keeps the id but is bound to the supplied environment, so later lookups in
        /// Evaluate use that environment's values.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new FormSetInputColorClosure(closureid,
                env,
                null);
        }
    }

    /// <summary>
    /// Handles the three-argument form (window path, foreground, background) and installs
    /// FormSetInputColorClosure as its ResTo method.
    /// </summary>
    [Serializable]
    public class FormSetInputColorConstructor : TypeConstructor
    {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor,
                new FormSetInputColorConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // Same guard as the other constructors: nothing is installed once the environment
            // reports itself initialized.
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.ResTo,
                    new FormSetInputColorClosure(0, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame varsvals = PairFrame.nil;
            // Worked example: (w red blue) gives FormWindowPath=w, Fore=red, Back=blue; any other
            // length gives the empty stream.
            if (exp.Length() == 3)
            {
                varsvals = varsvals.addBinding(new Binding(SymbolCatalog.FormWindowPath,
                    exp.car));
                exp = exp.cdr;
                varsvals = varsvals.addBinding(new Binding(SymbolCatalog.Fore,
                    exp.car));
                exp = exp.cdr;
                varsvals = varsvals.addBinding(new Binding(SymbolCatalog.Back,
                    exp.car));
                exp = exp.cdr;
                return varsvals;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same setup as the other constructors, keyed to FormSetInputColor; the RStatement binding
        /// is made during construction.
        /// </summary>
        public FormSetInputColorConstructor(Environment e, Globals g) :
            base(SymbolCatalog.FormSetInputColor)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }

    /// <summary>
    /// ResTo method for the two-value foreground display colour statement; it reads only the window
    /// path and foreground, with no background.
    /// </summary>
    [Serializable]
    public class FormSetForeDisplayColorClosure : ClosureAtom
    {
        public int closureid = 0;

        /// <summary>
        /// Applies FormSetForeDisplayColorResult to the list window path, foreground; with w and
        /// red bound that is (w red).
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormSetForeDisplayColorResult).apply(env.lookupVariable(SymbolCatalog.FormWindowPath).crossCons(env.lookupVariable(SymbolCatalog.Fore).crossCons(Compound.nil)), null, globals);
        }

        public FormSetForeDisplayColorClosure(int cid, Environment env, Globals globals) :
            base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Same dispatch as the input colour closure: no arguments evaluate, arguments lead to the
        /// CallxOperator / symbol / exception choice on exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable newflow = null;
            int closurex211 = closureid;
            if (closurex211 != 0)
            {
            }
            else
            {
                // An empty argument list is required; arguments make newflow the empty stream,
                // which the check below turns into a non-match result.
                if (args == Compound.nil)
                {
                    newflow = PairFrame.nil;
                    result = Evaluate(env.adjoin((Frame)newflow.getHead()),
                        globals);
                }
                else
                {
                    newflow = KStream.theEmptyStream;
                }
            }
            // Only a non-match reaches this test; a successful evaluation already holds its
            // result.
            if (newflow == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallxOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Copies keep closureid and use the new environment for the Evaluate lookups.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new FormSetForeDisplayColorClosure(closureid,
                env,
                null);
        }
    }

    /// <summary>
    /// Two-argument form binding window path and foreground, with FormSetForeDisplayColorClosure as
    /// its ResTo method.
    /// </summary>
    [Serializable]
    public class FormSetForeDisplayColorConstructor : TypeConstructor
    {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor,
                new FormSetForeDisplayColorConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.ResTo,
                    new FormSetForeDisplayColorClosure(0, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame varsvals = PairFrame.nil;
            // Worked example: (w red) binds FormWindowPath=w and Fore=red; a three-argument list
            // such as (w red blue) is rejected here even though the colour statements above accept
            // it.
            if (exp.Length() == 2)
            {
                varsvals = varsvals.addBinding(new Binding(SymbolCatalog.FormWindowPath,
                    exp.car));
                exp = exp.cdr;
                varsvals = varsvals.addBinding(new Binding(SymbolCatalog.Fore,
                    exp.car));
                exp = exp.cdr;
                return varsvals;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same setup as the other constructors, keyed to FormSetForeDisplayColor.
        /// </summary>
        public FormSetForeDisplayColorConstructor(Environment e, Globals g) :
            base(SymbolCatalog.FormSetForeDisplayColor)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }

    /// <summary>
    /// ResTo method for the display font statement, forwarding the window path and font bound by
    /// FormSetDisplayFontConstructor.match.
    /// </summary>
    [Serializable]
    public class FormSetDisplayFontClosure : ClosureAtom
    {
        public int closureid = 0;

        /// <summary>
        /// Applies FormSetDisplayFontResult to (path font); both values must already be bound in
        /// the closure's environment or the lookups in this line are where evaluation fails.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormSetDisplayFontResult).apply(env.lookupVariable(SymbolCatalog.FormWindowPath).crossCons(env.lookupVariable(SymbolCatalog.Font).crossCons(Compound.nil)), null, globals);
        }

        public FormSetDisplayFontClosure(int cid, Environment env, Globals globals) :
            base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Same dispatch as the other closures, but evaluating the display font result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable newflow = null;
            int closurex241 = closureid;
            if (closurex241 != 0)
            {
            }
            else
            {
                // No arguments: evaluate with the current bindings; otherwise fall through to the
                // non-match handling.
                if (args == Compound.nil)
                {
                    newflow = PairFrame.nil;
                    result = Evaluate(env.adjoin((Frame)newflow.getHead()),
                        globals);
                }
                else
                {
                    newflow = KStream.theEmptyStream;
                }
            }
            if (newflow == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallxOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Copy for a new environment; the id is kept so apply takes the same path.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new FormSetDisplayFontClosure(closureid,
                env,
                null);
        }
    }

    /// <summary>
    /// Two-argument form binding window path and font, the same shape as the input font constructor
    /// but with its own closure.
    /// </summary>
    [Serializable]
    public class FormSetDisplayFontConstructor : TypeConstructor
    {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor,
                new FormSetDisplayFontConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.ResTo,
                    new FormSetDisplayFontClosure(0, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame varsvals = PairFrame.nil;
            // Worked example: (w f) gives FormWindowPath=w, Font=f; any other length returns the
            // empty stream.
            if (exp.Length() == 2)
            {
                varsvals = varsvals.addBinding(new Binding(SymbolCatalog.FormWindowPath,
                    exp.car));
                exp = exp.cdr;
                varsvals = varsvals.addBinding(new Binding(SymbolCatalog.Font,
                    exp.car));
                exp = exp.cdr;
                return varsvals;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same setup as the other constructors, keyed to FormSetDisplayFont.
        /// </summary>
        public FormSetDisplayFontConstructor(Environment e, Globals g) :
            base(SymbolCatalog.FormSetDisplayFont)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }

    /// <summary>
    /// ResTo method for the three-value display colour statement.
    /// </summary>
    [Serializable]
    public class FormSetDisplayColorClosure : ClosureAtom
    {
        public int closureid = 0;

        /// <summary>
        /// Applies FormSetDisplayColorResult to (path fore back) in that order, for example (w red
        /// blue).
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormSetDisplayColorResult).apply(env.lookupVariable(SymbolCatalog.FormWindowPath).crossCons(env.lookupVariable(SymbolCatalog.Fore).crossCons(env.lookupVariable(SymbolCatalog.Back).crossCons(Compound.nil))), null, globals);
        }

        public FormSetDisplayColorClosure(int cid, Environment env, Globals globals) :
            base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Same dispatch as the other closures, evaluating the display colour result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable newflow = null;
            int closurex271 = closureid;
            if (closurex271 != 0)
            {
            }
            else
            {
                // No arguments: evaluate; any argument list marks a non-match for the exp-based
                // handling below.
                if (args == Compound.nil)
                {
                    newflow = PairFrame.nil;
                    result = Evaluate(env.adjoin((Frame)newflow.getHead()),
                        globals);
                }
                else
                {
                    newflow = KStream.theEmptyStream;
                }
            }
            if (newflow == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallxOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The copy is bound to the given environment and keeps closureid.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new FormSetDisplayColorClosure(closureid,
                env,
                null);
        }
    }

    /// <summary>
    /// Three-argument form binding window path, foreground and background, like the input colour
    /// constructor.
    /// </summary>
    [Serializable]
    public class FormSetDisplayColorConstructor : TypeConstructor
    {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor,
                new FormSetDisplayColorConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.ResTo,
                    new FormSetDisplayColorClosure(0, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame varsvals = PairFrame.nil;
            // Worked example: (w red blue) gives FormWindowPath=w, Fore=red, Back=blue; (w red)
            // fails here with the empty stream.
            if (exp.Length() == 3)
            {
                varsvals = varsvals.addBinding(new Binding(SymbolCatalog.FormWindowPath,
                    exp.car));
                exp = exp.cdr;
                varsvals = varsvals.addBinding(new Binding(SymbolCatalog.Fore,
                    exp.car));
                exp = exp.cdr;
                varsvals = varsvals.addBinding(new Binding(SymbolCatalog.Back,
                    exp.car));
                exp = exp.cdr;
                return varsvals;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same setup as the other constructors, keyed to FormSetDisplayColor.
        /// </summary>
        public FormSetDisplayColorConstructor(Environment e, Globals g) :
            base(SymbolCatalog.FormSetDisplayColor)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }

    /// <summary>
    /// ResTo method for the context help id statement, forwarding the window path and help id.
    /// </summary>
    [Serializable]
    public class FormSetContextHelpIdClosure : ClosureAtom
    {
        public int closureid = 0;

        /// <summary>
        /// Applies FormSetContextHelpIdResult to (path helpid); with w and 42 bound that is the
        /// list (w 42).
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormSetContextHelpIdResult).apply(env.lookupVariable(SymbolCatalog.FormWindowPath).crossCons(env.lookupVariable(SymbolCatalog.HelpId).crossCons(Compound.nil)), null, globals);
        }

        public FormSetContextHelpIdClosure(int cid, Environment env, Globals globals) :
            base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Same dispatch as the other closures; a non-symbol exp on a non-match still raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable newflow = null;
            int closurex301 = closureid;
            if (closurex301 != 0)
            {
            }
            else
            {
                // No arguments: evaluate with the closure's bindings; arguments take the non-match
                // path.
                if (args == Compound.nil)
                {
                    newflow = PairFrame.nil;
                    result = Evaluate(env.adjoin((Frame)newflow.getHead()),
                        globals);
                }
                else
                {
                    newflow = KStream.theEmptyStream;
                }
            }
            if (newflow == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallxOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Copy bound to env with the same id; the null globals is not used by the constructor.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new FormSetContextHelpIdClosure(closureid,
                env,
                null);
        }
    }

    /// <summary>
    /// Two-argument form binding window path and help id, with FormSetContextHelpIdClosure as its
    /// ResTo method.
    /// </summary>
    [Serializable]
    public class FormSetContextHelpIdConstructor : TypeConstructor
    {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor,
                new FormSetContextHelpIdConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.ResTo,
                    new FormSetContextHelpIdClosure(0, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame varsvals = PairFrame.nil;
            // Worked example: (w 42) binds FormWindowPath=w and HelpId=42; lists of other lengths
            // give the empty stream.
            if (exp.Length() == 2)
            {
                varsvals = varsvals.addBinding(new Binding(SymbolCatalog.FormWindowPath,
                    exp.car));
                exp = exp.cdr;
                varsvals = varsvals.addBinding(new Binding(SymbolCatalog.HelpId,
                    exp.car));
                exp = exp.cdr;
                return varsvals;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same setup as the other constructors, keyed to FormSetContextHelpId; it also binds
        /// itself under RStatement during construction.
        /// </summary>
        public FormSetContextHelpIdConstructor(Environment e, Globals g) :
            base(SymbolCatalog.FormSetContextHelpId)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }
}
