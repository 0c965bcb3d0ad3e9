/*
 * A compiled closure over a Kablok environment whose apply method chooses one of three behaviours
 * by closureid. Id 2 creates and stores the ExtendersActivated and ExtendersExtraCode segments. Id
 * 0 builds an id-1 closure, maps it over ExtendersActivated and flattens the results. Id 1 takes
 * one form with three arguments, binds them in a fresh frame, and calls EvaluateClauses to build a
 * call expression or an empty segment. Argument lists that do not match fall back to returning the
 * operator symbol, throwing, or returning an empty stream.
 */
using System;
using VSpecies = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using VEnvironment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VFrame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using VBinding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using VClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using VSymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using VInternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using VSexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using VCompound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using VKStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using VPairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using VWfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using VGlobals = Zenletia.Kablok.Runtime.evaluator.Globals;
using VOutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
using VGenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq
{
    [Serializable]
    public class QueryClosure : VClosureAtom
    {
        /// <summary>
        /// Calls the Segment function twice with no arguments. The first result is stored as
        /// ExtendersActivated and forced to all its solutions. The second is stored as
        /// ExtendersExtraCode, and that store's result is returned.
        /// </summary>
        public VSpecies InitializeBindings(VEnvironment env, VGlobals globals)
        {
            env.setVariable(Symbols.ExtendersActivated, env.lookupVariable(Symbols.Segment).apply(VCompound.nil, null, globals)).forceAllSolutions();
            return env.setVariable(Symbols.ExtendersExtraCode, env.lookupVariable(Symbols.Segment).apply(VCompound.nil, null, globals));
        }

        /// <summary>
        /// Creates an id-1 closure over this environment. MapSegment is applied to that closure and
        /// the current ExtendersActivated, and SegmentFlatten is applied to the mapped result, so
        /// each activated entry goes through apply case 1.
        /// </summary>
        public VSpecies RunQuery(VEnvironment env, VGlobals globals)
        {
            return env.lookupVariable(Symbols.SegmentFlatten).apply(env.lookupVariable(Symbols.MapSegment).apply(new QueryClosure(1, env, globals).crossCons(env.lookupVariable(Symbols.ExtendersActivated).crossCons(VCompound.nil)), null, globals).crossCons(VCompound.nil), null, globals);
        }

        /// <summary>
        /// Starts from an empty frame. Only a list with exactly one element is accepted: a nil
        /// list, or a list whose cdr is not nil, gives the empty stream.
        /// </summary>
        public VSpecies EvaluateForm(VCompound exp, VEnvironment env, VGlobals globals)
        {
            VFrame a = VPairFrame.nil;
            if(!(exp==VCompound.nil || exp.cdr!=VCompound.nil))
            {
                return ResolveFunctor(exp.car, a, env, globals);
            }
            else
            {
                return VKStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The form must pass wfeFunctorCheckExpression against Symbols.EPair. When the check
        /// returns null, the result is the empty stream.
        /// </summary>
        public VSpecies ResolveFunctor(VSexp exp, VFrame cframe, VEnvironment env, VGlobals globals)
        {
            if((exp = VWfeHelper.wfeFunctorCheckExpression(exp, Symbols.EPair))!=null)
            {
                return AddArgumentBindings(((VCompound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return VKStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs exactly three arguments, bound in order. For a list (a b c), ExtenderType is a,
        /// ExtenderName is b and WithInitPredicate is c, and the extended frame is returned as the
        /// result. A list with two or four elements gives the empty stream.
        /// </summary>
        public VSpecies AddArgumentBindings(VCompound exp, VFrame cframe, VEnvironment env, VGlobals globals)
        {
            if(exp.Length()==3)
            {
                cframe = cframe.addBinding(new VBinding(Symbols.ExtenderType, exp.car));
                // Each step drops the bound head, so the next car is the next argument.
                exp = exp.cdr;
                cframe = cframe.addBinding(new VBinding(Symbols.ExtenderName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new VBinding(Symbols.WithInitPredicate, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return VKStream.theEmptyStream;
            }
        }

        public VSpecies EvaluateClauses(VEnvironment env, VGlobals globals)
        {
            VSpecies o;
            // Acts as a short-circuit "and": if WithInitPredicate's head is FALSE the test value
            // is FALSE, otherwise GenerateCSharpFlag is tested.
            if((env.lookupVariable(Symbols.WithInitPredicate).getHead()==VGlobals.FALSE ? VGlobals.FALSE : env.lookupVariable(Symbols.GenerateCSharpFlag)).getHead()!=VGlobals.FALSE)
            {
                VSpecies b = env.lookupVariable(Symbols.CallMarker);
                VSpecies c = env.lookupVariable(Symbols.DotMarker);
                VSpecies d = env.lookupVariable(Symbols.CastMarker);
                VSpecies e = env.lookupVariable(Symbols.UserTypeMarker);
                VCompound f;
                // The one-element list holding ISupportInitializeName is built lazily and kept in
                // a static field on ExtenderStrings, so later calls reuse the same compound.
                if(ExtenderStrings.CachedCompound2 != null) f = ExtenderStrings.CachedCompound2; else { f = new VCompound(ExtenderStrings.ISupportInitializeName, VCompound.nil); ExtenderStrings.CachedCompound2 = f; }
                // Builds g as the CastMarker result over the UserTypeMarker result for that list
                // and the DotMarker result over ThisMarker and the IdMarker result for
                // ExtenderName.
                VSpecies g = d.apply(e.apply(f, null, globals).crossCons(env.lookupVariable(Symbols.DotMarker).apply(env.lookupVariable(Symbols.ThisMarker).apply(VCompound.nil, null, globals).crossCons(env.lookupVariable(Symbols.IdMarker).apply(env.lookupVariable(Symbols.ExtenderName).crossCons(VCompound.nil), null, globals).crossCons(VCompound.nil)), null, globals).crossCons(VCompound.nil)), null, globals);
                VSpecies h = env.lookupVariable(Symbols.IdMarker);
                VCompound i;
                if(ExtenderStrings.CachedCompound1 != null) i = ExtenderStrings.CachedCompound1; else { i = new VCompound(ExtenderStrings.EndInitName, VCompound.nil); ExtenderStrings.CachedCompound1 = i; }
                // The outer CallMarker is given DotMarker over g and IdMarker of EndInitName, plus
                // the ParamMarker result for an empty list.
                o = b.apply(c.apply(g.crossCons(h.apply(i, null, globals).crossCons(VCompound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamMarker).apply(VCompound.nil, null, globals).crossCons(VCompound.nil)), null, globals);
            }
            else if(env.lookupVariable(Symbols.WithInitPredicate).getHead()!=VGlobals.FALSE)
            {
                VSpecies j = env.lookupVariable(Symbols.CallMarker);
                VSpecies k = env.lookupVariable(Symbols.DotMarker);
                VSpecies l = env.lookupVariable(Symbols.DotMarker).apply(env.lookupVariable(Symbols.ThisMarker).apply(VCompound.nil, null, globals).crossCons(env.lookupVariable(Symbols.IdMarker).apply(env.lookupVariable(Symbols.ExtenderName).crossCons(VCompound.nil), null, globals).crossCons(VCompound.nil)), null, globals);
                VSpecies m = env.lookupVariable(Symbols.IdMarker);
                VCompound n;
                if(ExtenderStrings.CachedCompound1 != null) n = ExtenderStrings.CachedCompound1; else { n = new VCompound(ExtenderStrings.EndInitName, VCompound.nil); ExtenderStrings.CachedCompound1 = n; }
                o = j.apply(k.apply(l.crossCons(m.apply(n, null, globals).crossCons(VCompound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamMarker).apply(VCompound.nil, null, globals).crossCons(VCompound.nil)), null, globals);
            }
            else o = (VGlobals.TRUE.getHead()==VGlobals.FALSE ? VGlobals.FALSE : env.lookupVariable(Symbols.Segment).apply(VCompound.nil, null, globals));
            return o;
        }

        /// <summary>
        /// Entry point for the VGenericInternalFunction built in apply case 1. Label 0 adjoins the
        /// frame held in arg and reads the globals from state[0]. Any other label returns null.
        /// </summary>
        public override VSpecies call(int label, System.Object[] state, VSexp arg)
        {
            VSpecies a = null;
            int b = label;
            switch(b)
            {
            case 0:
                // The adjoined environment is written to a static field on VInternalFunction
                // before being passed on, so that value is shared by all closures.
                VInternalFunction.addjoinresult = (env.adjoin((VFrame)(object)arg.getHead()));
                a = EvaluateClauses(VInternalFunction.addjoinresult, (VGlobals)(state[0]));
                break;
            default:
                break;
            }
            return a;
        }

        /// <summary>
        /// Selects the apply branch: 0 runs the query, 1 handles a single form, 2 initializes
        /// bindings.
        /// </summary>
        public int closureid = 0;

        public QueryClosure(int cid, VEnvironment env, VGlobals globals)
            :base(env)
        {
            closureid = cid;
        }
        
        public override VSpecies apply(VCompound args, VSpecies exp, VGlobals globals)
        {
            VSpecies a = null;
            VSpecies b = null;
            switch(closureid)
            {
            case 1:
                b = EvaluateForm(args, env, globals);
                if(b!=VKStream.theEmptyStream)
                {
                    // Without CallXOperator, only the head frame of b is evaluated. With it, every
                    // frame in b goes through call label 0 by way of flatmap.
                    if((object)exp!=Symbols.CallXOperator)
                    {
                        a = (EvaluateClauses(env.adjoin((VFrame)(object)b.getHead()), globals));
                    }
                    else
                    {
                        VSpecies d = b;
                        QueryClosure e = this;
                        int f = 0;
                        object[] g = new object[1];
                        g[0] = globals;
                        a = d.flatmap(new VGenericInternalFunction(e, f, g));
                    }
                }
                break;
            case 2:
                // Ids 0 and 2 accept only an empty argument list. Any other argument list sets b
                // to the empty stream so that the fallback below runs.
                if(args==VCompound.nil)
                {
                    b = VPairFrame.nil;
                    a = InitializeBindings(env.adjoin((VFrame)(object)b.getHead()), globals);
                }
                else
                {
                    b = VKStream.theEmptyStream;
                }
                break;
            case 0:
                if(args==VCompound.nil)
                {
                    b = VPairFrame.nil;
                    a = RunQuery(env.adjoin((VFrame)(object)b.getHead()), globals);
                }
                else
                {
                    b = VKStream.theEmptyStream;
                }
                break;
            default:
                break;
            }
            // A mismatched argument list gives the empty stream under CallXOperator. Otherwise a
            // symbol exp is returned as it is, and any other exp throws. An unknown closureid
            // leaves b null, skips this block and returns null.
            if(b==VKStream.theEmptyStream)
            {
                if((object)exp!=Symbols.CallXOperator)
                {
                    if(exp is VSymbolAtom)
                    {
                        a = exp;
                    }
                    else
                    {
                        throw new VOutOfTheLanguageException(exp);
                    }
                }
                else
                {
                    a = VKStream.theEmptyStream;
                }
            }
            return a;
        }

        /// <summary>
        /// The copy keeps the same closureid but uses the new environment. The constructor does not
        /// use globals, so passing null is enough.
        /// </summary>
        public override VClosureAtom getcopy(VEnvironment env)
        {
            return new QueryClosure(closureid, env, null);
        }
    }
}
