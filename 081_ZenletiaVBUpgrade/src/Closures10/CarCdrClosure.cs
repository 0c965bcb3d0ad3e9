/*
 * Implements four one-parameter procedures, selected by closureid values 0 to 3. apply checks that
 * exactly one argument was passed and binds it to XSymbol in a fresh frame. It then adjoins that
 * frame to the closure's environment and calls the procedure found there under ConstructorKeyword,
 * passing a one-element list that holds a type-name atom. Each id has its own
 * BindArgumentFor/ApplyRestFor pair. Each argument list is built once and kept in a TypeNameAtoms
 * field, which later calls, and other closure classes, reuse. When the argument count is wrong,
 * exp decides the outcome: the empty stream, exp itself, or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.Closures10
{
	/// <summary>
	/// The numbered method pairs differ only in the cached list they pass: id 3 uses ControlName, 2
	/// ButtonName, 1 ComboBoxName and 0 CheckBoxName.
	/// </summary>
	[Serializable]

	public class CarCdrClosure : ClosureAtom
	{
        /// <summary>
        /// Returns a frame binding XSymbol to the single argument, or KStream.theEmptyStream as a
        /// no-match marker. For args (a), the car is a and the cdr is nil, so the result is a frame
        /// with X bound to a. For nil or (a b) the test fails and the empty stream comes back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFor3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = PairFrame.nil;
            // The first test rejects zero arguments and the second rejects two or more, so only a
            // list of exactly one element passes.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The frame returned by addBinding is the one kept and returned; PairFrame.nil is
                // only the empty starting point.
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return newFrame;
            }
            // apply compares against this exact object to decide whether binding succeeded, so
            // returning any other value here would be treated as a match.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs in the environment that already holds the X binding, looks up the procedure stored
        /// there under ConstructorKeyword and applies it to the list (ControlName).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestFor3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fproc = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound parms;
            // The list is built on the first call and stored in the TypeNameAtoms field; every
            // later call reuses that same Compound object instead of allocating a new one.
            if (TypeNameAtoms.ReservedCompound100 != null)
                parms = TypeNameAtoms.ReservedCompound100;
            else {
                parms = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.ControlName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound100 = parms;
            }
            // exp is passed as null, so the called procedure receives only the argument list and
            // globals.
            return fproc.apply(parms,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Same length-one test and X binding as BindArgumentFor3, used when closureid is 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFor2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return newFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Like ApplyRestFor3, but the list holds ButtonName and is cached in ReservedCompound91.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestFor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fproc = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound parms;
            if (TypeNameAtoms.ReservedCompound91 != null)
                parms = TypeNameAtoms.ReservedCompound91;
            else {
                parms = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.ButtonName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound91 = parms;
            }
            return fproc.apply(parms,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Binding step for closureid 1, giving the same frame or empty-stream result as the other
        /// BindArgumentFor methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFor1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return newFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies the ConstructorKeyword procedure to (ComboBoxName), cached in
        /// ReservedCompound92.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestFor1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fproc = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound parms;
            if (TypeNameAtoms.ReservedCompound92 != null)
                parms = TypeNameAtoms.ReservedCompound92;
            else {
                parms = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.ComboBoxName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound92 = parms;
            }
            return fproc.apply(parms,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Binding step for closureid 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFor0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return newFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestFor0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fproc = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound parms;
            // SexecutingClosure also fills ReservedCompound95 with a one-element (CheckBoxName)
            // list, so whichever class runs first creates the object that both then share.
            if (TypeNameAtoms.ReservedCompound95 != null)
                parms = TypeNameAtoms.ReservedCompound95;
            else {
                parms = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.CheckBoxName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound95 = parms;
            }
            return fproc.apply(parms,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Chooses which BindArgumentFor/ApplyRestFor pair apply runs.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores the id that apply switches on; the environment goes to the ClosureAtom base, and
        /// apply reads the inherited env member.
        /// </summary>
        public CarCdrClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {closureid = cid;}
        /// <summary>
        /// Binds args for the chosen id and, on success, runs that id's body in env extended by the
        /// new frame. The result is the called procedure's value, or a fallback chosen from exp
        /// when the argument count is wrong.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            bool found = false;

            switch (closureid) {
                case 3:
                    frame = BindArgumentFor3(args,env,globals);
                    found = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (found)
                    {
                        // adjoin receives the Frame taken from frame.getHead(), and the
                        // environment it returns is where ApplyRestFor3 performs its
                        // ConstructorKeyword lookup.
                        retval = ApplyRestFor3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
                    }
                    break;
                case 2:
                    frame = BindArgumentFor2(args,env,globals);
                    found = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (found)
                    {
                        retval = ApplyRestFor2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
                    }
                    break;
                case 1:
                    frame = BindArgumentFor1(args,env,globals);
                    found = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (found)
                    {
                        retval = ApplyRestFor1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
                    }
                    break;
                case 0:
                    frame = BindArgumentFor0(args,env,globals);
                    found = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (found)
                    {
                        retval = ApplyRestFor0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
                    }
                    break;
            }
            // found is recomputed from frame, so the fallback below runs only when the
            // BindArgumentFor method returned the empty stream.
            found = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!found) {
                // The identity test on CallXOperatorSymbol comes before the SymbolAtom type test,
                // so that exact object yields the empty stream instead of being returned as
                // itself.
                found = exp == SymbolRegistry.CallXOperatorSymbol;
                if (found) {
                    retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Any other SymbolAtom is returned unchanged; an exp that is not a SymbolAtom
                    // raises OutOfTheLanguageException carrying that exp.
                    found = exp is SymbolAtom;
                    if (found) {
                        retval = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps closureid but takes the given environment, so it runs the same body
            // against a different env.
            return new CarCdrClosure(closureid,env,null);
        }
    }
}
