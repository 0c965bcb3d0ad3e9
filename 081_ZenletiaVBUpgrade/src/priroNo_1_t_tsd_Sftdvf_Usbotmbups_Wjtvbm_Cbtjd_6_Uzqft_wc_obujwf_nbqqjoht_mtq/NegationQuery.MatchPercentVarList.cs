/*
 * Implements match-and-rewrite steps for a query rule over Kablok s-expressions. Each match step
 * returns either a Frame of bindings, used as a successful match, or KStream.theEmptyStream for no
 * match. The matchers check a shape and bind an atom such as VariableName, Type1 or StructName in
 * the frame. The Check methods then adjoin that frame to the environment, call a predicate looked
 * up by name, and keep or drop the frame based on its answer. BuildSimplifiedDeclarations and
 * ApplyUniqueNativeDeclarationsValues read the bound variables back through env.lookupVariable to
 * build the rewritten declarations.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
    public partial class NegationQuery : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matches the head of the list as a %var form. Each resulting frame is passed through
        /// flatmap to internal function 2 of this closure, which captures the rest of the list, env
        /// and globals. An empty list gives the empty stream, so it counts as no match rather than
        /// as an unchanged frame.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPercentVarList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchPercentVar(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 2, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNumericTypeArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Takes exactly one argument: for (x) it binds Type1 to x and then filters with the
            // numeric-type check, while nil or (x y) gives no match.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return CheckIsVbNumericType(BindType1(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A single FALSE result drops the frame, and any other single result keeps matchresult
        /// unchanged. A result with several values goes through flatmap to internal function 1,
        /// with matchresult captured.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckIsVbNumericType(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            returnValue = null;
            // The cast requires a non-empty matchresult to be a Frame. Adjoining it makes the
            // bindings just made, such as Type1, visible to lookupVariable inside the predicate
            // call.
            returnValue = ApplyIsVbNumericType(env.adjoin((Frame) matchresult), globals);
            if (returnValue == KStream.theEmptyStream)
            {
                returnValue = KStream.theEmptyStream;
            }
            else if (returnValue.isSingletonStream())
            {
                // This is a reference comparison of the singleton stream itself with the
                // Globals.FALSE object.
                if (returnValue != Globals.FALSE)
                {
                    returnValue = matchresult;
                }
                else
                {
                    returnValue = KStream.theEmptyStream;
                }
            }
            else
            {
                returnValue = returnValue.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 1, new object[]{matchresult}));
            }
            return returnValue;
        }
        
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyIsVbNumericType(Environment env, Globals globals)
        {
            // Calls the function bound to the IsVbNumericType atom. Its argument list holds only
            // Type1's value, built by crossCons onto Compound.nil.
            return env.lookupVariable(Symbols.IsVbNumericTypeAtom).apply(env.lookupVariable(Symbols.Type1Atom).crossCons(Compound.nil), null, globals);
        }
        
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindType1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // addBinding returns the extended frame, which is returned as the successful match.
            // The cast requires exp to also be a Flowable.
            cframe = cframe.addBinding(new Binding(Symbols.Type1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPercentVar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The check returns the expression when its functor is the %var atom and null
            // otherwise. Because exp is reassigned here, the cdr taken below is that form's
            // argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.PercentVarAtom)) != null)
            {
                return MatchVariableNameArgument(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableNameArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For example, a %var form with one name binds that name as VariableName, while one
            // with zero or two arguments fails.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.VariableNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Filters the same way as CheckIsVbNumericType, but tests StructName with the IsString
        /// predicate. Results with several values continue through internal function 0.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckIsString(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            returnValue = null;
            returnValue = ApplyIsString(env.adjoin((Frame) matchresult), globals);
            if (returnValue == KStream.theEmptyStream)
            {
                returnValue = KStream.theEmptyStream;
            }
            else if (returnValue.isSingletonStream())
            {
                if (returnValue != Globals.FALSE)
                {
                    returnValue = matchresult;
                }
                else
                {
                    returnValue = KStream.theEmptyStream;
                }
            }
            else
            {
                returnValue = returnValue.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new object[]{matchresult}));
            }
            return returnValue;
        }
        
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyIsString(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.IsStringAtom).apply(env.lookupVariable(Symbols.StructNameAtom).crossCons(Compound.nil), null, globals);
        }
        
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStructName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.StructNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        
        /// <summary>
        /// Rebuilds the sequence S1, first structure, S2, second structure, S3, replacing one
        /// structure with a %structure that joins both variable lists. If the head of
        /// EqualQuery(HighestNumericType2(Type1, Type2), Type1) is FALSE, the first slot becomes
        /// %structure(Attrs, StructName, VariablesList, Variable2, RestStruct1) and Struct2 stays.
        /// Otherwise Struct1 stays and the second slot becomes the same form with Variable1 and
        /// RestStruct2.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSimplifiedDeclarations(Environment env, Globals globals)
        {
            // Only the first value of the EqualQuery result is tested. In the argument lists,
            // crossAppend splices list-valued bindings such as S1 or VariablesList in place, and
            // crossCons adds a single element. SimplifyNativeDeclarations receives the Segment
            // result as its only argument.
            return (env.lookupVariable(Symbols.EqualQueryAtom).apply(
                        env.lookupVariable(Symbols.HighestNumericType2Atom).apply(env.lookupVariable(Symbols.Type1Atom).crossCons(env.lookupVariable(Symbols.Type2Atom).crossCons(Compound.nil)), null, globals)
                            .crossCons(env.lookupVariable(Symbols.Type1Atom).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
                ? env.lookupVariable(Symbols.SimplifyNativeDeclarationsAtom).apply(
                    env.lookupVariable(Symbols.SegmentAtom).apply(
                        env.lookupVariable(Symbols.S1Atom).crossAppend(
                            env.lookupVariable(Symbols.PercentStructureAtom).apply(
                                env.lookupVariable(Symbols.AttrsAtom).crossAppend(env.lookupVariable(Symbols.StructNameAtom).crossCons(env.lookupVariable(Symbols.VariablesListAtom).crossAppend(env.lookupVariable(Symbols.Variable2Atom).crossCons(env.lookupVariable(Symbols.RestStruct1Atom).crossAppend(Compound.nil))))), null, globals)
                            .crossCons(env.lookupVariable(Symbols.S2Atom).crossAppend(env.lookupVariable(Symbols.Struct2Atom).crossCons(env.lookupVariable(Symbols.S3Atom).crossAppend(Compound.nil))))), null, globals)
                    .crossCons(Compound.nil), null, globals)
                : env.lookupVariable(Symbols.SimplifyNativeDeclarationsAtom).apply(
                    env.lookupVariable(Symbols.SegmentAtom).apply(
                        env.lookupVariable(Symbols.S1Atom).crossAppend(env.lookupVariable(Symbols.Struct1Atom).crossCons(env.lookupVariable(Symbols.S2Atom).crossAppend(
                            env.lookupVariable(Symbols.PercentStructureAtom).apply(
                                env.lookupVariable(Symbols.AttrsAtom).crossAppend(env.lookupVariable(Symbols.StructNameAtom).crossCons(env.lookupVariable(Symbols.VariablesListAtom).crossAppend(env.lookupVariable(Symbols.Variable1Atom).crossCons(env.lookupVariable(Symbols.RestStruct2Atom).crossAppend(Compound.nil))))), null, globals)
                            .crossCons(env.lookupVariable(Symbols.S3Atom).crossAppend(Compound.nil))))), null, globals)
                    .crossCons(Compound.nil), null, globals);
        }
        
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultantDecls(Compound exp, Environment env, Globals globals)
        {
            // Starts from an empty PairFrame rather than an incoming frame, so a successful result
            // holds only the ResultantDecls binding. A list of exactly one element is required.
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                frame = frame.addBinding(new Binding(Symbols.ResultantDeclsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyUniqueNativeDeclarationsValues(Environment env, Globals globals)
        {
            // Applies the function bound to UniqueNativeDeclarationsValues to the ResultantDecls
            // value read from env as its only argument.
            return env.lookupVariable(Symbols.UniqueNativeDeclarationsValuesAtom).apply(env.lookupVariable(Symbols.ResultantDeclsAtom).crossCons(Compound.nil), null, globals);
        }
    }
}
