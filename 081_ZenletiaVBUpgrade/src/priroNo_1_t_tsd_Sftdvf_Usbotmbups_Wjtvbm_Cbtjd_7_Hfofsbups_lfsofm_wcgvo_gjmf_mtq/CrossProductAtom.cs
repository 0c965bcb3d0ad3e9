/*
 * Defines two closure atoms, each holding a numeric closureid that picks one of four parameterless
 * bodies, and apply dispatches on that id. Each body builds a two-element list by applying the
 * environment's IdMarker function to two cached single-name Compounds, then passes that list to
 * the environment's DotMarker function. The cached Compounds live in static VbSymbolTable fields
 * that are created on first use and shared by both classes, so several bodies hand over the same
 * instance. When arguments are supplied, no body runs and apply answers from exp alone. getcopy
 * rebinds the same id to another environment.
 */
using System;
using Object = System.Object;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq
{
    /// <summary>
    /// Behaviour is fixed by closureid: 3, 2, 1 and 0 map to the four bodies in declaration order.
    /// Any other id makes apply return null, because no case sets vv or ss.
    /// </summary>
    [Serializable()]
    public class CrossProductAtom : ClosureAtom
    {
        
        /// <summary>
        /// DotMarker and IdMarker are looked up in env on every call, so rebinding them in an
        /// enclosing environment changes the result. C# evaluates left to right: the DotMarker
        /// lookup runs first, then the IdMarker call on the first Compound, then the one on the
        /// second, and DotMarker is applied last. The list passed on is the first result
        /// crossCons'd onto the second result crossCons'd onto nil.
        /// </summary>
        public Flowable CrossPairsOuter(Environment env, Globals globals)
        {
            
            // The ternary stores a new Compound in PendingCompound26 on the first call and returns
            // the stored one afterwards. CrossPairsInner reads the same field, so both bodies pass
            // one shared instance to IdMarker. Every apply call here passes null for exp.
            return env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound26 != null) ? VbSymbolTable.PendingCompound26 : (VbSymbolTable.PendingCompound26 = new Compound(VbSymbolTable.OpenShareName, (Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound24 != null) ? VbSymbolTable.PendingCompound24 : (VbSymbolTable.PendingCompound24 = new Compound(VbSymbolTable.LockReadWriteName, (Compound)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Same shape and same first Compound as CrossPairsOuter; only the second element differs,
        /// coming from PendingCompound25.
        /// </summary>
        public Flowable CrossPairsInner(Environment env, Globals globals)
        {
            
            return env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound26 != null) ? VbSymbolTable.PendingCompound26 : (VbSymbolTable.PendingCompound26 = new Compound(VbSymbolTable.OpenShareName, (Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound25 != null) ? VbSymbolTable.PendingCompound25 : (VbSymbolTable.PendingCompound25 = new Compound(VbSymbolTable.SharedName, (Compound)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// The first element comes from PendingCompound30, which CrossPairsSwappedInner and
        /// PairedCrossPairsOuter also read; the second comes from PendingCompound27.
        /// </summary>
        public Flowable CrossPairsSwapped(Environment env, Globals globals)
        {
            
            return env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound30 != null) ? VbSymbolTable.PendingCompound30 : (VbSymbolTable.PendingCompound30 = new Compound(VbSymbolTable.OpenAccessName, (Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound27 != null) ? VbSymbolTable.PendingCompound27 : (VbSymbolTable.PendingCompound27 = new Compound(VbSymbolTable.WriteAccessName, (Compound)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Differs from CrossPairsSwapped only in its second Compound, taken from
        /// PendingCompound28.
        /// </summary>
        public Flowable CrossPairsSwappedInner(Environment env, Globals globals)
        {
            
            return env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound30 != null) ? VbSymbolTable.PendingCompound30 : (VbSymbolTable.PendingCompound30 = new Compound(VbSymbolTable.OpenAccessName, (Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound28 != null) ? VbSymbolTable.PendingCompound28 : (VbSymbolTable.PendingCompound28 = new Compound(VbSymbolTable.ReadAccessName, (Compound)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }
        /// <summary>
        /// Read only by apply's switch; set by the constructor and carried unchanged into copies by
        /// getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is not stored; base(env) keeps the captured environment that each
        /// case of apply extends.
        /// </summary>
        public CrossProductAtom(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// A body runs only when args is exactly Compound.nil; any other args sets ss and the
        /// fallback decides. Example: closureid 2 with nil args returns CrossPairsInner's result,
        /// while closureid 2 with one argument and a SymbolAtom exp returns that atom unchanged.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable vv = null;
            Flowable ss = null;
            
            switch (closureid)
            {
                
                // The bodies take no parameters, so the frame adjoined to the captured env comes
                // from the head of PairFrame.nil rather than from args.
                case 3: if (args == Compound.nil) { 
                    
                    
                    PairFrame call = PairFrame.nil;
                    vv = CrossPairsOuter(env.adjoin((Frame)call.getHead()), globals);
                } else {ss = KStream.theEmptyStream;} break;
                case 2: if (args == Compound.nil) { 
                    
                    
                    PairFrame call = PairFrame.nil;
                    vv = CrossPairsInner(env.adjoin((Frame)call.getHead()), globals);
                } else {ss = KStream.theEmptyStream;} break;
                case 1: if (args == Compound.nil) { 
                    
                    
                    PairFrame call = PairFrame.nil;
                    vv = CrossPairsSwapped(env.adjoin((Frame)call.getHead()), globals);
                } else {ss = KStream.theEmptyStream;} break;
                case 0: if (args == Compound.nil) { 
                    
                    
                    PairFrame call = PairFrame.nil;
                    vv = CrossPairsSwappedInner(env.adjoin((Frame)call.getHead()), globals);
                } else {ss = KStream.theEmptyStream;} break;
            }
            // Reached only with non-empty args. CallXOperatorKeyword yields the empty stream, any
            // SymbolAtom is returned as is, and every other exp raises OutOfTheLanguageException.
            if (ss==KStream.theEmptyStream)
            { if ((exp == PrintSymbols.CallXOperatorKeyword)) {vv = KStream.theEmptyStream;} else { if((exp is SymbolAtom)) { vv = exp; } else { throw new OutOfTheLanguageException(exp); } } }
            return vv;
        }
        /// <summary>
        /// The constructor ignores globals, so passing null drops nothing; the copy keeps closureid
        /// and captures the given env.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            
            return new CrossProductAtom(closureid, env, null);
        }
    }
    /// <summary>
    /// Same dispatch, argument check and fallback as CrossProductAtom, over a different set of
    /// cached Compounds.
    /// </summary>
    [Serializable()]
    public class PairedCrossProductAtom : ClosureAtom
    {
        
        /// <summary>
        /// Shares PendingCompound30 with CrossProductAtom's two swapped bodies and pairs it with
        /// PendingCompound29, so the first list element is the same instance in all three.
        /// </summary>
        public Flowable PairedCrossPairsOuter(Environment env, Globals globals)
        {
            
            return env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound30 != null) ? VbSymbolTable.PendingCompound30 : (VbSymbolTable.PendingCompound30 = new Compound(VbSymbolTable.OpenAccessName, (Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound29 != null) ? VbSymbolTable.PendingCompound29 : (VbSymbolTable.PendingCompound29 = new Compound(VbSymbolTable.ReadWriteAccessName, (Compound)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// PendingCompound36 supplies the first element here and in the next two bodies; only the
        /// second Compound varies, here PendingCompound31.
        /// </summary>
        public Flowable PairedCrossPairsInner(Environment env, Globals globals)
        {
            
            return env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound36 != null) ? VbSymbolTable.PendingCompound36 : (VbSymbolTable.PendingCompound36 = new Compound(VbSymbolTable.OpenModeName, (Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound31 != null) ? VbSymbolTable.PendingCompound31 : (VbSymbolTable.PendingCompound31 = new Compound(VbSymbolTable.RandomModeName, (Compound)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// The second element comes from PendingCompound32; the rest matches PairedCrossPairsInner.
        /// </summary>
        public Flowable PairedCrossPairsSwapped(Environment env, Globals globals)
        {
            
            return env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound36 != null) ? VbSymbolTable.PendingCompound36 : (VbSymbolTable.PendingCompound36 = new Compound(VbSymbolTable.OpenModeName, (Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound32 != null) ? VbSymbolTable.PendingCompound32 : (VbSymbolTable.PendingCompound32 = new Compound(VbSymbolTable.BinaryModeName, (Compound)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// The second element comes from PendingCompound33; the rest matches PairedCrossPairsInner.
        /// </summary>
        public Flowable PairedCrossPairsSwappedInner(Environment env, Globals globals)
        {
            
            return env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound36 != null) ? VbSymbolTable.PendingCompound36 : (VbSymbolTable.PendingCompound36 = new Compound(VbSymbolTable.OpenModeName, (Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(((Compound)((VbSymbolTable.PendingCompound33 != null) ? VbSymbolTable.PendingCompound33 : (VbSymbolTable.PendingCompound33 = new Compound(VbSymbolTable.AppendModeName, (Compound)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }
        /// <summary>
        /// Chooses the body in apply and is copied as is by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// As in CrossProductAtom, globals is accepted but not kept.
        /// </summary>
        public PairedCrossProductAtom(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Mirrors CrossProductAtom.apply: 3 runs the outer body, 2 the inner, 1 the swapped, 0 the
        /// swapped inner; other ids return null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable vv = null;
            Flowable ss = null;
            
            switch (closureid)
            {
                
                // The frame comes from PairFrame.nil because these bodies bind no arguments.
                case 3: if (args == Compound.nil) { 
                    
                    
                    PairFrame call = PairFrame.nil;
                    vv = PairedCrossPairsOuter(env.adjoin((Frame)call.getHead()), globals);
                } else {ss = KStream.theEmptyStream;} break;
                case 2: if (args == Compound.nil) { 
                    
                    
                    PairFrame call = PairFrame.nil;
                    vv = PairedCrossPairsInner(env.adjoin((Frame)call.getHead()), globals);
                } else {ss = KStream.theEmptyStream;} break;
                case 1: if (args == Compound.nil) { 
                    
                    
                    PairFrame call = PairFrame.nil;
                    vv = PairedCrossPairsSwapped(env.adjoin((Frame)call.getHead()), globals);
                } else {ss = KStream.theEmptyStream;} break;
                case 0: if (args == Compound.nil) { 
                    
                    
                    PairFrame call = PairFrame.nil;
                    vv = PairedCrossPairsSwappedInner(env.adjoin((Frame)call.getHead()), globals);
                } else {ss = KStream.theEmptyStream;} break;
            }
            // Only non-empty args reach this branch, and the result then depends on exp alone, not
            // on closureid.
            if (ss==KStream.theEmptyStream)
            { if ((exp == PrintSymbols.CallXOperatorKeyword)) {vv = KStream.theEmptyStream;} else { if((exp is SymbolAtom)) { vv = exp; } else { throw new OutOfTheLanguageException(exp); } } }
            return vv;
        }
        /// <summary>
        /// Copies keep the id and use the new env; globals is null because the constructor never
        /// reads it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            
            return new PairedCrossProductAtom(closureid, env, null);
        }
    }
}
