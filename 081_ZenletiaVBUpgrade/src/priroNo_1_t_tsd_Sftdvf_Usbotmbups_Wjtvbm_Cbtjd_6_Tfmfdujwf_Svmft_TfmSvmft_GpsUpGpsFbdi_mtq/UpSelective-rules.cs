/*
 * Defines two pattern matchers for the rule engine and a table of symbol atoms that they and
 * related rules refer to. Each matcher is built with an environment, registers itself there under
 * its own symbol, and is driven through smatch. smatch starts from an empty frame and returns
 * either the extended frame on success or the empty stream on failure. AssignmentPattern checks an
 * assignment form one layer at a time, and each step passes the growing frame to the next.
 * RefParamMatcher binds a candidate identifier reference, then evaluates a predicate on it in an
 * environment extended with that binding, and keeps the frame only where the predicate does not
 * yield false.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GpsUpGpsFbdi_mtq
{
	// Imports Region
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	/// <summary>
	/// Each field caches the atom that SymbolTable.getSymbol returns for its name, looked up once
	/// during static initialization of the class, so matchers and frames can use the field instead
	/// of repeating the lookup.
	/// </summary>
	[System.Serializable()]
	public class Symbols 
	{
		
		
		public static SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
		
		public static SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		
		public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		
		public static SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		
		/// <summary>
		/// Frame key under which MatchBinding stores the assigned variable, so MatchArguments can
		/// later compare the first addend against it.
		/// </summary>
		public static SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		
		public static SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		
		public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		
		public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		
		public static SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		
		public static SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		
		public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		
		public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		
		public static SymbolAtom ChangeArrayItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-array-item");
		
		public static SymbolAtom EvalNewStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-new-struct");
		
		public static SymbolAtom NewStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-struct");
		
		public static SymbolAtom NewElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-elements");
		
		public static SymbolAtom NullP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		
		public static SymbolAtom ReplaceRecCloneRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-rec-clone-ref");
		
		public static SymbolAtom OldStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-struct");
		
		public static SymbolAtom SchReplaceTempFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-replace-temp-function");
		
		public static SymbolAtom Changed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changed?");
		
		public static SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
		
		public static SymbolAtom EqP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eq?");
		
		public static SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
		
		public static SymbolAtom EqualP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		
		public static SymbolAtom ArrayAccess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-access");
		
		public static SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
		
		public static SymbolAtom IsVarAssigned = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-var-asigned?");
		
		public static SymbolAtom IsStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-struct?");
		
		public static SymbolAtom Var = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
		
		public static SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		
		/// <summary>
		/// Functor that AssignmentPattern requires at the head of the whole form.
		/// </summary>
		public static SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		
		public static SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		
		public static SymbolAtom AndDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		
		public static SymbolAtom AndEqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		
		public static SymbolAtom SetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
		
		/// <summary>
		/// Key used twice by RefParamMatcher: it is bound in the match frame, and it is looked up
		/// again in the adjoined environment when the predicate runs.
		/// </summary>
		public static SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		
		public static SymbolAtom IdReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-id-reference");
		
		/// <summary>
		/// Name of the predicate that ExecuteRefCheck evaluates on the bound parameter.
		/// </summary>
		public static SymbolAtom IsRefParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-param?");
		
		public static SymbolAtom ContainsRefInsideByRefParameter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contains-ref-inside-byref-parameter?");
		
		public static SymbolAtom RefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
		
		/// <summary>
		/// Name under which RefParamMatcher registers itself in the environment.
		/// </summary>
		public static SymbolAtom RefParamByRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-ref-param-byref");
		
		public static SymbolAtom Sch2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch2");
		
		public static SymbolAtom Sch1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch1");
		
		public static SymbolAtom DeclRemovedFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rule-fortoforeac-decl-removed?*");
		
		public static SymbolAtom RemoveDeclRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selective-rule-fortoforeach-remove-decl");
		
		public static SymbolAtom PreCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-code");
		
		public static SymbolAtom El = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("el");
		
		public static SymbolAtom VName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v-name");
		
		public static SymbolAtom ItemName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item-name");
		
		public static SymbolAtom Init = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init");
		
		public static SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		
		public static SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		
		public static SymbolAtom D2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d2");
		
		public static SymbolAtom D1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d1");
		
		public static SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
		
		public static SymbolAtom DefList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
		
		public static SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		
		public static SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		
		public static SymbolAtom DefResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-result");
		
		public static SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		
		public static SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		
		public static SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
		
		public static SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		
		/// <summary>
		/// Functor that AssignmentPattern requires at the head of the assigned value.
		/// </summary>
		public static SymbolAtom PlusKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
		
		public static SymbolAtom WithThisFirstStatRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selective-rule-fortoforeach-with-this-first-stat?");
		
		public static SymbolAtom RemovedFirstStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removed-first-stat");
		
		public static SymbolAtom Statement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
		
		public static SymbolAtom Statements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements");
		
		public static SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		
		public static SymbolAtom RestoreFirstStatRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selective-rule-fortoforeach-restore-first-stat");
		
		public static SymbolAtom TypeFromArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-from-array");
		
		public static SymbolAtom TheArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-array");
		
		public static SymbolAtom CaretSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
		
		public static SymbolAtom ForKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for");
		
		public static SymbolAtom ForControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-control");
		
		public static SymbolAtom CountValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("count");
		
		public static SymbolAtom Start = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");
		
		public static SymbolAtom End = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
		
		public static SymbolAtom IncrementOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inc-opt");
		
		public static SymbolAtom NextStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("next-st");
		
		public static SymbolAtom PostCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("post-code");
		
		/// <summary>
		/// Name under which AssignmentPattern registers itself in the environment.
		/// </summary>
		public static SymbolAtom IncrementOneStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-increment-one-statement");
		
		public static SymbolAtom ConvertedFor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("converted-for");
		
		public static SymbolAtom ForeachInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("foreach-info");
		
		public static SymbolAtom SelectiveRuleForToForeach = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selective-rule-fortoforeach");
		
		public static SymbolAtom Vb6TypeFromArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-type-from-array");
		
		public static SymbolAtom Counter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("counter");
		
		public static SymbolAtom CcSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cc");
		
		public static SymbolAtom TrueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
		
		public static SymbolAtom ForElem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-elem");
		
		public static SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
		
		public static SymbolAtom GetExprRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-res");
		
		public static SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
		
		public static SymbolAtom ForEachKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-each");
		
		public static SymbolAtom IsAStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct?");
		
		public static SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		
		public static SymbolAtom VarUsedInCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-used-in-code?");
		
		public static SymbolAtom RegisterRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
		
		public static SymbolAtom RulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
		
	}
	
	/// <summary>
	/// Matches an assignment whose value adds exactly one to the same variable, for example (:= i
	/// (:+ i 1)). Every failing check returns the empty stream, and a successful match returns the
	/// frame holding x.
	/// </summary>
	[System.Serializable()]
	public class AssignmentPattern : Property
	{
		/// <summary>
		/// A null result from the functor check means the head is not :=. Otherwise the form is
		/// cast to Compound and its cdr, the argument list, is passed on.
		/// </summary>
		public Flowable MatchAssignFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AssignKeyword);
			if (!(exp == null))
			{
				return MatchBinding(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Expects an argument list of exactly two elements: the target and the value. It binds the
		/// target and hands the value to MatchPlusFunctor.
		/// </summary>
		public Flowable MatchBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				// An empty argument list has no target to bind, so the match fails before the
				// frame is extended.
				bool a = exp == Compound.nil;
				if (!a)
				{
					// addBinding returns the frame to use from here on. Later steps read x from
					// this frame, so it must be reassigned before it is passed along.
					cframe = cframe.addBinding(new Binding(Symbols.XSymbol, (Flowable) exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// Proceeds only when exactly one element remains. For (i (:+ i 1)) the remainder
				// after binding is ((:+ i 1)), whose cdr is nil, so its car is matched. (i) or (i
				// a b) fail here.
				a = exp == Compound.nil || !(exp.cdr == Compound.nil);
				if (!a)
				{
					return MatchPlusFunctor(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}

		/// <summary>
		/// Same pattern as MatchAssignFunctor, but for the :+ functor applied to the assigned
		/// value.
		/// </summary>
		public Flowable MatchPlusFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PlusKeyword);
			if (!(exp == null))
			{
				return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				// The addition must have exactly two operands, so (:+ i 1 2) or (:+ i) fails
				// before any comparison.
				bool a = !(exp.Length() == 2);
				if (!a)
				{
					// First operand must be the assigned variable.
					a = cframe.getBinding(Symbols.XSymbol).firstValue().equalp(exp.car);
					if (!a)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						// Check the increment value must be 1
						exp = exp.cdr;
						// For (:+ i 1) this checks the second operand against
						// RuleConstants.OneValue. Reversed operands, as in (:+ 1 i), already fail
						// at the previous check because 1 does not equal the bound target.
						a = exp.car.equalp(RuleConstants.OneValue);
						if (!a)
						{
							return KStream.theEmptyStream;
						}
						else
						{
							exp = exp.cdr;
							// The frame itself is the success value, with x bound to the
							// assignment target.
							return cframe;
						}
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}


		/// <summary>
		/// Stores the environment and globals, sets the matcher's type, and publishes the instance
		/// in the environment under r-increment-one-statement so rules can refer to it by name.
		/// </summary>
		public AssignmentPattern(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			type = Symbols.IncrementOneStatement;
			this.env.defineVariable(Symbols.IncrementOneStatement, this);
			
		}
		/// <summary>
		/// Every match starts from PairFrame.nil, so bindings from earlier matches never leak into
		/// this one.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = MatchAssignFunctor(exp, cframe, env, globals);
			return result;
		}
	}
	
	/// <summary>
	/// Matches an identifier reference only when the is-ref-param? predicate, evaluated on it, does
	/// not yield false.
	/// </summary>
	[System.Serializable()]
	public class RefParamMatcher : Property
	{
		/// <summary>
		/// Continuation used by ResolveRefParam when the predicate yields a stream of several
		/// values. state[0] holds the match frame, and each value is mapped to that frame or to the
		/// empty stream.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 0:
				// Any value other than Globals.FALSE counts as success, so each non-false
				// predicate result contributes one copy of the frame to the flattened stream.
				if (!(arg == Globals.FALSE))
				{
					result = (Flowable) state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			}

			return result;
		}

		/// <summary>
		/// Takes the frame from BindParamReference and filters it by the predicate result,
		/// returning the frame or the empty stream.
		/// </summary>
		public Flowable ResolveRefParam(Flowable matchresult, Environment env, Globals globals)
		{
			{
				// If there is no match return empty stream
				bool a = !(matchresult == KStream.theEmptyStream);
				if (!a)
				{
					return KStream.theEmptyStream;
				}
				Flowable result;
				result = null;
				// The frame is cast and adjoined to the environment so that lookupVariable on
				// param in ExecuteRefCheck sees the reference bound in the match frame.
				result = ExecuteRefCheck(env.adjoin(((Frame) matchresult)), globals);
				a = !(result == KStream.theEmptyStream);
				// A predicate that produced no values rejects the match.
				if (!a)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// A singleton result is checked directly: a result that is the FALSE value
					// gives the empty stream, and anything else gives the original frame.
					a = !result.isSingletonStream();
					if (!a)
					{
						a = result == Globals.FALSE;
						if (!a)
						{
							result = matchresult;
						}
						else
						{
							result = KStream.theEmptyStream;
						}
					}
					else
					{
						// Several predicate values are handled lazily through flatmap. Each value
						// goes to call with label 0, which selects the frame or the empty stream
						// for that value.
						result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Evaluates is-ref-param? with the value of param from the given environment, so it must
		/// be called with an environment that already holds that binding.
		/// </summary>
		public Flowable ExecuteRefCheck(Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(Symbols.IsRefParam,env.lookupVariable(Symbols.Param));
		}

		/// <summary>
		/// First stage of smatch. It accepts only expressions that AMHelper.isType classifies as
		/// r-id-reference and records the expression under param.
		/// </summary>
		public Flowable BindParamReference(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (AMHelper.isType(Symbols.IdReference, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(Symbols.Param, (Flowable) exp));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}


		/// <summary>
		/// Sets the type and publishes this instance in the environment under r-ref-param-byref,
		/// the same way AssignmentPattern does.
		/// </summary>
		public RefParamMatcher(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			type = Symbols.RefParamByRef;
			this.env.defineVariable(Symbols.RefParamByRef, this);
			
		}
		/// <summary>
		/// Binding happens before resolution. An expression that is not a reference yields the
		/// empty stream at the first stage, and ResolveRefParam then returns early without
		/// evaluating the predicate.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = ResolveRefParam(BindParamReference(exp, cframe, env, globals), env, globals);
			return result;
		}
	}
}
