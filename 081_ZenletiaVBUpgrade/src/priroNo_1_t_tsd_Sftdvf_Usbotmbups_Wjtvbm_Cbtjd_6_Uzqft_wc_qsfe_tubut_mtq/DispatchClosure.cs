/*
 * Expands a four-operand string-replacement statement into target code. LetFormConstructor.match
 * splits a four-element compound into bindings for Stringvar, Start, Length and StringName. Its
 * execbody then installs three DispatchClosure methods, which later read those bindings back
 * through the environment they captured. Closure id 2 coerces each operand to a fixed type and
 * emits either a VB form or, for C# output, a helper call wrapped by MidAssignmentUpgrade. Ids 1
 * and 0 return fixed atoms.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
    [Serializable] public class DispatchClosure: ClosureAtom
    {
        /// <summary>
        /// Applies the type-tag closure with no arguments to get a type, then calls the ForceType
        /// function looked up in the environment with the list (type value).
        /// </summary>
        private static Flowable Coerce(Environment env, Flowable typeTag, Flowable value, Globals globals)
        {
            Flowable forceType = env.lookupVariable(VbSymbols.ForceType);
            return forceType.apply(typeTag.apply(Compound.nil, null, globals).crossCons(value.crossCons(Compound.nil)), null, globals);
        }
        public Flowable BuildDispatchExpansion(Environment env, Globals globals)
        {
            // C# output is chosen unless the head of GenerateCsharp is exactly Globals.FALSE, so
            // any other value, even a non-boolean one, takes the C# branch.
            bool targetIsVb = env.lookupVariable(VbSymbols.GenerateCsharp).getHead() == Globals.FALSE;
            Flowable text = Coerce(env, env.lookupVariable(VbSymbols.AmpString), env.lookupVariable(VbSymbols.Stringvar), globals);
            Flowable start = Coerce(env, env.lookupVariable(VbSymbols.AmpLong), env.lookupVariable(VbSymbols.Start), globals);
            Flowable length = Coerce(env, env.lookupVariable(VbSymbols.AmpLong), env.lookupVariable(VbSymbols.Length), globals);
            Flowable replacement = Coerce(env, env.lookupVariable(VbSymbols.AmpString), env.lookupVariable(VbSymbols.StringName), globals);
            // The order text, start, length, replacement matches the binding order in match, and
            // both output branches receive this same list.
            Compound midArguments = text.crossCons(start.crossCons(length.crossCons(replacement.crossCons(Compound.nil))));
            if (targetIsVb)
            {
                return env.lookupVariable(VbSymbols.ColonVbMidEq).apply(midArguments, null, globals);
            }
            // Builds a function-call node whose argument list is the strings-helper name, then the
            // MidAssignment member, then the four coerced operands, resolved against the Helpers
            // variable.
            Flowable helperCall = MUtils.the_sexecuting(VbSymbols.ScFunCall, env.lookupVariable(VbSymbols.Helpers)).apply(((Sexp)VbKeywordAtoms.StringsHelperName).crossCons(((Sexp)VbKeywordAtoms.MidAssignment).crossCons(midArguments)), null, globals);
            // The first element passed to MidAssignmentUpgrade is the raw Stringvar operand, not
            // its coerced copy, followed by the helper call.
            return env.lookupVariable(VbSymbols.MidAssignmentUpgrade).apply(env.lookupVariable(VbSymbols.Stringvar).crossCons(helperCall.crossCons(Compound.nil)), null, globals);
        }
        public Flowable GetDispatchTrueResult(Environment env, Globals globals)
        {
            return VbKeywordAtoms.MidKeyword;
        }
        public Flowable GetDispatchFalseResult(Environment env, Globals globals)
        {
            return VbKeywordAtoms.EmptyString;
        }
        /// <summary>
        /// Chooses the body run by apply: 0 gives the empty-string atom, 1 the Mid keyword atom and
        /// 2 the full expansion. Any other id leaves both locals null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        public DispatchClosure(int cid, Environment env, Globals globals): base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// These methods take no arguments. A nil argument list runs the chosen body in the
        /// captured environment, adjoined with the frame taken from PairFrame.nil's head. Any
        /// arguments mark a failed call: the Callxoperator marker then yields the empty stream, any
        /// other symbol is returned as is, and a non-symbol, including null, raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable a = null;
            Flowable b = null;
            switch (closureid)
            {
                case 2 :
                    if (args == Compound.nil) {
                        b = PairFrame.nil;
                        a = BuildDispatchExpansion(env.adjoin((Frame)b.getHead()), globals);
                    }
                    else
                    {
                        b = KStream.theEmptyStream;
                    }
                    break;
                case 1 :
                    if (args == Compound.nil) {
                        b = PairFrame.nil;
                        a = GetDispatchTrueResult(env.adjoin((Frame)b.getHead()), globals);
                    }
                    else
                    {
                        b = KStream.theEmptyStream;
                    }
                    break;
                case 0 :
                    if (args == Compound.nil) {
                        b = PairFrame.nil;
                        a = GetDispatchFalseResult(env.adjoin((Frame)b.getHead()), globals);
                    }
                    else
                    {
                        b = KStream.theEmptyStream;
                    }
                    break;
            }
            if (b == KStream.theEmptyStream)
            {
                if (exp == VbSymbols.Callxoperator) {
                    a = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom) {
                        a = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            
            return a;
        }
        /// <summary>
        /// Keeps the same id in the new environment; null globals is harmless because the
        /// constructor ignores that parameter.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new DispatchClosure(closureid, env, null);
        }
    }
    [Serializable] public class LetFormConstructor: TypeConstructor
    {
        public static Flowable Register(SymbolAtom functor, Environment env, Globals globals)
        {
            // Binds the functor to a new constructor. The constructor also binds
            // VbPredefinedStatement in the same environment, so one call defines both names.
            return env.defineVariable(functor, new LetFormConstructor(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            // The guard stops the three methods from being defined again when execbody runs on an
            // environment that already reports itself initialized.
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbols.GetStr, new DispatchClosure(0, env, globals));
                env.defineMethod(VbSymbols.Lprint, new DispatchClosure(1, env, globals));
                env.defineMethod(VbSymbols.ToRes, new DispatchClosure(2, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame a = PairFrame.nil;
            // Only an exact four-element form matches. For example, (s 3 2 r) binds Stringvar=s,
            // Start=3, Length=2 and StringName=r, while a three- or five-element form returns the
            // empty stream to mean no match.
            if (exp.Length() == 4)
            {
                a = a.addBinding(new Binding(VbSymbols.Stringvar, (Flowable)exp.car));
                
                exp = exp.cdr;
                
                a = a.addBinding(new Binding(VbSymbols.Start, (Flowable)exp.car));
                
                exp = exp.cdr;
                
                a = a.addBinding(new Binding(VbSymbols.Length, (Flowable)exp.car));
                
                exp = exp.cdr;
                
                a = a.addBinding(new Binding(VbSymbols.StringName, (Flowable)exp.car));
                
                return a;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public LetFormConstructor(Environment e, Globals g): base(VbSymbols.AmpMidEq)
        {
            env = e;
            globals = g;
            // The type tag and the VbPredefinedStatement binding both use the same symbol, so this
            // instance is reachable under that name as well as under the functor.
            type = VbSymbols.VbPredefinedStatement;
            e.defineVariable(VbSymbols.VbPredefinedStatement, this);
        }
    }
}
