/*
 * A closure whose behavior is set by an integer id fixed at construction: apply checks the
 * argument list against a pattern for that id and, on a match, extends the closure's environment
 * with the resulting frame and applies a function looked up there. Id 3 accepts any single
 * argument, binds it to the type-name symbol and calls the constructor binding with it. Ids 2, 1
 * and 0 accept one argument that passes the functor check for the friend, private and public
 * modifier keywords, then call the AmpFriend, AmpPrivate and AmpPublic bindings with no arguments.
 * When exp is the CallX operator, ids 0 to 2 defer that call by flat-mapping the match stream
 * through a GenericInternalFunction carrying the id as a label, and call handles it for that
 * label.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq {

[System.Serializable]
public class MappedClosure : ClosureAtom
{
    /// <summary>
    /// Matches an argument list of exactly one element; nil and lists with a second element both
    /// give the empty stream. For args (x) the result is a frame binding the type-name symbol to x,
    /// returned as the Flowable itself, and apply takes its head as the frame to adjoin.
    /// </summary>
    public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            frame = frame.addBinding(new Binding(CustomMappingSymbols.TypeNameSymbol, exp.car));
            return frame;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Expects env to hold the binding made by BindHeadArgument: it reads the type-name value back,
    /// wraps it in a one-element list and applies the constructor binding with a null exp, so for
    /// args (x) the constructor receives (x).
    /// </summary>
    public Flowable ApplyMappedArgs(Environment env, Globals globals) {
        return env.lookupVariable(CustomMappingSymbols.ConstructorKeyword).apply(env.lookupVariable(CustomMappingSymbols.TypeNameSymbol).crossCons(Compound.nil), null, globals);
    }

    /// <summary>
    /// Same one-element rule as BindHeadArgument, but the single element goes on to a functor check
    /// against the friend modifier keyword, with an empty frame that becomes the match result.
    /// </summary>
    public Flowable ProcessHeadArgs(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return ProcessHeadFunctor(exp.car, frame, env, globals);
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// The helper's result replaces exp and a null means the check failed; otherwise the part after
    /// the head of the returned compound is passed on, so only a form with nothing after its
    /// functor matches.
    /// </summary>
    public Flowable ProcessHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.FriendModifierKeyword)) != null) {
            return FinishHeadWithFrame(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Succeeds only on an empty remainder, yielding the unchanged frame; any extra element makes
    /// the match fail.
    /// </summary>
    public Flowable FinishHeadWithFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil) {
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Applies the AmpFriend binding from the extended environment to an empty argument list; id 2
    /// uses it both directly and through call label 2.
    /// </summary>
    public Flowable InvokeSecondLookup(Environment env, Globals globals) {
        return env.lookupVariable(CustomMappingSymbols.AmpFriend).apply(Compound.nil, null, globals);
    }

    /// <summary>
    /// The same matching chain as ProcessHeadArgs, used by id 1 and checked against the private
    /// modifier keyword.
    /// </summary>
    public Flowable ProcessSecondArgs(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return ProcessSecondFunctor(exp.car, frame, env, globals);
        }
        return KStream.theEmptyStream;
    }

    public Flowable ProcessSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.PrivateModifierKeyword)) != null) {
            return FinishSecondWithFrame(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }

    public Flowable FinishSecondWithFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil) {
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    public Flowable InvokeFirstLookup(Environment env, Globals globals) {
        return env.lookupVariable(CustomMappingSymbols.AmpPrivate).apply(Compound.nil, null, globals);
    }

    /// <summary>
    /// The same matching chain again, used by id 0 and checked against the public modifier keyword.
    /// </summary>
    public Flowable ProcessFirstArgs(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return ProcessFirstFunctor(exp.car, frame, env, globals);
        }
        return KStream.theEmptyStream;
    }

    public Flowable ProcessFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.PublicModifierKeyword)) != null) {
            return FinishFirstWithFrame(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }

    public Flowable FinishFirstWithFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil) {
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    public Flowable InvokeBaseLookup(Environment env, Globals globals) {
        return env.lookupVariable(CustomMappingSymbols.AmpPublic).apply(Compound.nil, null, globals);
    }

    /// <summary>
    /// Continuation for the deferred path of apply: label is the closure id that built it and
    /// state[0] the Globals captured there. The head of arg is the matched frame, adjoined to this
    /// closure's environment before the lookup for that label runs.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable flowable = null;
        switch (label) {
        case 2:
            // The extended environment is stored in the static InternalFunction.addjoinresult
            // before use, so that field holds whichever environment any closure built last.
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            flowable = InvokeSecondLookup(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 1:
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            flowable = InvokeFirstLookup(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 0:
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            flowable = InvokeBaseLookup(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        };
        return flowable;
    }

    /// <summary>
    /// Selects the branch in apply; getcopy passes it on so copies keep the same behavior.
    /// </summary>
    public int closureid = 0;
    public MappedClosure (int cid, Environment env, Globals globals) : base(env) {
        closureid = cid;
    }

    /// <summary>
    /// exp is not evaluated here; it is only compared with the CallX operator and may be returned
    /// as the result.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable flowable = null;
        Flowable temp = null;
        bool flag;
        switch (closureid) {
        case 3:
            temp = BindHeadArgument(args, env, globals);
            flag = (temp != KStream.theEmptyStream);
            if (flag) {
                flowable = ApplyMappedArgs(env.adjoin((Frame)temp.getHead()), globals);
            }
            break;
        case 2:
            temp = ProcessHeadArgs(args, env, globals);
            flag = (temp != KStream.theEmptyStream);
            if (flag) {
                // With the CallX operator the lookup is handed to flatmap with this id as label
                // and the globals as state, instead of being run at once on the head frame.
                flag = (exp == CustomMappingSymbols.CallXOperator);
                if (!flag) {
                    flowable = InvokeSecondLookup(env.adjoin((Frame)temp.getHead()), globals);
                } else {
                    flowable = temp.flatmap((InternalFunction)(new GenericInternalFunction(this, 2, new object[]{globals})));
                }
            }
            break;
        case 1:
            temp = ProcessSecondArgs(args, env, globals);
            flag = (temp != KStream.theEmptyStream);
            if (flag) {
                flag = (exp == CustomMappingSymbols.CallXOperator);
                if (!flag) {
                    flowable = InvokeFirstLookup(env.adjoin((Frame)temp.getHead()), globals);
                } else {
                    flowable = temp.flatmap((InternalFunction)(new GenericInternalFunction(this, 1, new object[]{globals})));
                }
            }
            break;
        case 0:
            temp = ProcessFirstArgs(args, env, globals);
            flag = (temp != KStream.theEmptyStream);
            if (flag) {
                flag = (exp == CustomMappingSymbols.CallXOperator);
                if (!flag) {
                    flowable = InvokeBaseLookup(env.adjoin((Frame)temp.getHead()), globals);
                } else {
                    flowable = temp.flatmap((InternalFunction)(new GenericInternalFunction(this, 0, new object[]{globals})));
                }
            }
            break;
        }
        // A failed match is resolved by exp: the CallX operator gives the empty stream, a symbol
        // is returned unchanged, and anything else raises OutOfTheLanguageException.
        flag = (temp != KStream.theEmptyStream);
        if (!flag) {
            flag = (exp != CustomMappingSymbols.CallXOperator);
            if (!flag) {
                flowable = KStream.theEmptyStream;
            } else {
                flag = (exp is SymbolAtom);
                if (flag) {
                    flowable = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
        }
        return flowable;
    }

    /// <summary>
    /// The copy gets the new environment and the same id; the constructor ignores the null globals
    /// argument.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
        return new MappedClosure (closureid, env, null);
    }
}
}
