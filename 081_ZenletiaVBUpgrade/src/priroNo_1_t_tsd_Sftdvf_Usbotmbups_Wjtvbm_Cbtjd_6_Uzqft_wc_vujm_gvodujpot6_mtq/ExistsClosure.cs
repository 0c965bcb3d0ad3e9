/*
 * Implements a one-argument predicate for the evaluator. apply binds the argument as FontExpr in a
 * new frame adjoined to the closure environment, then EvaluateBody runs checks in order: IsOleFont
 * and IsToActiveX must return non-false, and the argument must be a DotTag form with two operands.
 * The answer is then the negation of a TypeInherits test on the item's type, and any earlier
 * failed check yields FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
    /// <summary>
    /// Closure atom whose body is chosen by closureid; getcopy rebinds it to another environment.
    /// </summary>
    [Serializable]
    public class ExistsClosure : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for exactly one argument. Nil, or a list with a second element, yields the
        /// empty stream, which apply treats as a binding failure. For the list (x), the frame binds
        /// FontExpr to x.
        /// </summary>
        public Flowable BindArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(SymbolCatalog.FontExpr, (Flowable)exp.car));
            return frame;
        }
        public Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The checks short-circuit, so each later test sees only arguments that passed the
            // earlier ones.
            if(env.lookupVariable(SymbolCatalog.IsOleFont).apply(env.lookupVariable(SymbolCatalog.FontExpr).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
				if(env.lookupVariable(SymbolCatalog.IsToActiveX).apply(env.lookupVariable(SymbolCatalog.FontExpr).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
					if(HasMatch(env, globals).getHead() != Globals.FALSE) {
						// Returns TRUE only when TypeInherits returns FALSE. The two IdTag
						// argument lists are built on first use and cached in VisualBasicNameTable
						// fields.
						return env.lookupVariable(SymbolCatalog.TypeInherits).apply(MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(MUtils.the_sexecuting(SymbolCatalog.Item, env.lookupVariable(SymbolCatalog.FontExpr)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TypeDotTag).apply(env.lookupVariable(SymbolCatalog.IdTag).apply(VisualBasicNameTable.z1201239 ?? (VisualBasicNameTable.z1201239 = new Compound(VisualBasicNameTable.m201238, Compound.nil))  , null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdTag).apply(VisualBasicNameTable.z1201241 ?? (VisualBasicNameTable.z1201241 = new Compound(VisualBasicNameTable.m201240, Compound.nil))  , null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
					} else {
						return Globals.FALSE;
					}
				} else {
					return Globals.FALSE;
				}
			} else {
				return Globals.FALSE;
			}
        }
        /// <summary>
        /// Matches from an empty frame and reports only success or failure; the resulting frame is
        /// discarded.
        /// </summary>
        public Flowable HasMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolCatalog.FontExpr).getHead();
			Flowable _tmp  = null;
			Frame cframe = PairFrame.nil;
			if ((_tmp = MatchExpression(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				return Globals.TRUE;
			}
			_tmp = PairFrame.nil;
			return Globals.FALSE;
        }
        public Flowable MatchExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfeFunctorCheckExpression gives null unless exp is headed by DotTag; otherwise
			// matching continues on the operands after the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotTag)) != null) {
				return CheckPairLength((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts exactly two operands, e.g. a DotTag form with operands a and b, and returns the
		/// incoming frame unchanged.
		/// </summary>
		public Flowable CheckPairLength(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
        /// <summary>
        /// Selects the body that apply runs; only 0 has a case.
        /// </summary>
        public int closureid = 0;

        public ExistsClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable _tmp = null;
            Flowable tmpcond = null;
            switch(closureid)
            {
                case 0:
                    // The empty stream here means the argument count was wrong.
                    tmpcond = BindArguments(args, env, globals);
                    if(tmpcond != KStream.theEmptyStream)
                    {
                        _tmp = EvaluateBody(env.adjoin(tmpcond.getHead() as Frame), globals);
                    }
                    break;
            }
            // After a failed binding, the result depends on exp. CallXOperator gives the empty
            // stream, any other symbol is returned as is, and anything else raises
            // OutOfTheLanguageException.
            if(tmpcond != KStream.theEmptyStream)
            {
                return _tmp;
            }
            else if(exp == SymbolCatalog.CallXOperator)
            {
                return KStream.theEmptyStream;
            }
            else if(exp is SymbolAtom)
            {
                return exp;
            }
            throw new OutOfTheLanguageException(exp);        
            
        }
        /// <summary>
        /// Copies keep the same closureid. The constructor does not use globals, so null is passed.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { return new ExistsClosure(closureid, env, null); }
    }
}
