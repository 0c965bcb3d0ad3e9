/*
 * Matches s-expressions against nested functor patterns and returns a stream of frames. A result
 * carrying a frame means the pattern matched with the bindings collected so far, and the shared
 * empty stream means it did not. The reader methods check one functor with WfeHelper and pass that
 * form's argument list (its cdr) on. The list methods check how many elements the list has, then
 * either bind the single element to a keyword variable or descend into the next reader. The chain
 * methods match the first element and continue over the rest through numbered delayed calls on
 * this object. env and globals are only passed along.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_7_mtq
{
  public partial class FindAllAtom : ClosureAtom
  {

    /// <summary>
    /// Requires a SequenceFunctor form; a null from the functor check is treated as no match. The
    /// call's result is stored back into exp before its cdr is taken, so the argument list comes
    /// from the checked form. ChainArguments below matches the first argument with
    /// ReadPairBindings, then flatmaps each frame it yields into delayed call 36 with the remaining
    /// arguments, env and globals.
    /// </summary>
    public Flowable EvaluateArguments (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return (exp = WfeHelper.wfeFunctorCheckExpression (exp, Keywords.SequenceFunctor)) == null
                ? KStream.theEmptyStream
                    // Primary exit
                : ChainArguments((exp as Compound).cdr, cframe, env, globals);
        }

      // left Fork
    public  Flowable ChainArguments (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            exp == Compound.nil
                ? KStream.theEmptyStream
                    // Primary exit
                : ReadPairBindings(exp.car, cframe, env, globals)
                .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,
                    36,
                    new object[] { exp.cdr, env, globals }
                ));
    }


    /// <summary>
    /// Succeeds only on a list of exactly one element, which it binds to OperandVar. For example,
    /// (x) yields a frame with OperandVar bound to x, while () and (x y) both yield the empty
    /// stream.
    /// </summary>
    public Flowable BindSingleOperand2 (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            (exp == Compound.nil || exp.cdr != Compound.nil)
                ? KStream.theEmptyStream
                    // Primary exit
                : (Flowable) cframe . addBinding (new Binding (Keywords.OperandVar, (Flowable) exp.car));
    }

    /// <summary>
    /// Accepts only a PairFunctor form and hands its arguments to BindTwoValues. Any other functor
    /// ends the match here with no frames.
    /// </summary>
    public Flowable ReadPairBindings (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return (exp = WfeHelper.wfeFunctorCheckExpression (exp, Keywords.PairFunctor)) == null
                ? KStream.theEmptyStream
                    // Primary exit
                : BindTwoValues((exp as Compound).cdr, cframe, env, globals);
        }

    /// <summary>
    /// Expects exactly two arguments: the first is bound to HeadVar and the second must be a tail
    /// form read by ReadPairTail.
    /// </summary>
    public  Flowable BindTwoValues (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        if (exp == Compound.nil)
            return KStream.theEmptyStream;
        // The HeadVar binding is added before the length is checked. If the check then fails, the
        // frame holding it is simply discarded along with the empty result.
        cframe = cframe.addBinding(new Binding(Keywords.HeadVar, (Flowable) exp.car));
        // From here exp is the remainder after the head. For (a b) that remainder is (b) and
        // passes the check, while for (a) it is nil and for (a b c) it is (b c); both of those
        // fail.
        exp = exp.cdr;
        return
            (exp == Compound.nil || exp.cdr != Compound.nil)
                ? KStream.theEmptyStream
                    // Primary exit
                : ReadPairTail(exp.car, cframe, env, globals);
    }

    /// <summary>
    /// The second pair argument must be a TailFunctor form, whose own arguments go to
    /// CheckTwoArgumentForm.
    /// </summary>
    public Flowable ReadPairTail (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return (exp = WfeHelper.wfeFunctorCheckExpression (exp, Keywords.TailFunctor)) == null
                ? KStream.theEmptyStream
                    // Primary exit
                : CheckTwoArgumentForm((exp as Compound).cdr, cframe, env, globals);
        }

    /// <summary>
    /// Ends the pair pattern. The tail form must have exactly one argument, and that argument must
    /// be equalp to CachedConstants.PairTail. The frame built so far is then returned as the single
    /// successful result.
    /// </summary>
    public  Flowable CheckTwoArgumentForm (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CachedConstants.PairTail))
                ? KStream.theEmptyStream
                    // Primary exit
                : (Flowable) cframe;
    }

    /// <summary>
    /// Follows the same steps as ReadPairBindings (PairFunctor, then HeadVar, then a tail equal to
    /// PairTail), but it continues through its own chain of methods.
    /// </summary>
    public Flowable ReadPairBindingsTwo (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return (exp = WfeHelper.wfeFunctorCheckExpression (exp, Keywords.PairFunctor)) == null
                ? KStream.theEmptyStream
                    // Primary exit
                : BindTwoOperands((exp as Compound).cdr, cframe, env, globals);
        }

    /// <summary>
    /// Uses the same two-element rule as BindTwoValues. HeadVar is taken from the first element,
    /// and the second element is passed to ReadTwoOperandsTail.
    /// </summary>
    public  Flowable BindTwoOperands (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        if (exp == Compound.nil)
            return KStream.theEmptyStream;
        // The frame returned by addBinding replaces cframe, so the HeadVar binding is the one that
        // reaches CheckTwoOperandForm.
        cframe = cframe.addBinding(new Binding(Keywords.HeadVar, (Flowable) exp.car));
        exp = exp.cdr;
        return
            (exp == Compound.nil || exp.cdr != Compound.nil)
                ? KStream.theEmptyStream
                    // Primary exit
                : ReadTwoOperandsTail(exp.car, cframe, env, globals);
    }

    /// <summary>
    /// Requires the TailFunctor here; any other form yields no frames.
    /// </summary>
    public Flowable ReadTwoOperandsTail (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return (exp = WfeHelper.wfeFunctorCheckExpression (exp, Keywords.TailFunctor)) == null
                ? KStream.theEmptyStream
                    // Primary exit
                : CheckTwoOperandForm((exp as Compound).cdr, cframe, env, globals);
        }

    /// <summary>
    /// The tail's sole argument must be equalp to CachedConstants.PairTail for the match to
    /// succeed.
    /// </summary>
    public  Flowable CheckTwoOperandForm (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CachedConstants.PairTail))
                ? KStream.theEmptyStream
                    // Primary exit
                : (Flowable) cframe;
    }

    /// <summary>
    /// Reads a SequenceFunctor form. ChainSequenceLeft then matches its first argument with
    /// ReadSequenceHead and flatmaps each resulting frame into delayed call 35 over the remaining
    /// arguments. An empty argument list gives the empty stream.
    /// </summary>
    public Flowable ReadFlowSequence (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return (exp = WfeHelper.wfeFunctorCheckExpression (exp, Keywords.SequenceFunctor)) == null
                ? KStream.theEmptyStream
                    // Primary exit
                : ChainSequenceLeft((exp as Compound).cdr, cframe, env, globals);
        }

      // left Fork
    public  Flowable ChainSequenceLeft (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            exp == Compound.nil
                ? KStream.theEmptyStream
                    // Primary exit
                : ReadSequenceHead(exp.car, cframe, env, globals)
                .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,
                    35,
                    new object[] { exp.cdr, env, globals }
                ));
    }


    /// <summary>
    /// Binds OperandVar only when the list has exactly one element; it has the same shape as
    /// BindSingleOperand2.
    /// </summary>
    public Flowable BindSingleOperandList (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            (exp == Compound.nil || exp.cdr != Compound.nil)
                ? KStream.theEmptyStream
                    // Primary exit
                : (Flowable) cframe . addBinding (new Binding (Keywords.OperandVar, (Flowable) exp.car));
    }

    /// <summary>
    /// Expects a PairFunctor form. ChainSequenceRight matches its first argument with
    /// ReadBindingHead, which binds ValueVar. It then feeds every frame produced into delayed call
    /// 34 with the rest of the arguments.
    /// </summary>
    public Flowable ReadSequenceHead (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return (exp = WfeHelper.wfeFunctorCheckExpression (exp, Keywords.PairFunctor)) == null
                ? KStream.theEmptyStream
                    // Primary exit
                : ChainSequenceRight((exp as Compound).cdr, cframe, env, globals);
        }

      // left Fork
    public  Flowable ChainSequenceRight (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            exp == Compound.nil
                ? KStream.theEmptyStream
                    // Primary exit
                : ReadBindingHead(exp.car, cframe, env, globals)
                .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,
                    34,
                    new object[] { exp.cdr, env, globals }
                ));
    }


    /// <summary>
    /// Takes a one-element list and requires that element to be a flow tail form, read by
    /// ReadOperandTail.
    /// </summary>
    public Flowable ReadOperandHead (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            (exp == Compound.nil || exp.cdr != Compound.nil)
                ? KStream.theEmptyStream
                    // Primary exit
                : ReadOperandTail(exp.car, cframe, env, globals);
    }

    /// <summary>
    /// Checks for the TailFunctor before checking the tail's content.
    /// </summary>
    public Flowable ReadOperandTail (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return (exp = WfeHelper.wfeFunctorCheckExpression (exp, Keywords.TailFunctor)) == null
                ? KStream.theEmptyStream
                    // Primary exit
                : CheckOperandFormStrict((exp as Compound).cdr, cframe, env, globals);
        }

    /// <summary>
    /// Matches only a tail whose single argument is equalp to CachedConstants.FlowTail, not
    /// PairTail. On success the frame is returned unchanged.
    /// </summary>
    public  Flowable CheckOperandFormStrict (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CachedConstants.FlowTail))
                ? KStream.theEmptyStream
                    // Primary exit
                : (Flowable) cframe;
    }

    /// <summary>
    /// Accepts a FlowFunctor form and binds its one argument through BindSecondaryValue.
    /// </summary>
    public Flowable ReadBindingHead (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return (exp = WfeHelper.wfeFunctorCheckExpression (exp, Keywords.FlowFunctor)) == null
                ? KStream.theEmptyStream
                    // Primary exit
                : BindSecondaryValue((exp as Compound).cdr, cframe, env, globals);
        }

    /// <summary>
    /// A flow form with exactly one argument binds that argument to ValueVar. Zero arguments or
    /// more than one yield no frames.
    /// </summary>
    public  Flowable BindSecondaryValue (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            (exp == Compound.nil || exp.cdr != Compound.nil)
                ? KStream.theEmptyStream
                    // Primary exit
                : (Flowable) cframe . addBinding (new Binding (Keywords.ValueVar, (Flowable) exp.car));
    }

    /// <summary>
    /// Reads a PairFunctor form. ChainFlowSequence matches its first argument as a flow binding,
    /// then flatmaps delayed call 33 over the remaining arguments, env and globals.
    /// </summary>
    public Flowable ReadLeadingFlow (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return (exp = WfeHelper.wfeFunctorCheckExpression (exp, Keywords.PairFunctor)) == null
                ? KStream.theEmptyStream
                    // Primary exit
                : ChainFlowSequence((exp as Compound).cdr, cframe, env, globals);
        }

      // left Fork
    public  Flowable ChainFlowSequence (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            exp == Compound.nil
                ? KStream.theEmptyStream
                    // Primary exit
                : ReadFlowBinding(exp.car, cframe, env, globals)
                .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,
                    33,
                    new object[] { exp.cdr, env, globals }
                ));
    }


    /// <summary>
    /// Accepts exactly one element and sends it to ReadFlowTail. A list such as (t u) fails before
    /// any functor is inspected.
    /// </summary>
    public  Flowable ReadFlowHead (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            (exp == Compound.nil || exp.cdr != Compound.nil)
                ? KStream.theEmptyStream
                    // Primary exit
                : ReadFlowTail(exp.car, cframe, env, globals);
    }

    /// <summary>
    /// The element must be a TailFunctor form to continue to CheckFlowForm.
    /// </summary>
    public Flowable ReadFlowTail (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return (exp = WfeHelper.wfeFunctorCheckExpression (exp, Keywords.TailFunctor)) == null
                ? KStream.theEmptyStream
                    // Primary exit
                : CheckFlowForm((exp as Compound).cdr, cframe, env, globals);
        }

    /// <summary>
    /// Succeeds when the tail holds exactly one argument equalp to CachedConstants.FlowTail,
    /// returning the accumulated frame.
    /// </summary>
    public  Flowable CheckFlowForm (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CachedConstants.FlowTail))
                ? KStream.theEmptyStream
                    // Primary exit
                : (Flowable) cframe;
    }

    /// <summary>
    /// Requires the FlowFunctor, then binds the form's single argument to ValueVar via
    /// BindFlowValue.
    /// </summary>
    public Flowable ReadFlowBinding (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return (exp = WfeHelper.wfeFunctorCheckExpression (exp, Keywords.FlowFunctor)) == null
                ? KStream.theEmptyStream
                    // Primary exit
                : BindFlowValue((exp as Compound).cdr, cframe, env, globals);
        }

    /// <summary>
    /// Binds ValueVar to the sole element. For example, (v) binds ValueVar to v, while () yields
    /// the empty stream.
    /// </summary>
    public  Flowable BindFlowValue (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            (exp == Compound.nil || exp.cdr != Compound.nil)
                ? KStream.theEmptyStream
                    // Primary exit
                : (Flowable) cframe . addBinding (new Binding (Keywords.ValueVar, (Flowable) exp.car));
    }

    /// <summary>
    /// Reads a SequenceFunctor form. ChainRestFlow matches the first argument with ReadLoneTail and
    /// flatmaps every frame into delayed call 32 with the remaining arguments.
    /// </summary>
    public Flowable ReadRestFlow (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return (exp = WfeHelper.wfeFunctorCheckExpression (exp, Keywords.SequenceFunctor)) == null
                ? KStream.theEmptyStream
                    // Primary exit
                : ChainRestFlow((exp as Compound).cdr, cframe, env, globals);
        }

      // left Fork
    public  Flowable ChainRestFlow (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            exp == Compound.nil
                ? KStream.theEmptyStream
                    // Primary exit
                : ReadLoneTail(exp.car, cframe, env, globals)
                .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,
                    32,
                    new object[] { exp.cdr, env, globals }
                ));
    }


    /// <summary>
    /// Matches a one-element list and binds its element to OperandVar, returning the extended
    /// frame.
    /// </summary>
    public Flowable BindLoneValue (Compound exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return
            (exp == Compound.nil || exp.cdr != Compound.nil)
                ? KStream.theEmptyStream
                    // Primary exit
                : (Flowable) cframe . addBinding (new Binding (Keywords.OperandVar, (Flowable) exp.car));
    }

    /// <summary>
    /// Requires a PairFunctor form and passes its argument list, unchanged, to MatchSequence
    /// together with the current frame.
    /// </summary>
    public Flowable ReadLoneTail (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // clauses (fail)
        return (exp = WfeHelper.wfeFunctorCheckExpression (exp, Keywords.PairFunctor)) == null
                ? KStream.theEmptyStream
                    // Primary exit
                : MatchSequence((exp as Compound).cdr, cframe, env, globals);
        }

  }
}
