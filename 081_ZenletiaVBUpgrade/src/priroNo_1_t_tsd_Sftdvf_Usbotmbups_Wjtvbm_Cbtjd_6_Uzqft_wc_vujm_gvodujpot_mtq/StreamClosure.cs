/*
 * Rewrites argument expressions through four closure bodies, chosen by closureid: 0 turns a named
 * parameter into a NamedParameterMarker term, 1 rewrites ParamArray values, 2 rewrites one
 * ParamArray element and 3 chooses the SetExpression call for a parameter. apply first runs a
 * Bind*Args matcher on the argument list against the closure's own env. The matcher yields a Frame
 * of bindings or KStream.theEmptyStream, and the matching Eval* body then runs in
 * env.adjoin(frame). Multi-step matches continue through flatmap or interleave with
 * GenericInternalFunction and GenericPromise objects that carry this closure, a numeric label and
 * a state array; call(label, state, arg) resumes the step for that label. Steps share data through
 * environment variables: matchers bind symbols such as Values, Name, Decls and X, and Eval* bodies
 * add InnerType, ParamArrayType, X and NewParamName with forced defineVariable calls before later
 * lookups read them.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{

	/// <summary>
	/// The only field declared here is closureid; everything else comes from the inherited env and
	/// from the arguments. Across the methods, KStream.theEmptyStream means a failed match, a Frame
	/// returned as a Flowable means one successful match, and other streams hold several candidate
	/// frames that the caller continues with flatmap. Bind* methods extend a frame with addBinding
	/// and return the frame addBinding hands back. Match* methods test one shape and either go
	/// deeper or return theEmptyStream.
	/// </summary>
	[System.Serializable()]
	public class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Destructures the argument list of closure 3 into a fresh frame, which apply turns back
		/// into a Frame with getHead before adjoining it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSetExpressionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame starts from PairFrame.nil, so it holds only the six bindings below; the
			// caller's variables are reached later through env.adjoin, not through this frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Length() must be exactly 6; a list of 5 or 7 items falls through to theEmptyStream
			// and no binding is made. Each binding takes exp.car and then steps exp to exp.cdr, so
			// swapping two of these lines would swap which argument each symbol names.
			if (exp.Length() == 6)
			{
				// In the set-expression path, TheArgument is read only by the two GetIsPtrParam
				// tests in EvalSetExpression.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheArgument, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// IsActivex is tested by comparing its head with Globals.FALSE, so any value other
				// than FALSE counts as true.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsActivex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// DefaultValue, IsOpt and IsByVal are each passed to IsEmptySegment later, and an
				// empty segment makes that default or flag count as absent.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DefaultValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsOpt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsByVal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// Value is the second argument of every
				// MUtils.the_sexecuting(Symbols.SetExpression, ...) call in EvalSetExpression.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// After six cdr steps exp is nil, since the length was checked first.
				return cframe;
			}
			else
			{
				// On a length mismatch apply sees theEmptyStream and returns theEmptyStream, or
				// exp when exp is Symbols.CallXOperator and a SymbolAtom.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Chooses the argument list for the SetExpression call on Value, trying four cases in
		/// order: a non-empty DefaultValue passes its first element; IsActivex with non-empty IsOpt
		/// and IsByVal passes the cached one-item list holding Compound.nil; IsActivex FALSE with
		/// GetIsPtrParam true passes NothingSymbol(); IsActivex true with GetIsPtrParam true passes
		/// the cached list holding Code0. When no case applies it returns Globals.FALSE. Example:
		/// DefaultValue empty, IsActivex TRUE, IsOpt empty and GetIsPtrParam TRUE skip the first
		/// three cases and reach the Code0 call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSetExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// isnil and result hold a negation: result ends up FALSE when DefaultValue is an empty
			// segment and TRUE otherwise. The same two-step inversion is reused below for hasOpt,
			// optByVal and notActivex.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isnil = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// IsEmptySegment is looked up in env and applied to a one-item argument list built by
			// crossCons onto Compound.nil; getHead takes the first solution of the stream it
			// returns.
			if (env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.DefaultValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				isnil = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				result = isnil;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// A non-empty DefaultValue wins over every flag, so IsActivex, IsOpt, IsByVal and
			// GetIsPtrParam are not examined at all in that case.
			if (result.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// SegmentFirst picks the first element of DefaultValue, and that single element
				// becomes the whole argument list of the SetExpression call.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetExpression, env.lookupVariable(Symbols.Value)).apply(env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.DefaultValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			// optByVal ends up TRUE only when IsActivex is not FALSE, IsOpt is non-empty and
			// IsByVal is non-empty; the first failed test sets it to FALSE and the later tests are
			// not run.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable optByVal = null;
			if (env.lookupVariable(Symbols.IsActivex).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// hasOpt is TRUE exactly when IsOpt is a non-empty segment.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasOpt = null;
				if (env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.IsOpt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					hasOpt = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					hasOpt = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				if (hasOpt.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// Reached only with IsActivex true and IsOpt non-empty, so optByVal now
					// follows whether IsByVal is non-empty.
					if (env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.IsByVal).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						optByVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
					else
					{
						optByVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					}
				}
				else
				{
					// An empty IsOpt ends the chain with FALSE without evaluating IsByVal.
					optByVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
			else
			{
				// With IsActivex FALSE neither IsOpt nor IsByVal is consulted.
				optByVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			// This branch comes before the GetIsPtrParam tests, so when IsActivex holds and both
			// segments are non-empty the pointer test on TheArgument never runs.
			if (optByVal.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// isnull holds what the_sexecuting returns for SetExpression and Value; it is
				// applied once the argument list below is ready.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable isnull = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetExpression, env.lookupVariable(Symbols.Value));
				// UpgradeSymbols.CompoundSlot53 caches this argument list across calls: the first
				// call builds Compound(Compound.nil, Compound.nil), a one-element list whose
				// element is Compound.nil, and stores it; later calls reuse that same instance.
				// Because the slot is shared, a change to this list would show up in every later
				// call.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tempVar_prog_2 = UpgradeSymbols.CompoundSlot53;
				if (tempVar_prog_2 == null)
				{
					tempVar_prog_2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					UpgradeSymbols.CompoundSlot53 = tempVar_prog_2;
				}
				return isnull.apply(tempVar_prog_2, null, globals);
			}
			// notActivex is the inverse of IsActivex and gates the first pointer test.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notActivex = null;
			if (env.lookupVariable(Symbols.IsActivex).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				notActivex = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				notActivex = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// The conditional operator works as a short-circuit AND: when notActivex is FALSE the
			// expression is FALSE and GetIsPtrParam on TheArgument is not applied; otherwise that
			// call's result decides, and its head is compared with FALSE.
			if ((notActivex.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetIsPtrParam, env.lookupVariable(Symbols.TheArgument)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The result of calling NothingSymbol with no arguments becomes the only argument
				// of SetExpression.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetExpression, env.lookupVariable(Symbols.Value)).apply(env.lookupVariable(Symbols.NothingSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else if ((env.lookupVariable(Symbols.IsActivex).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetIsPtrParam, env.lookupVariable(Symbols.TheArgument)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Reached when IsActivex holds and GetIsPtrParam on TheArgument is true.
				// GetIsPtrParam runs at most once per call, because the first test skips it
				// exactly when IsActivex holds and this test runs it only then.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable isnull = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetExpression, env.lookupVariable(Symbols.Value));
				// CompoundSlot54 is the same lazy cache, here for the one-element list holding
				// UpgradeSymbols.Code0; the null check triggers the first build and every later
				// call reuses the stored list.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tempVar_prog_3 = UpgradeSymbols.CompoundSlot54;
				if (tempVar_prog_3 == null)
				{
					tempVar_prog_3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.Code0, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					UpgradeSymbols.CompoundSlot54 = tempVar_prog_3;
				}
				return isnull.apply(tempVar_prog_3, null, globals);
			}
			else
			{
				// FALSE means no SetExpression call applies, for example an empty DefaultValue
				// with IsActivex FALSE and GetIsPtrParam FALSE.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// Destructures the argument list of closure 1, which must have exactly three elements: the
		/// values, a segment whose first item is an ArgParamArraySymbol term, and the ToActivex
		/// value. Example: (vals, segment[(ArgParamArraySymbol a t), x, y], flag) binds
		/// Values=vals, ArgName=a, OrigArrayType=[t], ParamArray to the whole term, S2=[x, y] and
		/// ToActivex=flag. The result comes from flatmap, and apply reads its first frame with
		/// getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamArrayArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An empty argument list fails at once; otherwise the first element becomes Values
			// whatever its shape.
			if (((bool) (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Values, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Without a second element the match fails before any segment work.
			if (((bool) (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false)
			{
				{
					// MatchParamArraySegment accepts only a SegmentAtom here; any other second
					// element gives theEmptyStream.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable letfirstStream = MatchParamArraySegment(exp.car, cframe, env, globals);
					// Label 20 resumes in BindParamArrayToActivex with exp.cdr, the top-level
					// elements after the segment, once for each frame the segment match produced.
					return letfirstStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] {exp.cdr, env, globals}));
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds ToActivex when exactly one element is left. The test !(exp is nil || exp.cdr is
		/// not nil) holds only for a one-element list, so zero, two or more leftover elements fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamArrayToActivex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ToActivex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Unwraps a SegmentAtom with segmentValue and matches its list; any other Sexp fails with
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamArraySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchParamArrayList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The list must be non-empty: its first item goes through MatchArgParamArray and label 19
		/// hands exp.cdr to BindParamArrayRest for each resulting frame, so an empty segment fails
		/// the whole ParamArray match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamArrayList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable letfirstStream = MatchArgParamArray(exp.car, cframe, env, globals);
					return letfirstStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] {exp.cdr, env, globals}));
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes exp twice, as the list and as iseg, to BindParamArrayRestSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamArrayRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindParamArrayRestSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S2 to a SegmentAtom running from exp to Compound.nil; it has no failure case and
		/// accepts an already empty exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamArrayRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Matches one ArgParamArraySymbol term and then, through label 18, binds ParamArray to
		/// that same term. exp goes into the state array unchanged, so ParamArray receives the
		/// whole term with its head, while ArgName and OrigArrayType come from its arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgParamArray(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable old_value = null;
			old_value = MatchArgParamArrayFunctor(exp, cframe, env, globals);
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable letfirstStream = old_value;
				return letfirstStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] {exp, env, globals}));
			}
		}

		/// <summary>
		/// Adds ParamArray to the frame produced by the functor match; it has no failure case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamArray(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ParamArray, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// wfeFunctorCheckExpression is checked against null: null is a mismatch, and a non-null
		/// result replaces exp, is cast to Compound, and its cdr, the term's arguments, goes to
		/// BindArgName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgParamArrayFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgParamArraySymbol)) != null)
			{
				{
					return BindArgName((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Splits the term's arguments: the first becomes ArgName and everything after it becomes
		/// the OrigArrayType segment. Example: arguments (a t) give ArgName=a and
		/// OrigArrayType=[t]; arguments (a) give an empty OrigArrayType, which EvalParamArray then
		/// replaces with VariantSymbol(); no arguments at all fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindOrigArrayType(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// OrigArrayType is bound as a SegmentAtom even when empty, and EvalParamArray and
		/// TranslateParamArrayForActivex test it with IsEmptySegment and read it with SegmentFirst.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOrigArrayType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OrigArrayType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Translates the bound Values for closure 1. InnerType is first defined as the first
		/// OrigArrayType element, or VariantSymbol() when OrigArrayType is empty, and
		/// forceAllSolutions on the defineVariable result carries out the definition before the
		/// lookups that follow. With GenerateCsharp and ToActivex both true the work goes to
		/// TranslateParamArrayForActivex; otherwise a Values length that GtSymbol finds above
		/// UpgradeSymbols.Code1 is mapped element by element with a new StreamClosure(2), a length
		/// above Code0 goes to TranslateSingleValueToActivex, and anything else gives Segment().
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalParamArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.InnerType, env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.OrigArrayType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.OrigArrayType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(Symbols.VariantSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			// The nested conditionals test in order: GenerateCsharp (ToActivex is looked up only
			// when it is not FALSE), then length against Code1, then length against Code0.
			// StreamClosure(2) is built over this env, so each element's EvalArrayElement sees the
			// InnerType defined above. Example: GenerateCsharp TRUE, ToActivex FALSE and a length
			// above Code1 take the MapSegment branch.
			return (env.lookupVariable(Symbols.GenerateCsharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.ToActivex)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(Symbols.GtSymbol).apply(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.Values).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(UpgradeSymbols.Code1.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.GtSymbol).apply(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.Values).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(UpgradeSymbols.Code0.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : TranslateSingleValueToActivex(env, globals) : env.lookupVariable(Symbols.MapSegment).apply(new StreamClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.Values).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)) : TranslateParamArrayForActivex(env, globals);
		}

		/// <summary>
		/// Builds one array value from all of Values. ParamArrayType is defined as ArraySymbol
		/// applied to the first OrigArrayType element, or to ApplyDeftypes(ArgName) when
		/// OrigArrayType is empty. The return is a one-item Segment holding ToResult of
		/// MakeParamByRef with three arguments: PretranslatedExpSymbol of
		/// NewMarker(ToResult(ParamArrayType), CurlyMarker(translated Values)), ParamArrayType, and
		/// GetIsOutParam of ParamArray.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateParamArrayForActivex(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.ParamArrayType, env.lookupVariable(Symbols.ArraySymbol).apply((env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.OrigArrayType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.OrigArrayType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(Symbols.ApplyDeftypes).apply(env.lookupVariable(Symbols.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// The ToResult output for Values is spliced into CurlyMarker with crossAppend, so each
			// translated value becomes its own argument instead of one nested list. ParamArrayType
			// is read twice here, which is why the forced defineVariable above has to run first.
			return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.MakeParamByRef).apply(env.lookupVariable(Symbols.PretranslatedExpSymbol).apply(env.lookupVariable(Symbols.NewMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.ParamArrayType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.CurlyMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Values).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ParamArrayType).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetIsOutParam, env.lookupVariable(Symbols.ParamArray)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Destructures the argument list of closure 2, which must hold exactly one element; it is
		/// bound to X, and zero or two or more elements fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArrayElementArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Forwards to EvalArrayElementBody with the same environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalArrayElement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvalArrayElementBody(env, globals);
		}

		/// <summary>
		/// Translates the single element in X. A term headed by DefaultValueSymbol with no
		/// arguments becomes NothingMarker(). Otherwise X passes through ToResult unchanged when
		/// its symbol-table type is a ParamArraySymbol or ArraySymbol term or when X itself is a
		/// call to the ArrayName id; in every other case ForceType converts it to InnerType.
		/// Example: an element whose type is an ArraySymbol term fails the first test, passes the
		/// second and is returned by ToResult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalArrayElementBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first solution of X is matched below.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp1 = env.lookupVariable(Symbols.X).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchDefaultValueFunctor returns theEmptyStream on mismatch, so any other result
			// means X is the bare default-value term.
			if (((bool) (((s1 = MatchDefaultValueFunctor(sexp1, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				{
					// The adjoined frame adds no bindings, because MatchDefaultValueArgs returns
					// the PairFrame.nil frame it was given.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s1.getHead());
					return env.lookupVariable(Symbols.NothingMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				}
			}
			else
			{
				// This branch also adjoins an empty frame, so X and InnerType below still resolve
				// from the outer env.
				s1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s1.getHead());
				// The three tests chain through labels 17, 15 and 14: each Or* step returns a
				// non-FALSE argument as it is and only otherwise runs the next test, so later
				// tests are skipped once one succeeds. A FALSE head at the end selects
				// ForceType(InnerType, X); anything else selects ToResult(X).
				return (IsElementParamArrayType(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] {env, globals})).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.ForceType).apply(env.lookupVariable(Symbols.InnerType).crossCons(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
			}
		}

		/// <summary>
		/// Returns TRUE when the type of X, found by applying GetType on SymbolTable to X, is a
		/// ParamArraySymbol term with any arguments, and FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsElementParamArrayType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first solution of the GetType call is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp1 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// s1 is only compared with theEmptyStream; its frame is never adjoined, since this
			// test answers with a plain TRUE or FALSE.
			if (((bool) (((s1 = MatchElementParamArrayTypeFunctor(sexp1, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
			}
			else
			{
				s1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// A null result from wfeFunctorCheckExpression is a mismatch; otherwise the arguments
		/// after the ParamArraySymbol head go to the loop.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementParamArrayTypeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamArraySymbol)) != null)
			{
				{
					return MatchElementParamArrayTypeArgs((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the loop with the list passed as both exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementParamArrayTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchElementParamArrayTypeLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the argument list one item at a time. cframe2 holds the frame from the last item
		/// match: a singleton result is unwrapped and the loop continues, and a result with several
		/// frames goes to flatmap with label 16, which re-enters this method for the rest of the
		/// list. MatchElementParamArrayTypeItem returns the frame it receives, so an item fails
		/// only if that frame is theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementParamArrayTypeLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			while (((bool) (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				if (((bool) (((s1 = MatchElementParamArrayTypeItem(exp.car, cframe2, env, globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) == false)
				{
					{
						exp = exp.cdr;
						if (((bool) s1.isSingletonStream()))
						{
							cframe2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) s1.getHead();
						}
						else
						{
							// Label 16 stores the rest of the list and iseg, and each alternative
							// frame resumes the loop through call.
							return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {exp, iseg, env, globals}));
						}
					}
				}
				else
				{
					// After an item failure the end check receives the unfinished list, which is
					// not nil, so it fails too.
					return MatchElementParamArrayTypeEnd(exp, cframe, env, globals);
				}
			}
			return MatchElementParamArrayTypeEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Adds no bindings and hands back the frame it was given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementParamArrayTypeItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Succeeds only once the list is used up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementParamArrayTypeEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Second step of the element test chain, reached through label 17 with the result of
		/// IsElementParamArrayType. A symbolic argument cannot be decided and raises
		/// UnknownErrorException; a non-FALSE value is returned as the answer, and FALSE moves on
		/// to IsElementArraySymbolType, continued by label 15.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrElementArraySymbolType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((bool) arg.symbolicP()))
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false)
			{
				{
					return arg;
				}
			}
			else
			{
				return IsElementArraySymbolType(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] {env, globals}));
			}
		}

		/// <summary>
		/// Returns TRUE when the symbol-table type of X is a term headed by ArraySymbol; its
		/// arguments get bound to S, but only the fact of the match is used here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsElementArraySymbolType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp1 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((bool) (((s1 = MatchElementArraySymbolFunctor(sexp1, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
			}
			else
			{
				s1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// A null result is a mismatch; a match passes the arguments after the ArraySymbol head on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementArraySymbolFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArraySymbol)) != null)
			{
				{
					return MatchElementArraySymbolArgs((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Forwards with the list as both exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementArraySymbolArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindElementArraySymbolSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S to a SegmentAtom from exp to Compound.nil, so any number of arguments, none
		/// included, matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElementArraySymbolSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Third step, reached through label 15: a non-FALSE argument is returned as it is, FALSE
		/// runs IsElementCallToArrayName, and label 14 hands that result to AndElementCondition. A
		/// symbolic argument raises UnknownErrorException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrElementCallToArrayName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((bool) arg.symbolicP()))
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false)
			{
				{
					return arg;
				}
			}
			else
			{
				return IsElementCallToArrayName(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] {env, globals}));
			}
		}

		/// <summary>
		/// Unlike the two type tests, this one matches X itself rather than its symbol-table type,
		/// and returns TRUE only for a CallSymbol term whose first argument names ArrayName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsElementCallToArrayName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp1 = env.lookupVariable(Symbols.X).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((bool) (((s1 = MatchElementCallSymbolFunctor(sexp1, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
			}
			else
			{
				s1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// A null result is a mismatch; a match passes the arguments after the CallSymbol head on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementCallSymbolFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallSymbol)) != null)
			{
				{
					return MatchElementCallSymbolArgs((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first call argument must be an IdSymbol term naming ArrayName; label 13 then binds
		/// the remaining call arguments to S. A call with no arguments fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementCallSymbolArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable letfirstStream = MatchElementArrayNameId(exp.car, cframe, env, globals);
					return letfirstStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] {exp.cdr, env, globals}));
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Forwards with the list as both exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElementCallSymbolRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindElementCallSymbolRestSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S to a SegmentAtom over the remaining call arguments, whatever their count.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElementCallSymbolRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// A null result is a mismatch; an IdSymbol term passes its arguments to
		/// MatchElementArrayNameIdArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementArrayNameId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
			{
				{
					return MatchElementArrayNameIdArgs((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementArrayNameIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only for exactly one argument that equalp UpgradeSymbols.ArrayName.
			// Example: (IdSymbol ArrayName) matches, while (IdSymbol) and (IdSymbol ArrayName z)
			// fail because of the count and an id holding another value fails the equalp test.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.ArrayName))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Last step of the element chain, via label 14: FALSE stays FALSE and any other
		/// non-symbolic value is returned unchanged, so the chain's answer is whatever
		/// IsElementCallToArrayName returned. A symbolic value raises UnknownErrorException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AndElementCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((bool) arg.symbolicP()))
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// A null result is a mismatch; a DefaultValueSymbol term must then have no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefaultValueSymbol)) != null)
			{
				{
					return MatchDefaultValueArgs((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Any argument at all makes the default-value term fail to match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Translates a single value. X is defined as the first element of Values and forced. When
		/// X's type is a ParamArraySymbol or ArraySymbol term, or X is a call to ArrayName, the
		/// result is NewMarker(ArrayMarker(DimensionsMarker(), ObjectMarker()),
		/// CurlyMarker(ToResult(X))), which places X in those markers as its only initializer item;
		/// otherwise it is ForceType(InnerType, X). Either way the value comes back inside a
		/// one-item Segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateSingleValueToActivex(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.X, env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.Values).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// X has to be defined in env first, because IsSingleParamArrayType and the later tests
			// look it up there; the test chain runs through labels 12, 10 and 9 in the same order
			// as the element chain.
			return env.lookupVariable(Symbols.Segment).apply((IsSingleParamArrayType(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {env, globals})).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.ForceType).apply(env.lookupVariable(Symbols.InnerType).crossCons(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(Symbols.NewMarker).apply(env.lookupVariable(Symbols.ArrayMarker).apply(env.lookupVariable(Symbols.DimensionsMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.ObjectMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.CurlyMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Returns TRUE when X's symbol-table type is a ParamArraySymbol term, the same test as
		/// IsElementParamArrayType but resumed through label 11 instead of 16.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSingleParamArrayType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp1 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((bool) (((s1 = MatchSingleParamArrayTypeFunctor(sexp1, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
			}
			else
			{
				s1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// A null result is a mismatch; a ParamArraySymbol term passes its arguments to the loop
		/// below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleParamArrayTypeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamArraySymbol)) != null)
			{
				{
					return MatchSingleParamArrayTypeArgs((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Forwards with the list as both exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleParamArrayTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSingleParamArrayTypeLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the arguments one at a time: singleton results continue in place and several
		/// frames resume through label 11; the end check then requires the list to be used up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleParamArrayTypeLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			while (((bool) (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				if (((bool) (((s1 = MatchSingleParamArrayTypeItem(exp.car, cframe2, env, globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) == false)
				{
					{
						exp = exp.cdr;
						if (((bool) s1.isSingletonStream()))
						{
							cframe2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) s1.getHead();
						}
						else
						{
							return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {exp, iseg, env, globals}));
						}
					}
				}
				else
				{
					return MatchSingleParamArrayTypeEnd(exp, cframe, env, globals);
				}
			}
			return MatchSingleParamArrayTypeEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Adds no bindings and hands back the frame it was given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleParamArrayTypeItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Succeeds only once the list is used up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleParamArrayTypeEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Step reached through label 12: a non-FALSE argument is returned as the answer, FALSE
		/// runs IsSingleArraySymbolType and continues with label 10, and a symbolic argument raises
		/// UnknownErrorException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrSingleArraySymbolType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((bool) arg.symbolicP()))
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false)
			{
				{
					return arg;
				}
			}
			else
			{
				return IsSingleArraySymbolType(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {env, globals}));
			}
		}

		/// <summary>
		/// Returns TRUE when X's symbol-table type is a term headed by ArraySymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSingleArraySymbolType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp1 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((bool) (((s1 = MatchSingleArraySymbolFunctor(sexp1, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
			}
			else
			{
				s1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// A null result is a mismatch; an ArraySymbol term passes its arguments on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArraySymbolFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArraySymbol)) != null)
			{
				{
					return MatchSingleArraySymbolArgs((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Forwards with the list as both exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArraySymbolArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSingleArraySymbolSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S to a SegmentAtom over all the arguments; it has no failure case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArraySymbolSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Step reached through label 10: a non-FALSE argument is returned, FALSE runs
		/// IsSingleCallToArrayName and hands its result to AndSingleCondition through label 9, and
		/// a symbolic argument raises UnknownErrorException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrSingleCallToArrayName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((bool) arg.symbolicP()))
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false)
			{
				{
					return arg;
				}
			}
			else
			{
				return IsSingleCallToArrayName(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {env, globals}));
			}
		}

		/// <summary>
		/// Matches X itself, not its type, against a CallSymbol term whose first argument is an id
		/// naming ArrayName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSingleCallToArrayName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp1 = env.lookupVariable(Symbols.X).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((bool) (((s1 = MatchSingleCallSymbolFunctor(sexp1, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
			}
			else
			{
				s1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// A null result is a mismatch; a CallSymbol term passes its arguments on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleCallSymbolFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallSymbol)) != null)
			{
				{
					return MatchSingleCallSymbolArgs((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must pass MatchSingleArrayNameId; label 8 binds the rest to S, and a
		/// call with no arguments fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleCallSymbolArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable letfirstStream = MatchSingleArrayNameId(exp.car, cframe, env, globals);
					return letfirstStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleCallSymbolRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSingleCallSymbolRestSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S to a SegmentAtom over the remaining call arguments, whatever their count.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleCallSymbolRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// A null result is a mismatch; an IdSymbol term has its arguments checked next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArrayNameId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
			{
				{
					return MatchSingleArrayNameIdArgs((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument that equalp UpgradeSymbols.ArrayName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArrayNameIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.ArrayName))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Last step of the single-value chain, via label 9: FALSE stays FALSE, any other
		/// non-symbolic value is returned unchanged, and a symbolic value raises
		/// UnknownErrorException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AndSingleCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((bool) arg.symbolicP()))
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Destructures closure 0's arguments: the first element must be a segment whose first item
		/// is an OptParamSymbol term, and exactly two top-level elements must follow, bound to
		/// Decls and ToActivex. Example: (segment[(OptParamSymbol (ByValSymbol) (IdSymbol n) v),
		/// r1], decls, flag) binds IsByVal=[(ByValSymbol)], Name=n, Value=v, RestValues=[r1],
		/// Decls=decls and ToActivex=flag.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedParamArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				{
					// t1 holds the frames from the segment match; label 6 applies
					// BindDeclsAndToActivex to exp.cdr for each of them.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable t1 = MatchOptParamSegment(exp.car, cframe, env, globals);
					return t1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs exactly two elements, taken in the order Decls then ToActivex; any other count
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclsAndToActivex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Decls, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ToActivex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a SegmentAtom is accepted; its list goes to MatchOptParamList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchOptParamList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The segment must be non-empty: its first item must be the OptParamSymbol term, and label
		/// 5 binds everything after it to RestValues.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable letfirstStream = MatchOptParamFunctor(exp.car, cframe, env, globals);
					return letfirstStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {exp.cdr, env, globals}));
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestValuesSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds RestValues to a SegmentAtom from exp to Compound.nil, accepting any number of
		/// remaining items.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestValuesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestValues, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// A null result is a mismatch; an OptParamSymbol term passes its arguments to
		/// MatchOptParamArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptParamSymbol)) != null)
			{
				{
					return MatchOptParamArgs((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the ByVal prefix scan with the list as both exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchByValPrefix(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Collects the leading ByValSymbol terms into the IsByVal segment and then matches the
		/// name and value. The scan is greedy: it stops at the first item that is not an
		/// argument-less ByValSymbol term and hands the list from there to MatchOptParamName.
		/// Example: ((ByValSymbol) (IdSymbol n) v) leaves IsByVal covering one item, while
		/// ((IdSymbol n) v) leaves it empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			// segcons runs from iseg to exp, which are equal here, so it starts empty; it is bound
			// to IsByVal before the loop, and setEnd stretches that same object, so the binding
			// already in cframe sees the final extent.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segcons = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsByVal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segcons));
			while (((bool) (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				if (((bool) (((s1 = MatchByValElement(exp.car, cframe2, env, globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) == false)
				{
					{
						exp = exp.cdr;
						if (((bool) s1.isSingletonStream()))
						{
							cframe2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) s1.getHead();
						}
						else
						{
							// When an item match yields several frames, label 4 re-enters this
							// method with the rest of the list and the same iseg, building a fresh
							// segment for each frame.
							return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp, iseg, env, globals}));
						}
					}
				}
				else
				{
					// The first non-ByVal item ends the prefix; the name match runs on the list
					// from that item on, using the frame that holds IsByVal.
					return MatchOptParamName(exp, cframe, env, globals);
				}
				// Moves the segment's end past the item just accepted.
				segcons.setEnd(exp);
			}
			// Reached when every item was a ByVal term; MatchOptParamName then fails on the empty
			// rest, since a name is required.
			return MatchOptParamName(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tests one item with MatchByValFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchByValFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// The first item after the ByVal prefix must be an IdSymbol term; label 3 then requires
		/// exactly one further item, bound as the value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable letfirstStream = MatchIdSymbol(exp.car, cframe, env, globals);
					return letfirstStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Value when exactly one item is left; zero or several fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptParamValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A null result is a mismatch; an IdSymbol term passes its arguments to BindIdSymbolName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
			{
				{
					return BindIdSymbolName((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The IdSymbol term must carry exactly one argument, which becomes Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdSymbolName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A null result is a mismatch; a ByValSymbol term then must have no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByValSymbol)) != null)
			{
				{
					return MatchByValArgs((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only an argument-less ByValSymbol term counts as a ByVal item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Works out the parameter name to emit and then translates the argument. DotCompleteName
		/// is defined from GetDotCompleteName(CurrentCall) and set to UpgradeSymbols.BlankText when
		/// Equal finds it equal to UpgradeSymbols.CodeMinus1. NewParamName becomes
		/// RsGetRenamedIdentifier(Name) when three tests hold and Name itself otherwise, and
		/// FindNamedArgument finishes the translation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalNamedParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.DotCompleteName, env.lookupVariable(Symbols.GetDotCompleteName).apply(env.lookupVariable(Symbols.CurrentCall).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.DotCompleteName).crossCons(UpgradeSymbols.CodeMinus1.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.DotCompleteName, UpgradeSymbols.BlankText))).forceAllSolutions();
			// binding_env and binding_name say where and under which symbol the final name is
			// defined, in the forced defineVariable just before the return.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment binding_env = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom binding_name = Symbols.NewParamName;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding_value;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isnil;
			// The first test is inverted: binding_value becomes FALSE when
			// IsCompleteNameFromOtherProject gives a non-FALSE result for DotCompleteName, and
			// TRUE otherwise.
			if (env.lookupVariable(Symbols.IsCompleteNameFromOtherProject).apply(env.lookupVariable(Symbols.DotCompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				isnil = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				binding_value = isnil;
			}
			else
			{
				binding_value = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			if (binding_value.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// IsIntrinsicFlag is applied to a fresh GetDotCompleteName(CurrentCall) result
				// rather than to DotCompleteName, so it sees the name before the CodeMinus1
				// replacement; a non-FALSE result makes binding_value FALSE.
				if (env.lookupVariable(Symbols.IsIntrinsicFlag).apply(env.lookupVariable(Symbols.GetDotCompleteName).apply(env.lookupVariable(Symbols.CurrentCall).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					isnil = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					binding_value = isnil;
				}
				else
				{
					binding_value = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				// The keyword test runs only while binding_value is still TRUE, and then
				// IsKeywordInConflictInContext on Name decides. Example: a name not from another
				// project, not intrinsic, and in conflict gives TRUE, so NewParamName is the
				// renamed identifier.
				binding_value = (binding_value.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.IsKeywordInConflictInContext).apply(env.lookupVariable(Symbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
			}
			else
			{
				// When the first test already failed, the intrinsic and keyword tests are skipped
				// and Name is used unchanged.
				binding_value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) binding_env.defineVariable(binding_name, binding_value.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.Name) : env.lookupVariable(Symbols.RsGetRenamedIdentifier).apply(env.lookupVariable(Symbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// NewParamName is now defined in env, where TranslateNamedArgument reads it.
			return FindNamedArgument(env, globals);
		}

		/// <summary>
		/// Looks up the declaration matching Name. Decls must be a SegmentAtom, and SearchDecls
		/// finds an element whose ArgName equals Name, binding S1 to the elements before it,
		/// TheArgument to it and S2 to those after it. Without a match the result is Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindNamedArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp1 = env.lookupVariable(Symbols.Decls).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first matching frame is used, via getHead; further alternatives that
			// SearchDecls offers through interleave are not consumed here.
			if (((bool) (((s1 = MatchDeclsSegment(sexp1, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s1.getHead());
					return TranslateNamedArgument(env, globals);
				}
			}
			else
			{
				s1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// No matching declaration, or a Decls that is not a segment, yields the empty list
				// Compound.nil rather than theEmptyStream.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}

		/// <summary>
		/// Translates the remaining values and puts the named parameter in front. TranslateArgs
		/// receives RestValues, a Segment of S1 followed by S2, which is the declaration list
		/// without the matched entry, and ToActivex. An empty translation gives Compound.nil;
		/// otherwise ConsSegment puts NamedParameterMarker(NewParamName, ForceType(TheArgument's
		/// Type, Value)) before the translated rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateNamedArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first solution of TranslateArgs is kept in tempVar.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tempVar = env.lookupVariable(Symbols.TranslateArgs).apply(env.lookupVariable(Symbols.RestValues).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ToActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchEmptyResult succeeds only when tempVar is Compound.nil, so an empty translation
			// drops the named parameter as well and returns Compound.nil.
			if (((bool) (((s1 = MatchEmptyResult(tempVar, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else if (((bool) (((s1 = BindTranslatedResult(tempVar, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				{
					// BindTranslatedResult binds tempVar to Result in a fresh frame, and adjoining
					// that frame makes Result visible to the lookup below.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s1.getHead());
					// ForceType receives the Type that the_sexecuting obtains from TheArgument
					// together with the bound Value, so the value is converted to that type before
					// it is wrapped in the marker.
					return env.lookupVariable(Symbols.ConsSegment).apply(env.lookupVariable(Symbols.NamedParameterMarker).apply(env.lookupVariable(Symbols.NewParamName).crossCons(env.lookupVariable(Symbols.ForceType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.Type, env.lookupVariable(Symbols.TheArgument)).crossCons(env.lookupVariable(Symbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
			}
			else
			{
				// OutOfTheLanguageException with UpgradeSymbols.MatchCaseMarker is raised when
				// neither pattern yields a frame.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
			}
		}

		/// <summary>
		/// Binds any expression to Result; it has no failure case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTranslatedResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Result, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
			return cframe;
		}

		/// <summary>
		/// Succeeds, returning the frame unchanged, only for Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((expr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		/// <summary>
		/// Only a SegmentAtom Decls is searched; anything else fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchDeclsList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Forwards with the list as both exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclsList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return SearchDecls(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scans the declaration list left to right for an element whose ArgName equals Name.
		/// segcons, bound to S1, covers the elements passed so far, and setEnd grows it after each
		/// miss. On a hit the frames are returned interleaved with a GenericPromise for label 2,
		/// which restarts the scan after the hit, so later matches are produced lazily. Example:
		/// for decls [a, b, c] with only b matching, S1=[a], TheArgument=b and S2=[c].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchDecls(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			// segcons runs from iseg to exp: on the first call they are equal and it starts empty,
			// while on a label 2 restart it already covers every element before the restart point,
			// the earlier hit included.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segcons = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segcons));
			while (((bool) (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Each position is tested with cframe, the frame that already holds S1.
				if (((bool) (((s1 = MatchDeclsArgument(exp, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					// interleave merges this hit's frames with the later hits computed on demand;
					// the promise keeps cframe2, the frame without this S1 binding, so the restart
					// binds its own S1.
					return s1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {exp, iseg, cframe2, env, globals}));
				}
				// A miss advances exp and stretches S1 over the skipped element.
				exp = exp.cdr;
				segcons.setEnd(exp);
			}
			// After the loop exp is nil, and MatchDeclsArgument returns theEmptyStream for nil, so
			// an exhausted list means no match.
			return MatchDeclsArgument(exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds the current element to TheArgument, keeps the frame only if that element's ArgName
		/// equals Name, and then, through label 1, binds the elements after it to S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclsArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				{
					// FilterArgumentByName gets the frame with TheArgument already added, because
					// ArgNameMatches reads TheArgument from an environment built on that frame.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable letfirstStream = FilterArgumentByName(BindTheArgument(exp.car, cframe, env, globals), env, globals);
					return letfirstStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindDeclsRestSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S2 to a SegmentAtom over all elements after the match, possibly none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclsRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Keeps matchresult when ArgNameMatches is not FALSE in env extended with that frame. An
		/// empty test result gives theEmptyStream, a singleton result is compared with
		/// Globals.FALSE directly, and a result with several solutions is filtered through label 0,
		/// which yields matchresult for each non-FALSE solution and theEmptyStream for each FALSE
		/// one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterArgumentByName(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty input is passed on without running the name test.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The cast to Frame holds because the only caller in this class passes the frame
			// returned by BindTheArgument.
			result = ArgNameMatches(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (((bool) result.isSingletonStream()))
			{
				if ((result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false)
				{
					result = matchresult;
				}
				else
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable letfirstStream = result;
				result = letfirstStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {matchresult}));
			}
			return result;
		}

		/// <summary>
		/// Applies Equal to the ArgName that the_sexecuting obtains from TheArgument and to the
		/// Name bound by BindIdSymbolName; FilterArgumentByName compares the result with
		/// Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ArgNameMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.Equal).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.ArgName, env.lookupVariable(Symbols.TheArgument)).crossCons(env.lookupVariable(Symbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Adds TheArgument for the declaration under test; it has no failure case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTheArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheArgument, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempResult = null;
			switch (label)
			{
				// Label 0, from FilterArgumentByName: a non-FALSE solution keeps the match frame
				// from state[0], and a FALSE one drops it with theEmptyStream.
				case 0:
				{
					if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false)
					{
						tempResult = state[0] as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				break;
				// Label 1, from MatchDeclsArgument: binds the elements after the hit to S2 on top
				// of the filtered frame.
				case 1:
				{
					tempResult = BindDeclsRest(state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[2] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 2 is the GenericPromise from SearchDecls: it restarts the scan at the
				// element after the hit in state[0], keeping the scan start in state[1] and the
				// frame without S1 in state[2]; arg is not read.
				case 2:
				{
					tempResult = SearchDecls((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, state[1] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, state[2] as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[3] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[4] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 3 binds Value once the IdSymbol name has matched.
				case 3:
				{
					tempResult = BindOptParamValue(state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[2] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 4 resumes the ByVal prefix scan for each of several frames.
				case 4:
				{
					tempResult = MatchByValPrefix(state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, state[1] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[2] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[3] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 5 binds RestValues after the OptParamSymbol term matched.
				case 5:
				{
					tempResult = BindRestValues(state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[2] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 6 binds Decls and ToActivex from the top-level elements after the segment.
				case 6:
				{
					tempResult = BindDeclsAndToActivex(state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[2] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 7, from apply for closure 0 with CallXOperator: each frame is adjoined to
				// the closure's env and EvalNamedParam runs there. The adjoined env passes through
				// InternalFunction.addjoinresult, a static field shared across instances, which is
				// written and read back on the next line.
				case 7:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					tempResult = EvalNamedParam(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, state[0] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 8 binds S to the call arguments after ArrayName in the single-value chain.
				case 8:
				{
					tempResult = BindSingleCallSymbolRest(state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[2] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 9 ends the single-value chain with AndSingleCondition.
				case 9:
				{
					tempResult = AndSingleCondition(arg, state[0] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[1] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 10 hands IsSingleArraySymbolType's result to OrSingleCallToArrayName.
				case 10:
				{
					tempResult = OrSingleCallToArrayName(arg, state[0] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[1] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 11 resumes the single-value ParamArray type loop.
				case 11:
				{
					tempResult = MatchSingleParamArrayTypeLoop(state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, state[1] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[2] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[3] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 12 hands IsSingleParamArrayType's result to OrSingleArraySymbolType.
				case 12:
				{
					tempResult = OrSingleArraySymbolType(arg, state[0] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[1] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 13 binds S to the call arguments after ArrayName in the element chain.
				case 13:
				{
					tempResult = BindElementCallSymbolRest(state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[2] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 14 ends the element chain with AndElementCondition.
				case 14:
				{
					tempResult = AndElementCondition(arg, state[0] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[1] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 15 hands IsElementArraySymbolType's result to OrElementCallToArrayName.
				case 15:
				{
					tempResult = OrElementCallToArrayName(arg, state[0] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[1] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 16 resumes the element ParamArray type loop.
				case 16:
				{
					tempResult = MatchElementParamArrayTypeLoop(state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, state[1] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[2] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[3] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 17 hands IsElementParamArrayType's result to OrElementArraySymbolType.
				case 17:
				{
					tempResult = OrElementArraySymbolType(arg, state[0] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[1] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 18 binds ParamArray to the whole term kept in state[0].
				case 18:
				{
					tempResult = BindParamArray(state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp, arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[2] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 19 binds the segment items after the ArgParamArraySymbol term to S2.
				case 19:
				{
					tempResult = BindParamArrayRest(state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[2] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 20 binds ToActivex from the last top-level element.
				case 20:
				{
					tempResult = BindParamArrayToActivex(state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[2] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
				// Label 21 is the closure 1 counterpart of label 7: each frame is adjoined through
				// the same static field and EvalParamArray runs in it.
				case 21:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					tempResult = EvalParamArray(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, state[0] as Zenletia.Kablok.Runtime.evaluator.Globals);
				}
				break;
			}
			return tempResult;
		}

		/// <summary>
		/// Selects the body apply runs: 0 named parameter, 1 ParamArray, 2 one array element, 3
		/// SetExpression; getcopy carries it over to copies.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// cid becomes closureid and env goes to the ClosureAtom base, where apply and call read
		/// it.
		/// </summary>
		public StreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Runs the body for closureid. The matching Bind*Args routine is applied to args against
		/// the closure's env, and on success the Eval* body runs in env adjoined with the first
		/// frame. For closures 0 and 1, when exp is Symbols.CallXOperator every frame is handled
		/// lazily through flatmap with labels 7 and 21 instead of only the first. When the bind
		/// fails, the result is theEmptyStream unless exp is CallXOperator, in which case exp
		/// itself is returned if it is a SymbolAtom and OutOfTheLanguageException is thrown
		/// otherwise.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lenv = null;
			bool correct = false;
			int tempVar_prog = this.closureid;
			
			// An id outside 0 to 3 leaves lenv null, which is not theEmptyStream, so no branch
			// below runs and apply returns null.
			switch (tempVar_prog)
			{
				// Closure 2: binds the single element to X and evaluates EvalArrayElement; exp is
				// not consulted in this case.
				case 2:
				{
					lenv = BindArrayElementArgs(args, env, globals);
					// correct records whether the bind produced something other than
					// theEmptyStream; the variable is reused below for other tests.
					correct = (lenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false;
					if (correct)
					{
						result = EvalArrayElement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lenv.getHead()), globals);
					}
				}
				break;
				// Closure 3: binds six elements and evaluates EvalSetExpression; exp is not
				// consulted in this case.
				case 3:
				{
					lenv = BindSetExpressionArgs(args, env, globals);
					correct = (lenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false;
					if (correct)
					{
						result = EvalSetExpression(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lenv.getHead()), globals);
					}
				}
				break;
				// Closure 1: binds the three ParamArray elements.
				case 1:
				{
					lenv = BindParamArrayArgs(args, env, globals);
					correct = (lenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false;
					if (correct)
					{
						// For any exp other than CallXOperator only the first frame of lenv is
						// evaluated.
						if ((exp == Symbols.CallXOperator) == false)
						{
							result = EvalParamArray(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lenv.getHead()), globals);
						}
						else
						{
							// Label 21 carries only globals; call takes the environment from the
							// closure's env.
							result = lenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] {globals}));
						}
					}
				}
				break;
				// Closure 0: binds the named-parameter pieces.
				case 0:
				{
					lenv = BindNamedParamArgs(args, env, globals);
					correct = (lenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false;
					if (correct)
					{
						if ((exp == Symbols.CallXOperator) == false)
						{
							result = EvalNamedParam(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lenv.getHead()), globals);
						}
						else
						{
							// Label 7 evaluates EvalNamedParam for every frame lenv yields.
							result = lenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {globals}));
						}
					}
				}
				break;
			}
			// This fallback runs after every case and changes result only when the bind produced
			// theEmptyStream.
			correct = (lenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (correct)
			{
				correct = (exp == Symbols.CallXOperator) == false;
				if (correct)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// The as cast yields null for a non-symbol exp, which selects the exception
					// branch.
					correct = (exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) != null;
					if (correct)
					{
						result = exp;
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
		/// Makes a closure with the same closureid over another environment; globals is passed as
		/// null, and the constructor keeps only cid and env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StreamClosure(this.closureid, env, null);
		}
	}


}
