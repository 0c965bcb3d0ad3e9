/*
 * Defines three s-expression pattern matchers, each a Property that binds itself in the given
 * environment under TwipsToPixelsExpressionSymbol and takes that symbol as its type. Matching
 * starts in smatch from the empty PairFrame. It passes through a functor check and then argument
 * checks. On success it returns that frame, and on failure KStream.theEmptyStream.
 * TypeDeclarationForm and TypeCheckForm test a two-argument form by the type of its first
 * argument. SequenceForm chains an id-form test into a rest-argument test through flatmap and its
 * call dispatcher.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures7
{
    /// <summary>
    /// Accepts a funcall form with exactly two arguments whose first has type
    /// TwipsToPixelsRefSymbol; no bindings are added, so success returns the incoming frame
    /// unchanged.
    /// </summary>
    [Serializable]
    public class TypeDeclarationForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {

        public Flowable MatchFuncall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The assignment reuses exp, so the cdr taken below is the argument list of the form
            // the functor check returned, cast to Compound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.FuncallKeywordSymbol)) != null)
            {
                return MatchFuncallArgs((Compound)exp.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFuncallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length must be exactly 2: for (a b) only a is type-checked and b is accepted as is,
            // while (a) or (a b c) yield the empty stream.
            if (!(exp.Length() != 2)
                && AMHelper.isType(RuleSymbols.TwipsToPixelsRefSymbol, exp.car, env, globals))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        public TypeDeclarationForm(Environment e, Globals g)
        {
            this.env = e;
            this.globals = g;
            this.type = RuleSymbols.TwipsToPixelsExpressionSymbol;
            // Building the form is enough to make it visible under this symbol; SequenceForm and
            // TypeCheckForm bind the same symbol in their constructors.
            this.env.defineVariable(RuleSymbols.TwipsToPixelsExpressionSymbol, this);
        }
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            Flowable res = null;
            Frame cframe0;
            // Matching begins from the empty frame, so a successful match returns PairFrame.nil
            // itself.
            cframe0 = PairFrame.nil;
            res = MatchFuncall(exp, cframe0, env, globals);
            return res;
        }
    }


    /// <summary>
    /// Accepts a funcall whose first argument is an id form naming QualifiedConvertToInt32Atom,
    /// followed by exactly one argument of type TwipsToPixelsExpressionSymbol.
    /// </summary>
    [Serializable]
    public class SequenceForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {

        public Flowable MatchFuncall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.FuncallKeywordSymbol)) != null)
            {
                return MatchFuncallArgs((Compound)exp.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFuncallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails at once, since there is no first argument to test as an
            // id form.
            if (exp != Compound.nil)
            {
                // For each frame the id match yields, flatmap invokes the GenericInternalFunction,
                // which calls back into call with label 0 and this state array; the order cdr,
                // env, globals must match the casts in call.
                return MatchIdExpression(exp.car, cframe, env, globals)
                     .flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchRestArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one remaining argument is required: for a rest list (e), e is type-checked;
            // () or (e f) fail.
            if (exp != Compound.nil
                && exp.cdr == Compound.nil
                && AMHelper.isType(RuleSymbols.TwipsToPixelsExpressionSymbol, exp.car, env, globals))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdKeywordSymbol)) != null)
            {
                return MatchIdArgs((Compound)exp.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The id form must carry a single argument that is equalp to
            // QualifiedConvertToInt32Atom.
            if (exp != Compound.nil
                && exp.cdr == Compound.nil
                && exp.car.equalp(RuleStrings.QualifiedConvertToInt32Atom))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Continuation target for flatmap: arg is a frame produced by the id match and becomes the
        /// frame for the rest-argument check; labels other than 0 leave res null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;
            switch (label)
            {
                case 0:

                    res = MatchRestArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

                    break;

            }
            return res;
        }

        public SequenceForm(Environment e, Globals g)
        {
            this.env = e;
            this.globals = g;
            this.type = RuleSymbols.TwipsToPixelsExpressionSymbol;
            this.env.defineVariable(RuleSymbols.TwipsToPixelsExpressionSymbol, this);
        }
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            Flowable res = null;
            Frame cframe0;
            cframe0 = PairFrame.nil;
            res = MatchFuncall(exp, cframe0, env, globals);
            return res;
        }
    }


    /// <summary>
    /// Same shape as TypeDeclarationForm but keyed on the cast keyword, and the first of the two
    /// arguments must have type TwipsToPixelsExpressionSymbol rather than the Ref symbol.
    /// </summary>
    [Serializable]
    public class TypeCheckForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {

        public Flowable MatchCast(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.CastKeywordSymbol)) != null)
            {
                return MatchCastArgs((Compound)exp.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchCastArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Example: (cast e t) gives the argument list (e t), length 2, so only e is
            // type-checked.
            if (!(exp.Length() != 2)
                && AMHelper.isType(RuleSymbols.TwipsToPixelsExpressionSymbol, exp.car, env, globals))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        public TypeCheckForm(Environment e, Globals g)
        {
            this.env = e;
            this.globals = g;
            this.type = RuleSymbols.TwipsToPixelsExpressionSymbol;
            this.env.defineVariable(RuleSymbols.TwipsToPixelsExpressionSymbol, this);
        }
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            Flowable res = null;
            Frame cframe0;
            cframe0 = PairFrame.nil;
            // Only cast forms are tried here; a funcall form gets the empty stream.
            res = MatchCast(exp, cframe0, env, globals);
            return res;
        }
    }
}
