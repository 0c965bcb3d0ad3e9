/*
 * Turns an event-declaration or event-call expression into a list that names MouseMove, and is run
 * as a closure the Kablok evaluator applies to an argument list. apply prepares an environment
 * from the arguments, and BindMouseMoveHandler tests the expression against the declaration marker
 * first and the call marker second. Each test pairs an Extract method, which checks the functor,
 * with a Finish method, which rejects trailing arguments; both report failure with
 * KStream.theEmptyStream.
 */
using System;
using Env = Zenletia.Kablok.Runtime.evaluator.environments;
using Evaluator = Zenletia.Kablok.Runtime.evaluator;
using Matcher = Zenletia.Kablok.Runtime.matcher;
using Sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using Compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{

    [Serializable]
    public class SSDataWidgets_B_SSDBGrid_MouseMove : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_MouseMove(Env.Environment env) : base(env)
        {
        }
        /// <summary>
        /// BindMouseMoveHandler reads the expression from the environment that MUtils.mmpat returns
        /// for KindSymbol and args, so both methods must use the same symbol.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
            localEnv = MUtils.mmpat(SymbolCatalog.KindSymbol, args, env);
            return BindMouseMoveHandler(localEnv, globals);
        }

        public Flowable BindMouseMoveHandler(Env.Environment env, Evaluator.Globals globals)
        {
            // The head of the value bound to KindSymbol is the expression being classified; cframe
            // starts as the empty PairFrame, so a match adds no bindings.
            Sexpressions.Sexp code = env.lookupVariable(SymbolCatalog.KindSymbol).getHead();
            Flowable result = null;
            Env.Frame cframe = PairFrame.nil;
            // Failure is the shared empty-stream instance, compared by reference, so a match must
            // return another object, here the frame itself.
            bool managedIfExpValue = (object)(result = ExtractMouseMoveFrame(code, cframe, env, globals)) == (object)KStream.theEmptyStream;
            if (!managedIfExpValue)
            {
                env = env.adjoin((Env.Frame)result.getHead());
                // Quoting keeps each item from being evaluated, giving (DefaultEventMigrationFun
                // "MouseMove" "System.Windows.Forms.MouseEventArgs"
                // "System.Windows.Forms.MouseEventHandler" MouseUpDownMoveCorrection).
                return env.lookupVariable(SymbolCatalog.ListSymbol).apply(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)SymbolCatalog.DefaultEventMigrationFun)).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)new Atoms.StringAtom("MouseMove"))).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)new Atoms.StringAtom("System.Windows.Forms.MouseEventArgs"))).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)new Atoms.StringAtom("System.Windows.Forms.MouseEventHandler"))).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)SymbolCatalog.MouseUpDownMoveCorrection)).crossCons((Flowable)Compound.nil))))), null, globals);
            }
            else
            {
                // Reached only after the declaration test fails, so a declaration-marked
                // expression never gets the call form.
                managedIfExpValue = (object)(result = ExtractMouseMoveSpec(code, cframe, env, globals)) == (object)KStream.theEmptyStream;
                if (!managedIfExpValue)
                {
                    env = env.adjoin((Env.Frame)result.getHead());
                    // A call match yields the shorter list (DefaultCallEventFun "MouseMove"
                    // CallEventDefaultCorrection), without event-type strings.
                    return env.lookupVariable(SymbolCatalog.ListSymbol).apply(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)SymbolCatalog.DefaultCallEventFun)).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)new Atoms.StringAtom("MouseMove"))).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)SymbolCatalog.CallEventDefaultCorrection)).crossCons((Flowable)Compound.nil))), null, globals);
                }
                else
                {
                    result = PairFrame.nil;
                    // Neither shape matched, for example a marker followed by an argument, so the
                    // empty list is the result.
                    return Compound.nil;
                }
            }
        }

        /// <summary>
        /// Matches only when wfeFunctorCheckExpression returns non-null for ApplyEventCallMarker;
        /// that value is cast to Compound and its cdr, the part after the functor, is checked next.
        /// </summary>
        public Flowable ExtractMouseMoveSpec(Sexpressions.Sexp exp, Env.Frame cframe, Env.Environment env, Evaluator.Globals globals)
        {
            if ((object)(exp = Matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexpressions.Sexp)SymbolCatalog.ApplyEventCallMarker)) != null)
            {
                return FinishMouseMoveSpec(((Compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an empty remainder and returns cframe unchanged; any leftover argument
        /// fails the match.
        /// </summary>
        public Flowable FinishMouseMoveSpec(Compounds.Compound exp, Env.Frame cframe, Env.Environment env, Evaluator.Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same two-step test as ExtractMouseMoveSpec, but against ApplyEventDeclMarker.
        /// </summary>
        public Flowable ExtractMouseMoveFrame(Sexpressions.Sexp exp, Env.Frame cframe, Env.Environment env, Evaluator.Globals globals)
        {
            if ((object)(exp = Matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexpressions.Sexp)SymbolCatalog.ApplyEventDeclMarker)) != null)
            {
                return FinishMouseMoveFrame(((Compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable FinishMouseMoveFrame(Compounds.Compound exp, Env.Frame cframe, Env.Environment env, Evaluator.Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }

}
