/*
 * Implements four pattern-matching rewrite rules in one closure, and apply picks one by closureid.
 * Each rule matches its argument list against a fixed shape, collects variable bindings in a
 * Frame, and on success runs a body in the closure environment extended with that frame. A
 * matching step returns either a Frame, meaning one success, or KStream.theEmptyStream, meaning
 * failure. Steps that continue after a partial match are GenericInternalFunction or GenericPromise
 * objects with a numeric label and a state array, and call dispatches on that label. Alternatives
 * are merged with interleave and sequential steps are chained with flatmap.
 */
using System;
namespace Zenletia.VBUpgrade.Closures20
{
	[Serializable]
	public class QueryClosure7 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply runs. 3 uses ProcessHead and RunSolveQuery, 2 uses
		/// ProcessConjuncts and RunRuleQuery, 1 uses ProcessSegments and RunAssertQuery, and 0 uses
		/// ProcessGoals and RunQueryWithoutVars. getcopy carries it over to new instances.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid is stored here. env goes to the ClosureAtom base constructor, and apply and
		/// call later read it as this.env. globals is not kept, so getcopy can pass null for it.
		/// </summary>
		public QueryClosure7(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matcher for rule 3, which expects exactly three arguments: a scalar type, a source-type
		/// form and an expression. Example: (T (&amp;object) E) yields one frame {TargetType=T,
		/// SourceType=(&amp;object), Expression=E}. (T (&amp;object)) fails because nothing is left
		/// for Expression. (T (&amp;object) E F) fails because more than one argument remains. (X
		/// (&amp;object) E) fails if AMHelper.isType rejects X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each call starts from the empty PairFrame.nil, and each binding step uses the frame
			// that addBinding returns.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame acc = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first argument must pass AMHelper.isType against VbScalarType in the given
				// env. Otherwise the rule fails at once without looking at the other arguments.
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbScalarType, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), env, globals))
				{
					// TargetType holds the first argument itself, cast to Flowable, not a value
					// computed from it.
					acc = acc.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TargetType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// From here exp is the list that starts at the second argument.
				exp = exp.cdr;
			}
			else
			{
				// An empty argument list can never match rule 3.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// ExpandExpression can produce one frame per source-type alternative that matches,
				// each already carrying TargetType from acc.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = this.ExpandExpression(exp.car, acc, env, globals);
				// flatmap runs label 14 on every frame from ExpandExpression, with the list after
				// the second argument in its state. Only frames for which exactly one argument
				// remains reach the final stream.
				return rs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				// A single argument, the type with no source form, fails here.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Final step of rule 3, reached through call label 14 with the current frame as cframe. It
		/// binds Expression to the last argument and returns the extended frame as a single
		/// success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The test passes only for a list of exactly one element: nil fails, and any list
			// whose cdr is not nil fails. Example: (E) passes, while () and (E F) fail.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tries the second argument against the accepted source-type forms through
		/// InterleaveWithPromise. For each frame that matches, label 13 records the original
		/// argument under SourceType. The binding therefore holds the whole form, such as
		/// (&amp;variant), rather than anything the functor check returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frs = null;
			frs = this.InterleaveWithPromise(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __foResult_0 = frs;
			// state carries the unmodified exp, which is why BindExpression binds the full form.
			return __foResult_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new System.Object[]{exp, env, globals}));
		}
		/// <summary>
		/// Reached through label 13. It binds SourceType to the source form that was matched and
		/// returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SourceType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
			return cframe;
		}
		/// <summary>
		/// Alternatives for the source-type form are tried in the order (&amp;variant),
		/// (&amp;object), (&amp;any). The first is tried now by MatchThirdFunctor. The other two
		/// are wrapped in a GenericPromise with label 12, which call expands. cf keeps the incoming
		/// frame so the deferred alternatives start from the same bindings as the first one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frs = null;
			frs = this.MatchThirdFunctor(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __foResult_1 = frs;
			return __foResult_1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new System.Object[]{exp, cf, env, globals}));
		}
		/// <summary>
		/// Third source-type alternative, reached through label 11. It only forwards to the
		/// (&amp;any) check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchFirstFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Second source-type alternative, reached through label 12. It forwards to the
		/// (&amp;object) check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSecondFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts exp when WfeHelper.wfeFunctorCheckExpression returns non-null for the functor
		/// AmpAny. The returned value is then read as a compound whose cdr must be empty. Only the
		/// bare form (&amp;any) passes; a form with arguments, such as (&amp;any X), fails in
		/// RequireEmptyTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment replaces exp with the checker's result, so the cast below acts on
			// that result and not on the caller's original value.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.AmpAny))) != null)
			{
				return RequireEmptyTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Closes a functor check. If no arguments follow the functor, the frame passes through
		/// unchanged as one success; otherwise the match fails. RequireEmptyRest, RequireEmptyArgs,
		/// RequireEmptySegment, RequireEmptyList, RequireEmptyGoal and RequireEmptyGoalRest have
		/// the same shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same check as MatchFirstFunctor, using the functor AmpObject.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.AmpObject))) != null)
			{
				return RequireEmptyRest((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tail check for (&amp;object). Arguments after the functor make it fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same check using the functor AmpVariant. InterleaveWithPromise tries it first among the
		/// three source-type forms.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.AmpVariant))) != null)
			{
				return RequireEmptyArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tail check for (&amp;variant). Arguments after the functor make it fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 3. env must already contain the frame from ProcessHead, because Expression
		/// and TargetType are read from it with lookupVariable. It applies the function bound to
		/// GenerateGetPrimitiveValue to the list (Expression TargetType TRUE), with Globals.TRUE as
		/// a fixed third argument. The stream from that call is the result of the rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSolveQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.GenerateGetPrimitiveValue).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Matcher for rule 2, which expects three arguments: a string-type form with a size, then
		/// two more values. Example: ((&amp;fixstring 10) V X) yields {Size=10, OriginalType=V,
		/// Expr=X}. ((&amp;string 8) V) fails in BindTwoArguments because only one value follows
		/// the type form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessConjuncts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame acc = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first argument is matched against acc, which is still the empty frame.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = this.ProcessTerm(exp.car, acc, env, globals);
				// Label 9 receives the arguments after the first, and each frame that binds Size
				// flows into it.
				return rs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 9. It requires exp.Length() to be exactly 2; lists with fewer or
		/// more elements fail. The first element goes to OriginalType and the second to Expr, in
		/// that order. Example: (V X) adds OriginalType=V and Expr=X to the frame that already
		/// holds Size.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.OriginalType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts the first argument only when WfeHelper.wfeCheckExpression returns non-null. It
		/// then matches the returned value as a list whose head names the string type and whose
		/// tail holds the size.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ProcessTermList((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty list fails. Otherwise InterleaveTerm matches the head, and label 8 binds the
		/// single remaining element to Size for each resulting frame. Example: (&amp;string 8)
		/// gives Size=8. (&amp;string) fails and (&amp;string 8 9) fails, both in BindSingleTerm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTermList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fs = this.InterleaveTerm(exp.car, cframe, env, globals);
				return fs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 8. It uses the same exactly-one-element test as BindSingleArgument
		/// and binds Size to that element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Size, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Head alternatives for rule 2. &amp;string is tried now through CheckFalseLiteral, and
		/// &amp;fixstring is tried later through the GenericPromise with label 7. cf keeps the
		/// incoming frame for the deferred check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frs = null;
			frs = this.CheckFalseLiteral(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __foResult_2 = frs;
			return __foResult_2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new System.Object[]{exp, cf, env, globals}));
		}
		/// <summary>
		/// Passes when exp equals AmpFixString, or when exp is a typed expression whose inner
		/// expression equals AmpFixString. No binding is added, so a success returns cframe
		/// unchanged. Unlike the functor checks, this compares exp itself, not the head of a
		/// compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrueLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(UpgradeSymbols.AmpFixString) || (exp.typedExpressionp() && exp.getExpression().equalp(UpgradeSymbols.AmpFixString))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same test as CheckTrueLiteral against AmpString, applied to the same head element. It is
		/// tried before the AmpFixString check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFalseLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(UpgradeSymbols.AmpString) || (exp.typedExpressionp() && exp.getExpression().equalp(UpgradeSymbols.AmpString))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Body of rule 2, reading Expr and Size from the adjoined frame. It runs ScFunCall over
		/// the Helpers value and applies the result to four arguments. These are StringsHelperName,
		/// GetFixedLengthStringName, ForceType applied to (the AmpString function called with an
		/// empty list, Expr), and ToRes applied to (Size). The argument list is built with
		/// crossCons and ends in Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.ScFunCall, env.lookupVariable(UpgradeSymbols.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.StringsHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.GetFixedLengthStringName).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.AmpString).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Expr).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Size).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Matcher for rule 1, which expects (&amp;string), an (&amp;array (&amp;byte) dims...)
		/// form, and an expression. Example: ((&amp;string) (&amp;array (&amp;byte) 1 2) X) yields
		/// DimsOpt bound to a segment built from (1 2), and Expr=X. ((&amp;string) (&amp;array
		/// (&amp;byte)) X) also matches, with the segment built from an empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame acc = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first argument must be the bare (&string) form; nothing is bound for it.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = this.ProcessSegmentItem(exp.car, acc, env, globals);
				// Label 5 continues with the second and later arguments, starting from each frame
				// that passed the first check.
				return rs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 5 with the arguments after the first. It fails if none are left.
		/// Otherwise it matches the second argument against the array form, and label 4 then
		/// requires exactly one argument after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = this.MatchNotFunctor(exp.car, cframe, env, globals);
				return rs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 4. It uses the exactly-one-element test and binds Expr to the last
		/// argument of rule 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks for the functor AmpArray. Unlike the no-argument checks, it keeps the arguments
		/// of the form and passes them to ProcessNotArgs instead of requiring them to be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.AmpArray))) != null)
			{
				return ProcessNotArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The &amp;array form needs at least one argument, so (&amp;array) alone fails. Its first
		/// argument must be the bare (&amp;byte) form. Label 3 then binds whatever arguments
		/// follow, zero or more, to DimsOpt.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = this.MatchSegmentFunctor(exp.car, cframe, env, globals);
				return rs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 3 with the &amp;array arguments that follow (&amp;byte). It passes
		/// that list on for binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds DimsOpt to a SegmentAtom built from exp and an empty compound, so a whole run of
		/// arguments is held under one variable. Unlike the other binders it places no length limit
		/// on exp, and an empty exp still succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.DimsOpt, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// The first &amp;array argument must use the functor AmpByte with no arguments of its own.
		/// For example, (&amp;byte 4) fails in RequireEmptySegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.AmpByte))) != null)
			{
				return RequireEmptySegment((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tail check for (&amp;byte). Arguments after the functor make it fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument of rule 1 must be the bare (&amp;string) form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.AmpString))) != null)
			{
				return RequireEmptyList((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tail check for (&amp;string) in rule 1. Arguments after the functor make it fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 1, which logs before it produces its result. It applies LogEwi to the list
		/// (LogmUpgradedToUseFunction, the StringAppend result). That result joins ScClassRefStr
		/// applied to (StringsHelperName), DotText and ByteArrayToStringCallName. It then returns
		/// the ScFunCall helper applied to (StringsHelperName ByteArrayToStringName (ToRes Expr)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssertQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __go_result = env.lookupVariable(UpgradeSymbols.LogEwi);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __go_result2 = env.lookupVariable(UpgradeSymbols.LogmUpgradedToUseFunction);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __go_result3 = env.lookupVariable(UpgradeSymbols.StringAppend);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __go_result4 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.ScClassRefStr, env.lookupVariable(UpgradeSymbols.Helpers));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound __go_result5;
			// VbNameTable.CompoundSlot41 is a static cache of the one-element list
			// (StringsHelperName). The first call builds and stores it, and later calls from any
			// instance reuse the same compound.
			if (VbNameTable.CompoundSlot41 != null)
				__go_result5 = VbNameTable.CompoundSlot41;
			else {
				__go_result5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.StringsHelperName), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				VbNameTable.CompoundSlot41 = __go_result5;
			}
			// forceAllSolutions is called on the logging stream and its return value is dropped,
			// so this statement runs only for its effect before the returned call is built.
			__go_result.apply(__go_result2.crossCons(__go_result3.apply(__go_result4.apply(__go_result5, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.DotText).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.ByteArrayToStringCallName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			// The returned call names ByteArrayToStringName, while the log message above uses
			// ByteArrayToStringCallName. Both come from VbNameTable.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.ScFunCall, env.lookupVariable(UpgradeSymbols.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.StringsHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.ByteArrayToStringName).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Matcher for rule 0, which expects three arguments: (&amp;string), (&amp;date), and an
		/// expression bound to Expr. Label 1 checks the second argument and label 0 binds the last.
		/// Example: ((&amp;string) (&amp;date) D) yields {Expr=D}. A fourth argument makes label 0
		/// fail, and a missing (&amp;date) makes ProcessGoalRest fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame acc = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = this.ProcessGoalItem(exp.car, acc, env, globals);
				return rs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 1 with the arguments after the first. It fails when no second
		/// argument exists, otherwise it requires (&amp;date) and passes the rest to label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGoalRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = this.MatchGoalFunctor(exp.car, cframe, env, globals);
				return rs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 0. It uses the exactly-one-element test and binds Expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second argument of rule 0 must be the bare (&amp;date) form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.AmpDate))) != null)
			{
				return RequireEmptyGoal((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tail check for (&amp;date). Arguments after the functor make it fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument of rule 0 must be the bare (&amp;string) form, the same check as
		/// ProcessSegmentItem.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGoalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.AmpString))) != null)
			{
				return RequireEmptyGoalRest((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tail check for (&amp;string) in rule 0. Arguments after the functor make it fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyGoalRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 0. It calls the ScFunCall helper with (DateTimeHelperName ToStringName
		/// (ToRes Expr)), reading only Expr from the adjoined frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryWithoutVars(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.ScFunCall, env.lookupVariable(UpgradeSymbols.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.DateTimeHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.ToStringName).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Dispatcher for every continuation created in this class, keyed by the label in each
		/// GenericInternalFunction or GenericPromise. Labels 15, 10, 6 and 2 take the head of arg
		/// as a match frame, adjoin it to this.env, and run a rule body with state[0] as globals.
		/// Labels 14, 13, 9, 8, 5, 4, 3, 1 and 0 treat arg as the current frame and state as {data,
		/// env, globals}. Labels 12, 11 and 7 ignore arg and use {exp, frame, env, globals}. An
		/// unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frs = null;
			switch (label)
			{
				case 15: 
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult, a slot shared by every instance, and is read
					// back immediately on the next line. Labels 10, 6 and 2 use it the same way.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg.getHead())));
					frs = this.RunSolveQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				
				case 14: 
					// Label 14 continues rule 3. state[0] is the list after the second argument,
					// and arg is a frame holding TargetType and SourceType.
					frs = this.BindSingleArgument((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				
				case 13: 
					frs = this.BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				
				case 12: 
					// Label 12 is the deferred remainder of the source-type alternatives:
					// (&object) is tried now and (&any) is deferred again behind label 11. The
					// full order of tries is variant, object, any.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable __go_0 = this.MatchSingleTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					// The saved frame state[1] is passed on unchanged, so the (&any) attempt
					// starts from the same bindings as the other two.
					frs = __go_0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new System.Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 11: 
					frs = this.EvaluateElement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				
				case 10: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg.getHead())));
					// Label 10 runs the rule 2 body once for each frame when apply was reached
					// with Callxoperator.
					frs = this.RunRuleQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				
				case 9: 
					frs = this.BindTwoArguments((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				
				case 8: 
					frs = this.BindSingleTerm((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				
				case 7: 
					// Label 7 is the deferred &fixstring check from InterleaveTerm, run against
					// the frame saved in state[1].
					frs = this.CheckTrueLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				
				case 6: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg.getHead())));
					// Label 6 runs the rule 1 body once per frame, including its logging step, so
					// logging happens once for each match.
					frs = this.RunAssertQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				
				case 5: 
					frs = this.ProcessSegmentRest((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				
				case 4: 
					frs = this.BindSegmentItem((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				
				case 3: 
					// Label 3 binds DimsOpt from the &array arguments that follow (&byte), which
					// state[0] holds.
					frs = this.BindSegmentAtom((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				
				case 2: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg.getHead())));
					// Label 2 runs the rule 0 body once per frame.
					frs = this.RunQueryWithoutVars(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				
				case 1: 
					frs = this.ProcessGoalRest((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				
				case 0: 
					frs = this.BindGoalItem((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				
			}
			return frs;
		}
		/// <summary>
		/// Runs when the closure is applied to args. The matcher for closureid produces a stream of
		/// frames, and exp decides how it is used. If exp is not Callxoperator, getHead takes only
		/// the first frame, adjoins it to this.env and runs the body once. If exp is Callxoperator,
		/// the body runs for every frame through flatmap with label 15, 10, 6 or 2. Any other
		/// closureid leaves args_frs and result null, so apply returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable args_frs = null;
			switch (closureid)
			{
				// Example for rule 3: args (T (&variant) E) match. With a non-Callxoperator exp,
				// the result is RunSolveQuery over this.env plus {TargetType=T,
				// SourceType=(&variant), Expression=E}.
				case 3:  args_frs = this.ProcessHead(args, this.env, globals);
					if (args_frs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							result = this.RunSolveQuery(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) args_frs.getHead()))), globals);
						}
						else
						{
							// Only globals is stored in the state; label 15 adjoins each frame to
							// the closure's own env.
							result = args_frs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new System.Object[]{globals}));
						}
					}
					break;
				
				// Example for rule 2: args ((&string 8) V X) bind Size, OriginalType and Expr,
				// then RunRuleQuery runs.
				case 2:  args_frs = this.ProcessConjuncts(args, this.env, globals);
					if (args_frs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							result = this.RunRuleQuery(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) args_frs.getHead()))), globals);
						}
						else
						{
							result = args_frs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new System.Object[]{globals}));
						}
					}
					break;
				
				// Example for rule 1: args ((&string) (&array (&byte)) X) bind an empty DimsOpt
				// segment and Expr=X before RunAssertQuery runs.
				case 1:  args_frs = this.ProcessSegments(args, this.env, globals);
					if (args_frs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							result = this.RunAssertQuery(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) args_frs.getHead()))), globals);
						}
						else
						{
							result = args_frs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new System.Object[]{globals}));
						}
					}
					break;
				
				// Example for rule 0: args ((&string) (&date) D) bind Expr=D before
				// RunQueryWithoutVars runs.
				case 0:  args_frs = this.ProcessGoals(args, this.env, globals);
					if (args_frs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							result = this.RunQueryWithoutVars(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) args_frs.getHead()))), globals);
						}
						else
						{
							result = args_frs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object[]{globals}));
						}
					}
					break;
				
			}
			// Handles a failed match according to exp. With Callxoperator the result is the empty
			// stream. A SymbolAtom exp is returned as is. Any other exp raises
			// OutOfTheLanguageException carrying exp.
			if (args_frs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == UpgradeSymbols.Callxoperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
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
		/// <summary>
		/// Creates a new closure for the same rule, bound to the given env. Passing null for
		/// globals works because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure7(this.closureid, env, null);
		}
	}
}
