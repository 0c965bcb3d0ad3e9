/*
 * Implements five closures, chosen by closureid, that each pattern-match their argument list into
 * a Frame of named bindings and then run a body in the closure's environment adjoined with that
 * frame. Matchers walk Compound lists by car and cdr. A failed match returns
 * KStream.theEmptyStream; a successful one returns a Frame, or a stream of Frames when several
 * bindings fit, and segment variables are bound to SegmentAtom views over the list. Branch points
 * are deferred with GenericInternalFunction or GenericPromise objects that carry a label and a
 * state array, and the runtime later calls back into call, which sends each label to its
 * continuation. Closure 3 builds a closure 4 over its own environment and passes it to MapSegment,
 * so closure 4 reports back by setting the ParameterToOverwrite variable that closure 3 defined.
 */
namespace TyperCorrector
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using TyperCorrector;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;

	/// <summary>
	/// A ClosureAtom whose behaviour in apply is selected by closureid, its only field beyond the
	/// inherited environment. The matcher and body methods read the environment only through their
	/// env parameter. The continuation cases in call and the CallXOperator branches in apply use
	/// the inherited env field instead.
	/// </summary>
	[System.Serializable]
	public class QueryClosure2: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for closure 3. It accepts exactly two arguments, binding the first to SymbName
		/// and the second to Args in a fresh frame. Any other length gives the empty stream, so
		/// apply falls through to its failure handling. Example: args (s (a b)) give SymbName=s and
		/// Args=(a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// PairFrame.nil is the empty frame; each addBinding returns an extended frame that is
			// kept in cframe.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 3. ParameterToOverwrite is defined as FALSE, and then MapSegment is
		/// applied to the two-element list (closure4, value of Args), where closure4 is a new
		/// closure with id 4 built over this same env. Both results go through forceAllSolutions
		/// before the variable is read on the last line. The order matters: the variable must exist
		/// before closure 4 can set it, and it is read only after the MapSegment call. The result
		/// is FALSE unless closure 4 set it to TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ParameterToOverwrite, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))).forceAllSolutions();
				// Because the new closure gets env, its body can look up SymbName and Args, which
				// BindTwoArguments bound, when it calls GetExternalArgumentType.
				env.lookupVariable(SymbolCatalog.MapSegment).apply(new TyperCorrector.QueryClosure2(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).forceAllSolutions();
				return env.lookupVariable(SymbolCatalog.ParameterToOverwrite);

		}

		/// <summary>
		/// Matcher for closure 4. It succeeds only for a one-element list (non-nil with a nil cdr)
		/// and binds that element to Arg. Empty or longer lists give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Arg, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 4; passes its arguments unchanged to EvaluateNegationBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				return EvaluateNegationBody(env, globals);

		}

		/// <summary>
		/// Reads the head of Arg's value and tries two shapes in order. The first is an AmpArg form
		/// (MatchPredicateHead); only if that fails is an AmpArgParamArray form
		/// (MatchFunctorArguments) tried. In either case GetExternalArgumentType is applied to
		/// (SymbName ArgNameKey Args): ArgNameKey comes from the match frame, while SymbName and
		/// Args come from closure 3's bindings further out in env. IsNull is then applied to that
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegationBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// getHead takes the first value of Arg, so only one candidate expression is
				// examined per call.
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Arg).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable MultiResult;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// The assignment inside the condition keeps the match stream so its first frame
				// can be adjoined below.
				if((MultiResult = MatchPredicateHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Only the first frame is adjoined; any further frames the matcher could
					// produce are not looked at.
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)MultiResult.getHead()));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable EqualsTempResult;
					// EqualsTempResult inverts IsNull's head. A head other than FALSE (the type
					// was null) gives FALSE, and a FALSE head gives TRUE.
					if((((object)env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetExternalArgumentType).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.ArgNameKey).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						EqualsTempResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					else
						EqualsTempResult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					// If IsNull reported null, the body returns TRUE and leaves
					// ParameterToOverwrite alone. Otherwise it sets ParameterToOverwrite to TRUE
					// and returns what setVariable returns. This method only ever moves that
					// variable to TRUE.
					return EqualsTempResult.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.ParameterToOverwrite, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
				}
				else
				{
					// Second shape. The same IsNull test and update follow, with ArgNameKey now
					// bound by MatchArgumentList rather than MatchTwoTermBody.
					if((MultiResult = MatchFunctorArguments(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)MultiResult.getHead()));
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable EqualsTempResult;
						if((((object)env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetExternalArgumentType).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.ArgNameKey).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
							EqualsTempResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						else
							EqualsTempResult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
						return EqualsTempResult.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.ParameterToOverwrite, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
					}
					else
					{
						MultiResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// Neither shape matched: the body yields Compound.nil and
						// ParameterToOverwrite keeps its value.
						return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					}
				}
		}

		/// <summary>
		/// Uses the value returned by wfeFunctorCheckExpression for an AmpArgParamArray form and
		/// matches that form's argument list (its cdr) with MatchArgumentList. A null from the
		/// check means the shape does not apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpArgParamArray))) != null)
			{
				return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must pass isType with TLang and is bound to ArgNameKey. Everything
		/// after it is bound, unchecked, to Type by BindSegmentArguments. An empty list or a first
		/// element of another type gives the empty stream. Example: arguments (n x y), with n of
		/// TLang type, give ArgNameKey=n and Type spanning (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool eqTest = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!eqTest)
			{
				// eqTest is reused to mean the element failed the type test, so the binding below
				// happens only for a TLang element.
				eqTest = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.TLang, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), env, globals);
				if(!eqTest)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgNameKey, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentArguments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Type to a SegmentAtom running from exp to the end of the list (Compound.nil), so
		/// the whole remainder becomes one segment. This step cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}

		/// <summary>
		/// Entry for the AmpArg shape. The form's argument list is matched in this order: a run of
		/// (AmpOptional) forms bound as the IsOptional segment, then a run of (AmpByVal) forms
		/// bound as IsByValFlag, one TType element bound to T, one TString element bound to
		/// ArgNameKey, and finally zero or one TLang element as the default.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpArg))) != null)
			{
				return MatchPredicateArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passing exp as both start and current position makes the IsOptional segment start
			// out empty.
			return MatchPredicateSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Greedy loop over the leading (AmpOptional) forms. seg is bound to IsOptional before the
		/// loop, and setEnd moves its end forward after each matched element, so the bound segment
		/// ends up covering exactly the matched run. The first element that does not match ends the
		/// scan, and that element and the rest go to MatchSequenceTail. Example: ((AmpOptional)
		/// (AmpOptional) t n) gives a two-element IsOptional segment and passes (t n) on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame beginCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ruleresult = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsOptional, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg)));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each element is matched from beginCframe, the frame left by the previous
				// element, while the tail continues from cframe, which holds the IsOptional
				// binding. MatchFunctorForm returns the frame it is given, so no element bindings
				// are lost by this split.
				if((ruleresult = MatchExpression(exp.car, beginCframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// When an element match yields several frames, the remaining loop is resumed
					// once per frame through call label 12. That call restarts
					// MatchPredicateSequence at the next element with a segment from iseg to
					// there.
					if (!ruleresult.isSingletonStream())
					{
						return ruleresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp, iseg, env, globals }));
					}
					// With a single frame, the loop simply carries it forward as the starting
					// frame for the next element.
					beginCframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ruleresult.getHead()); 
				}
				else
				{
					return MatchSequenceTail(exp, cframe, env, globals);
				}
				// Extending the SegmentAtom in place is what makes the IsOptional binding grow,
				// since the frame refers to this same object.
				seg.setEnd(exp);
			}
			// Reached when every argument was an (AmpOptional) form. The tail then sees an empty
			// list, and MatchTwoTermBody rejects it for lack of a T element.
			return MatchSequenceTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Element matcher for the IsOptional run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorForm(exp, cframe, env, globals);
		}

		/// <summary>
		/// Starts the IsByValFlag segment, empty, at the element where the IsOptional run ended.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAlternatives(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The same greedy loop as MatchPredicateSequence, applied to the run of (AmpByVal) forms
		/// bound to IsByValFlag. It resumes through label 11 when an element match yields several
		/// frames. The first non-matching element and everything after it go to MatchTwoTermBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame beginCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ruleresult = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsByValFlag, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg)));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if((ruleresult = MatchSingleExpression(exp.car, beginCframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (!ruleresult.isSingletonStream())
					{
						return ruleresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp, iseg, env, globals }));
					}
					beginCframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ruleresult.getHead()); 
				}
				else
				{
					return MatchTwoTermBody(exp, cframe, env, globals);
				}
				seg.setEnd(exp);
			}
			return MatchTwoTermBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// Element matcher for the IsByValFlag run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// After both flag runs, the next element must pass isType with TType and is bound to T.
		/// The one after it must pass isType with TString and is bound to ArgNameKey. A missing or
		/// wrongly typed element at either position gives the empty stream. Whatever remains goes
		/// to MatchDisjunction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoTermBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool eqTest = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!eqTest)
			{
				eqTest = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.TType, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), env, globals);
				if(!eqTest)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Second fixed position; exp now starts just after the T element.
			eqTest = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!eqTest)
			{
				eqTest = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.TString, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), env, globals);
				if(!eqTest)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgNameKey, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchDisjunction(exp, cframe, env, globals);
		}

		/// <summary>
		/// Decides the optional default value. With nothing left, MatchFinalTerm receives the
		/// one-element list (FALSE) and binds HasDefaultValue to FALSE. Otherwise the first
		/// remaining element must pass MatchTypedTerm, and MatchFinalTerm receives TRUE consed onto
		/// what follows, which succeeds only if nothing follows. Example: remaining (d), with d of
		/// TLang type, gives DefaultValue=d and HasDefaultValue=TRUE. Remaining (d e), or a d of
		/// another type, gives no frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable MultiResult;
				bool eqTest = !(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp);
				if(!eqTest)
				{
					// The wrapper list turns MatchFinalTerm's exactly-one-element rule into a test
					// that exp is empty.
					return MatchFinalTerm(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals);
				}
				else
				{
					if((MultiResult = MatchTypedTerm(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// The interleaved second stream puts FALSE in front of a non-empty exp,
						// making a list of at least two elements, so it yields no frame. Only the
						// TRUE branch, built on MultiResult's frame, can contribute.
						return MatchFinalTerm(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)MultiResult), env, globals).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)MatchFinalTerm(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals)));
					}
					else
					{
						// The first element is not of TLang type. FALSE consed onto the non-empty
						// exp fails the length rule, so the result is the empty stream.
						return MatchFinalTerm(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals);
					}
				}
		}

		/// <summary>
		/// Binds DefaultValue to exp when it passes isType with TLang and returns the extended
		/// frame; otherwise returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.TLang, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), env, globals)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DefaultValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Accepts only a list of exactly one element (non-nil with a nil cdr) and binds that
		/// element to HasDefaultValue. MatchDisjunction relies on this length rule to encode
		/// whether anything was left after ArgNameKey.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.HasDefaultValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts an AmpByVal form whose argument list is empty; MatchEmptyBody rejects anything
		/// else after the head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpByVal))) != null)
			{
				return MatchEmptyBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds with the frame unchanged only when nothing remains. MatchEmptyBody,
		/// MatchListEnd, MatchSymbolEnd, MatchKeyEnd and MatchFirstArgumentEnd apply the same rule
		/// to their own forms.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts an AmpOptional form with an empty argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpOptional))) != null)
			{
				return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matcher for closure 2, which expects three arguments. The first is bound to IsEvent. The
		/// second must be an Epair form with two arguments, bound to SymbName and TyperInfo. The
		/// third is bound to Declaration through label 9. flatmap extends each frame from
		/// MatchFirstGoal separately, so the result is a stream of frames, and it is empty if any
		/// part fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool eqTest = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!eqTest)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsEvent, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			eqTest = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!eqTest)
			{
				// exp.cdr is captured in the state array now, so the label 9 continuation sees the
				// arguments that follow the Epair form.
				return MatchFirstGoal(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation target of label 9. The arguments after the Epair form must be exactly one,
		/// bound to Declaration; zero or several leave that branch with no frame. Example: (e
		/// (Epair s i) d) leaves (d) and gives Declaration=d.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclaration(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Declaration, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts an Epair form and passes its argument list to BindPairArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Epair))) != null)
			{
				return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two arguments, binding the first to SymbName and the second to
		/// TyperInfo. Other counts give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TyperInfo, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 2: the value of Declaration in the adjoined environment. IsEvent,
		/// SymbName and TyperInfo only constrain which argument lists match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFirstBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				return env.lookupVariable(SymbolCatalog.Declaration);

		}

		/// <summary>
		/// Matcher for closure 1, which requires exactly two arguments. The first is bound to
		/// IncVarSize. The second must be a KeywordPlus form, whose arguments MatchDisjunctionRest
		/// searches for one of four zero-argument forms.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBinaryQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool eqTest = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!eqTest)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IncVarSize, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// True when there is no second argument or there is a third, so anything but exactly
			// two arguments fails.
			eqTest = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if(!eqTest)
			{
				return MatchSingleGoal(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts a KeywordPlus form and passes its argument list on to the S1/S2 scan.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.KeywordPlus))) != null)
			{
				return MatchGoalArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts the S1 prefix segment, empty, at the first argument of the KeywordPlus form.
			return MatchDisjunctionRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scans the KeywordPlus arguments left to right for an element that MatchNextGoal accepts,
		/// with S1 bound to the prefix before it. On each miss setEnd extends seg, so a hit at
		/// position k leaves S1 covering the k skipped elements. A hit returns its frames
		/// interleaved with a label 7 promise that resumes the scan one element further on, so
		/// every matching position is produced. Example: (p q r) with only q accepted gives S1=(p)
		/// and S2=(r).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDisjunctionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame beginCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ruleresult = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg)));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if((ruleresult = MatchNextGoal(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// state holds beginCframe, the frame without this call's S1 binding, so the
					// resumed scan binds a new S1 of its own.
					return ruleresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, iseg, beginCframe, env, globals }));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// Reached after the scan runs off the end; MatchNextGoal on nil returns the empty
			// stream.
			return MatchNextGoal(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries the current element with MatchGoalBranch. For each frame that results, label 6
		/// binds the rest of the list after that element as S2. An empty list gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNextGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchGoalBranch(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentGoal(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S2 to a SegmentAtom from exp to the end of the list. This step cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}

		/// <summary>
		/// Tries the element as a KeywordByte form first. The other shapes follow lazily through a
		/// chain of GenericPromise objects: label 5 tries KeywordShort, label 4 KeywordInteger, and
		/// label 3 KeywordIsInteger, each interleaved with the next. Each shape requires an empty
		/// argument list. Every alternative starts from beginCframe, the frame the branch was
		/// entered with.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame beginCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ruleresult = null;
				ruleresult = MatchFirstArgument(exp, cframe, env, globals);
				return ruleresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, beginCframe, env, globals }));
		}

		/// <summary>
		/// Reached through label 3; the last alternative of MatchGoalBranch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchListGoal(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached through label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrderedGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSymbolGoal(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached through label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchKeyGoal(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts a KeywordIsInteger form with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.KeywordIsInteger))) != null)
			{
				return MatchListEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{ 
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

		}

		/// <summary>
		/// Accepts a KeywordInteger form with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.KeywordInteger))) != null)
			{
				return MatchSymbolEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{ 
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

		}

		/// <summary>
		/// Accepts a KeywordShort form with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.KeywordShort))) != null)
			{
				return MatchKeyEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{ 
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

		}

		/// <summary>
		/// Accepts a KeywordByte form with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.KeywordByte))) != null)
			{
				return MatchFirstArgumentEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgumentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{ 
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

		}

		/// <summary>
		/// Body of closure 1. It calls KeywordLong's value with no arguments and builds the list
		/// S1, that result, S2. KeywordPlus's value is applied to that list, and
		/// SimplifyTypingInfoForAsAny is applied to the pair (IncVarSize, result). The matched
		/// element is thereby replaced. Example: IncVarSize=v, S1=(p), S2=(r) give
		/// SimplifyTypingInfoForAsAny applied to (v, KeywordPlus applied to (p k r)), where k is
		/// KeywordLong's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable QueryAppendRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SimplifyTypingInfoForAsAny).apply(env.lookupVariable(SymbolCatalog.IncVarSize).crossCons(env.lookupVariable(SymbolCatalog.KeywordPlus).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.KeywordLong).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}

		/// <summary>
		/// Matcher for closure 0. It has the same two-argument shape as closure 1 (IncVarSize, then
		/// a KeywordPlus form), but MatchUnaryChain searches the form's arguments for two equal
		/// elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnaryQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool eqTest = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!eqTest)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IncVarSize, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Rejects a missing second argument and any third argument, as in EvaluateBinaryQuery.
			eqTest = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if(!eqTest)
			{
				return MatchUnaryArgument(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnaryArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts a KeywordPlus form and passes its argument list on to the X/S1/S2/S3 scan.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.KeywordPlus))) != null)
			{
				return MatchUnaryArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnaryArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts the S1 prefix segment, empty, at the first argument.
			return MatchUnaryChain(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Outer scan. At each position S1 covers the elements before it, and MatchChainStep takes
		/// that element as X and looks further on for an equal one. The first position that
		/// succeeds returns its frames interleaved with a label 1 promise that resumes at the next
		/// position from beginCframe, so later choices of X are produced too. Example: (a b a c)
		/// first yields S1=(), X=a, S2=(b), S3=(c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnaryChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame beginCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ruleresult = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg)));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if((ruleresult = MatchChainStep(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return ruleresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, beginCframe, env, globals }));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchChainStep(exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds X to the current element and searches the remainder with MatchChainHead. An empty
		/// list gives the empty stream. If no later element equals X, the result is empty and the
		/// outer scan moves on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChainStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchChainHead(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Inner scan over the elements after X. S2 is bound to the gap between X and the candidate
		/// and grows through setEnd on each miss. A hit interleaves its frames with a label 0
		/// promise that continues to later candidates, so every later duplicate of X is found.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChainHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame beginCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ruleresult = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg)));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if((ruleresult = MatchChainCheck(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return ruleresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, iseg, beginCframe, env, globals }));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchChainCheck(exp, cframe, env, globals);
		}

		/// <summary>
		/// The candidate must be equalp to the first value of X in cframe. On success it is skipped
		/// and the remainder becomes S3. An empty list or an unequal element gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChainCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(SymbolCatalog.X).firstValue().equalp(exp.car)))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindChainSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S3 to the rest of the list after the duplicate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChainSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S3, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}

		/// <summary>
		/// Body of closure 0. It rebuilds the KeywordPlus arguments as S1, X, S2, S3, which leaves
		/// out the matched duplicate. It then applies KeywordPlus's value and passes (IncVarSize,
		/// result) to SimplifyTypingInfoForAsAny. With the example from MatchUnaryChain, (a b a c)
		/// becomes (a b c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable QueryRemoveRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SimplifyTypingInfoForAsAny).apply(env.lookupVariable(SymbolCatalog.IncVarSize).crossCons(env.lookupVariable(SymbolCatalog.KeywordPlus).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(env.lookupVariable(SymbolCatalog.S3).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}

		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects built
		/// in this class. For the flatmap labels (12, 11, 10, 9, 8, 6, 2), arg is one element of
		/// the stream being mapped. The promise labels (7, 5, 4, 3, 1, 0) read everything from
		/// state. The order of values in each state array must match the casts here, so changing
		/// either side means changing both. A label not listed returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			switch (label)
			{
				// Resumes the IsOptional loop at the next element. The frame from the element
				// match, arg, becomes the new starting frame.
				case 12:
					temp = MatchPredicateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				// Resumes the IsByValFlag loop in the same way.
				case 11:
					temp = MatchAlternatives(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				case 10:
					// Per-frame form of closure 2's body, used when the call expression is
					// CallXOperator. The frame is adjoined to the closure's own env field and
					// stored in the static InternalFunction.addjoinresult, and Declaration is read
					// from it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					temp = ReturnFirstBinding(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				case 9:
					// Completes closure 2's match for each frame produced by MatchFirstGoal.
					temp = BindDeclaration(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 8:
					// Per-frame form of closure 1's body, following the same adjoin pattern as
					// label 10.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					temp = QueryAppendRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				case 7:
					// Resumes the S1 scan one element past the position already yielded. state[2]
					// is the frame from before that scan's S1 binding, so the resumed call binds
					// S1 afresh.
					temp = MatchDisjunctionRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
					break;
				case 6:
					// Binds S2 after the element that MatchGoalBranch accepted, once per resulting
					// frame.
					temp = MatchSegmentGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 5:
					// Second alternative of MatchGoalBranch; it chains the third alternative
					// through label 4.
					temp = MatchSequenceGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]) }));
					break;
				case 4:
					// Third alternative; it chains the fourth through label 3.
					temp = MatchOrderedGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]) }));
					break;
				case 3:
					temp = MatchCompoundGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				case 2:
					// Per-frame form of closure 0's body.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					temp = QueryRemoveRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				case 1:
					// Resumes the outer X scan at the next position.
					temp = MatchUnaryChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
					break;
				case 0:
					// Resumes the duplicate scan just after the candidate that was already
					// yielded.
					temp = MatchChainHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
					break;
			}
			return temp;
		}
		/// <summary>
		/// Selects which matcher and body apply runs. Only 0 to 4 are handled, and RunDefinition
		/// creates id 4.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored; only env is passed to the base class.
		/// </summary>
		public QueryClosure2 (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the matcher chosen by closureid on args and, on success, runs the body in env
		/// adjoined with the first frame. For ids 0, 1 and 2, when exp is CallXOperator, the body
		/// is instead mapped over every frame through call, giving a stream of results. Ids 3 and 4
		/// always use the first frame. A failed match yields the empty stream for CallXOperator,
		/// returns exp unchanged when it is a SymbolAtom, and otherwise throws
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			switch (closureid)
			{

				case 4:
				match = BindSingleArgument(args, env, globals);
				if(!(match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					ret = EvaluateNegation(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead())), globals);
				}
					break;

				case 3:
				match = BindTwoArguments(args, env, globals);
				if(!(match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					ret = RunDefinition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead())), globals);
				}
					break;

				case 2:
				match = EvaluateConjunction(args, env, globals);
				if (!(match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Reference comparison against the CallXOperator object; any other exp takes
					// the first-frame path.
					if (!(exp == SymbolCatalog.CallXOperator))
					{
						ret = ReturnFirstBinding(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead())), globals);
					}
					else
					{
						ret = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { globals }));
					}
				}
					break;

				case 1:
				match = EvaluateBinaryQuery(args, env, globals);
				if (!(match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (!(exp == SymbolCatalog.CallXOperator))
					{
						ret = QueryAppendRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead())), globals);
					}
					else
					{
						ret = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { globals }));
					}
				}
					break;

				case 0:
				match = EvaluateUnaryQuery(args, env, globals);
				if (!(match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (!(exp == SymbolCatalog.CallXOperator))
					{
						ret = QueryRemoveRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead())), globals);
					}
					else
					{
						ret = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
					}
				}
					break;
 			}
			// Checked after the switch so that all five cases share one failure rule; ret is still
			// null whenever this branch is taken.
			if (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				if (exp is SymbolAtom)
				{
					return exp;
				}
				throw new OutOfTheLanguageException(exp);
			}
			return ret;
		}

		/// <summary>
		/// Returns a closure with the same closureid bound to another environment. Passing null
		/// globals has no effect, because the constructor does not use it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{			
			return new TyperCorrector.QueryClosure2(closureid, env, null);
		}
	}
}
