/*
 * Implements four rewrite rules in one closure atom, with closureid choosing which rule apply
 * runs. Each rule accepts an argument list of exactly one expression and matches it against a
 * fixed functor pattern. Matching passes a Frame of bindings (X, Y, Rgb, Val, P1 to P3) down a
 * chain of Match methods; each step returns the frame on success or KStream.theEmptyStream on
 * failure. Where a step yields a stream of frames, flatmap resumes the chain through call with a
 * numeric label and a captured state array. On success, the replacement is built by applying
 * functions looked up in the environment, and on a bad argument list apply falls back to the
 * operator passed as exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	[System.Serializable()]
	public class PatternClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Chooses the rule apply runs. 3 builds a fixed dotted id and ignores its argument. 2
		/// rewrites an &amp;== handle comparison into a ReferenceEqualsName call. 1 rewrites an
		/// &amp;&lt;&gt; between a three-parameter &amp;call and a numeric value. 0 rewrites an
		/// &amp;&lt;&gt; handle comparison into a negated ReferenceEqualsName call. Any other value
		/// matches no case in apply's switch. getcopy carries the value over unchanged.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Rule 3's entry check. It tests only that args is a one-element list and, unlike the
		/// other entry checks, adds no binding, so the rule never reads its argument. Example: (e)
		/// yields the empty PairFrame.nil as a frame; () or (e f) yields the empty stream, which
		/// sends apply to its fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame be = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test accepts exactly one element: nil fails the first part, and a
			// non-nil cdr means two or more elements. The same test guards every single-element
			// check in this class.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				return be;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds the nested dot form from the inside out. The ids for DateTimeTypeText and NowName
		/// are joined by the inner ColonDot function, and that member form is then joined under the
		/// SystemNamespaceText id by the outer one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCombinedRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				var dotFunction = env.lookupVariable(SymbolCatalog.ColonDot);
				var idFunction = env.lookupVariable(SymbolCatalog.ColonId);
				// The one-element argument lists are created on first use and stored in the
				// VbNameMappings.PendingCompound fields, so later calls from any rule reuse them.
				// PendingCompound66 and PendingCompound67 are shared by rules 2 and 0, so a change
				// to either affects both rules.
				var namespaceId = idFunction.apply(VbNameMappings.PendingCompound163 ?? (VbNameMappings.PendingCompound163=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.SystemNamespaceText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				var innerDotFunction = env.lookupVariable(SymbolCatalog.ColonDot);
				var innerIdFunction = env.lookupVariable(SymbolCatalog.ColonId);
				var typeId = innerIdFunction.apply(VbNameMappings.PendingCompound64 ?? (VbNameMappings.PendingCompound64=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.DateTimeTypeText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				var nowIdFunction = env.lookupVariable(SymbolCatalog.ColonId);
				// crossCons with Compound.nil wraps the id as a one-element list, so it can be
				// consed behind typeId as the second argument of the inner dot.
				var nowId = nowIdFunction.apply(VbNameMappings.PendingCompound63 ?? (VbNameMappings.PendingCompound63=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.NowName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				var typeMember = innerDotFunction.apply(typeId.crossCons(nowId), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				// The outer dot receives (namespaceId typeMember), and its stream is the rule's
				// result as returned.
				return dotFunction.apply(namespaceId.crossCons(typeMember), null, globals);
			}
		}
		/// <summary>
		/// Rule 2's entry check. It binds Expr to the only argument in a fresh frame; apply adjoins
		/// that frame to the closure env so MatchHeadSequence can read it back by lookup. A wrong
		/// arity gives the empty stream, as in ReadSingleFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame be = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				be = be.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, exp.car));
				return be;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchHeadSequence(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Expr is read through lookupVariable and getHead, so the first element of whatever
			// the variable holds is the expression matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expr).getHead();
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				// Matching starts from an empty frame, so every binding the rewrite later reads
				// (X, Y) comes from the pattern and not from env.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Only the first frame of the match stream is used (getHead). Example: Expr = (&==
				// (&. a (&id h)) (&. b (&id h))), with h equalp FormHWndText and b's type
				// extending VbFormTypeText, gives a frame with Y=a and X=b.
				if ((matchresult = MatchFunctorHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				{
					// The frame is adjoined before the lookups below, so X and Y resolve to the
					// matched operands, while the Colon functions still come from the enclosing
					// env.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
					var funcallFunction = env.lookupVariable(SymbolCatalog.ColonFuncall);
					var dotFunction = env.lookupVariable(SymbolCatalog.ColonDot);
					var idFunction = env.lookupVariable(SymbolCatalog.ColonId);
					// The method reference is dot(id(SystemObjectTypeText),
					// id(ReferenceEqualsName)), built from the cached one-element lists that rule
					// 0 also uses.
					var objectTypeId = idFunction.apply(VbNameMappings.PendingCompound67 ?? (VbNameMappings.PendingCompound67=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.SystemObjectTypeText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					var methodIdFunction = env.lookupVariable(SymbolCatalog.ColonId);
					var methodId = methodIdFunction.apply(VbNameMappings.PendingCompound66 ?? (VbNameMappings.PendingCompound66=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.ReferenceEqualsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					var method = dotFunction.apply(objectTypeId.crossCons(methodId.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					// Y, from the left operand of &==, becomes the first call argument and X the
					// second, so source order is kept. Each operand passes through the function
					// bound to ArrowRes before use.
					var leftArgument = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					var rightArgument = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					return funcallFunction.apply(method.crossCons(leftArgument.crossCons(rightArgument.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				}
				else 
				{
					// A failed pattern returns Compound.nil, not the empty stream. apply hands it
					// back as the result because the argument-list check had already succeeded.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is used as a Compound whose cdr holds
		/// the operands. Null means the head is not AmpEqEq, and the match fails with the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpEqEq)) != null) 
			{
				return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first operand, then continues over the rest through flatmap with label 8.
		/// call routes that label to MatchTail, with the rest, env and globals from the state array
		/// and each resulting frame as arg. An empty operand list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				var ct = MatchLeftExpression(exp.car, cframe, env, globals);
				return ct.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one operand left, so &amp;== with three or more operands fails here.
		/// The surviving frames go through label 7, which applies the form-type condition on X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				var ct = MatchSecondExpression(exp.car, cframe, env, globals);
				return ct.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Side condition for rule 2. It gets X's type through the symbol-table GetType function
		/// and then that type's complete name. It then asks TypeExtendsQ whether the name extends
		/// VbFormTypeText. Y is constrained only by its shape in the pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				// The three functions are resolved from the StarSymbolTable value through
				// MUtils.the_sexecuting on every evaluation of the condition.
				var typeExtendsFunction = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeExtendsQ, env.lookupVariable(SymbolCatalog.StarSymbolTable));
				var completeNameFunction = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable));
				var typeFunction = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.StarSymbolTable));
				var variableType = typeFunction.apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				var typeName = completeNameFunction.apply(variableType.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				// VbFormTypeText is cast to Sexp and wrapped as a one-element list, so
				// TypeExtendsQ receives the argument list (typeName VbFormTypeText).
				var formType = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.VbFormTypeText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				return typeExtendsFunction.apply(typeName.crossCons(formType), null, globals);
			}
		}
		/// <summary>
		/// The second operand has the same &amp;. shape as the first, but its object side is bound
		/// to X instead of Y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFirstExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// The second operand must carry the &amp;. functor; its operands go to MatchOperandPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDot)) != null) 
			{
				return MatchOperandPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds X to the object side of &amp;. and then requires exactly one more element, the
		/// member. Example: the operands (b (&amp;id h)) bind X=b and pass (&amp;id h) on; (b) or
		/// (b m n) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X,exp.car));
			exp = exp.cdr;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchOperandExpression(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// The member must be an &amp;id form; its contents are checked in MatchLiteralOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null) 
			{
				return MatchLiteralOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when the &amp;id holds exactly one element equalp to FormHWndText, and
		/// then returns the frame unchanged. A different name, or extra elements, fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbNameMappings.FormHWndText))) 
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The left operand of &amp;== must carry the &amp;. functor; its object side is bound to Y
		/// in MatchRightPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDot)) != null) 
			{
				return MatchRightPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Y to the object side of the left &amp;. and then requires exactly one member
		/// element. Example: (a (&amp;id h)) binds Y=a; (a) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y,exp.car));
			exp = exp.cdr;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchRightExpression(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// The left operand's member must also be an &amp;id form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null) 
			{
				return MatchLiteralRight(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the same FormHWndText test as MatchLiteralOperand, so both sides of the
		/// comparison must name that member.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralRight(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbNameMappings.FormHWndText))) 
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 1's entry check. It binds Expr to the single argument with the same arity rule as
		/// BindSingleVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame be = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				be = be.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, exp.car));
				return be;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTarget(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveTargetSequence(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTargetSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Expr is taken from the frame apply adjoined, through its first element.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expr).getHead();
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Example: Expr = (&<> (&call f (&paramlist p q r)) v), with v's type satisfying
				// VbNumericType, gives a frame with P1=p, P2=q, P3=r, Rgb bound to the whole &call
				// form and Val=v. Only the first such frame is used.
				if ((matchresult = MatchTargetExpression(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
					var ltGtFunction = env.lookupVariable(SymbolCatalog.ColonLtGt);
					var funcallFunction = env.lookupVariable(SymbolCatalog.ColonFuncall);
					var idFunction = env.lookupVariable(SymbolCatalog.ColonId);
					// The conversion is funcall(id(ColorToOleText), ArrowRes(Rgb)), so the whole
					// matched &call form becomes the single argument of the conversion.
					var conversionId = idFunction.apply(VbNameMappings.PendingCompound65 ?? (VbNameMappings.PendingCompound65=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.ColorToOleText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					var colorArgument = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Rgb).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					var conversion = funcallFunction.apply(conversionId.crossCons(colorArgument.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					var valueArgument = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Val).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					// The result keeps the inequality, now through the ColonLtGt function. The
					// converted call is on the left and Val on the right, matching the source
					// operand order.
					return ltGtFunction.apply(conversion.crossCons(valueArgument.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else 
				{
					// As in rule 2, a failed pattern yields Compound.nil, which apply returns as
					// the result.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		/// <summary>
		/// Requires the &amp;&lt;&gt; functor. Rule 0 starts with the same check and differs only
		/// in the shape its operands must take.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTargetExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpLtGt)) != null) 
			{
				return MatchTargetList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first operand must be a three-parameter &amp;call; label 5 resumes with the
		/// remaining operands in MatchRuleBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTargetList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				var ct = MatchPatternStep(exp.car, cframe, env, globals);
				return ct.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one remaining operand and binds it as Val. The frame then passes
		/// through the numeric-type condition in ResolveMatchResult, called directly here instead
		/// of through another flatmap label.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				var es = BindMatchedExpression(exp.car, cframe, env, globals);
				return ResolveMatchResult(es, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// matchresult is the single Frame from BindMatchedExpression and is cast back to Frame for
		/// adjoin. A singleton condition is compared by reference with Globals.FALSE; any other
		/// stream is flatmapped with label 4, which yields the frame once per non-FALSE element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = null;
				if ((condition = TestMatchEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else 
				{
					// For example, a condition stream whose elements are TRUE, FALSE, TRUE yields
					// the frame twice, while a singleton TRUE returns matchresult itself.
					if (condition.isSingletonStream()) 
					{
						if ((condition != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
						{
							return matchresult;
						}
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{ matchresult }));
				}
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestMatchEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckMatchSucceeds(env, globals);
		}
		/// <summary>
		/// This step always succeeds: it adds Val to the frame and returns that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Val, exp));
			return cframe;
		}
		/// <summary>
		/// Looks up Val's type through the symbol-table GetType function and takes the first
		/// element of the result. It then turns the outcome of TestTypeMatch into Globals.TRUE or
		/// Globals.FALSE, so its result is always one of those two values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchSucceeds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				var typeFunction = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.StarSymbolTable));
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp valueType = typeFunction.apply(env.lookupVariable(SymbolCatalog.Val).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				// TestTypeMatch starts from a fresh empty frame, and only whether its result is
				// the empty stream matters here.
				if ((matchresult = TestTypeMatch(valueType, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// AMHelper.isType decides whether the type satisfies VbNumericType. On success cframe is
		/// returned unchanged; on failure the result is the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbNumericType,expr, env, globals)) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Matches the &amp;call form, then through label 3 binds Rgb to exp. exp here is the whole
		/// &amp;call form as passed in, not the narrowed cdr the inner methods work on. headMatch
		/// only holds the stream for the flatmap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch = null;
			return (headMatch = MatchPatternHead(exp, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rgb,exp));
			return cframe;
		}
		/// <summary>
		/// The first operand of &amp;&lt;&gt; must carry the &amp;call functor; the call's operands
		/// go to MatchPatternTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpCall)) != null) 
			{
				return MatchPatternTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first operand of &amp;call is skipped without a binding. Only the second and last
		/// operand is matched, and it must be a &amp;paramlist. Example: (f (&amp;paramlist p q r))
		/// passes (&amp;paramlist p q r) on; (f) or (f x y) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchPatternOperand(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// The call's last operand must be a &amp;paramlist form, whose items go to
		/// MatchThreeParts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null) 
			{
				return MatchThreeParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly three parameters and binds them in order to P1, P2 and P3. The Length
		/// test guarantees that each car and cdr step below has an element. Example: (p q r) binds
		/// P1=p, P2=q, P3=r, while (p q) or (p q r s) yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P1,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P2,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P3,exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 0's entry check. It binds Expr to the single argument with the same arity rule as
		/// the other entry checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame be = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				be = be.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, exp.car));
				return be;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveAlternativeSequence(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternativeSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matches the same &. and &id shape as rule 2 but under &<>, and wraps the
			// ReferenceEqualsName call in the ColonNot function. Example: (&<> (&. a (&id h)) (&.
			// b (&id h))) gives not(funcall(method, ArrowRes(a), ArrowRes(b))).
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expr).getHead();
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if ((matchresult = MatchAlternativeHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
					var notFunction = env.lookupVariable(SymbolCatalog.ColonNot);
					var funcallFunction = env.lookupVariable(SymbolCatalog.ColonFuncall);
					var dotFunction = env.lookupVariable(SymbolCatalog.ColonDot);
					var idFunction = env.lookupVariable(SymbolCatalog.ColonId);
					var objectTypeId = idFunction.apply(VbNameMappings.PendingCompound67 ?? (VbNameMappings.PendingCompound67=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.SystemObjectTypeText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					var methodIdFunction = env.lookupVariable(SymbolCatalog.ColonId);
					var methodId = methodIdFunction.apply(VbNameMappings.PendingCompound66 ?? (VbNameMappings.PendingCompound66=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.ReferenceEqualsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					var method = dotFunction.apply(objectTypeId.crossCons(methodId.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					var leftArgument = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					var rightArgument = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					// The call is built exactly as in MatchHeadSequence, with Y first and X
					// second, so both rules compare the operands in source order.
					var call = funcallFunction.apply(method.crossCons(leftArgument.crossCons(rightArgument.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
					return notFunction.apply(call.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				}
				else 
				{
					// A failed pattern yields Compound.nil, as in the other two matching rules.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		/// <summary>
		/// Requires the &amp;&lt;&gt; functor; the operands go to MatchAlternativeList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpLtGt)) != null) 
			{
				return MatchAlternativeList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first operand, then resumes through label 2 with the remaining operands in
		/// MatchAlternativeChain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				var ct = MatchRuleFirst(exp.car, cframe, env, globals);
				return ct.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one remaining operand. Its frames go through label 1, which applies the
		/// form-type condition on X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				var ct = MatchRuleStep(exp.car, cframe, env, globals);
				return ct.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Computes the same condition as ComposeAlternatives for rule 0's label 1. The two must be
		/// changed together, or the &amp;== and &amp;&lt;&gt; rules would accept different
		/// operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeRuleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				var typeExtendsFunction = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeExtendsQ, env.lookupVariable(SymbolCatalog.StarSymbolTable));
				var completeNameFunction = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable));
				var typeFunction = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.StarSymbolTable));
				var variableType = typeFunction.apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				var typeName = completeNameFunction.apply(variableType.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				var formType = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.VbFormTypeText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				return typeExtendsFunction.apply(typeName.crossCons(formType), null, globals);
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRuleHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// The right operand must carry the &amp;. functor; its object side is bound to X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDot)) != null) 
			{
				return MatchRuleOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds X and then requires exactly one member element. Example: (b (&amp;id h)) binds
		/// X=b; (b) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X,exp.car));
			exp = exp.cdr;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchRuleOperand(exp.car, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null) 
			{
				return MatchRuleLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same FormHWndText test as MatchLiteralOperand, applied to the right operand of
		/// &amp;&lt;&gt;.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbNameMappings.FormHWndText))) 
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The left operand of &amp;&lt;&gt; must carry the &amp;. functor; its object side is
		/// bound to Y in MatchRuleRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDot)) != null) 
			{
				return MatchRuleRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Y and then requires exactly one member element, which must be an &amp;id naming
		/// FormHWndText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y,exp.car));
			exp = exp.cdr;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchRuleSecond(exp.car, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null) 
			{
				return MatchRuleEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The left member must name FormHWndText as well, so both sides of &amp;&lt;&gt; share the
		/// member test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbNameMappings.FormHWndText))) 
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Dispatcher for the continuations: each label matches a GenericInternalFunction built in
		/// this class with that number and state array, and arg is the stream element being
		/// flatmapped. Labels 8, 5, 3 and 2 resume a match chain with arg as the frame. 7 and 1
		/// test a rule's side condition, and 6, 4 and 0 filter condition elements.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				case 8:
					// state holds the remaining operands, env and globals captured in
					// MatchArgumentList, in that order.
					result = MatchTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 7:
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = null;
						// The condition is evaluated in the captured env extended with the matched
						// frame, so X resolves to the bound operand.
						if ((condition = ComposeAlternatives(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1])) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else 
						{
							if (condition.isSingletonStream()) 
							{
								if ((condition != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
								{
									// arg is the matched frame, returned as the single result when
									// the singleton condition is not FALSE.
									return arg;
								}
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
							return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{ arg }));
						}
					}
				// state[0] holds the match frame captured in case 7, not the condition stream. A
				// non-FALSE element therefore yields that frame itself.
				case 6:
					{
						if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
						{
							return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
						}
						else 
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
				case 5:
					// Label 5 comes from MatchTargetList: state holds the operands that follow the
					// &call form, then env and globals.
					result = MatchRuleBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 4:
					{
						// Label 4 comes from ResolveMatchResult, where state[0] is the frame that
						// carries Val.
						if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
						{
							return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
						}
						else 
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
				case 3:
					// state[0] is the &call expression captured in MatchPatternStep; it is bound
					// as Rgb in the frame arg.
					result = BindPatternExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 2:
					// Label 2 comes from MatchAlternativeList: state holds the remaining operands
					// of &<>, then env and globals.
					result = MatchAlternativeChain((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Negated handle comparison condition, handled in the same way as case 7. Label 0
				// receives the frame in state[0].
				case 1:
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = null;
						if ((condition = ComposeRuleResult(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1])) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else 
						{
							if (condition.isSingletonStream()) 
							{
								if ((condition != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
								{
									return arg;
								}
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
							return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{ arg }));
						}
					}
				// As in case 6, this returns the captured match frame for each non-FALSE
				// element.
				case 0:
					{
						if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
						{
							return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
						}
						else 
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
			}
			// Labels 8, 5, 3 and 2 leave through here with the stream produced by the resumed
			// chain.
			return result;
		}
		/// <remarks>
		/// Constructor of the closure. Receives the number of the closure.
		/// </remarks>
		public PatternClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			// The globals argument is not stored, and getcopy passes null for it.
			closureid = cid;
		}
		/// <summary>
		/// Each rule first checks the argument list with its entry method. On success it runs its
		/// body in the closure env extended by that method's frame. exp is the operator expression,
		/// used only when the check fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable envi = null;
			switch(closureid)
			{
				case 3:
					// For rule 3 the frame is empty, so the adjoin adds no bindings and the result
					// does not depend on args.
					envi = ReadSingleFrame(args, env, globals);
					if ((envi != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
					{
						result = ApplyCombinedRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)envi.getHead()), globals);
					}
					break;
				case 2:
					envi = BindSingleVariable(args, env, globals);
					if ((envi != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
					{
						result = MatchWithHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)envi.getHead()), globals);
					}
					break;
				case 1:
					envi = BindSingleTarget(args, env, globals);
					if ((envi != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
					{
						result = ResolveTarget(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)envi.getHead()), globals);
					}
					break;
				case 0:
					envi = BindSingleSymbol(args, env, globals);
					if ((envi != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
					{
						result = ResolveAlternative(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)envi.getHead()), globals);
					}
					break;
			}
			// envi is the empty stream only when the argument list was not exactly one element. A
			// failed pattern after a good argument list comes back through result as Compound.nil
			// instead.
			if ((envi == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
			{
				// Compared by reference with CallxOperator: that operator gets the empty stream,
				// any other symbol operator is returned as it is, and anything else raises
				// OutOfTheLanguageException.
				if ((exp == SymbolCatalog.CallxOperator)) 
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else 
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) 
					{
						return exp;
					}
					else 
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Builds a closure that runs the same rule over the given environment, carrying over
		/// closureid and passing env to the base constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternClosure2(closureid, env, null);
		}
	}
}
