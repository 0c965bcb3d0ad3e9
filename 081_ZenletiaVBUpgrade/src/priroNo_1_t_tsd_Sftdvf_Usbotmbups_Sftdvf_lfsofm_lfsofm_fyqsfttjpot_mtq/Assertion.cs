/*
 * Matches an expression against a constant-expression rule and yields one binding frame for each
 * way it matches. smatch starts from an empty frame. The pattern stage accepts either an IdKeyword
 * form with one argument, which binds Name, or a DotKeyword form whose two arguments are an item
 * and such an IdKeyword form, which binds Item and Name; Expr is then bound to the whole
 * expression. Each frame is tested by Run in the rule's environment extended with that frame, and
 * survives only if Expr is constant or its AmpExpr is a constant reference. Continuations are
 * dispatched by number through call, so labels 0 to 5 must stay matched to the code that creates
 * them.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq {
    [System.Serializable()]
	public class Assertion : Property {

        /// <summary>
        /// Entry point of the test stage; env must already hold Expr, which label 5 ensures by
        /// adjoining the matched frame first.
        /// </summary>
        public Flowable Run(Environment env, Globals globals) {
            return ApplyDefinition(env, globals);
        }
        
        public Flowable MatchFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return BindExpression(exp, cframe , env, globals);
        }
        
        public Flowable ApplyDefinition(Environment env, Globals globals) {
            // Defines AmpExpr from the result of applying FormatAmpExpression to Expr, forcing all
            // solutions so the definition exists before the checks below read it.
            env.defineVariable(ExpressionSymbols.AmpExpr, MUtils.the_sexecuting(ExpressionSymbols.GetExprFromRes, env.lookupVariable(ExpressionSymbols.FormatAmpExpression)).apply(env.lookupVariable(ExpressionSymbols.Expr).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            // Tests Expr with IsConstantExpressionP and sends each result to ProcessBranch through
            // label 3.
            return MUtils.the_sexecuting(ExpressionSymbols.IsConstantExpressionP, env.lookupVariable(ExpressionSymbols.Expr)).flatmap(new GenericInternalFunction(this, 3, env, globals));
        }
        
        /// <summary>
        /// A non-false result passes through unchanged; only FALSE leads to the second test, so
        /// AmpExpr is never checked for a constant expression.
        /// </summary>
        public Flowable ProcessBranch(Sexp arg, Environment env, Globals globals) {
            // A result that still holds symbols means the condition could not be decided, which is
            // raised as an error rather than treated as a failed match.
            if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}            
			if (arg == Globals.FALSE) {
                // Falls back to applying IsConstantReferenceP to AmpExpr, whose results go to
                // ProcessCondition through label 2.
                return env.lookupVariable(ExpressionSymbols.IsConstantReferenceP).apply(env.lookupVariable(ExpressionSymbols.AmpExpr).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 2, env, globals));
			}
			return arg;
        }
        
        /// <summary>
        /// Last step of the test: FALSE stays FALSE so label 5 drops the frame, and any other
        /// constant is passed on as success.
        /// </summary>
        public Flowable ProcessCondition(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				return Globals.FALSE;                
			}
			return arg;
        }
        
        /// <summary>
        /// Collects every candidate frame from ScanBindings, then label 1 adds the Expr binding to
        /// each.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable conditions = null;
			conditions = ScanBindings(exp,cframe,env,globals);
            return conditions.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));

        }
        
        public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The whole expression is bound, not just its parts, because Run tests Expr.
            cframe = cframe.addBinding(new Binding(ExpressionSymbols.Expr, exp));
            return cframe;
        }
        
        /// <summary>
        /// Both scans start from the same incoming frame, so their bindings never mix; ScanForm is
        /// wrapped in a promise under label 0 so it runs only when the merged stream asks for it.
        /// </summary>
        public Flowable ScanBindings(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;

			Flowable expr = null;

			// Initialize evaluation of expr
			expr = ScanSingle(exp,cframe,env,globals);

			Flowable result;

			// As soon as some evaluation of expression finishes, it will execute the body for each value.
			// New frames will be created based on its result and the original one.
			result = expr.interleave(new GenericPromise(this, 0, exp, frame, env,globals));

			return result;
        }
        
        public Flowable ScanForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return CheckForm(exp,cframe,env,globals); 
        }
        
        public Flowable CheckForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // For example, (DotKeyword a (IdKeyword x)) yields a frame with Item bound to a and
            // Name bound to x; if exp is not a DotKeyword form the helper gives null and no frame
            // results.
            exp = WfeHelper.wfeFunctorCheckExpression(exp,ExpressionSymbols.DotKeyword);
            if (exp != null) {
                return BindFirstPair(((Compound)exp).cdr,cframe,env,globals);
            } else {
			    return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindFirstPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Needs exactly two arguments: zero, one or three give the empty stream.
            if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.Item, exp.car));
				exp = exp.cdr;
			} else {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				return CheckSecondArgument(exp.car,cframe,env,globals);
			}
            return KStream.theEmptyStream;
        }
        
        public Flowable CheckSecondArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The second argument must itself be an IdKeyword form, matched the same way as in
            // ScanSingle.
            exp = WfeHelper.wfeFunctorCheckExpression(exp,ExpressionSymbols.IdKeyword);
            if (exp != null) {
                return BindSingleFrame(((Compound)exp).cdr,cframe,env,globals);
            } else {
			    return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Only a form with exactly one argument matches; that argument becomes Name.
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(ExpressionSymbols.Name,exp.car));            
            return cframe;
        }
        
        public Flowable ScanSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Matches a bare IdKeyword form such as (IdKeyword x), giving a frame with Name bound
            // to x.
            exp = WfeHelper.wfeFunctorCheckExpression(exp,ExpressionSymbols.IdKeyword);
            if (exp != null) {
                return BindSingleValue(((Compound)exp).cdr,cframe,env,globals);
            } else {
			    return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(ExpressionSymbols.Name,exp.car));
            
            return cframe;
        }
        
        /// <summary>
        /// Runs a continuation by its label; state holds the values captured when the
        /// GenericPromise or GenericInternalFunction was built, and arg is the value it receives: a
        /// frame for labels 1 and 5, and a test result for labels 2 to 4.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg) 
		{
            Flowable result = null;
			switch(label) {
			  case 0: result = ScanForm((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			  break;
			  case 1: result = AddExpressionBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			  break;
			  case 2: result = ProcessCondition(arg,(Environment)state[0],(Globals)state[1]);
			  break;
			  case 3: result = ProcessBranch(arg,(Environment)state[0],(Globals)state[1]);
			  break;
			  // state[0] here is the frame under test, so that frame is yielded once for every
			  // non-FALSE test result.
			  case 4: if (arg != Globals.FALSE) { result = (Flowable)state[0];
								} else { return KStream.theEmptyStream; }
			  break;
			  case 5: Flowable z_whenSometimesTrue = null;
				// Runs the test with the matched frame's bindings visible on top of the rule's
				// environment.
				z_whenSometimesTrue = Run(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
				// A single result needs no flatmap: non-FALSE keeps the frame and FALSE drops it;
				// with several results, label 4 keeps the frame once per non-FALSE result.
				if (z_whenSometimesTrue == KStream.theEmptyStream) { result = KStream.theEmptyStream;
				} else if (z_whenSometimesTrue.isSingletonStream()) { if (z_whenSometimesTrue != Globals.FALSE) { return arg;
				} result = KStream.theEmptyStream;
				} else {
								Flowable f = z_whenSometimesTrue;result = f.flatmap(new GenericInternalFunction(this,4,arg));
				} break;
				}
			  return result;

		}
        
        /// <summary>
        /// Method defines a new instance of the Property.
        /// </summary>
        /// <param name="e"> environment to use. </param>
        /// <param name="g"> globals to use. </param>
        public Assertion(Environment e, Globals g) {
            this.env = e;
            this.globals = g;
            type = ExpressionSymbols.RConstantExpression;
            // The rule registers itself under its type symbol, so another rule defined with the
            // same symbol later is tried before it.
            env.defineVariable(ExpressionSymbols.RConstantExpression,this);
        }
        
        /// <summary>
        /// Pass the S-exp to the proper match method.
        /// </summary>
        /// <param name="exp"> expression to match. </param>
        /// <param name="env"> environment to use. (for defines) </param>
        /// <param name="globals"> globals to use. </param>
        /// <returns> never null, returns an empty stream if the expression does not match. </returns>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            Flowable result = null;
            // Creates the frame to store the clauses' results.
            Frame cframe = PairFrame.nil;

            // Frames that fit the pattern but fail the constant test are dropped, so an empty
            // result means no match.
            result = MatchFrame(exp,cframe,env,globals).flatmap(new GenericInternalFunction(this, 5, env, globals));

            return result;
        }
    }
}
