/*
 * Applies a formula closure whose closureid picks one of four matcher and continuation pairs. Each
 * matcher turns the call arguments into a stream of frames under the captured environment. For
 * most expressions, the first frame is adjoined to that environment and passed to the paired
 * continuation; for Callxoperator, the whole stream is flat-mapped instead. When the matcher
 * yields the empty stream, the result falls back to the expression itself. getcopy rebinds the
 * same closure id to another environment.
 */
namespace Zenletia.VBUpgrade.PatternMatching3
{
    public partial class FormulaClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the matcher and continuation used by apply; only 0 to 3 match a case, and any
        /// other value leaves both locals null.
        /// </summary>
        public int closureid = 0;

        public FormulaClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
        {
            this.closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __fbl_expression = null;

            // Each case pairs a matcher that builds frames from args with a continuation run under
            // the extended environment; the cases differ only in those two methods and the number
            // given to the internal function.
            switch(this.closureid) {
              case (3):
                __fbl_expression = EvaluateList(args, this.env, globals);
                // The test is by reference against KStream.theEmptyStream, the marker this method
                // treats as no match.
                if(!(__fbl_expression == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                  if(!(exp == ParserSymbols.Callxoperator)) {
                    // Only the head frame is used on this path; it is adjoined to the captured
                    // environment, so any later frames in the stream are not consulted.
                    result = ApplyBoundCons(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__fbl_expression.getHead()), globals);
                  }
                  else {
                    // Every frame in the stream goes to the internal function, which carries this
                    // closure and globals, and flatmap combines the per-frame results into one
                    // stream.
                    result = __fbl_expression.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 77, new object[] {globals}));
                  }
                }
                break;
              case (2):
                __fbl_expression = MatchPairSequence(args, this.env, globals);
                if(!(__fbl_expression == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                  if(!(exp == ParserSymbols.Callxoperator)) {
                    result = ExecuteQuery(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__fbl_expression.getHead()), globals);
                  }
                  else {
                    result = __fbl_expression.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 57, new object[] {globals}));
                  }
                }
                break;
              case (1):
                __fbl_expression = EvaluateConjunction(args, this.env, globals);
                if(!(__fbl_expression == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                  if(!(exp == ParserSymbols.Callxoperator)) {
                    result = ApplyTemplate(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__fbl_expression.getHead()), globals);
                  }
                  else {
                    result = __fbl_expression.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 42, new object[] {globals}));
                  }
                }
                break;
              case (0):
                __fbl_expression = MatchSequence(args, this.env, globals);
                if(!(__fbl_expression == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                  if(!(exp == ParserSymbols.Callxoperator)) {
                    result = ApplySequence(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__fbl_expression.getHead()), globals);
                  }
                  else {
                    result = __fbl_expression.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {globals}));
                  }
                }
                break;
            }
            // Shared fallback for all four cases when the matcher produced no frames; a case that
            // found frames has already set result and skips this block.
            if(__fbl_expression == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // For a Callxoperator call an empty match stays the empty stream rather than the
                // operator symbol.
                if(exp == ParserSymbols.Callxoperator)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // For example, an unmatched SymbolAtom expression is returned unchanged as the
                    // result.
                    if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any other expression kind with no match is rejected, and the exception
                        // carries that expression.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a fresh closure with the same id bound to the given environment, so the copy
        /// dispatches to the same matcher and continuation; globals is passed as null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new FormulaClosure(this.closureid, env, null);
        }
    }
}
