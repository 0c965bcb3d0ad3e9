/*
 * Implements four one-parameter procedures, selected by closureid values 0 to 3. apply first
 * requires a single argument and binds it to XSymbol in a new frame adjoined to the closure's
 * environment. The matching ApplyExecutingFor method then finds a procedure and applies it to a
 * cached one-element list of a type-name atom. Ids 0 to 2 take that procedure from
 * ConstructorKeyword. Id 3 instead passes ScConstructorSymbol and the value of HelpersSymbol
 * through MUtils.the_sexecuting. An argument list of any other length falls back on exp: the empty
 * stream, exp itself, or an exception.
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
	/// The pairs differ in the list they pass: id 3 uses DataHelperName, 2 PictureBoxName, 1
	/// CheckBoxName and 0 TextBoxName, each cached in its own TypeNameAtoms field.
	/// </summary>
	[Serializable]

	public class SexecutingClosure : ClosureAtom
	{
        /// <summary>
        /// A list of exactly one element, such as (a), yields a frame with X bound to a. Both ()
        /// and (a b) yield KStream.theEmptyStream, which apply reads as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFor3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = PairFrame.nil;
            // The nil test rejects an empty list and the cdr test rejects a second element,
            // leaving length one as the only accepted case.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return newFrame;
            }
            // This exact object is the failure signal; apply checks for it by reference.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Unlike the other three ApplyExecuting methods, this one takes the procedure from
        /// MUtils.the_sexecuting. That call receives ScConstructorSymbol and the value bound to
        /// HelpersSymbol in the X-extended environment, and its result is applied to
        /// (DataHelperName).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyExecutingFor3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fproc = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ScConstructorSymbol,env.lookupVariable(SymbolRegistry.HelpersSymbol));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound parms;
            // Lazily built list: the first call creates it and stores it in ReservedCompound93,
            // and later calls pass the same object.
            if (TypeNameAtoms.ReservedCompound93 != null)
                parms = TypeNameAtoms.ReservedCompound93;
            else {
                parms = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.DataHelperName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound93 = parms;
            }
            // null is passed for exp, so only parms and globals reach the called procedure.
            return fproc.apply(parms,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Same one-argument test and binding as BindArgumentFor3, used for closureid 2.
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
        /// Looks up ConstructorKeyword in the extended environment and applies it to
        /// (PictureBoxName), cached in ReservedCompound94.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyExecutingFor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fproc = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound parms;
            if (TypeNameAtoms.ReservedCompound94 != null)
                parms = TypeNameAtoms.ReservedCompound94;
            else {
                parms = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.PictureBoxName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound94 = parms;
            }
            return fproc.apply(parms,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Binding step for closureid 1.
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
        /// Applies the ConstructorKeyword procedure to (CheckBoxName) for closureid 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyExecutingFor1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fproc = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound parms;
            // CarCdrClosure shares ReservedCompound95 for the same (CheckBoxName) list, so the
            // first class to run creates it and both reuse it afterwards.
            if (TypeNameAtoms.ReservedCompound95 != null)
                parms = TypeNameAtoms.ReservedCompound95;
            else {
                parms = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.CheckBoxName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound95 = parms;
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

        /// <summary>
        /// Applies the ConstructorKeyword procedure to (TextBoxName), cached in ReservedCompound96.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyExecutingFor0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fproc = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound parms;
            if (TypeNameAtoms.ReservedCompound96 != null)
                parms = TypeNameAtoms.ReservedCompound96;
            else {
                parms = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.TextBoxName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound96 = parms;
            }
            return fproc.apply(parms,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Selects the case in apply and is carried over unchanged by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment is passed to the ClosureAtom base; apply and the ApplyExecuting lookups
        /// start from that inherited env.
        /// </summary>
        public SexecutingClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {closureid = cid;}
        /// <summary>
        /// The chosen binding step runs first. Only if it returns a frame is the body evaluated, in
        /// env adjoined with that frame, and the body's value returned. Otherwise exp is examined.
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
                        // The Flowable from BindArgumentFor3 is turned back into a Frame through
                        // getHead before adjoin, which builds the environment the body looks names
                        // up in.
                        retval = ApplyExecutingFor3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
                    }
                    break;
                case 2:
                    frame = BindArgumentFor2(args,env,globals);
                    found = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (found)
                    {
                        retval = ApplyExecutingFor2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
                    }
                    break;
                case 1:
                    frame = BindArgumentFor1(args,env,globals);
                    found = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (found)
                    {
                        retval = ApplyExecutingFor1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
                    }
                    break;
                case 0:
                    frame = BindArgumentFor0(args,env,globals);
                    found = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (found)
                    {
                        retval = ApplyExecutingFor0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
                    }
                    break;
            }
            // Recomputing found from frame makes the fallback depend only on whether binding
            // failed, not on the value the body returned.
            found = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!found) {
                // The reference check on CallXOperatorSymbol must stay ahead of the SymbolAtom
                // test, or that object would be returned as itself instead of as the empty stream.
                found = exp == SymbolRegistry.CallXOperatorSymbol;
                if (found) {
                    retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A SymbolAtom exp is returned as the result; anything else ends the call with
                    // OutOfTheLanguageException(exp).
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
            // Produces an equivalent closure with the same closureid, bound to the environment
            // supplied by the caller.
            return new SexecutingClosure(closureid,env,null);
        }
    }
}
