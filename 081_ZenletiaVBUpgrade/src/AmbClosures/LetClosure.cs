/*
 * A closure is evaluated over a lazy stream of frames. Its single argument is read as a
 * two-operand parameter-list form, or as a call form whose second operand is one, and this binds
 * Index and Format. The body then derives Prefix from Format and returns either a dotted reference
 * rooted at MyResourcesPath or a LogEwiLoadRes call. Control runs from apply through
 * MakeArgumentFrame, EvaluateDefinitions and InterleaveEvaluation into EvaluateBodyForms, and
 * sometimes on to EvaluateAlternative. Deferred steps are packed as a label plus an object array
 * and re-enter through call. The environment is the shared state: Expression, Index, Format,
 * Prefix and ConstValue are bound or defined in that order and read back by name.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.AmbClosures
{
    /// <summary>
    /// One closure atom whose behaviour is chosen by closureid; every step reads and defines
    /// variables in environments derived from the environment captured at construction.
    /// </summary>
    [Serializable]
    public class LetClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Succeeds only for exactly one argument: the test holds when exp is non-nil and its cdr
        /// is nil. For args (e) it returns a fresh frame binding Expression to e. For zero, two or
        /// more arguments it returns the empty stream, which apply treats as a mismatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame eframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((Object)(exp) == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((Object)(exp.cdr) == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {

                // The frame returned by addBinding is the one handed back, and apply reads it as
                // the single solution with getHead.
                eframe = eframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return eframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The env here already holds the Expression binding adjoined by apply, which
        /// EvaluateDefinitions reads back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithScope(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateDefinitions(env, globals);
        }
        /// <summary>
        /// Only the first solution of the interleaved match is used. If neither pattern matches,
        /// the result is Compound.nil rather than the empty stream, so an unmatched argument yields
        /// nil instead of failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the bound argument expression out of the stream stored in the binding.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp v = env.lookupVariable(LispSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = null;
            // Matching starts from an empty frame, so the frame that comes back holds only the
            // Index and Format bindings made by the add-binding methods.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // g is assigned inside the test; any non-empty stream counts as a match.
            if (!((Object)((g = InterleaveEvaluation(v, cframe, env, globals))) == (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Adjoining the first matched frame makes Index and Format visible by name to
                // EvaluateBodyForms and EvaluateAlternative.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(g.getHead()));
                return EvaluateBodyForms(env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Defines Prefix first. It is the EmptyString atom when IsValidResDataValue returns FALSE
        /// for Format; otherwise it is the stream returned by GetResDataPrefix applied to Format.
        /// The definition's stream is forced fully so that Prefix exists before the tests below
        /// read it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyForms(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(LispSymbols.Prefix, (System.Object)(env.lookupVariable(LispSymbols.IsValidResDataValue).apply(env.lookupVariable(LispSymbols.Format).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()) == (Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? AppSettingAtoms.EmptyString : env.lookupVariable(LispSymbols.GetResDataPrefix).apply(env.lookupVariable(LispSymbols.Format).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
            // Exactly one branch assigns result, and every branch returns a stream produced by a
            // function looked up in env.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // The tests run in this order, and the first true test decides. If Prefix equals
            // EmptyString, the log call is made. If IsConstP accepts Index, control goes to
            // EvaluateAlternative, even if IntegerP would accept it too. If IntegerP accepts
            // Index, the dotted reference is built. Otherwise the log call is made. Both log
            // branches pass the five-element list (GlobalName LoadResDataName LogObjNotUpgraded
            // Index Format). The reference is DotKeyword applied to IdKeyword of the cached
            // one-element list holding MyResourcesPath, and to IdKeyword of Prefix appended to the
            // decimal text of Index. For example, Prefix "p" with Index 12 gives "p12" as the
            // second identifier. AppSettingAtoms.UnusedCompound1 is built on first use and reused
            // after that.
            if (((Object)(env.lookupVariable(LispSymbols.EqualP).apply(env.lookupVariable(LispSymbols.Prefix).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppSettingAtoms.EmptyString).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()) != (Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                result = env.lookupVariable(LispSymbols.LogEwiLoadRes).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppSettingAtoms.GlobalName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppSettingAtoms.LoadResDataName).crossCons(env.lookupVariable(LispSymbols.LogObjNotUpgraded).crossCons(env.lookupVariable(LispSymbols.Index).crossCons(env.lookupVariable(LispSymbols.Format).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            else if ((Object)env.lookupVariable(LispSymbols.IsConstP).apply(env.lookupVariable(LispSymbols.Index).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                result = EvaluateAlternative(env, globals);
            else if ((Object)env.lookupVariable(LispSymbols.IntegerP).apply(env.lookupVariable(LispSymbols.Index).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                result = env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(AppSettingAtoms.UnusedCompound1 != null ? AppSettingAtoms.UnusedCompound1 : (AppSettingAtoms.UnusedCompound1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AppSettingAtoms.MyResourcesPath, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.Prefix).crossCons(env.lookupVariable(LispSymbols.NumberToString).apply(env.lookupVariable(LispSymbols.Index).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            else
                result = env.lookupVariable(LispSymbols.LogEwiLoadRes).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppSettingAtoms.GlobalName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppSettingAtoms.LoadResDataName).crossCons(env.lookupVariable(LispSymbols.LogObjNotUpgraded).crossCons(env.lookupVariable(LispSymbols.Index).crossCons(env.lookupVariable(LispSymbols.Format).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return result;

        }
        /// <summary>
        /// Reached from EvaluateBodyForms when IsConstP accepts Index. It defines ConstValue as
        /// GetConstValue applied to Index. It also reads Prefix, so it must run after
        /// EvaluateBodyForms has defined it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(LispSymbols.ConstValue, env.lookupVariable(LispSymbols.GetConstValue).apply(env.lookupVariable(LispSymbols.Index).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // When ConstValue is an integer, the reference is built exactly as in
            // EvaluateBodyForms but from ConstValue's text. For example, Prefix "p" with a
            // constant whose value is 7 gives "p7". Otherwise the log call still reports the
            // original Index and Format, not ConstValue.
            if (((Object)(env.lookupVariable(LispSymbols.IntegerP).apply(env.lookupVariable(LispSymbols.ConstValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()) != (Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                result = env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(AppSettingAtoms.UnusedCompound1 != null ? AppSettingAtoms.UnusedCompound1 : (AppSettingAtoms.UnusedCompound1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AppSettingAtoms.MyResourcesPath, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.Prefix).crossCons(env.lookupVariable(LispSymbols.NumberToString).apply(env.lookupVariable(LispSymbols.ConstValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            else
                result = env.lookupVariable(LispSymbols.LogEwiLoadRes).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppSettingAtoms.GlobalName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppSettingAtoms.LoadResDataName).crossCons(env.lookupVariable(LispSymbols.LogObjNotUpgraded).crossCons(env.lookupVariable(LispSymbols.Index).crossCons(env.lookupVariable(LispSymbols.Format).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return result;

        }

        /// <summary>
        /// Offers two readings of the argument. ExtendDefineFrame reads it directly as a
        /// parameter-list form. The call-form reading sits behind a promise that call resolves
        /// under label 2, so it is evaluated only when the interleaved stream reaches it.
        /// interleave alternates solutions from both. aframe holds the same starting frame for the
        /// promise's state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = cframe;
            return ExtendDefineFrame(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, aframe, env, globals }));

        }
        /// <summary>
        /// Target of label 2; it forwards to ParseOperands with the state unpacked by call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ParseOperands(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The argument must be a CallMarker functor form. The helper's non-null result is
            // treated as a compound whose cdr is the operand list; for example, (CallMarker f
            // (ParamListMarker 3 fmt) x) has operands (f (ParamListMarker 3 fmt) x).
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.CallMarker)) != null)
            {
                return FlatMapOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Skips the first operand and needs a second one, which must be a parameter-list form.
        /// Each frame that form yields is flat-mapped into EvaluateSegment over the operands after
        /// it, under label 1. For (f (ParamListMarker 3 fmt) x y), f is skipped, the frame binds
        /// Index to 3 and Format to fmt, and (x y) is walked with that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool b = ((Object)(exp) == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!b)
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A nil list here means the call form had only one operand, so no parameter-list form
            // exists and the match fails.
            b = ((Object)(exp) == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!b)
            {
                // The state array holds the remaining operands, env and globals, and flatmap
                // supplies each frame as arg; call's label 1 unpacks them in that order.
                return ResolveLetBindingForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Target of label 1; the walk starts with the whole remaining list, which is also passed
        /// as iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return EvaluateSegmentFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Threads a frame through each remaining operand with PassFrame. While a step yields a
        /// singleton stream, the loop continues in place with that frame. When a step yields
        /// several frames, the rest of the list goes to that stream's flatmap under label 0, which
        /// re-enters this method for each frame. iseg is only carried along in that state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            while (!((Object)(exp) == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // g is assigned inside the test; the empty stream from a step ends the walk early
                // through the break.
                bool b = ((Object)((g = PassFrame(exp.car, frame, env, globals))) == (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!b)
                {
                    exp = exp.cdr;
                    b = (!g.isSingletonStream());
                    if (!b)
                    {
                        // A single frame continues the loop directly instead of building a flatmap
                        // for every operand.
                        frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(g.getHead());
                    }
                    else
                    {

                        // exp has already moved past the current operand, so each continuation
                        // resumes at the next one.
                        return g.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    break;
                }
            }
            // After the loop, exp is nil only if every operand was accepted; a break leaves exp
            // non-nil, so ReturnFrameAtEnd fails.
            return ReturnFrameAtEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts any operand and returns the incoming frame unchanged, so operands after the
        /// parameter-list form add no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Succeeds with cframe only when the operand list has been consumed completely; otherwise
        /// it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameAtEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Object)(exp) == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Handles the second operand of a call form with the same ParamListMarker check that
        /// ExtendDefineFrame applies to the bare argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveLetBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.ParamListMarker)) != null)
            {
                return AddLetBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Requires exactly two operands and binds Index to the first, then Format to the second.
        /// (3 fmt) gives Index 3 and Format fmt; (3) or (3 fmt x) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddLetBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Index, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Format, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// The first branch of InterleaveEvaluation: the argument itself must be a ParamListMarker
        /// functor form, and its cdr is the operand list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendDefineFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.ParamListMarker)) != null)
            {
                return AddDefineBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Applies the same two-operand rule and the same Index and Format bindings as
        /// AddLetBindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddDefineBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Index, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Format, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Dispatches deferred steps by label. Label 2 comes from the promise in
        /// InterleaveEvaluation: its state is expression, frame, env and globals, and arg is
        /// ignored. Label 1 comes from FlatMapOperands and label 0 from EvaluateSegmentFrom; for
        /// both, arg is the frame. Each state index must match the array built at its site. Any
        /// other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
            switch (label)
            {
                case 2:

                    returnvalue = EvaluateOperands((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 1:

                    returnvalue = EvaluateSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:

                    returnvalue = EvaluateSegmentFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
            }
            return returnvalue;
        }

        /// <summary>
        /// Selects which body apply runs; only 0 has a case in apply.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The environment goes to the base ClosureAtom and is read back as this.env; globals is
        /// not stored.
        /// </summary>
        public LetClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// For closureid 0 with one argument, the body runs in the captured environment adjoined
        /// with the Expression frame. On an argument-count mismatch, the result depends on exp:
        /// CallXOperator gives the empty stream, a SymbolAtom is returned as it is, and anything
        /// else throws OutOfTheLanguageException. For any other closureid, env_pframe stays null,
        /// the mismatch handling is skipped and null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_pframe = null;

            switch (this.closureid)
            {
                case 0:
                    // The captured environment is used, not one from the caller, so copies made by
                    // getcopy run against their own environment.
                    env_pframe = MakeArgumentFrame(args, this.env, globals);
                    if (!((Object)(env_pframe) == (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        returnvalue = EvaluateWithScope(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(env_pframe.getHead())), globals);
                    }
                    break;
            }

            // True only when MakeArgumentFrame returned the empty stream; this is a reference
            // comparison against the shared empty-stream instance.
            if (((Object)(env_pframe) == (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {

                // The operator test is also a reference comparison, so only the CallXOperator
                // instance itself selects the empty-stream result.
                if ((Object)(exp) == (Object)LispSymbols.CallXOperator)
                {
                    returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {
                    returnvalue = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return returnvalue;
        }

        /// <summary>
        /// Makes a closure with the same closureid over a different environment; globals is passed
        /// as null because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.AmbClosures.LetClosure(this.closureid, env, null);
        }
    }
}
