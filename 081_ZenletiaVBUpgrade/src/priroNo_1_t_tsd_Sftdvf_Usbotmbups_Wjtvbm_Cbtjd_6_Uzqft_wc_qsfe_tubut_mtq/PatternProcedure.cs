/*
 * Implements a compiled pattern-matching closure that recognizes and rebuilds a VB Open statement,
 * with closureid choosing one of three behaviors. With closureid 0, apply matches the argument
 * list into a frame binding Path, Handler and Rec, then copies those into Pathname, HandleName and
 * Reclength. Under Callxoperator that copying instead runs through call label 0 over the frame
 * stream. With closureid 2 and no arguments, BuildOpenStatement assembles the rewritten open call,
 * chaining its segment-presence tests through call labels 2 and 1. Closureid 1 with no arguments
 * yields the OpenStatement keyword atom, and a failed match becomes an empty stream, the unchanged
 * symbol, or an exception, depending on exp.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
    [Serializable()]
    public class PatternProcedure : ClosureAtom
    {
        /// <summary>
        /// Selects which branch apply runs (0, 1 or 2) and is carried into copies by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the id and the environment handed to the base
        /// class are kept.
        /// </summary>
        public PatternProcedure(int cid,Environment env,Globals globals)
        : base(env)
        {
             closureid = cid;
        }
        #region apply
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable r = null;
            Flowable var = null;

            switch (closureid)
            {
                case 0:
                    // An argument list with fewer than two elements yields the empty stream;
                    // otherwise var holds the frame of pattern bindings.
                    var = MatchArguments((Compound)args,env,globals);
                    if (var != KStream.theEmptyStream)
                    {
                        // Outside Callxoperator only the head frame is used at once; under
                        // Callxoperator each frame goes through call label 0, which does the same
                        // adjoin-and-assign.
                        if (exp != VbSymbols.Callxoperator)
                        {
                            r = AssignArguments(env.adjoin((Frame)var.getHead()),globals);
                        }
                        else
                        {
                            r = var.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
                        }
                    }
                        break;
                case 2:

                    // Cases 1 and 2 match only an empty argument list; any argument makes the
                    // match fail.
                    if (args == Compound.nil)
                    {
                        var = PairFrame.nil;
                        r = OpenAction(env.adjoin((Frame)var.getHead()), globals);
                    }
                    else
                    {
                        var = KStream.theEmptyStream;
                    }

                    break;
                case 1:

                    if (args == Compound.nil)
                    {
                        var = PairFrame.nil;
                        r = GetOpenStatement(env.adjoin((Frame)var.getHead()), globals);
                    }
                    else
                    {
                        var = KStream.theEmptyStream;
                    }

                    break;
            }

            // On failure, Callxoperator gets the empty stream, a bare symbol is returned
            // unchanged, and any other expression is rejected as outside the language.
            if (var == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == VbSymbols.Callxoperator)
                {
                    r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    r = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return r;
        }
        #endregion
        
        #region call
        /// <summary>
        /// Dispatches continuations made with GenericInternalFunction: label 0 from apply, label 2
        /// from BuildOpenStatement, label 1 from CheckRecLengthCondition. Label 0 reads globals at
        /// index 0, while labels 1 and 2 read the environment and then globals.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg)
        {
        Flowable r = null;
            switch (label)
            {
                case 1:                                        
                    r = NegateCondition(arg, (Environment)state[0], (Globals)state[1]);
                                       
                    break;
                case 2:

                    r = CheckRecLengthCondition(arg, (Environment)state[0], (Globals)state[1]);

                    break;
                case 0:
                    Environment xa1 = env.adjoin((Frame)arg.getHead());
                    r = AssignArguments(xa1, (Globals)state[0]);

                    break;
            }
            return r;
        }
        #endregion
        #region getcopy
        public override ClosureAtom getcopy(Environment env)
        {
            // Globals is passed as null, which the constructor ignores.
            return new PatternProcedure(this.closureid,env,null);
        }
        #endregion

        #region Internal Methods
        public Flowable OpenAction(Environment env,Globals globals)
        {
            return BuildOpenStatement(env,globals);
        }
        public Flowable BuildOpenStatement(Environment env,Globals globals)
        {
            {
                // Rest is handed to GetOtherArgs as its argument list, and the result is forced
                // only for its effects; its value is discarded.
                env.lookupVariable(VbSymbols.GetOtherArgs).apply(env.lookupVariable(VbSymbols.Rest).crossAppend(Compound.nil),null,globals).forceAllSolutions();
                SymbolAtom a = VbSymbols.FileModifiers;
                Flowable b = env.lookupVariable(VbSymbols.SegmentFlatten);
                Flowable c = env.lookupVariable(VbSymbols.Segment);
                Flowable d;
                // d is TRUE exactly when the Lock segment is not empty.
                if (((env.lookupVariable(VbSymbols.EmptySegment).apply(env.lookupVariable(VbSymbols.Lock).crossCons(Compound.nil),null,globals)).getHead()) !=Globals.FALSE) {d=Globals.FALSE;}
                else {d=Globals.TRUE;}
                // The condition chained through labels 2 and 1 is true when Lock or Reclength is
                // non-empty. e becomes the AmpNothing placeholder only when that holds and Access
                // is empty; otherwise it is Access. For example, with empty Access and Lock but a
                // Reclength present, e is the placeholder.
                Flowable e = ((((d.flatmap(new GenericInternalFunction(this,2,new object[]{env, globals}))).getHead()) ==Globals.FALSE ? Globals.FALSE : env.lookupVariable(VbSymbols.EmptySegment).apply(env.lookupVariable(VbSymbols.Access).crossCons(Compound.nil),null,globals)).getHead()) ==Globals.FALSE ? env.lookupVariable(VbSymbols.Access) : env.lookupVariable(VbSymbols.AmpNothing).apply(Compound.nil,null,globals);
                Flowable f;
                if (((env.lookupVariable(VbSymbols.EmptySegment).apply(env.lookupVariable(VbSymbols.Reclength).crossCons(Compound.nil),null,globals)).getHead()) !=Globals.FALSE) {f=Globals.FALSE;}
                else {f=Globals.TRUE;}
                // Likewise, g is the placeholder only when Reclength is non-empty and Lock is
                // empty, so a later modifier keeps its position; otherwise g is Lock.
                Flowable g = (((f.getHead()) ==Globals.FALSE ? Globals.FALSE : env.lookupVariable(VbSymbols.EmptySegment).apply(env.lookupVariable(VbSymbols.Lock).crossCons(Compound.nil),null,globals)).getHead()) ==Globals.FALSE ? env.lookupVariable(VbSymbols.Lock) : env.lookupVariable(VbSymbols.AmpNothing).apply(Compound.nil,null,globals);
                ((Sexp)env.defineVariable(a, b.apply(c.apply(e.crossCons(g.crossCons(env.lookupVariable(VbSymbols.Reclength).crossAppend(Compound.nil))),null,globals).crossCons(Compound.nil),null,globals))).forceAllSolutions();

                // FileModifiers is defined just above from Access, Lock and Reclength flattened
                // into one segment, and that definition is forced before this lookup. Here it is
                // wrapped in ArrowRes and attached with crossAppend after the Pathname, Mode and
                // HandleName arguments, with Pathname typed by AmpString and HandleName by
                // AmpLong.
                return (env.lookupVariable(VbSymbols.ColonVbOpen).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpString).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(VbSymbols.Pathname).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Mode).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(VbSymbols.ForceType).apply((env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil,null,globals)).crossCons(env.lookupVariable(VbSymbols.HandleName).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply((env.lookupVariable(VbSymbols.FileModifiers)).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil)))),null,globals));
            }
        }

        // called as an action argument to three-armed expressions
        public Flowable CheckRecLengthCondition(Sexp arg,Environment env,Globals globals)
        {
            // Both condition actions accept only a constant: a symbolic value cannot be decided
            // here and raises an error.
            if (arg.symbolicP() == true)
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            // A false Lock test falls through to testing whether Reclength is non-empty; a true
            // one short-circuits and is returned as is.
            if (arg == Globals.FALSE)
            {
                Flowable var;
                if (((env.lookupVariable(VbSymbols.EmptySegment).apply(env.lookupVariable(VbSymbols.Reclength).crossCons(Compound.nil),null,globals)).getHead()) != Globals.FALSE){var = Globals.FALSE;}
                else {var = Globals.TRUE;}
                return (var).flatmap(new GenericInternalFunction(this,1,new object[]{env,globals}));
            }
            else
            {
                return arg;
            }
        }

        // called as an action argument to three-armed expressions
        public Flowable NegateCondition(Sexp arg,Environment env,Globals globals)
        {
            if (arg.symbolicP() == true)
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            // Maps FALSE to FALSE and passes any other constant through, so it ends the chain with
            // the Reclength test result.
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Ignores its environment and returns the shared keyword atom.
        /// </summary>
        public Flowable GetOpenStatement(Environment env,Globals globals)
        {
            return VbKeywordAtoms.OpenStatement;
        }

        public Flowable MatchArguments(Compound exp,Environment env,Globals globals)
        {
            // Example: arguments (p h 4 5) bind Path to p, Handler to h and Rec to a segment of (4
            // 5), while arguments (p) fail with the empty stream.
            Frame columnframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                columnframe = columnframe.addBinding(new Binding(VbSymbols.Path,((Flowable)(exp.car)))); exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                columnframe = columnframe.addBinding(new Binding(VbSymbols.Handler,((Flowable)(exp.car)))); exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
           
			// Whatever remains, including nothing, becomes the Rec segment, so two arguments are
			// the minimum and there is no maximum.
			return BindRecSegment(exp, exp, columnframe,env,globals);
        }

        public Flowable BindRecSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            // Returns the extended frame itself as the match result, and apply casts its getHead()
            // to Frame.
            return cframe = cframe.addBinding(new Binding(VbSymbols.Rec,((Flowable)new SegmentAtom(exp,Compound.nil))));
        }

        public Flowable AssignArguments(Environment env,Globals globals)
        {
            // The pattern variables are read from the adjoined frame and copied with setVariable.
            // The first two updates are forced in order, while the last is returned unforced for
            // the caller to consume.
            Flowable xa2 = env.setVariable(VbSymbols.Pathname,env.lookupVariable(VbSymbols.Path));
            xa2.forceAllSolutions();
            Flowable xa3 = env.setVariable(VbSymbols.HandleName,env.lookupVariable(VbSymbols.Handler));
            xa3.forceAllSolutions();
            return env.setVariable(VbSymbols.Reclength,env.lookupVariable(VbSymbols.Rec));
        }
        #endregion
    }
}
