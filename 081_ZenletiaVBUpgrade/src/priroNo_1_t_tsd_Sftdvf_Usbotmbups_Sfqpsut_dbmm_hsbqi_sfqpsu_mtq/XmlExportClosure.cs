/*
 * Exposes a call-graph project manager's XML export as a closure whose closureid picks one of two
 * behaviours. Id 1 binds its single argument as the target and checks the value of a switch
 * symbol. If that value's head is not FALSE, it fetches a native object from the environment and
 * calls WriteXML with the target unwrapped as a string. Id 0 binds the whole argument list as a
 * segment and only ever returns the empty list. Both ids share the same fallback on the exp
 * argument when no frame is built.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Reports;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq {
    [Serializable]
    public class XmlExportClosure : ClosureAtom {
        public Flowable MakeTargetFrame(Compound exp, Environment env, Globals globals) {
            Frame cframe = ((Frame)(PairFrame.nil));
            // Only a one-element list such as (target) produces a frame; () or (a b) give the
            // empty stream.
            if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false)) {
                cframe = (cframe.addBinding(new Binding(SymbolTable2.z1182207, (Flowable)(exp.car))));
                return (cframe);
            }
            else {
                return (KStream.theEmptyStream);
            }
        }

        public Flowable ExecuteIfEnabled(Environment env, Globals globals) {
            // When the looked-up value's head is FALSE, nothing is written and TRUE is returned;
            // any other head triggers the export.
            return (env.lookupVariable(SymbolTable2.m181522).getHead() == Globals.FALSE ? Globals.TRUE : RequireNativeTarget(env, globals));
        }

        public Flowable RequireNativeTarget(Environment env, Globals globals) {
            Flowable nativetype = (env.lookupVariable(SymbolTable2.m181520));
            // Only a NativeTypedExpression carries the native object; any other value throws
            // UnknownErrorException.
            if ((nativetype is NativeTypedExpression)) {
                return WriteXmlDocument(nativetype, env, globals);
            }
            else {
                throw new UnknownErrorException("Calling a method to a invalid type");
            }
        }

        /// <summary>
        /// The native instance must be a VBCallGraphProjectManager, or the cast throws
        /// InvalidCastException. The bound target is unwrapped to a string, passed to WriteXML, and
        /// the empty list is returned.
        /// </summary>
        public Flowable WriteXmlDocument(Flowable ins, Environment env, Globals globals) {
            ((VBProjectManager)((VBCallGraphProjectManager)((NativeTypedExpression)ins).getNativeInstance())).WriteXML(ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.z1182207)));
            return (Compound.nil);
        }

        public Flowable BuildSegmentFrame(Compound exp, Environment env, Globals globals) {
            Frame cframe = ((Frame)(PairFrame.nil));
            // There is no arity check here, so any argument list, including (), is bound as the
            // segment.
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return (cframe = (cframe.addBinding(new Binding(SymbolTable2.m181498, (Flowable)(new SegmentAtom(exp, (Compound.nil))))))) ;
        }

        public Flowable ReturnEmptyList(Environment env, Globals globals) {
            return Compound.nil;
        }

        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = (null);
            switch (label) {
                case 0:
                    // Label 0 comes from the closureid 0 branch of apply. It adjoins to the
                    // closure's own env, records the result in the static
                    // InternalFunction.addjoinresult, and yields the empty list.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = ReturnEmptyList(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
            }
            return result;
        }
        public int closureid = 0;
        public XmlExportClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = (null);
            Flowable matchresult = (null);
            switch (closureid) {
                case 1:
                    {
                        matchresult = MakeTargetFrame(args, env, globals);
                        if ((matchresult != KStream.theEmptyStream)) {
                            result = ExecuteIfEnabled(env.adjoin(((Frame)(matchresult.getHead()))), globals);
                        }
                        break;
                    }
                case 0:
                    {
                        matchresult = BuildSegmentFrame(args, env, globals);
                        if ((matchresult != KStream.theEmptyStream)) {
                            // Unless exp is SymbolTable2.z1181511, the first frame gives a single
                            // empty list. With that symbol, each frame yields one empty list
                            // through call label 0.
                            if ((exp != SymbolTable2.z1181511)) {
                                result = ReturnEmptyList(env.adjoin(((Frame)(matchresult.getHead()))), globals);
                            }
                            else {
                                result = matchresult.flatmap(((InternalFunction)(new GenericInternalFunction(this, 0, new object[] {globals}))));
                            }
                        }
                        break;
                    }
            }
            // Fallback when no frame was built: that same symbol gives the empty stream, any other
            // symbol is returned unchanged, and anything else throws OutOfTheLanguageException. A
            // closureid other than 0 or 1 leaves matchresult null, so it returns null.
            if ((matchresult == KStream.theEmptyStream)) {
                if ((exp == SymbolTable2.z1181511)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }
                }
            }
            return (result);
        }

        public override ClosureAtom getcopy(Environment env) {
            // A copy keeps the closureid but binds to the given environment; the constructor never
            // reads the globals argument.
            return (new XmlExportClosure(closureid, env, null));
        }
    }
}
