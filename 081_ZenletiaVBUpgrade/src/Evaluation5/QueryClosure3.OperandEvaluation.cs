/*
 * Matches s-expression forms against fixed functors and argument shapes, then evaluates the
 * results inside the closure's environment. Each matcher returns a Frame of new bindings on
 * success and KStream.theEmptyStream on failure. Callers compare the result with that sentinel,
 * adjoin the returned frame to the Environment and read the bound variables back. Matches that
 * span several list elements are chained lazily: the first element is matched directly, and the
 * rest goes to a numbered GenericInternalFunction or GenericPromise through flatmap or interleave
 * on the stream of candidate frames. The evaluation methods read variables, apply procedure values
 * bound in the environment and store the outcome with setVariable.
 */
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5
{
	public partial class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Binds S1 to a SegmentAtom that spans the whole of exp up to the empty tail, and returns
		/// the extended frame. The result is the frame from addBinding rather than the empty
		/// stream, so as a match step it accepts any remaining list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts exp only when WfeHelper.wfeFunctorCheckExpression gives a non-null result for
		/// the VbPropKeyword functor. That result is then read as a Compound whose cdr is the
		/// argument list checked by ParseDefineBody. Any other shape yields the empty stream, which
		/// callers treat as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null)
			{
				return ParseDefineBody(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)).cdr, cframe, env, globals);
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Succeeds only for an argument list of exactly two items whose first is equalp to
		/// ArrayElementsName, and binds Elements to the second. For example, args
		/// (ArrayElementsName v) give the frame plus Elements = v. Args (ArrayElementsName) or
		/// (ArrayElementsName v w) fail on the length test before the first item is looked at.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseDefineBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool condition_1 = !(exp.Length() == 2);
			if(!condition_1)
			{
				// The literal check comes after the length check, so car is only compared on a
				// list known to hold two items.
				condition_1 = exp.car.equalp(SExpressionAtoms.ArrayElementsName);
				if(!condition_1)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} // ends if
				else
				{
					exp = exp.cdr;
					// After stepping past the literal, car is the second argument. The binding is
					// added to the caller's frame, so earlier bindings in cframe are kept
					// alongside it.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Elements, exp.car));
					exp = exp.cdr;
					return cframe;
				} // ends if-else
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Derives ObjectTypeCompleteName from ObjectType. The first value of ObjectType is matched
		/// against the two-argument TypeAmpersand form of MatchLetForm. On success TheType is bound
		/// and passed to the GetCompleteName procedure; otherwise the variable is set to EmptyAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateProcedureCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes only the first value of the ObjectType stream; later values are not
			// examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp str = env.lookupVariable(MigrationSymbols.ObjectType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The match starts from the empty frame, so on success the returned Frame holds
			// TheType as its only binding.
			if((result = MatchLetForm(str, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// MUtils.the_sexecuting is given GetCompleteName and the SymbolTable value, and
				// its result is applied to the one-element argument list (TheType). That stream is
				// stored in ObjectTypeCompleteName, and the setVariable result is returned.
				return env.setVariable(MigrationSymbols.ObjectTypeCompleteName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.TheType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
			} // ends if
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// The empty PairFrame.nil is adjoined so that this branch, like the matching one,
				// sets the variable on an environment extended by one frame.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.setVariable(MigrationSymbols.ObjectTypeCompleteName, SExpressionAtoms.EmptyAtom);
			} // ends if-else
		}
		
		/// <summary>
		/// Uses the same functor as MatchLambdaForm, TypeAmpersand, but the arguments go to
		/// ParseLetBinding, which requires two of them rather than one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLetForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)
			{
				return ParseLetBinding(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)).cdr, cframe, env, globals);
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Requires exactly two arguments, the first equalp to ControlArraySuffix; the second
		/// becomes TheType. With args (ControlArraySuffix T) the frame gains TheType = T. With
		/// three args or a different first item, the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseLetBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool condition_1 = !(exp.Length() == 2);
			if(!condition_1)
			{
				condition_1 = exp.car.equalp(SExpressionAtoms.ControlArraySuffix);
				if(!condition_1)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} // ends if
				else
				{
					exp = exp.cdr;
					// The binding is added to the incoming frame. When called from
					// EvaluateProcedureCall that frame is PairFrame.nil, so TheType is the only
					// binding.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TheType, exp.car));
					exp = exp.cdr;
					return cframe;
				} // ends if-else
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Reduces a test value that must already be a constant: a symbolic arg raises
		/// UnknownErrorException. A constant other than Globals.FALSE is returned as is.
		/// Globals.FALSE instead triggers a call of CheckForLineItem on Objects, whose solutions
		/// are passed on to continuation 64 together with env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionalTest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool condition_1 = !arg.symbolicP();
			if(!condition_1)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			} // ends if
			// The symbolic check runs first, so only non-symbolic values reach this comparison
			// with Globals.FALSE.
			condition_1 = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if(!condition_1)
			{
				// The argument list is built by crossCons of the Objects value onto nil, giving a
				// one-element list for CheckForLineItem.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_2 = env.lookupVariable(MigrationSymbols.CheckForLineItem).apply(env.lookupVariable(MigrationSymbols.Objects).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				// flatmap feeds each solution of the call into continuation 64, which also
				// receives env and globals, and joins the resulting streams.
				return temp_2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 64, new object[] { env, globals }));
			} // ends if
			else
			{
				return arg;
			} // ends if-else
		}
		
		/// <summary>
		/// Accepts only a non-symbolic value: a symbolic arg raises UnknownErrorException.
		/// Globals.FALSE returns FALSE, and any other constant is returned unchanged, with no
		/// lookup or call made in either case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAndTest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool condition_1 = !arg.symbolicP();
			if(!condition_1)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			} // ends if
			condition_1 = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if(!condition_1)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} // ends if
			else
			{
				return arg;
			} // ends if-else
		}
		
		/// <summary>
		/// Runs two steps on ObjExports in a fixed order. First, Segment is called with an empty
		/// argument list, its result is stored in ObjExports, and forceAllSolutions is called on
		/// that before the next step starts. Then ObjExports is replaced by MapSegment applied to a
		/// new QueryClosure3 and the Objects value. This second stream is returned without
		/// forceAllSolutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDelayedBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// The new QueryClosure3 is built with the number 16 and the current env, so it sees
			// the bindings visible here. It is the first argument to MapSegment, and the Objects
			// value is the second.
			return env.setVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.MapSegment).apply(new QueryClosure3(16, env, globals).crossCons(env.lookupVariable(MigrationSymbols.Objects).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Entry point only; all the work is done in EvaluateConditionalForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateConditionalForm(env, globals);
		}
		
		/// <summary>
		/// Matches a list of exactly one item and binds X to it in a fresh frame, since no caller
		/// frame is taken. For (a) the result is X = a; for () or (a b) it is the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test rejects the empty list and any list whose cdr is not nil, leaving
			// only one-element lists.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.X, exp.car));
				return cframe;
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Dispatches on the first value of X, trying three patterns in order and using the first
		/// that matches. The shape and sequence forms both call RubyObjectAmpersand with TheType
		/// followed by items produced from the bound property values. Any other value is bound to X
		/// unchanged and returned. The catch-all must stay last, since it would otherwise take
		/// every value before the specific forms are tried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp str = env.lookupVariable(MigrationSymbols.X).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each pattern is tried against the empty frame, and only the frame of the pattern
			// that matched is adjoined to env.
			if((result = MatchShapeForm(str, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// ProcessShapeLocationValuesWhenContainedInFrame is applied to the ShapeProps
				// value. Its result is appended to nil and TheType is consed on front, so
				// RubyObjectAmpersand receives TheType followed by that result's elements.
				return env.lookupVariable(MigrationSymbols.RubyObjectAmpersand).apply(env.lookupVariable(MigrationSymbols.TheType).crossCons(env.lookupVariable(MigrationSymbols.ProcessShapeLocationValuesWhenContainedInFrame).apply(env.lookupVariable(MigrationSymbols.ShapeProps).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			} // ends if
			else if((result = MatchSequenceForm(str, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Uses the same call shape as the branch above, but built from LineProps and
				// ProcessLineLocationValuesWhenContainedInFrame instead of the shape variables.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.lookupVariable(MigrationSymbols.RubyObjectAmpersand).apply(env.lookupVariable(MigrationSymbols.TheType).crossCons(env.lookupVariable(MigrationSymbols.ProcessLineLocationValuesWhenContainedInFrame).apply(env.lookupVariable(MigrationSymbols.LineProps).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			} // ends if
			else if((result = BindFirstArgument(str, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// BindFirstArgument binds X to the whole value, so a value of neither form comes
				// back as the result itself.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.lookupVariable(MigrationSymbols.X);
			} // ends if
			else
			{
				// Raised only when all three patterns return the empty stream; the message text
				// comes from SExpressionAtoms.MatchCaseText.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(SExpressionAtoms.MatchCaseText);
			} // ends if-else
		}
		
		/// <summary>
		/// Binds X to expr with no check, extending the given frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.X, expr));
			return cframe;
		}
		
		/// <summary>
		/// Accepts a RubyObjectAmpersand form and passes its argument list to EvaluateSequenceBody;
		/// other shapes give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RubyObjectAmpersand)) != null)
			{
				return EvaluateSequenceBody(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)).cdr, cframe, env, globals);
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Needs at least one argument. The first is matched by EvaluateFirstOperand, and each
		/// frame it yields goes to continuation 63 with the remaining arguments, env and globals,
		/// so the tail is matched once per solution of the head. An empty argument list fails at
		/// once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_2 = EvaluateFirstOperand(exp.car, cframe, env, globals);
				return temp_2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 63, new object[] { exp.cdr, env, globals }));
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Passes exp as both the list and iseg, so the segment starts at the first remaining item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindOperandSegment2(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds LineProps to a SegmentAtom over exp up to nil, capturing every remaining argument
		/// as one value. The extended frame is returned, so this step accepts any list, the empty
		/// one included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.LineProps, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Matches one operand in two stages. EvaluateInterleaved2 produces candidate frames, and
		/// flatmap sends each to continuation 62 along with the operand exp itself, env and
		/// globals, joining the streams it returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable promiseEq = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			promiseEq = EvaluateInterleaved2(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_1 = promiseEq;
			return temp_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 62, new object[] { exp, env, globals }));
		}
		
		/// <summary>
		/// Binds TheType to exp with no check, extending the given frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TheType, exp));
			return cframe;
		}
		
		/// <summary>
		/// Combines two alternative matches of exp. EvaluateFirstAlternative runs now. The second
		/// alternative is wrapped in GenericPromise 61 and is only run through interleave, which
		/// merges the solutions of both streams.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The incoming frame is saved before the first alternative runs, and that saved frame
			// is what the promise captures for the second alternative.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oldCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			eq = EvaluateFirstAlternative(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_2 = eq;
			return temp_2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 61, new object[] { exp, oldCframe, env, globals }));
		}
		
		/// <summary>
		/// Delegates to MatchQuoteForm with the same arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuoteForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchQuoteForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Delegates to MatchLambdaForm, the single-argument TypeAmpersand pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCommandForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchLambdaForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts a TypeDotKeyword form and sends its argument list to EvaluateQuoteBody; other
		/// shapes give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuoteForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeDotKeyword)) != null)
			{
				return EvaluateQuoteBody(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)).cdr, cframe, env, globals);
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Needs at least one argument. The first must match MatchPredicateForm, an IdAmpersand
		/// form wrapping VbNamespaceName. Each resulting frame goes to continuation 59 with the
		/// remaining arguments, env and globals. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuoteBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_2 = MatchPredicateForm(exp.car, cframe, env, globals);
				return temp_2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 59, new object[] { exp.cdr, env, globals }));
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Accepts only a one-element list whose element matches MatchUnaryForm. With zero or
		/// several elements, the empty stream is returned without trying the inner pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchUnaryForm(exp.car, cframe, env, globals);
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Accepts an IdAmpersand form and checks its arguments with CheckUnaryBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnaryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdAmpersand)) != null)
			{
				return CheckUnaryBody(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)).cdr, cframe, env, globals);
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Succeeds only for a single argument equalp to LineName. It adds no bindings and returns
		/// the incoming frame, so it acts as a pure test. For example, args (LineName) pass; () or
		/// (LineName x) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckUnaryBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each disjunct rejects one case: the empty list, more than one item, then a different
			// item. Because || short-circuits, equalp runs only after the first two tests pass, so
			// car is never read on nil.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.LineName)))
			{
				return cframe;
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Uses the same IdAmpersand functor as MatchUnaryForm; the two differ only in the literal
		/// their body check expects.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdAmpersand)) != null)
			{
				return CheckPredicateBody(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)).cdr, cframe, env, globals);
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Pure test: one argument equalp to VbNamespaceName returns the frame unchanged, and
		/// anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPredicateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.VbNamespaceName)))
			{
				return cframe;
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Shares the TypeAmpersand functor with MatchLetForm, but its body check requires one
		/// argument rather than two, so a given form can match at most one of them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLambdaForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)
			{
				return CheckLambdaBody(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)).cdr, cframe, env, globals);
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
		
		/// <summary>
		/// Pure test: exactly one argument equalp to LineXName returns the frame with no new
		/// bindings, and anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLambdaBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.LineXName)))
			{
				return cframe;
			} // ends if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // ends if-else
		}
	}
}
