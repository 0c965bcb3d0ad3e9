/*
 * Implements a closure with four behaviours, chosen by an integer id from 0 to 3. Every id runs
 * the same two-step pattern match over one argument. The ids differ only in the cached one-element
 * list passed to the function bound to m222382. apply binds the sole argument under z1222375, and
 * that id's Run...Steps method reads it back and tries two shapes in order: a z1222379 form with
 * exactly two parts, then a z1222391 form whose first part is such a form and whose remaining part
 * is one item. The second shape is matched through a stream flatmap that calls back into call with
 * a label, and that callback binds the trailing item under m222388. Bound values then feed
 * functions looked up in the environment; when the argument list has the wrong length, apply falls
 * back on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
    using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;

    /// <summary>
    /// Closure atom whose behaviours share one class: closureid picks the behaviour, and the
    /// environment given to the base constructor is the one apply extends before running a variant.
    /// </summary>
    [System.Serializable]
    public class SequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the behaviour in apply: ids 3, 2, 1 and 0 run RunFirstClosure, RunSecondClosure,
        /// RunThirdClosure and RunFourthClosure respectively. getcopy carries the id across, so a
        /// copy keeps its behaviour.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is accepted but not stored or read here; only the id and the
        /// environment handed to the base class are kept.
        /// </summary>
        public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Called when the closure is applied: args is the argument list and exp is the expression
        /// used for the fallback result when the arguments don't fit. On success the result is
        /// whatever the chosen runner returns.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            // Each case first binds the argument list into a fresh frame. Only if that succeeded
            // does it extend the captured environment with that frame, taken as the head of the
            // returned value, and run the runner for the id.
            switch (closureid)
            {
                   // Example: args holding one element x gives a frame binding z1222375 to x, so
                   // RunFirstClosure sees x. Args with two elements give the empty stream, res
                   // stays null, and the fallback below decides the result.
                   case 3: cframe = BindFirstOperand(args, env, globals); if(cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) res = RunFirstClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);break;
                   case 2: cframe = BindSecondOperand(args, env, globals); if(cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) res = RunSecondClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);break;
                   case 1: cframe = BindFourthOperand(args, env, globals); if(cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) res = RunThirdClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);break;
                   // Id 0 pairs BindSixthOperand with RunFourthClosure. Binder and runner names
                   // don't line up by number, so follow this switch when changing one variant.
                   case 0: cframe = BindSixthOperand(args, env, globals); if(cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) res = RunFourthClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);break;
            }

            // Reached only when the binder rejected the argument list. The result depends on exp:
            // the m222364 symbol itself, compared by reference, gives the empty stream; any other
            // symbol is returned unchanged; anything else raises OutOfTheLanguageException.
            if (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == ClosureSymbols.m222364)
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    return exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            else
                return res;
        }

        /// <summary>
        /// Rebinds the same behaviour to another environment. Passing null globals has no effect
        /// because the constructor never reads that parameter.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SequenceClosure(closureid, env, null);
        }

        /// <summary>
        /// Binder for id 3. It accepts an argument list of exactly one element and binds that
        /// element under z1222375 in a new frame, and the frame itself is the success value. An
        /// empty list, or one with two or more elements, returns the empty stream instead.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Starting from the empty frame means the result carries only this one binding; the
            // captured environment is layered beneath it later by adjoin in apply.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1222375, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Runner for id 3; it forwards straight to RunFirstSteps with the already extended
        /// environment.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFirstClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return RunFirstSteps(env, globals);
        }

        /// <summary>
        /// Decides the id 3 result from the single bound argument. The z1222379 shape is tried
        /// first, and the z1222391 shape is tried only if that fails. Each successful match extends
        /// env with its new bindings before any lookup, so m222342, m222376 and m222388 resolve to
        /// the matched parts.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFirstSteps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // lookupVariable returns a stream-like value whose head is the argument that
            // BindFirstOperand stored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg1 = env.lookupVariable(ClosureSymbols.z1222375).getHead();

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm = null;

            // Each match attempt starts from this empty frame, so a failed first attempt leaves no
            // partial bindings for the second.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Example: for a z1222379 form with parts a and b, ReadThirdPair binds m222342 to a
            // and m222376 to b. A form with one or three parts yields the empty stream, and
            // control moves on to the z1222391 test.
            if ( (strm = MatchThirdForm(arg1, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)strm.getHead()); //Adding the bindindings created in WFE pattern matching to the corresponging variables of the specialization pattern.
                // Builds the two-element list (z1222381 applied to (a), m222382 applied to the
                // cached list) by crossCons onto nil and passes it to m222380. The one-element
                // list around CachedLists.m222572 is created on first use and stored back in
                // CachedLists.z1222573, so later calls reuse the same list object.
                return env.lookupVariable(ClosureSymbols.m222380).apply(
                    	env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons(Compound.nil), null, globals).crossCons(
                    	env.lookupVariable(ClosureSymbols.m222382).apply(CachedLists.z1222573 ?? (CachedLists.z1222573 = new Compound(CachedLists.m222572, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
            }
            else if ( (strm = MatchFirstForm(arg1, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Here the head of strm is the frame produced through BindLastOperand, so it
                // carries m222342, m222376 and m222388 together.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)strm.getHead()); //Adding the bindindings created in WFE pattern matching to the corresponging variables of the specialization pattern.

                // m222394, z1222393 and m222392 are not bound by either match, so they must
                // resolve through the captured environment. Any head other than the Globals.FALSE
                // object (compared by reference) selects z1222393 called with no arguments.
                // Otherwise m222392 gets a two-element list: the same m222380 result as the first
                // shape, and z1222381 applied to the m222388 value.
                if (env.lookupVariable(ClosureSymbols.m222394).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                    return env.lookupVariable(ClosureSymbols.z1222393).apply(Compound.nil,null,globals);
                 else
                    return env.lookupVariable(ClosureSymbols.m222392).apply(
                    	env.lookupVariable(ClosureSymbols.m222380).apply(
                    	env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons(Compound.nil), null, globals).crossCons(
                    	env.lookupVariable(ClosureSymbols.m222382).apply(CachedLists.z1222573 ?? (CachedLists.z1222573 = new Compound(CachedLists.m222572, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
                    	env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222388).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)),null, globals);
            }
            else
              //&& no previous wfe pattern matched  
            {
                // Neither shape matched, so the empty list is the result. apply returns it as it
                // is, because apply's fallback depends only on whether the binder succeeded.
                strm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Compound.nil;
            }
        } 
      
        /// <summary>
        /// Outer test for the z1222391 shape of id 3. wfeFunctorCheckExpression gives null when exp
        /// is not a form headed by that functor; otherwise its result is treated as a compound
        /// whose cdr holds the parts after the functor.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222391)) != null)
            {
                return ApplyFirstTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      
        /// <summary>
        /// Requires at least one part: the first must match the z1222379 shape, and the rest is
        /// checked only for frames that match produces. An empty part list returns the empty
        /// stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Compound.nil)
            {
                // A frame produced here already holds m222342 and m222376; it becomes the starting
                // frame for the tail check.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe1 = MatchSecondForm(exp.car, cframe, env, globals);
                // flatmap passes each frame from cframe1 to call with label 3 and the saved state
                // {rest, env, globals}, which routes to BindLastOperand. The array order must
                // match the casts in call. When the inner match failed, cframe1 has no frame to
                // pass on.
                return cframe1.flatmap (new GenericInternalFunction(this, 3, new object [] {exp.cdr, env, globals}));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Completes the id 3 z1222391 shape: the remaining parts must be exactly one item, bound
        /// under m222388 on top of the frame from the inner match. Example: parts (inner c) leave
        /// rest (c) and bind m222388 to c; rest (c d) or an empty rest gives the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222388, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Inner match for id 3: the first part of the z1222391 form must itself be a z1222379
        /// form, under the same two-part rule as MatchThirdForm.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
     
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null) 
            {
                return ReadSecondPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Binds the two parts in order onto the incoming frame: the first to m222342 and the
        /// second to m222376. The length must be exactly 2, so (a) and (a b c) both fail with the
        /// empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadSecondPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                // Advancing exp reaches the second part before it is bound.
                exp = exp.cdr;

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                // The extended frame doubles as the success value; callers compare it with the
                // empty stream and take its head as the Frame to adjoin.
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Top-level z1222379 test for id 3, tried before MatchFirstForm. It applies the same rule
        /// as MatchSecondForm, starting from the empty frame given by RunFirstSteps.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
      
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null)
            {
                return ReadThirdPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Same two-part binding as ReadSecondPair; here the z1222379 form is the whole argument
        /// rather than being nested inside a z1222391 form.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadThirdPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binder for id 2, with the same one-element rule and z1222375 binding as
        /// BindFirstOperand.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1222375, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Runner for id 2; it forwards to RunSecondSteps.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return RunSecondSteps(env, globals);
        }

        /// <summary>
        /// Same decision as RunFirstSteps, except that the m222382 call receives the cached
        /// one-element list around CachedLists.z1222555. The z1222379 shape is again tried before
        /// the z1222391 shape.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondSteps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg1 = env.lookupVariable(ClosureSymbols.z1222375).getHead();

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm = null;

            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // MatchFourthForm accepts a z1222379 form of exactly two parts and binds m222342 and
            // m222376. The result is then m222380 applied to the two-element list built below.
            if ( (strm = MatchFourthForm(arg1, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)strm.getHead()); //Adding the bindindings created in WFE pattern matching to the corresponging variables of the specialization pattern.
                // The cached list is created on first use and stored in CachedLists.m222556, so
                // repeated calls share one list object.
                return env.lookupVariable(ClosureSymbols.m222380).apply(
                    	env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons(Compound.nil), null, globals).crossCons(
                    	env.lookupVariable(ClosureSymbols.m222382).apply(CachedLists.m222556 ?? (CachedLists.m222556 = new Compound(CachedLists.z1222555, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
            }
            else if ( (strm = MatchFifthForm(arg1, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // These bindings come from the flatmap chain through ReadFifthPair and
                // BindThirdOperand, so m222388 is available alongside m222342 and m222376.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)strm.getHead()); //Adding the bindindings created in WFE pattern matching to the corresponging variables of the specialization pattern.

                // Same reference test against Globals.FALSE as in RunFirstSteps; m222394, z1222393
                // and m222392 are looked up in the environment rather than bound by the match.
                if (env.lookupVariable(ClosureSymbols.m222394).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                    return env.lookupVariable(ClosureSymbols.z1222393).apply(Compound.nil,null,globals);
                 else
                    return env.lookupVariable(ClosureSymbols.m222392).apply(
                    	env.lookupVariable(ClosureSymbols.m222380).apply(
                    	env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons(Compound.nil), null, globals).crossCons(
                    	env.lookupVariable(ClosureSymbols.m222382).apply(CachedLists.m222556 ?? (CachedLists.m222556 = new Compound(CachedLists.z1222555, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
                    	env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222388).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)),null, globals);
            }
            else
              //&& no previous wfe pattern matched  
            {
                // No shape matched, so the empty list is returned and apply passes it back
                // unchanged.
                strm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Compound.nil;
            }
        } 
      
        /// <summary>
        /// Outer z1222391 test for id 2. A mismatch gives the empty stream, and RunSecondSteps
        /// drops to its final branch.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222391)) != null)
            {
                return ReadFifthPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      
        /// <summary>
        /// Needs a non-empty part list. The first part goes through MatchSixthForm, and the rest is
        /// bound later through label 2.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadFifthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe1 = MatchSixthForm(exp.car, cframe, env, globals);
                // Label 2 routes call to BindThirdOperand, with rest, env and globals stored in
                // that order.
                return cframe1.flatmap (new GenericInternalFunction(this, 2, new object [] {exp.cdr, env, globals}));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Final step of the id 2 nested shape: exactly one trailing item, bound under m222388.
        /// Zero items, or more than one, give the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222388, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Inner z1222379 test for id 2; ReadSixthPair then requires exactly two parts.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
     
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null) 
            {
                return ReadSixthPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Binds m222342 and then m222376 onto the frame passed down from ReadFifthPair; a length
        /// other than 2 fails with the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadSixthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Top-level z1222379 test for id 2, tried first by RunSecondSteps.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
      
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null)
            {
                return ReadSeventhPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Two-part binding for MatchFourthForm. It starts from the empty frame, so the result
        /// holds only m222342 and m222376.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadSeventhPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binder for id 1. It applies the same single-argument rule: exactly one element, bound
        /// under z1222375, or the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1222375, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Runner for id 1; it forwards to RunThirdSteps.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunThirdClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return RunThirdSteps(env, globals);
        }

        /// <summary>
        /// Id 1 variant of the decision. Its m222382 call receives the cached list around
        /// CachedLists.m222540, kept in CachedLists.z1222541.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunThirdSteps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg1 = env.lookupVariable(ClosureSymbols.z1222375).getHead();

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm = null;

            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // MatchTenthForm is the z1222379 test. On success the result depends only on m222342
            // and the cached list.
            if ( (strm = MatchTenthForm(arg1, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)strm.getHead()); //Adding the bindindings created in WFE pattern matching to the corresponging variables of the specialization pattern.
                // Example: with m222342 bound to a, this evaluates m222380 on the list (z1222381
                // applied to (a), m222382 applied to the cached list).
                return env.lookupVariable(ClosureSymbols.m222380).apply(
                    	env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons(Compound.nil), null, globals).crossCons(
                    	env.lookupVariable(ClosureSymbols.m222382).apply(CachedLists.z1222541 ?? (CachedLists.z1222541 = new Compound(CachedLists.m222540, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
            }
            else if ( (strm = MatchEighthForm(arg1, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)strm.getHead()); //Adding the bindindings created in WFE pattern matching to the corresponging variables of the specialization pattern.

                // Any head that is not the Globals.FALSE object itself counts as true here and
                // selects the no-argument call to z1222393.
                if (env.lookupVariable(ClosureSymbols.m222394).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                    return env.lookupVariable(ClosureSymbols.z1222393).apply(Compound.nil,null,globals);
                 else
                    return env.lookupVariable(ClosureSymbols.m222392).apply(
                    	env.lookupVariable(ClosureSymbols.m222380).apply(
                    	env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons(Compound.nil), null, globals).crossCons(
                    	env.lookupVariable(ClosureSymbols.m222382).apply(CachedLists.z1222541 ?? (CachedLists.z1222541 = new Compound(CachedLists.m222540, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
                    	env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222388).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)),null, globals);
            }
            else
              //&& no previous wfe pattern matched  
            {
                strm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Compound.nil;
            }
        } 
      
        /// <summary>
        /// Outer z1222391 test for id 1, reached only after MatchTenthForm failed.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222391)) != null)
            {
                return ApplyEighthTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      
        /// <summary>
        /// Requires at least one part. The first must be a two-part z1222379 form, and the tail is
        /// handled through label 1.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEighthTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe1 = MatchNinthForm(exp.car, cframe, env, globals);
                // Label 1 routes call to BindFifthOperand, with the tail, env and globals saved as
                // state.
                return cframe1.flatmap (new GenericInternalFunction(this, 1, new object [] {exp.cdr, env, globals}));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Binds the single trailing item of the id 1 nested shape under m222388; any other tail
        /// length gives the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222388, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Inner z1222379 test for id 1, applied to the first part of the z1222391 form.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNinthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
     
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null) 
            {
                return ReadNinthPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Two-part binding used inside the id 1 nested shape; it extends the frame passed down
        /// from ApplyEighthTail.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadNinthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Top-level z1222379 test for id 1, tried before MatchEighthForm.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTenthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
      
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null)
            {
                return ReadTenthPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Two-part binding for MatchTenthForm, starting from RunThirdSteps' empty frame.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadTenthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binder for id 0, with the same rule: exactly one argument, bound under z1222375.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1222375, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Runner for id 0; it forwards to RunFourthSteps.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFourthClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return RunFourthSteps(env, globals);
        }

        /// <summary>
        /// Id 0 variant of the decision. Its m222382 call receives the cached list around
        /// CachedLists.z1222403, kept in CachedLists.m222404.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFourthSteps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg1 = env.lookupVariable(ClosureSymbols.z1222375).getHead();

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm = null;

            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // MatchEleventhForm is the z1222379 test for id 0 and is tried before the z1222391
            // shape.
            if ( (strm = MatchEleventhForm(arg1, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)strm.getHead()); //Adding the bindindings created in WFE pattern matching to the corresponging variables of the specialization pattern.
                // Builds (z1222381 applied to (m222342 value), m222382 applied to the id 0 cached
                // list) and passes it to m222380.
                return env.lookupVariable(ClosureSymbols.m222380).apply(
                    	env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons(Compound.nil), null, globals).crossCons(
                    	env.lookupVariable(ClosureSymbols.m222382).apply(CachedLists.m222404 ?? (CachedLists.m222404 = new Compound(CachedLists.z1222403, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
            }
            else if ( (strm = MatchTwelfthForm(arg1, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)strm.getHead()); //Adding the bindindings created in WFE pattern matching to the corresponging variables of the specialization pattern.

                // Same Globals.FALSE reference test; m222388 is bound here because the match went
                // through BindSeventhOperand.
                if (env.lookupVariable(ClosureSymbols.m222394).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                    return env.lookupVariable(ClosureSymbols.z1222393).apply(Compound.nil,null,globals);
                 else
                    return env.lookupVariable(ClosureSymbols.m222392).apply(
                    	env.lookupVariable(ClosureSymbols.m222380).apply(
                    	env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons(Compound.nil), null, globals).crossCons(
                    	env.lookupVariable(ClosureSymbols.m222382).apply(CachedLists.m222404 ?? (CachedLists.m222404 = new Compound(CachedLists.z1222403, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
                    	env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222388).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)),null, globals);
            }
            else
              //&& no previous wfe pattern matched  
            {
                // No shape matched, so the empty list is returned as the id 0 result.
                strm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Compound.nil;
            }
        } 
      
        /// <summary>
        /// Outer z1222391 test for id 0; on a match ReadTwelfthPair handles the parts.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwelfthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222391)) != null)
            {
                return ReadTwelfthPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      
        /// <summary>
        /// The first part must match MatchThirteenthForm and the rest goes through label 0; an
        /// empty part list fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadTwelfthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe1 = MatchThirteenthForm(exp.car, cframe, env, globals);
                // Label 0 routes call to BindSeventhOperand.
                return cframe1.flatmap (new GenericInternalFunction(this, 0, new object [] {exp.cdr, env, globals}));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Binds the single trailing item of the id 0 nested shape under m222388, on top of m222342
        /// and m222376.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSeventhOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222388, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Inner z1222379 test for id 0, applied to the first part of the z1222391 form.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirteenthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
     
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null) 
            {
                return ReadThirteenthPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Two-part binding inside the id 0 nested shape; a length other than 2 gives the empty
        /// stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadThirteenthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Top-level z1222379 test for id 0, tried first by RunFourthSteps.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEleventhForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
      
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null)
            {
                return ReadFourteenthPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
            
        /// <summary>
        /// Two-part binding for MatchEleventhForm, starting from the empty frame.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadFourteenthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                exp = exp.cdr;

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Callback used by the flatmap steps: label names the tail binder, state holds {rest of
        /// parts, env, globals}, and arg is a frame from the inner match. Labels 3, 2, 1 and 0 are
        /// created by ApplyFirstTail, ReadFifthPair, ApplyEighthTail and ReadTwelfthPair, and each
        /// maps to a binder that does the same m222388 binding.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // The casts rely on the state array order used when the GenericInternalFunction was
            // built; changing one side means changing the other.
            switch (label)
            {
                   case 3: res = BindLastOperand((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
                   case 2: res = BindThirdOperand((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
                   case 1: res = BindFifthOperand((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
                   case 0: res = BindSeventhOperand((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
            }
            // res is the extended frame when the tail is exactly one item and the empty stream
            // otherwise; flatmap collects it as the result of the nested match.
            return res;
        }
    }
}
