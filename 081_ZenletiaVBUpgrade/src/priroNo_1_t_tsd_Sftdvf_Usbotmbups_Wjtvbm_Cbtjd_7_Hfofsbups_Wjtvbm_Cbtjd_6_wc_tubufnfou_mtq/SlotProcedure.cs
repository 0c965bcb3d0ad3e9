/*
 * Implements four rewrite rules as one closure atom, with closureid choosing the rule inside
 * apply: an empty-string rule, a default-value rule, an optional-parameter attribute rule and a
 * marshalling attribute rule. Each rule first binds its argument list by position into a fresh
 * frame, or returns the shared empty stream when the shape does not fit. It then evaluates its
 * body in the closure environment adjoined with that frame, calling helper rules it looks up as
 * variables. Steps that must run later are packed into GenericPromise or GenericInternalFunction
 * objects that carry a label and a state array, and they come back through call, which switches on
 * that label. When binding fails, apply's fallback returns the empty stream, returns the
 * expression, or throws.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
	[Serializable]
	public class SlotProcedure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		/// <summary>
		/// Matches an argument list of exactly two elements. The first is bound to TypeSymbol
		/// whatever it is. The second must be an id form holding StringEmpty or SystemStringEmpty.
		/// Returns a stream of frames, or the shared empty stream on any mismatch. Example: (T (id
		/// StringEmpty)) yields a frame with Type=T; (T) and (T a b) both fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStringEmptyArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An empty argument list fails at once, before anything is bound.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// After the first element is consumed, exactly one element must remain: not nil, and
			// its cdr nil.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchStringEmptyValue(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tries the StringEmpty form now and the SystemStringEmpty form lazily, then interleaves
		/// the two result streams, so either spelling matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringEmptyValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The promise carries the frame this method received, so the deferred alternative
			// starts from the same bindings as the first one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = MatchStringEmptyId(exp, cframe, env, globals);
			// Label 4 sends call to MatchSystemStringEmptyDeferred with the state array in this
			// order: exp, frame, env, globals.
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, savedFrame, env, globals }));
		}
		/// <summary>
		/// Target of promise label 4; it only forwards to the id matcher for the SystemStringEmpty
		/// spelling.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSystemStringEmptyDeferred(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSystemStringEmptyId(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSystemStringEmptyId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null return is cast to Compound, and its cdr is taken as the argument list of
			// the id form. Null means the functor did not match, and the match fails.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.IdKeywordSymbol)) != null)
			{
				return MatchSystemStringEmptyArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSystemStringEmptyArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only for a one-element list whose element is equalp to SystemStringEmpty.
			// It then returns the frame unchanged, because the pattern binds nothing new. Example:
			// (SystemStringEmpty) matches; () and (SystemStringEmpty x) give the empty stream.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownAtoms.SystemStringEmpty)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringEmptyId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same functor check as MatchSystemStringEmptyId, with the argument test switched to
			// StringEmpty.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.IdKeywordSymbol)) != null)
			{
				return MatchStringEmptyArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringEmptyArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A one-element list equalp to StringEmpty passes the frame through; any other shape
			// or value gives the empty stream.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownAtoms.StringEmpty)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of rule 3. It ignores the bindings and environment and always yields the
		/// EmptyString atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmptyStringRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return WellKnownAtoms.EmptyString;
		}
		/// <summary>
		/// Rule 2 takes exactly two arguments, bound in order to TypeSymbol and DefaultValueSymbol.
		/// Example: (T V) gives Type=T and DefaultValue=V; a list of one or three elements gives
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefaultValueArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.DefaultValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the function bound to ResArrowSymbol to a one-element argument list holding the
		/// bound default value, and returns whatever that call returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefaultValueRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.DefaultValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Rule 1 needs exactly four arguments, bound in order to TypeSymbol,
		/// OptionalArgInfoSymbol, DefaultValueQuerySymbol and UseDefaultValueSymbol. Any other
		/// length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalParameterArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.OptionalArgInfoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.DefaultValueQuerySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.UseDefaultValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds a DefaultParameterValue attribute expression when a condition holds, and
		/// otherwise returns Compound.nil. The condition is: not translating an interface, or else
		/// OptionalArgInfo differs from the Empty keyword and the type is not a constructor form
		/// over a non-object type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptionalParameterRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue, notTranslating;
			// The interface-manager query is inverted here: a non-FALSE head gives notTranslating
			// = FALSE, and FALSE gives TRUE.
			if(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.TranslatingInterfaceSymbol, env.lookupVariable(SymbolRegistry.InterfacesManagerSymbol)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				notTranslating = falseValue;
			}
			else
				notTranslating = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// The condition runs as a chain: label 3 (ContinueOptionalParameterCondition)
			// short-circuits an "or", and label 2 (FinishOptionalParameterCondition) turns the
			// outcome into TRUE/FALSE, rejecting symbolic results.
			if(notTranslating.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { env, globals })).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The value beside the attribute id is chosen in this order. If UseDefaultValue is
				// FALSE, it is FixDefaultValueForOptional(Type, OptionalArgInfo). Otherwise, if
				// EmptySegment(DefaultValueQuery) is FALSE, it is FixDefaultValueForOptional(Type,
				// SegmentFirst(DefaultValueQuery)). Otherwise it is Nothing(). The attribute id
				// compound is built once and cached in WellKnownAtoms.CachedCompound06.
				result = env.lookupVariable(SymbolRegistry.AttributeMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.IdMarkerSymbol).apply(WellKnownAtoms.CachedCompound06 == null ? (WellKnownAtoms.CachedCompound06 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WellKnownAtoms.DefaultParameterValueAttribute, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : WellKnownAtoms.CachedCompound06, null, globals).crossCons((env.lookupVariable(SymbolRegistry.UseDefaultValueSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.FixDefaultValueForOptionalSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.OptionalArgInfoSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(SymbolRegistry.EmptySegmentSymbol).apply(env.lookupVariable(SymbolRegistry.DefaultValueQuerySymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.FixDefaultValueForOptionalSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.SegmentFirstSymbol).apply(env.lookupVariable(SymbolRegistry.DefaultValueQuerySymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(SymbolRegistry.NothingSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
				result = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			return result;
		}
		/// <summary>
		/// Second step of the "or" chain. A non-FALSE incoming value, such as notTranslating =
		/// TRUE, is returned as is. Only FALSE goes on to test OptionalArgInfo and the type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueOptionalParameterCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A symbolic value cannot be tested against FALSE, so evaluation stops with an
			// exception rather than guessing a branch.
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue, notEmpty;
				// notEmpty becomes FALSE when OptionalArgInfo equals the value of EmptyKeyword(),
				// and TRUE otherwise.
				if(env.lookupVariable(SymbolRegistry.EqualQuerySymbol).apply(env.lookupVariable(SymbolRegistry.OptionalArgInfoSymbol).crossCons(env.lookupVariable(SymbolRegistry.EmptyKeywordSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					notEmpty = falseValue;
				}
				else
					notEmpty = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
				// This is a nested if without braces. The first else belongs to the inner
				// constructor test, and the second else belongs to the notEmpty test. So condition
				// = notEmpty AND NOT MatchesConstructorType.
				if(notEmpty.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				if(MatchesConstructorType(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					condition = falseValue;
				}
				else
					condition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				else
					condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				// The result goes through label 2, so a symbolic condition also raises the
				// exception and FALSE stays FALSE.
				return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Takes the head of the bound Type and matches it against the constructor pattern with a
		/// fresh empty frame. Any result other than the empty-stream instance counts as TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesConstructorType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolRegistry.TypeSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tcframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test is by reference against KStream.theEmptyStream, so only that exact object
			// means "no match".
			if(!((result = MatchConstructorKeyword(exp, tcframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Checks that the expression is a ConstructorKeywordSymbol form, then matches its argument
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructorKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.ConstructorKeywordSymbol)) != null)
			{
				return MatchConstructorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This is a negative match. It needs exactly one argument and succeeds only when
		/// MatchObjectLikeType returns the empty-stream instance. Example: a constructor form over
		/// VariantType fails here, and one over any other single type passes the frame through.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// MatchObjectLikeType returns an interleaved stream, and this identity test treats
				// any returned object other than theEmptyStream as object-like.
				if(MatchObjectLikeType(exp.car, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Alternatives are tried in this order: SystemObjectType now, then ObjectKeyword through
		/// promise label 1, and that in turn chains VariantType through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectLikeType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = MatchSystemObjectType(exp, cframe, env, globals);
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, savedFrame, env, globals }));
		}
		/// <summary>
		/// Reached from call label 0. It matches only a value equalp to VariantType and returns the
		/// frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownAtoms.VariantType)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Reached from call label 1. It matches only a value equalp to ObjectKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownAtoms.ObjectKeyword))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// The first, eager alternative of MatchObjectLikeType. It matches only a value equalp to
		/// SystemObjectType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSystemObjectType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownAtoms.SystemObjectType))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Last step of the condition chain: it rejects symbolic values, maps FALSE to FALSE and
		/// passes any other value through.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishOptionalParameterCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Rule 0 takes exactly two arguments, bound in order to ComQuerySymbol and
		/// OriginalTypeSymbol. Any other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMarshallingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ComQuerySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.OriginalTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Picks a MarshalAs attribute expression in three cases. If ComQuery holds and
		/// OriginalType equals ObjectAmp(), it uses IDispatch. If ComQuery is FALSE and
		/// NeedsStringMarshallingForApi(OriginalType) holds, it uses VbByRefStr. In every other
		/// case it returns the result of calling Segment() with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMarshallingRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// This is a short-circuit "and": a FALSE ComQuery skips the EqualQuery call entirely.
			if((env.lookupVariable(SymbolRegistry.ComQuerySymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolRegistry.EqualQuerySymbol).apply(env.lookupVariable(SymbolRegistry.OriginalTypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.ObjectAmpSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The MarshalAs and IDispatch id compounds are built once, on first use, and
				// cached in CachedCompound09 and CachedCompound07.
				result = env.lookupVariable(SymbolRegistry.AttributeMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.IdMarkerSymbol).apply(WellKnownAtoms.CachedCompound09 == null ? (WellKnownAtoms.CachedCompound09 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WellKnownAtoms.MarshalAsAttribute, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : WellKnownAtoms.CachedCompound09, null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdMarkerSymbol).apply(WellKnownAtoms.CachedCompound07 == null ? (WellKnownAtoms.CachedCompound07 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WellKnownAtoms.IDispatchUnmanagedType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : WellKnownAtoms.CachedCompound07, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// Read the nested ternaries as follows. NOT ComQuery AND
				// NeedsStringMarshallingForApi(OriginalType) gives the VbByRefStr attribute, using
				// the cached CachedCompound09/08. Otherwise the TRUE test always passes, so
				// Segment() is applied to an empty argument list.
				result = ((env.lookupVariable(SymbolRegistry.ComQuerySymbol).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolRegistry.NeedsStringMarshallingForApiSymbol).apply(env.lookupVariable(SymbolRegistry.OriginalTypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.AttributeMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.IdMarkerSymbol).apply(WellKnownAtoms.CachedCompound09 == null ? (WellKnownAtoms.CachedCompound09 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WellKnownAtoms.MarshalAsAttribute, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : WellKnownAtoms.CachedCompound09, null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdMarkerSymbol).apply(WellKnownAtoms.CachedCompound08 == null ? (WellKnownAtoms.CachedCompound08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WellKnownAtoms.VbByRefStrUnmanagedType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : WellKnownAtoms.CachedCompound08, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			return result;
		}
		/// <summary>
		/// Resumes deferred work. The label picks the step, and state holds the values captured
		/// when the promise or internal function was made. The order inside state must match what
		/// each creator packed.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				case 5:
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult field and is read back on the next line. Each
					// frame from the bindings stream is adjoined to this closure's env.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					result = EvaluateEmptyStringRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 4:
					result = MatchSystemStringEmptyDeferred((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 3:
					result = ContinueOptionalParameterCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 2:
					result = FinishOptionalParameterCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchObjectKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					// Label 1 repeats the interleave pattern, chaining VariantType as label 0 with
					// the same four state values.
					result = matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 0:
					result = MatchVariantType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the rule that apply runs. Only 0 to 3 are handled.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; getcopy passes null for it.
		/// </summary>
		public SlotProcedure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Binds args for the rule chosen by closureid and evaluates its body. The exp parameter
		/// only matters for rule 3 and for the fallback below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			switch(closureid)
			{
				case 3:
					bindings = BindStringEmptyArguments(args, env, globals);
					if(bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Unless exp is the CallX operator symbol, only the head frame of the
						// bindings stream is used. With CallX, every matching frame is evaluated,
						// through label 5.
						if(exp != SymbolRegistry.CallXOperatorSymbol)
						{
							result = EvaluateEmptyStringRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
						}
					}
					break;
				case 2:
					bindings = BindDefaultValueArguments(args, env, globals);
					if(bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Rules 0 to 2 bind at most one frame, so using the head frame covers
						// every result.
						result = EvaluateDefaultValueRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
					}
					break;
				case 1:
					bindings = BindOptionalParameterArguments(args, env, globals);
					if(bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = EvaluateOptionalParameterRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
					}
					break;
				case 0:
					bindings = BindMarshallingArguments(args, env, globals);
					if(bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = EvaluateMarshallingRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
					}
					break;
			}
			// Binding failed. The CallX operator gives an empty result, a symbol atom is returned
			// as the value, and anything else raises OutOfTheLanguageException. A closureid
			// outside 0 to 3 leaves bindings null, so this block is skipped and null is returned.
			if(bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == SymbolRegistry.CallXOperatorSymbol)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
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
		/// The copy keeps the rule id and takes the new environment; globals is passed as null
		/// because the constructor does not use it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SlotProcedure(closureid, env, null);
		}
	}
}
