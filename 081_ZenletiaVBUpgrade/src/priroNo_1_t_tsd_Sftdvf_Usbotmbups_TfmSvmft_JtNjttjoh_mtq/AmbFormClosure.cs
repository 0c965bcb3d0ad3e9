/*
 * Implements a closure that runs one of four rewrite rules, chosen by closureid. In each case a
 * pattern method matches the argument list into a Frame, or returns KStream.theEmptyStream when it
 * does not match. On a match, the rule body runs in env extended with that frame. The largest rule
 * builds a declaration followed by a single-line If, which assigns a not-nullable cast when a
 * condition holds. The shape of that condition depends on the bound nullable predicate. When no
 * pattern matches, the exp argument decides the outcome: an empty stream, exp itself, or an
 * OutOfTheLanguageException.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TfmSvmft_JtNjttjoh_mtq {
    [System.Serializable()]
    public class AmbFormClosure : ClosureAtom {
        /// <summary>
        /// Matches only a list of exactly six elements and binds them positionally. For (a b c d e
        /// f), ArgName=a, ArgType=b, DefaultValue=c, OptId=d, NullablePredicate=e and
        /// CastToNotNullable=f. Any other length yields the empty stream.
        /// </summary>
        public Flowable BuildSixBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 6) {
                frame = frame.addBinding(new Binding(RuleSymbols.ArgNameSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.ArgTypeSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.DefaultValueSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.OptIdSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.NullablePredicateSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.CastToNotNullableSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable nil = (Flowable)Compound.nil;
            Compound noArgs = (Compound)Compound.nil;
            Flowable condition;
            // The comparison is by reference against the Globals.FALSE object. Any other head,
            // including a distinct false-looking value, takes the HasValue branch.
            if ((object)env.lookupVariable(RuleSymbols.NullablePredicateSymbol).getHead() != (object)Globals.FALSE) {
                Flowable dot = env.lookupVariable(RuleSymbols.DotKeywordSymbol);
                Flowable optId = env.lookupVariable(RuleSymbols.OptIdSymbol);
                Flowable id = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
                Compound hasValueArgs;
                // The argument compound is cached in a static slot on RuleStringAtoms. It is built
                // on first use and shared by every later call.
                if ((object)RuleStringAtoms.CompoundSlotE != null) hasValueArgs = RuleStringAtoms.CompoundSlotE; else {
                    hasValueArgs = new Compound((Sexp)RuleStringAtoms.HasValueAtom, noArgs);
                    RuleStringAtoms.CompoundSlotE = hasValueArgs;
                }
                // The condition is dot(optId, id(HasValue)), a member access on the optional
                // identifier.
                condition = dot.apply(optId.crossCons(id.apply(hasValueArgs, null, globals).crossCons(nil)), null, globals);
            } else {
                Flowable orKeyword = env.lookupVariable(RuleSymbols.OrKeywordSymbol);
                // Builds VbIs(optId, Nothing()) as the first operand of the Or.
                Flowable isNothing = env.lookupVariable(RuleSymbols.VbIsKeywordSymbol).apply(env.lookupVariable(RuleSymbols.OptIdSymbol).crossCons(env.lookupVariable(RuleSymbols.NothingKeywordSymbol).apply(noArgs, null, globals).crossCons(nil)), null, globals);
                Flowable notKeyword = env.lookupVariable(RuleSymbols.NotKeywordSymbol);
                Flowable funcall = env.lookupVariable(RuleSymbols.FuncallKeywordSymbol);
                Flowable dot = env.lookupVariable(RuleSymbols.DotKeywordSymbol);
                Flowable optId = env.lookupVariable(RuleSymbols.OptIdSymbol);
                Flowable id = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
                Compound equalsArgs;
                if ((object)RuleStringAtoms.CompoundSlotG != null) equalsArgs = RuleStringAtoms.CompoundSlotG; else {
                    equalsArgs = new Compound((Sexp)RuleStringAtoms.EqualsNameAtom, noArgs);
                    RuleStringAtoms.CompoundSlotG = equalsArgs;
                }
                Flowable equalsMember = dot.apply(optId.crossCons(id.apply(equalsArgs, null, globals).crossCons(nil)), null, globals);
                Flowable typeId = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
                Compound typeMissingArgs;
                if ((object)RuleStringAtoms.CompoundSlotF != null) typeMissingArgs = RuleStringAtoms.CompoundSlotF; else {
                    typeMissingArgs = new Compound((Sexp)RuleStringAtoms.TypeMissingAtom, noArgs);
                    RuleStringAtoms.CompoundSlotF = typeMissingArgs;
                }
                // Calls equalsMember with the single argument id(TypeMissing).
                Flowable equalsCall = funcall.apply(equalsMember.crossCons(typeId.apply(typeMissingArgs, null, globals).crossCons(nil)), null, globals);
                // The condition is Or(isNothing, Not(funcall(optId.Equals, TypeMissing))).
                condition = orKeyword.apply(isNothing.crossCons(notKeyword.apply(equalsCall.crossCons(nil), null, globals).crossCons(nil)), null, globals);
            }
            ((Sexp)env.defineVariable(RuleSymbols.IfConditionSymbol, condition)).forceAllSolutions();

            // Builds Def(argName, argType, defaultValue), the first statement of the returned
            // sequence.
            Flowable declaration = env.lookupVariable(RuleSymbols.DefKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ArgNameSymbol).crossCons(env.lookupVariable(RuleSymbols.ArgTypeSymbol).crossCons(env.lookupVariable(RuleSymbols.DefaultValueSymbol).crossCons(nil))), null, globals);
            Flowable lineIf = env.lookupVariable(RuleSymbols.LineIfKeywordSymbol).apply(noArgs, null, globals);
            Flowable target = env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ArgNameSymbol).crossCons(nil), null, globals);
            // Assigns the CastToNotNullable binding to id(argName).
            Flowable assignment = env.lookupVariable(RuleSymbols.AssignKeywordSymbol).apply(target.crossCons(env.lookupVariable(RuleSymbols.CastToNotNullableSymbol).crossCons(nil)), null, globals);
            Flowable thenBlock = env.lookupVariable(RuleSymbols.SeqKeywordSymbol).apply(assignment.crossCons(nil), null, globals);
            // The If takes the line-If marker, the stored condition and a one-statement Seq
            // holding the assignment.
            Flowable ifStatement = env.lookupVariable(RuleSymbols.IfKeywordSymbol).apply(lineIf.crossCons(env.lookupVariable(RuleSymbols.IfConditionSymbol).crossCons(thenBlock.crossCons(nil))), null, globals);
            // The result is Seq(declaration, ifStatement).
            return env.lookupVariable(RuleSymbols.SeqKeywordSymbol).apply(declaration.crossCons(ifStatement.crossCons(nil)), null, globals);
        }
        /// <summary>
        /// Matches only a list of exactly three elements, binding Code, NewVars and ByRefVars in
        /// order. Any other length yields the empty stream.
        /// </summary>
        public Flowable BuildThreeBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 3) {
                frame = frame.addBinding(new Binding(RuleSymbols.CodeSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.NewVarsSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.ByRefVarsSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns only the Code binding. NewVars and ByRefVars are bound but not read here.
        /// </summary>
        public Flowable LookupFirstVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.CodeSymbol);
        }
        /// <summary>
        /// Succeeds with an empty frame only for a one-element list. Its element must satisfy both
        /// the VB primitive-type check and CheckOperandType.
        /// </summary>
        public Flowable MatchSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame frame = PairFrame.nil;
            // A nil list, or one with a second element, fails before any type lookup.
            bool notSingle = (object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil;
            if (notSingle) {
                return KStream.theEmptyStream;
            }
            if (!AMHelper.isType(RuleSymbols.VbPrimitiveTypeSymbol, exp.car, env, globals)) {
                return KStream.theEmptyStream;
            }
            // CheckOperandType either returns the frame it is given or the empty stream, so only
            // the empty-stream result rejects the operand.
            if ((object)CheckOperandType(exp.car, frame, env, globals) != (object)KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            return frame;
        }
        /// <summary>
        /// Passes cframe through unchanged when exp belongs to the types bound under
        /// PrimitiveTypesNotNullableWhenMigratedSymbol; otherwise returns the empty stream.
        /// </summary>
        public Flowable CheckOperandType(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!AMHelper.isType(RuleSymbols.PrimitiveTypesNotNullableWhenMigratedSymbol, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Globals.TRUE;
        }
        /// <summary>
        /// Accepts exactly one argument, since the list must be non-nil with a nil cdr. Zero or two
        /// or more arguments yield the empty stream.
        /// </summary>
        public Flowable MatchEmptyArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Globals.FALSE;
        }
        /// <summary>
        /// Selects the rule in apply. Values 0 to 3 are handled. For any other value match stays
        /// null, so no fallback applies and apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is not stored, which lets getcopy pass null for it.
        /// </summary>
        public AmbFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Each case runs its pattern and evaluates the body only on a match. The body sees env
        /// adjoined with the frame taken from the match's head.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable result = null;
            Flowable match = null;
            switch (closureid) {
            case 3:
                match = BuildSixBindings(args, env, globals);
                if ((object)match != (object)KStream.theEmptyStream) {
                    result = EvaluateBody(env.adjoin((Frame)(object)match.getHead()), globals);
                }
                break;
            case 2:
                match = BuildThreeBindings(args, env, globals);
                if ((object)match != (object)KStream.theEmptyStream) {
                    result = LookupFirstVariable(env.adjoin((Frame)(object)match.getHead()), globals);
                }
                break;
            case 1:
                match = MatchSingleOperand(args, env, globals);
                if ((object)match != (object)KStream.theEmptyStream) {
                    result = ReturnTrue(env.adjoin((Frame)(object)match.getHead()), globals);
                }
                break;
            case 0:
                match = MatchEmptyArguments(args, env, globals);
                if ((object)match != (object)KStream.theEmptyStream) {
                    result = ReturnFalse(env.adjoin((Frame)(object)match.getHead()), globals);
                }
                break;
            }
            // Reached only when a pattern returned the empty stream. The CallX operator symbol
            // gets an empty stream and any other symbol is returned as the result. Anything else
            // raises OutOfTheLanguageException carrying exp.
            if ((object)match == (object)KStream.theEmptyStream) {
                if ((object)exp == (object)RuleSymbols.CallXOperatorSymbol) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// The copy keeps closureid but closes over the given env instead of the current one.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new AmbFormClosure(closureid, env, null);
        }
    }
}
