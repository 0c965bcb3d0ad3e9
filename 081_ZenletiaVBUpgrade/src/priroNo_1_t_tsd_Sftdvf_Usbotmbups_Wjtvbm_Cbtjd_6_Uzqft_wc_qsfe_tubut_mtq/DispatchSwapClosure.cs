/*
 * Expands a three-operand string-replacement statement that has no length operand.
 * PairFormConstructor2.match binds three elements to Stringvar, Start and StringName. Its execbody
 * installs three DispatchSwapClosure methods that read those bindings from their captured
 * environment. Id 2 coerces the operands and builds either a VB form or, for C# output, a
 * strings-helper call passed to MidAssignmentUpgrade. Ids 1 and 0 return fixed atoms.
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
    [Serializable] public class DispatchSwapClosure: ClosureAtom
    {
        /// <summary>
        /// Gets the target type by applying the type-tag closure to no arguments, then has the
        /// environment's ForceType function convert the value with the list (type value).
        /// </summary>
        private static Flowable Coerce(Environment env, Flowable typeTag, Flowable value, Globals globals)
        {
            Flowable forceType = env.lookupVariable(VbSymbols.ForceType);
            return forceType.apply(typeTag.apply(Compound.nil, null, globals).crossCons(value.crossCons(Compound.nil)), null, globals);
        }
        public Flowable BuildDispatchSwapExpansion(Environment env, Globals globals)
        {
            // Only a GenerateCsharp head identical to Globals.FALSE selects VB output; every other
            // value leads to the helper-call branch.
            bool targetIsVb = env.lookupVariable(VbSymbols.GenerateCsharp).getHead() == Globals.FALSE;
            Flowable text = Coerce(env, env.lookupVariable(VbSymbols.AmpString), env.lookupVariable(VbSymbols.Stringvar), globals);
            Flowable start = Coerce(env, env.lookupVariable(VbSymbols.AmpLong), env.lookupVariable(VbSymbols.Start), globals);
            Flowable replacement = Coerce(env, env.lookupVariable(VbSymbols.AmpString), env.lookupVariable(VbSymbols.StringName), globals);
            // Three operands are passed instead of four: text, start, replacement, in the order
            // match bound them. Both branches use this list.
            Compound midArguments = text.crossCons(start.crossCons(replacement.crossCons(Compound.nil)));
            if (targetIsVb)
            {
                return env.lookupVariable(VbSymbols.ColonVbMidEq).apply(midArguments, null, globals);
            }
            // The helper call's argument list starts with the strings-helper name and the
            // MidAssignment member, followed by the three coerced operands.
            Flowable helperCall = MUtils.the_sexecuting(VbSymbols.ScFunCall, env.lookupVariable(VbSymbols.Helpers)).apply(((Sexp)VbKeywordAtoms.StringsHelperName).crossCons(((Sexp)VbKeywordAtoms.MidAssignment).crossCons(midArguments)), null, globals);
            // MidAssignmentUpgrade receives the uncoerced Stringvar operand followed by the helper
            // call.
            return env.lookupVariable(VbSymbols.MidAssignmentUpgrade).apply(env.lookupVariable(VbSymbols.Stringvar).crossCons(helperCall.crossCons(Compound.nil)), null, globals);
        }
        public Flowable GetDispatchSwapTrueResult(Environment env, Globals globals)
        {
            return VbKeywordAtoms.MidKeyword;
        }
        public Flowable GetDispatchSwapFalseResult(Environment env, Globals globals)
        {
            return VbKeywordAtoms.EmptyString;
        }
        /// <summary>
        /// 0 selects the empty-string atom, 1 the Mid keyword atom and 2 the expansion. Any other
        /// id makes apply return null.
        /// </summary>
        public int closureid = 0;
        public DispatchSwapClosure(int cid, Environment env, Globals globals): base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// A call succeeds only with a nil argument list, in which case the body runs in the
        /// captured environment adjoined with PairFrame.nil's head frame. With arguments, exp
        /// decides the result: Callxoperator gives the empty stream, another symbol is returned
        /// unchanged, and anything else, including null, throws OutOfTheLanguageException.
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
                        a = BuildDispatchSwapExpansion(env.adjoin((Frame)b.getHead()), globals);
                    }
                    else
                    {
                        b = KStream.theEmptyStream;
                    }
                    break;
                case 1 :
                    if (args == Compound.nil) {
                        b = PairFrame.nil;
                        a = GetDispatchSwapTrueResult(env.adjoin((Frame)b.getHead()), globals);
                    }
                    else
                    {
                        b = KStream.theEmptyStream;
                    }
                    break;
                case 0 :
                    if (args == Compound.nil) {
                        b = PairFrame.nil;
                        a = GetDispatchSwapFalseResult(env.adjoin((Frame)b.getHead()), globals);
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
        /// Copies the id into the new environment; globals can be null since the constructor does
        /// not read it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new DispatchSwapClosure(closureid, env, null);
        }
    }
    [Serializable] public class PairFormConstructor2: TypeConstructor
    {
        public static Flowable Register(SymbolAtom functor, Environment env, Globals globals)
        {
            // Besides binding the functor here, constructing the instance also binds
            // VbPredefinedStatement to it.
            return env.defineVariable(functor, new PairFormConstructor2(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            // Defines the three methods only once for each environment that is not yet
            // initialized.
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbols.GetStr, new DispatchSwapClosure(0, env, globals));
                env.defineMethod(VbSymbols.Lprint, new DispatchSwapClosure(1, env, globals));
                env.defineMethod(VbSymbols.ToRes, new DispatchSwapClosure(2, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame a = PairFrame.nil;
            // Matches exactly three elements. For example, (s 3 r) binds Stringvar=s, Start=3 and
            // StringName=r, while any other length yields the empty stream to mean no match.
            if (exp.Length() == 3)
            {
                a = a.addBinding(new Binding(VbSymbols.Stringvar, (Flowable)exp.car));
                
                exp = exp.cdr;
                
                a = a.addBinding(new Binding(VbSymbols.Start, (Flowable)exp.car));
                
                exp = exp.cdr;
                
                a = a.addBinding(new Binding(VbSymbols.StringName, (Flowable)exp.car));
                
                return a;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Registers under the same AmpMidEq functor and VbPredefinedStatement type as the
        /// four-operand constructor; they differ only in how many elements match accepts.
        /// </summary>
        public PairFormConstructor2(Environment e, Globals g): base(VbSymbols.AmpMidEq)
        {
            env = e;
            globals = g;
            type = VbSymbols.VbPredefinedStatement;
            e.defineVariable(VbSymbols.VbPredefinedStatement, this);
        }
    }
}
