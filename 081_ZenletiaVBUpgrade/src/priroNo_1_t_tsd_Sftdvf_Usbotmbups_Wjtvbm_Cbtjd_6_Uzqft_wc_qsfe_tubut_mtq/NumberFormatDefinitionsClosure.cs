/*
 * Defines the type constructor for the AmpPut statement form and the closure that translates it. A
 * two-element form is matched into HandleName and OutputBuffer, and the first body run installs
 * GetStr, Lprint and ToRes as closures 0, 1 and 2. ToRes logs a different-behavior warning, then
 * builds a ColonVbPut form from the handle forced to integer type and the translated buffer.
 * Lprint and GetStr return fixed atoms.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
    [System.Serializable()]
    public class NumberFormatDefinitions: TypeConstructor {

        public static Flowable createtype(SymbolAtom functor,Environment env,Globals globals) {
            return env.defineVariable(functor,new NumberFormatDefinitions(env,globals));
        }

        /// <summary>
        /// Guarded by IsInitialized, so the three methods are defined only once per environment.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(VbSymbols.GetStr,new NumberFormatDefinitionsClosure(0, env, globals));
                env.defineMethod(VbSymbols.Lprint,new NumberFormatDefinitionsClosure(1, env, globals));
                env.defineMethod(VbSymbols.ToRes,new NumberFormatDefinitionsClosure(2, env, globals));
            }
        }

        /// <summary>
        /// Exactly two elements are required: (h b) binds HandleName=h and OutputBuffer=b, and any
        /// other length gives the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp.Length()==2) {
                cframe = cframe.addBinding(new Binding(VbSymbols.HandleName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(VbSymbols.OutputBuffer, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Registers this constructor as VbPredefinedStatement in e while it is being built, and
        /// keeps e and g for later use.
        /// </summary>
        public NumberFormatDefinitions(Environment e,Globals g): base(VbSymbols.AmpPut) {
            env = e;
            globals = g;
            type = VbSymbols.VbPredefinedStatement;
            e.defineVariable(VbSymbols.VbPredefinedStatement,this);
        }
    }
    
    [System.Serializable()]
    public class NumberFormatDefinitionsClosure: ClosureAtom {

        /// <summary>
        /// Calls LogDifferentBehaviorEwi with the argument list (PutStatement FilePutObject) before
        /// the translation is built; forceAllSolutions makes the log happen at this point.
        /// </summary>
        public Flowable TranslateToRes(Environment env, Globals globals) {
            Flowable view_v=env.lookupVariable(VbSymbols.LogDifferentBehaviorEwi);
            Compound pattern_v;
            // The pattern list is built on first use and kept in the static CompoundSlot01, so
            // later calls from any instance reuse the same list.
            if (VbKeywordAtoms.CompoundSlot01 != null) pattern_v = VbKeywordAtoms.CompoundSlot01; else {
                pattern_v=new Compound(VbKeywordAtoms.PutStatement,new Compound(VbKeywordAtoms.FilePutObject,Compound.nil));
                VbKeywordAtoms.CompoundSlot01 = pattern_v;
            }
            view_v.apply(pattern_v, null, globals).forceAllSolutions();
            // The result is ColonVbPut applied to two parts: ForceType of the AmpInteger type with
            // HandleName, and the ArrowRes translation of OutputBuffer.
            return env.lookupVariable(VbSymbols.ColonVbPut).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpInteger).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.HandleName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.OutputBuffer).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Returns the PutStatement atom, the same one that heads the logged pattern.
        /// </summary>
        public Flowable TranslateLprint(Environment env, Globals globals) {
            return VbKeywordAtoms.PutStatement;
        }

        public Flowable TranslateGetStr(Environment env,Globals globals) {
            return VbKeywordAtoms.EmptyString;
        }
        /// <summary>
        /// 0 selects GetStr, 1 Lprint and 2 ToRes, as assigned in execbody.
        /// </summary>
        public int closureid=0;

        public NumberFormatDefinitionsClosure(int cid,Environment env,Globals globals): base (env) {
            closureid = cid;
        }

        /// <summary>
        /// All three methods take no arguments. With a non-empty args nothing runs, and the result
        /// is the empty stream for Callxoperator, exp for any other symbol, or an
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable closure = null;
            switch (closureid) {
            case 2:
                if (args==Compound.nil) {
                    closure = PairFrame.nil;
                    ret = TranslateToRes(env.adjoin(closure.getHead()), globals);
                } else {
                    closure = KStream.theEmptyStream;
                }
                break;
            case 1:
                if (args==Compound.nil) {
                    closure = PairFrame.nil;
                    ret = TranslateLprint(env.adjoin(closure.getHead()), globals);
                } else {
                    closure = KStream.theEmptyStream;
                }
                break;
            case 0:
                if (args==Compound.nil) {
                    closure = PairFrame.nil;
                    ret = TranslateGetStr(env.adjoin(closure.getHead()), globals);
                } else {
                    closure = KStream.theEmptyStream;
                }
                break;
          }
            if ((closure == KStream.theEmptyStream)) {
                if ((exp == VbSymbols.Callxoperator)) {
                    ret = KStream.theEmptyStream;
                } else if ((exp is SymbolAtom)) {
                    ret = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }
        /// <summary>
        /// A copy keeps closureid with the new environment and passes null globals; apply receives
        /// globals separately.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new NumberFormatDefinitionsClosure(closureid,env,null);
        }
    }
}
