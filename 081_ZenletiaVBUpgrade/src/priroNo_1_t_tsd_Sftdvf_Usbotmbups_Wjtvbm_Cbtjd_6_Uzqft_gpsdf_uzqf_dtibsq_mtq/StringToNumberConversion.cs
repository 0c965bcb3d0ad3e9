/*
 * Matches a three-element argument list against one of four fixed patterns, chosen by closureid,
 * and builds a nested funcall expression from the match. Each pattern needs three things: a first
 * element that passes WfeHelper's check against one type symbol (Double, Single, Long or Integer),
 * a second that passes the check against StringTypeSymbol, and exactly one more element, which is
 * bound to ExprSymbol in a fresh frame. Matching is chained with flatmap over streams of frames.
 * Each next step is resumed through call, whose integer label picks the method to run. apply then
 * adjoins a matched frame to the closure's environment and wraps funcall, id and toRes lookups
 * around the method symbols cached in ConversionSymbols. When nothing matches, a symbol expression
 * is returned as is, and any other non-CallX expression raises OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq {
    /// <summary>
    /// Closure atom whose whole behaviour is in apply and call. Instances differ only in closureid
    /// and in the environment given to the base constructor, and getcopy keeps the first while
    /// replacing the second.
    /// </summary>
    [System.Serializable()]
	public class StringToNumberConversion : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Selects the pattern in apply: 3 expects the Double type symbol first, 2 Single, 1 Long
		/// and 0 Integer. A value outside 0 to 3 matches no case of the switch, so no matching is
		/// attempted.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored. Only cid is kept here, and env goes to the base
		/// class, where apply, call and the compose methods later read it as env.
		/// </summary>
		public StringToNumberConversion(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the pattern for closureid on args and, on a match, builds the result in the closure
		/// environment extended with the matched frame. exp is compared by reference with
		/// CallXOperatorSymbol. When it is that symbol, every matching frame becomes a result
		/// through flatmap; otherwise only the first frame is used. Example with closureid 1 and
		/// args (L, S, e), where L passes the Long check and S the String check: tmp holds a frame
		/// binding ExprSymbol to e, and the result is the ConvertToInt32 call wrapped around the
		/// DoubleParse call on toRes(e).
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Stays null unless one of the branches below assigns it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			switch (closureid) {
				// Pattern (Double type, String type, expr), finished by ComposeNilCall.
				case 3:
					// An empty stream here means args did not fit the pattern, for example a list
					// that is too short, too long, or has a wrong first or second element.
					tmp = this.EvaluateSequence(args, env, globals);
					// Only a non-empty match builds a result here; the empty case is handled after
					// the switch.
					if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// Outside a CallX operator position only the head frame is used, so any
						// later matches in the stream are ignored.
						if (exp != TranslationSymbols.CallXOperatorSymbol) {
							// adjoin puts the frame's ExprSymbol binding in front of the closure
							// environment, so the lookupVariable calls inside ComposeNilCall can
							// find it.
							temp_res = this.ComposeNilCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
						} else {
							// Label 11 in call does the same adjoin-and-compose for each frame of
							// tmp. globals travels in the state array because call has no globals
							// parameter.
							temp_res = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {globals}));
						}
					}
					break;
				// Pattern (Single type, String type, expr), finished by ComposeEnvNilCall.
				case 2:
					tmp = this.EvaluateOperands(args, env, globals);
					if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// As in case 3, a non-CallX position uses only the first matching frame.
						if (exp != TranslationSymbols.CallXOperatorSymbol) {
							temp_res = this.ComposeEnvNilCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
						} else {
							// Label 8 in call adjoins each frame and runs ComposeEnvNilCall on it.
							temp_res = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {globals}));
						}
					}
					break;
				// Pattern (Long type, String type, expr), whose result nests two conversion calls.
				case 1:
					tmp = this.EvaluateTerms(args, env, globals);
					if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if (exp != TranslationSymbols.CallXOperatorSymbol) {
							temp_res = this.ComposeCrossCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
						} else {
							// Label 5 in call adjoins each frame and runs ComposeCrossCall on it.
							temp_res = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {globals}));
						}
					}
					break;
				// Pattern (Integer type, String type, expr). Its result also depends on
				// IncVarSizeSymbol in the adjoined environment.
				case 0:
					tmp = this.EvaluateArgs(args, env, globals);
					if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if (exp != TranslationSymbols.CallXOperatorSymbol) {
							// BuildConditional reads both ExprSymbol and IncVarSizeSymbol from
							// this adjoined environment.
							temp_res = this.BuildConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
						} else {
							// Label 2 in call adjoins each frame and runs BuildConditional on it.
							temp_res = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals}));
						}
					}
					break;
			}
			// This test also runs after a successful match, but then tmp is non-empty and temp_res
			// keeps the value built above.
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// In a CallX position a failed match yields the empty stream instead of an error.
				if (exp == TranslationSymbols.CallXOperatorSymbol) {
					temp_res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					// A bare symbol that fits no pattern is passed through unchanged.
					temp_res = exp;
				} else {
                    // Any other expression that fits no pattern raises, carrying the expression
                    // itself.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
			}
			return temp_res;
		}
		
		/// <summary>
		/// Rebinds the same rule to a new environment. globals is passed as null, which the
		/// constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq.StringToNumberConversion(this.closureid, env, null);
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects created in this class.
		/// The label fixed at construction picks the method, state holds the values captured then,
		/// and arg is the element flatmap passes in. Labels come in groups of three per pattern: 0
		/// to 2 for closureid 0, 3 to 5 for 1, 6 to 8 for 2, and 9 to 11 for 3. Within each group
		/// the lowest label adds the ExprSymbol binding, the middle one matches the String element,
		/// and the highest composes the result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
				case 11:
					// The adjoined environment passes through the shared static
					// InternalFunction.addjoinresult, which every such label overwrites, so its
					// value is only meaningful right after this assignment. The environment
					// extended is this closure's env, not one taken from state.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// state[0] is the globals packed by apply for label 11.
					result = this.ComposeNilCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 10:
					// state is (rest of args, env, globals) as packed by EvaluateSequence, and arg
					// is the frame produced by the Double check.
					result = this.BindFrameSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 9:
					// arg is the frame after the String element matched. state[0] is what remains
					// of args, which must be exactly one element.
					result = this.AddSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 8:
					// Same adjoin-then-compose step as label 11, but for the Single pattern.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = this.ComposeEnvNilCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 7:
					// Continues the Single pattern with the second element; arg is the frame from
					// the Single check.
					result = this.EvaluateOperandsTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 6:
					// Binds the last remaining element of the Single pattern.
					result = this.AddOperandBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 5:
					// Same adjoin-then-compose step for the Long pattern.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = this.ComposeCrossCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 4:
					// Continues the Long pattern with the second element.
					result = this.EvaluateTermsTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 3:
					// Binds the last remaining element of the Long pattern.
					result = this.AddTermBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 2:
					// Same adjoin-then-compose step for the Integer pattern; BuildConditional
					// needs the adjoined environment to read IncVarSizeSymbol.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = this.BuildConditional(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 1:
					// Continues the Integer pattern with the second element.
					result = this.EvaluateArgsTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 0:
					// Binds the last remaining element of the Integer pattern.
					result = this.AddArgBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			// Stays null for a label outside 0 to 11.
			return result;
		}
		
		/// <summary>
		/// Starts from the empty PairFrame and checks the first element against DoubleTypeSymbol;
		/// label 10 then continues with the rest of the list. An empty args list gives the empty
		/// stream. Example: (D, S, e) runs MatchFirstBinding(D), which yields the frame, then
		/// BindFrameSequence((S e)), then AddSingleBinding((e)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchFirstBinding(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {exp.cdr, env, globals}));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Second step of the Double pattern. exp is the list after the first element, and a list
		/// with nothing left fails. Label 9 passes exp.cdr on to AddSingleBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchBindingList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals}));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when exactly one element remains: (e) binds ExprSymbol to e, while () or
		/// (e f) give the empty stream. The frame returned by addBinding is itself returned as the
		/// result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ExprSymbol, exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null on failure. On success its result is cast to
		/// Compound, and only its cdr is inspected further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StringTypeSymbol)) != null) {
				return this.FinishBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The checked element must have nothing after its head. Any trailing item rejects the
		/// match, and no binding is taken from it, so cframe passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First check of the Double pattern, run against DoubleTypeSymbol with the same
		/// null-on-failure contract as MatchBindingList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DoubleTypeSymbol)) != null) {
				return this.FinishFirstBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the Double-checked element to have nothing after its head; otherwise the match
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds funcall(id(DoubleParseMethod), toRes(expr)). Each name is looked up in env, so
		/// env must already hold the frame from AddSingleBinding. The one-element compound around
		/// DoubleParseMethod is built on first use and kept in ConversionSymbols.CachedCompound14,
		/// which ComposeCrossCall and BuildConditional also reuse. Each apply receives null as its
		/// exp argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeNilCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound14 ?? (ConversionSymbols.CachedCompound14 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ConversionSymbols.DoubleParseMethod, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Starts the Single pattern from the empty PairFrame. The head must pass the
		/// SingleTypeSymbol check, and label 7 continues with the rest; an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchOperandHead(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {exp.cdr, env, globals}));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Second step of the Single pattern: the String check on the next element, with label 6
		/// binding what remains.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchOperandFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same single-element rule as AddSingleBinding: exactly one remaining element is bound to
		/// ExprSymbol, and any other count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddOperandBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ExprSymbol, exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// String check for the Single pattern's second element; null from the helper means no
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StringTypeSymbol)) != null) {
				return this.FinishOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The String-checked element must have nothing after its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// SingleTypeSymbol check on the first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.SingleTypeSymbol)) != null) {
				return this.FinishOperandHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Single-checked element must have nothing after its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishOperandHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same shape as ComposeNilCall, but the method symbol is SingleParseMethod, cached in
		/// ConversionSymbols.CachedCompound05: funcall(id(SingleParseMethod), toRes(expr)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeEnvNilCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound05 ?? (ConversionSymbols.CachedCompound05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ConversionSymbols.SingleParseMethod, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Starts the Long pattern from the empty PairFrame. The head must pass the LongTypeSymbol
		/// check, and label 4 continues with the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchTermHead(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Second step of the Long pattern: the String check, with label 3 binding the last
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchTermFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the only remaining element to ExprSymbol; zero or two or more remaining elements
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTermBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ExprSymbol, exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// String check for the Long pattern's second element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StringTypeSymbol)) != null) {
				return this.FinishTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The String-checked element must have nothing after its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// LongTypeSymbol check on the first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.LongTypeSymbol)) != null) {
				return this.FinishTermHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Long-checked element must have nothing after its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishTermHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds two nested calls: the inner one equals ComposeNilCall's
		/// funcall(id(DoubleParseMethod), toRes(expr)), and the outer is
		/// funcall(id(ConvertToInt32Method), inner). The inner result is crossConsed with nil, so
		/// it becomes the outer call's only argument after the method. The ConvertToInt32Method
		/// compound is cached in CachedCompound11, which BuildConditional shares.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeCrossCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound11 ?? (ConversionSymbols.CachedCompound11 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ConversionSymbols.ConvertToInt32Method, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound14 ?? (ConversionSymbols.CachedCompound14 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ConversionSymbols.DoubleParseMethod, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Starts the Integer pattern from the empty PairFrame. The head must pass the
		/// IntegerTypeSymbol check, and label 1 continues with the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchArgHead(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Second step of the Integer pattern: the String check, with label 0 binding the last
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchArgFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the only remaining element to ExprSymbol; any other count of remaining elements
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddArgBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ExprSymbol, exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// String check for the Integer pattern's second element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StringTypeSymbol)) != null) {
				return this.FinishArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The String-checked element must have nothing after its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// IntegerTypeSymbol check on the first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.IntegerTypeSymbol)) != null) {
				return this.FinishArgHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Integer-checked element must have nothing after its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishArgHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Picks the outer conversion from IncVarSizeSymbol in env. Both branches wrap the same
		/// inner funcall(id(DoubleParseMethod), toRes(expr)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Compares the head of the looked-up value with Globals.FALSE by reference. Any other
			// head picks ConvertToInt32Method, giving the same expression as ComposeCrossCall.
			if (env.lookupVariable(TranslationSymbols.IncVarSizeSymbol).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound11 ?? (ConversionSymbols.CachedCompound11 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ConversionSymbols.ConvertToInt32Method, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound14 ?? (ConversionSymbols.CachedCompound14 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ConversionSymbols.DoubleParseMethod, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			} else {
				// Reached when the head is Globals.FALSE. Only the outer method differs,
				// ConvertToInt16Method, cached in CachedCompound12.
				return env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound12 ?? (ConversionSymbols.CachedCompound12 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ConversionSymbols.ConvertToInt16Method, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound14 ?? (ConversionSymbols.CachedCompound14 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ConversionSymbols.DoubleParseMethod, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}
	}
}
