/*
 * Defines a return-statement type constructor for an S-expression evaluator, the closure it
 * installs to set a flag, and the symbols both use. Running the constructor's body defines the
 * flag is-from-exit-property? as FALSE in its environment. On an uninitialized environment it also
 * installs a SetValueClosure with id 0 under set-value-is-from-exit-property?. Calling that
 * closure with exactly one argument binds the argument as new-value in a frame adjoined to the
 * closure's environment, then copies it into the flag, while match wraps the whole expression as a
 * segment bound to value.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {

    /// <summary>
    /// Closure whose behaviour is chosen by closureid; only id 0 has a body, which assigns its
    /// single argument to is-from-exit-property? through the captured environment.
    /// </summary>
    [System.Serializable]
    public class SetValueClosure : ClosureAtom {
        
        /// <summary>
        /// Returns a one-binding frame when exp is a list of exactly one element, and the empty
        /// stream otherwise; apply tests for that empty-stream result to detect a wrong argument
        /// count. For (x) the frame binds new-value to x, while for () or (x y) the empty stream
        /// comes back. The env and globals parameters are not read.
        /// </summary>
        public Flowable CreateArgumentFrame(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(Symbols.NewValue, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Expects env to already have the argument frame adjoined, so new-value resolves to the
        /// call's argument; the result is whatever setVariable returns for the flag.
        /// </summary>
        public Flowable BindNewValue(Environment env, Globals globals) {
            return env.setVariable(Symbols.IsFromExitProperty, env.lookupVariable(Symbols.NewValue));
        }
        
        /// <summary>
        /// Read by apply to pick the behaviour, where only 0 runs the body; getcopy carries the
        /// same id into each copy.
        /// </summary>
        public int closureid = 0;
        
        public SetValueClosure(int cid, Environment env, Globals globals) : 
                base(env) {
        closureid = (cid);
        }
        
        /// <summary>
        /// With closureid 0 and one argument, extends the captured environment with the argument
        /// frame and returns BindNewValue's result. With a wrong argument count the outcome depends
        /// on exp: the callxoperator symbol yields the empty stream, any other symbol is returned
        /// unchanged, and anything else raises OutOfTheLanguageException. For any other closureid,
        /// body stays null, neither branch runs and null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable body = null;
            if (closureid == 0) {
                body = CreateArgumentFrame(args, env, globals);
                if (body != KStream.theEmptyStream) {
                    // CreateArgumentFrame hands the frame back as a Flowable, so its head is cast
                    // to Frame before adjoining; the extended environment is passed on for this
                    // call only.
                    ret = BindNewValue(env.adjoin((Frame)body.getHead()), globals);
                }
            }
            // Can only hold when closureid is 0, since otherwise body is still null.
            if (body == KStream.theEmptyStream) {
                // Tested before the general SymbolAtom case, so callxoperator gives the empty
                // stream rather than itself.
                if (exp == Symbols.CallXOperator) {
                    ret = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom) {
                    ret = exp;
                }
                else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Keeps the same closureid but binds the copy to the given environment; globals is passed
        /// as null, and the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SetValueClosure(closureid, env, null);
        }
    }

    /// <summary>
    /// Type constructor for the %return operator whose instances register themselves under
    /// dn-returnstatement when built.
    /// </summary>
    [System.Serializable]
    public class ReturnStatementConstructor : TypeConstructor {
        
        /// <summary>
        /// Binds functor to a new constructor; since the constructor also defines
        /// dn-returnstatement in env, the same instance becomes reachable under both names.
        /// </summary>
        public static Flowable DefineFunctor(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new ReturnStatementConstructor(env, globals));
        }
        
        /// <summary>
        /// The closure is installed only while env reports it is not initialized, so later runs
        /// leave the existing one in place. The flag, by contrast, is redefined as FALSE on every
        /// run, resetting any value an earlier closure call stored.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            if ((!(env.IsInitialized()))) {
                env.defineMethod(Symbols.SetValueIsFromExitProperty, new SetValueClosure(0, env, globals));
            }
            env.defineVariable(Symbols.IsFromExitProperty, Globals.FALSE);
        }
        
        /// <summary>
        /// Starts from the empty frame and delegates, so for any exp the result is a frame holding
        /// the single value binding.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return AddValueBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds value to a segment from the start of exp up to Compound.nil, covering the whole
        /// list. The iseg, env and globals parameters are not read, and the frame built by
        /// addBinding is what gets returned.
        /// </summary>
        public Flowable AddValueBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.Value, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Passes %return to the base and stores e and g in fields. It then sets the type tag to
        /// dn-returnstatement and defines that name in e as this instance, so merely constructing
        /// one registers it.
        /// </summary>
        public ReturnStatementConstructor(Environment e, Globals g) : 
                base(Symbols.ReturnOperator) {
        this.env = (e);
        this.globals = (g);
        type = Symbols.ReturnStatement;
        e.defineVariable(Symbols.ReturnStatement, this);
        }
    }

    /// <summary>
    /// Symbol atoms fetched once through SymbolTable.getSymbol in static initializers; the
    /// constructor and closure above read these fields instead of looking names up at each use, as
    /// apply does when it compares exp with CallXOperator.
    /// </summary>
    [System.Serializable]
    public class Symbols {
        
        public static SymbolAtom ReturnStatement = SymbolTable.getSymbol("dn-returnstatement");
        
        public static SymbolAtom CSymbol = SymbolTable.getSymbol("c");
        
        public static SymbolAtom BSymbol = SymbolTable.getSymbol("b");
        
        public static SymbolAtom ASymbol = SymbolTable.getSymbol("a");
        
        /// <summary>
        /// Name under which CreateArgumentFrame binds the closure's single argument and
        /// BindNewValue reads it back.
        /// </summary>
        public static SymbolAtom NewValue = SymbolTable.getSymbol("new-value");
        
        /// <summary>
        /// Method name under which execbody installs the id-0 SetValueClosure.
        /// </summary>
        public static SymbolAtom SetValueIsFromExitProperty = SymbolTable.getSymbol("set-value-is-from-exit-property?");
        
        /// <summary>
        /// The flag that execbody defines as FALSE and the id-0 closure overwrites with its
        /// argument.
        /// </summary>
        public static SymbolAtom IsFromExitProperty = SymbolTable.getSymbol("is-from-exit-property?");
        
        /// <summary>
        /// Name that match binds to the segment covering the whole expression.
        /// </summary>
        public static SymbolAtom Value = SymbolTable.getSymbol("value");
        
        public static SymbolAtom ReturnOperator = SymbolTable.getSymbol("%return");
        
        public static SymbolAtom IfOperator = SymbolTable.getSymbol("%if");
        
        public static SymbolAtom Asp = SymbolTable.getSymbol("asp");
        
        public static SymbolAtom GenerateCSharp = SymbolTable.getSymbol("*generate-csharp*");
        
        public static SymbolAtom Not = SymbolTable.getSymbol("not");
        
        public static SymbolAtom IdOperator = SymbolTable.getSymbol("%id");
        
        public static SymbolAtom ParamOperator = SymbolTable.getSymbol("%param");
        
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        
        public static SymbolAtom Operation = SymbolTable.getSymbol("operation");
        
        public static SymbolAtom LeftParamOpt = SymbolTable.getSymbol("left-param-opt");
        
        public static SymbolAtom RestValInArray = SymbolTable.getSymbol("rest-valinarray");
        
        public static SymbolAtom RestExp = SymbolTable.getSymbol("rest-exp");
        
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        
        public static SymbolAtom CallOperator = SymbolTable.getSymbol("%call");
        
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        
        public static SymbolAtom CastElems = SymbolTable.getSymbol("cast-elems");
        
        public static SymbolAtom ValInArrayOperator = SymbolTable.getSymbol("%valinarray");
        
        public static SymbolAtom NotOperator = SymbolTable.getSymbol("%not");
        
        public static SymbolAtom ConcatOperator = SymbolTable.getSymbol("%concat");
        
        /// <summary>
        /// Unlike the %-prefixed operator names, apply compares against this one to return the
        /// empty stream on a wrong argument count.
        /// </summary>
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        
        public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
        
        public static SymbolAtom S3 = SymbolTable.getSymbol("s3");
        
        public static SymbolAtom Func2 = SymbolTable.getSymbol("func2");
        
        public static SymbolAtom ParenOperator = SymbolTable.getSymbol("%paren");
        
        public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
        
        public static SymbolAtom XorOperator = SymbolTable.getSymbol("%xor");
        
        public static SymbolAtom BitOrAssignOperator = SymbolTable.getSymbol("%bitor=");
        
        public static SymbolAtom BitXorAssignOperator = SymbolTable.getSymbol("%bitxor=");
        
        public static SymbolAtom BitAndAssignOperator = SymbolTable.getSymbol("%bitand=");
        
        public static SymbolAtom ShiftRightAssignOperator = SymbolTable.getSymbol("%>>=");
        
        public static SymbolAtom ShiftLeftAssignOperator = SymbolTable.getSymbol("%<<=");
        
        public static SymbolAtom SubtractAssignOperator = SymbolTable.getSymbol("%-=");
        
        public static SymbolAtom AddAssignOperator = SymbolTable.getSymbol("%+=");
        
        public static SymbolAtom DivideAssignOperator = SymbolTable.getSymbol("%/=");
        
        public static SymbolAtom MultiplyAssignOperator = SymbolTable.getSymbol("%*=");
        
        public static SymbolAtom AssignOperator = SymbolTable.getSymbol("%=");
        
        public static SymbolAtom ConditionalOperator = SymbolTable.getSymbol("%?");
        
        public static SymbolAtom OrElseOperator = SymbolTable.getSymbol("%orelse");
        
        public static SymbolAtom OrOperator = SymbolTable.getSymbol("%or");
        
        public static SymbolAtom AndAlsoOperator = SymbolTable.getSymbol("%and-also");
        
        public static SymbolAtom AndOperator = SymbolTable.getSymbol("%and");
        
        public static SymbolAtom BitOrOperator = SymbolTable.getSymbol("%bitor");
        
        public static SymbolAtom BitXorOperator = SymbolTable.getSymbol("%bitxor");
        
        public static SymbolAtom BitAndOperator = SymbolTable.getSymbol("%bitand");
        
        public static SymbolAtom NotEqualsOperator = SymbolTable.getSymbol("%!=");
        
        public static SymbolAtom EqualsOperator = SymbolTable.getSymbol("%==");
        
        public static SymbolAtom TypeOfIsOperator = SymbolTable.getSymbol("%typeof-is");
        
        public static SymbolAtom IsOperator = SymbolTable.getSymbol("%is");
        
        public static SymbolAtom GreaterOrEqualOperator = SymbolTable.getSymbol("%>=");
        
        public static SymbolAtom LessOrEqualOperator = SymbolTable.getSymbol("%<=");
        
        public static SymbolAtom GreaterOperator = SymbolTable.getSymbol("%>");
        
        public static SymbolAtom LessOperator = SymbolTable.getSymbol("%<");
        
        public static SymbolAtom ShiftRightOperator = SymbolTable.getSymbol("%>>");
        
        public static SymbolAtom ShiftLeftOperator = SymbolTable.getSymbol("%<<");
        
        public static SymbolAtom SubtractOperator = SymbolTable.getSymbol("%-");
        
        public static SymbolAtom AddOperator = SymbolTable.getSymbol("%+");
        
        /// <summary>
        /// The C# literal escapes each backslash, so the symbol's text is a percent sign, two
        /// backslashes and a minus.
        /// </summary>
        public static SymbolAtom EscapedSubtractOperator = SymbolTable.getSymbol("%\\\\-");
        
        public static SymbolAtom ModuloOperator = SymbolTable.getSymbol("%%");
        
        public static SymbolAtom DivideOperator = SymbolTable.getSymbol("%/");
        
        public static SymbolAtom MultiplyOperator = SymbolTable.getSymbol("%*");
        
        public static SymbolAtom CastAsOperator = SymbolTable.getSymbol("%cast-as");
        
        public static SymbolAtom CastOperator = SymbolTable.getSymbol("%cast");
        
        public static SymbolAtom BitNotOperator = SymbolTable.getSymbol("%bitnot");
        
        /// <summary>
        /// Pre-, post- and plain increment and decrement each get their own spelling, with a %pre,
        /// %pos or bare % prefix, making six distinct symbols.
        /// </summary>
        public static SymbolAtom PreDecrementOperator = SymbolTable.getSymbol("%pre--");
        
        public static SymbolAtom PreIncrementOperator = SymbolTable.getSymbol("%pre++");
        
        public static SymbolAtom DecrementOperator = SymbolTable.getSymbol("%--");
        
        public static SymbolAtom IncrementOperator = SymbolTable.getSymbol("%++");
        
        public static SymbolAtom BangOperator = SymbolTable.getSymbol("%!");
        
        public static SymbolAtom PostDecrementOperator = SymbolTable.getSymbol("%pos--");
        
        public static SymbolAtom PostIncrementOperator = SymbolTable.getSymbol("%pos++");
        
        public static SymbolAtom IsDefined = SymbolTable.getSymbol("defined?");
        
        public static SymbolAtom DotOperator = SymbolTable.getSymbol("%dot");
    }
}
