/*
 * Implements a closure whose apply runs one of three bodies over its captured environment, chosen
 * by the closureid given at construction. Each body pairs a binder with an evaluator. The binder
 * checks the argument count and returns a frame binding the arguments to fixed symbols, or the
 * empty stream on a mismatch. The evaluator then runs in the environment extended by that frame.
 * Id 2 registers a file name and an import path, id 1 builds a nested call expression, and id 0
 * picks a helper text from a type check.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// Copies for another environment are made through getcopy, which keeps the same closureid.
    /// </summary>
    [Serializable]
    public class SpecialFormClosure : ClosureAtom
    {
        public Flowable BindOperandPair(Compound exp, Environment env, Globals globals)
        {
            // Needs exactly two arguments: in ("a" "b"), "a" binds to FileNameSymbol and "b" to
            // ImportPathSymbol, while one or three arguments give the empty stream.
            Frame t = PairFrame.nil;
            if (exp.Length() == 2)
            {
                t = t.addBinding(new Binding(CompilerSymbols.FileNameSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                t = t.addBinding(new Binding(CompilerSymbols.ImportPathSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return t;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable RunPairedEffects(Environment env, Globals globals)
        {
            // forceAllSolutions runs each call at once, so the support code is added before the
            // import and both happen before nil is returned.
            MUtils.the_sexecuting(CompilerSymbols.AddSupportCodeSymbol, env.lookupVariable(CompilerSymbols.HelpersSymbol)).apply(env.lookupVariable(CompilerSymbols.FileNameSymbol).crossCons(Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(CompilerSymbols.AddImportSymbol).apply(env.lookupVariable(CompilerSymbols.ImportPathSymbol).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return Compound.nil;
        }

        public Flowable BindSecondOperandPair(Compound exp, Environment env, Globals globals)
        {
            // Same two-argument check as BindOperandPair, but the first argument binds to
            // ScKeySymbol and the second to FormSymbol.
            Frame t = PairFrame.nil;
            if (exp.Length() == 2)
            {
                t = t.addBinding(new Binding(CompilerSymbols.ScKeySymbol, (Flowable) exp.car));
                exp = exp.cdr;
                t = t.addBinding(new Binding(CompilerSymbols.FormSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return t;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateCombinedExpression(Environment env, Globals globals)
        {
            // Built from the inside out: GetClassRef on the ScKey value feeds the Constructor
            // keyword, paired with Param on the Form value for New. That result, with Id applied
            // to a one-element list holding PrintText, goes to Dot, and Funcall wraps it all. The
            // list is created once and cached in StringConstants.UnusedCompound.
            return env.lookupVariable(CompilerSymbols.FuncallKeywordSymbol).apply(env.lookupVariable(CompilerSymbols.DotKeywordSymbol).apply(env.lookupVariable(CompilerSymbols.NewKeywordSymbol).apply(env.lookupVariable(CompilerSymbols.ConstructorKeywordSymbol).apply(MUtils.the_sexecuting(CompilerSymbols.GetClassRefSymbol, env.lookupVariable(CompilerSymbols.HelpersSymbol)).apply(env.lookupVariable(CompilerSymbols.ScKeySymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CompilerSymbols.ParamKeywordSymbol).apply(env.lookupVariable(CompilerSymbols.FormSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(CompilerSymbols.IdKeywordSymbol).apply((StringConstants.UnusedCompound != null) ? StringConstants.UnusedCompound : StringConstants.UnusedCompound = new Compound((Sexp) StringConstants.PrintText, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
        {
            Frame t = PairFrame.nil;
            // True only for a one-element list: (x) binds x to ExprSymbol, while () and (x y) give
            // the empty stream.
            if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
            {
                t = t.addBinding(new Binding(CompilerSymbols.ExprSymbol, (Flowable) exp.car));
                return t;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Type must be defined and forced before CName, because the complete-name lookup reads the
        /// Type binding. The extends checks then try Form, CommandButton, PictureBox and Shape in
        /// that order, and the first match wins.
        /// </summary>
        public Flowable EvaluateConditionalChain(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(CompilerSymbols.TypeSymbol, MUtils.the_sexecuting(CompilerSymbols.GetTypeSymbol, env.lookupVariable(CompilerSymbols.SymbolTableSymbol)).apply(env.lookupVariable(CompilerSymbols.ExprSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(CompilerSymbols.CNameSymbol, MUtils.the_sexecuting(CompilerSymbols.GetCompleteNameSymbol, env.lookupVariable(CompilerSymbols.SymbolTableSymbol)).apply(env.lookupVariable(CompilerSymbols.TypeSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            Flowable t;
            if (MUtils.the_sexecuting(CompilerSymbols.TypeExtendsSymbol, env.lookupVariable(CompilerSymbols.SymbolTableSymbol)).apply(env.lookupVariable(CompilerSymbols.CNameSymbol).crossCons(((Sexp)StringConstants.VbFormText).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                t = StringConstants.FormHelperText;
            else if (MUtils.the_sexecuting(CompilerSymbols.TypeExtendsSymbol, env.lookupVariable(CompilerSymbols.SymbolTableSymbol)).apply(env.lookupVariable(CompilerSymbols.CNameSymbol).crossCons(((Sexp)StringConstants.VbCommandButtonText).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                t = StringConstants.CommandButtonHelperText;
            else if (MUtils.the_sexecuting(CompilerSymbols.TypeExtendsSymbol, env.lookupVariable(CompilerSymbols.SymbolTableSymbol)).apply(env.lookupVariable(CompilerSymbols.CNameSymbol).crossCons(((Sexp)StringConstants.VbPictureBoxText).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                t = StringConstants.PictureBoxHelperText;
            else if (MUtils.the_sexecuting(CompilerSymbols.TypeExtendsSymbol, env.lookupVariable(CompilerSymbols.SymbolTableSymbol)).apply(env.lookupVariable(CompilerSymbols.CNameSymbol).crossCons(((Sexp)StringConstants.VbShapeText).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                t = StringConstants.ShapeHelperText;
            else if (((Sexp) Globals.TRUE).getHead() != Globals.FALSE)
            {
                // Reached whenever none of the four extends checks succeeds, since the branch
                // above tests Globals.TRUE.
                Flowable fallback = StringConstants.ControlHelperText;
                t = fallback;
            }
            else
                t = Globals.FALSE;
            return t;
        }

        /// <summary>
        /// Selects which binder and evaluator pair apply runs. Any value other than 0, 1 or 2
        /// leaves frames and result null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;
            switch (this.closureid)
            {

                case 2:
                    frames = this.BindOperandPair(args, this.env, globals);
                    if (!(frames == KStream.theEmptyStream))
                    {
                        // The evaluator sees the argument bindings layered on the captured
                        // environment, not on the caller's.
                        result = this.RunPairedEffects(this.env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;

                case 1:
                    frames = this.BindSecondOperandPair(args, this.env, globals);
                    if (!(frames == KStream.theEmptyStream))
                    {
                        result = this.EvaluateCombinedExpression(this.env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;

                case 0:
                    frames = this.BindSingleOperand(args, this.env, globals);
                    if (!(frames == KStream.theEmptyStream))
                    {
                        result = this.EvaluateConditionalChain(this.env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;
            }
            // A failed binding does not raise an error straight away. If exp is
            // CallXOperatorSymbol the empty stream is returned, and any other symbol is returned
            // as is. Every other kind of exp throws OutOfTheLanguageException.
            if (frames == KStream.theEmptyStream)
            {
                if (exp == CompilerSymbols.CallXOperatorSymbol)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Passing null for globals is harmless because the constructor only stores cid and
            // env.
            return new SpecialFormClosure(this.closureid, env, null);
        }
    }
}
