/*
 * Matches the expression held in Exp against a pattern and, from the first matching frame, rebinds
 * CompName and EventName as strings. It then works out the component's type name and builds a
 * Result list from a sequence of events plus the original expression. The matching chain runs as
 * follows: a funcall form, then each argument as a dot form with exactly two parts, then a string
 * second part, then every split of that string's characters. That chain binds Item and ComName in
 * a frame that grows as it goes, and ExpandFrame adjoins the first frame found. Evaluate depends
 * on that order: defaults first, then ExpandFrame, then the type lookups that read CompName.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{

public partial class AmbOperator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
	/// <summary>
	/// Runs the whole rewrite in a fixed order, with each step forced before the next reads the
	/// variables it set. It sets defaults, expands the frame, looks up type names and chooses the
	/// events, then defines Result and returns it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)@env.defineVariable(Symbols.CompName, ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CachedConstants.NotFoundComponentNameKey))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)@env.defineVariable(Symbols.EventName, ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CachedConstants.NotFoundEventNameKey))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)@env.defineVariable(Symbols.TypeCompleteName, ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)@env.defineVariable(Symbols.TypeName, ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
		// Must run before anything below that reads CompName or EventName, since these are only
		// overwritten when a matching frame is found.
		ExpandFrame(@env, @globals).forceAllSolutions();
		// CompName is passed as a one-element argument list. The same call is made again just
		// before returning, with a list holding EmptyText.
		@env.lookupVariable(Symbols.RsSetObjectName).apply(@env.lookupVariable(Symbols.CompName).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals).forceAllSolutions();
		// TypeName comes from running GetType on the symbol table with IdRef(CompName). The
		// statement below then picks TypeCompleteName: FormName if the form test is not FALSE,
		// else UserControlName if CompName equals it, else ExtractVbType of
		// GetCompleteName(TypeName). After that, if IsAUserControl(IdRef(CompName)) is not FALSE,
		// TypeCompleteName is replaced by the raw GetCompleteName(TypeName) with no ExtractVbType
		// step. Otherwise that branch only yields TRUE and changes nothing.
		@env.setVariable(Symbols.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType, @env.lookupVariable(Symbols.SymbolTableRef)).apply(@env.lookupVariable(Symbols.IdRef).apply(@env.lookupVariable(Symbols.CompName).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals)).forceAllSolutions();
		((object)@env.lookupVariable(Symbols.IsEqualValue).apply(@env.lookupVariable(Symbols.CompName).@crossCons(( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.FormName).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] { @env, @globals })).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
			? ((object)@env.lookupVariable(Symbols.IsEqualValue).apply(@env.lookupVariable(Symbols.CompName).@crossCons(( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.UserControlName).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
				? @env.setVariable(Symbols.TypeCompleteName, @env.lookupVariable(Symbols.ExtractVbType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, @env.lookupVariable(Symbols.SymbolTableRef)).apply(@env.lookupVariable(Symbols.TypeName).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals))
				: @env.setVariable(Symbols.TypeCompleteName, ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CachedConstants.UserControlName)))
			: @env.setVariable(Symbols.TypeCompleteName, ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CachedConstants.FormName))).forceAllSolutions();
		((object)@env.lookupVariable(Symbols.IsAUserControl).apply(@env.lookupVariable(Symbols.IdRef).apply(@env.lookupVariable(Symbols.CompName).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
			? ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)
			: @env.setVariable(Symbols.TypeCompleteName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, @env.lookupVariable(Symbols.SymbolTableRef)).apply(@env.lookupVariable(Symbols.TypeName).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals))).forceAllSolutions();
		// Read now and applied at the end to the event list with Exp appended.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable @sequence = @env.lookupVariable(Symbols.SeqSymbol);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable @notEmpty;
		// notEmpty is the inverse of IsEmptySegment(X). Any non-FALSE answer counts as empty and
		// gives FALSE.
		if ((object)@env.lookupVariable(Symbols.IsEmptySegment).apply(@env.lookupVariable(Symbols.X).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			@notEmpty = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		else
			@notEmpty = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable @events;
		// With a non-empty X, SegmentFirst(X) is called first and its result is then applied to a
		// single argument. That argument is the result of Segment(TypeCompleteName, CompName,
		// EventName).
		if ((object)@notEmpty.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			@events = @env.lookupVariable(Symbols.SegmentFirst).apply(@env.lookupVariable(Symbols.X).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals).apply(@env.lookupVariable(Symbols.Segment).apply(@env.lookupVariable(Symbols.TypeCompleteName).@crossCons(@env.lookupVariable(Symbols.CompName).@crossCons(@env.lookupVariable(Symbols.EventName).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals);
		else
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @isReadProperties;
			// The ReadProperties test runs only while IsMigratingUserControl holds. Otherwise
			// isReadProperties is FALSE and the general unsupported-event branch below is taken.
			if ((object)@env.lookupVariable(Symbols.IsMigratingUserControl).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				@isReadProperties = @env.lookupVariable(Symbols.IsEqualValue).apply(@env.lookupVariable(Symbols.EventName).@crossCons(( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ReadPropertiesName).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] { @env, @globals }));
			else
				@isReadProperties = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// When isReadProperties is FALSE, SpecialLogEwiEvents receives the WinForms message
			// key, the complete type name, the component, the event and TwoInt. When it is not
			// FALSE, LogAndGetEwi receives only the user-control message key, the event and
			// TwoInt.
			@events = (object)@isReadProperties.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
				? @env.lookupVariable(Symbols.SpecialLogEwiEvents).apply(@env.lookupVariable(Symbols.LogmWinformsEventNotSupported).@crossCons(@env.lookupVariable(Symbols.TypeCompleteName).@crossCons(@env.lookupVariable(Symbols.CompName).@crossCons(@env.lookupVariable(Symbols.EventName).@crossCons(( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.TwoInt).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals)
				: @env.lookupVariable(Symbols.LogAndGetEwi).apply(@env.lookupVariable(Symbols.LogmUcEventNotSupported).@crossCons(@env.lookupVariable(Symbols.EventName).@crossCons(( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.TwoInt).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals);
		}
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)@env.defineVariable(Symbols.Result, @sequence.apply(@events.crossAppend(@env.lookupVariable(Symbols.Exp).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals))).forceAllSolutions();
		// The EmptyText argument list is built on first use and kept in CompoundSlot064, so later
		// calls reuse the same compound.
		@env.lookupVariable(Symbols.RsSetObjectName).apply( CachedConstants.CompoundSlot064 ?? (CachedConstants.CompoundSlot064 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.EmptyText),( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals).forceAllSolutions();
		// Returns the value bound to Result, which was defined from the sequence applied to the
		// events followed by Exp.
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)@env.lookupVariable(Symbols.Result));
	}

	/// <summary>
	/// Acts as one link of a left-to-right chain of tests. A value other than FALSE is returned as
	/// is. A FALSE value moves on to test EventName against WritePropertiesName, with the rest of
	/// the chain continued through the internal function that captures env and globals.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceDisjunct(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		// The value must already be a constant. A symbolic value means the condition could not be
		// reduced, and evaluation stops with an exception.
		if (@arg.symbolicP())
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		if ((object)@arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			return ( @env.lookupVariable(Symbols.IsEqualValue).apply(@env.lookupVariable(Symbols.EventName).@crossCons(( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.WritePropertiesName).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { @env, @globals })));
		else
			return @arg;
	}

	/// <summary>
	/// After the symbolic check, a FALSE argument yields the shared FALSE object, which is the same
	/// object that came in. Any other constant is returned unchanged, so the result always equals
	/// the argument.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SimplifyAnd(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		if (@arg.symbolicP())
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		if ((object)@arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		else
			return @arg;
	}

	/// <summary>
	/// Same shape as ReduceDisjunct, but the next test compares CompName with MdiFormName. It is
	/// reached only when the incoming value is FALSE, and any other constant is returned directly.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConjunct(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		if (@arg.symbolicP())
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		if ((object)@arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			return ( @env.lookupVariable(Symbols.IsEqualValue).apply(@env.lookupVariable(Symbols.CompName).@crossCons(( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.MdiFormName).@crossCons(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { @env, @globals })));
		else
			return @arg;
	}

	/// <summary>
	/// Same behaviour as SimplifyAnd: it throws on a symbolic argument and otherwise returns the
	/// argument itself.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SimplifyOr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		if (@arg.symbolicP())
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		if ((object)@arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		else
			return @arg;
	}

	/// <summary>
	/// Matches the head of Exp starting from an empty PairFrame. Only the first frame in the
	/// resulting stream is used, and later alternatives are never pulled.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @head = @env.lookupVariable(Symbols.Exp).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable @frames;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// When the stream is the shared empty stream the match failed. The method then returns nil
		// and leaves the defaults set by the caller in place.
		if ((object)(@frames = EvaluateInterleaved(@head, @cframe, @env, @globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// The adjoined environment exists only in this local. The variables set in
			// UpdateEnvironment are written through it, so the bindings from the matched frame
			// (ComName, EvenName) are visible there.
			@env = @env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)@frames.getHead());
			return UpdateEnvironment(@env, @globals);
		}
		else
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}

	/// <summary>
	/// Converts the matched ComName and EvenName bindings into strings with StringName. Appending
	/// nil passes each binding's elements as the argument list, so a segment of characters becomes
	/// the call's arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		@env.setVariable(Symbols.CompName, @env.lookupVariable(Symbols.StringName).apply(@env.lookupVariable(Symbols.ComName).crossAppend(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals)).forceAllSolutions();
		// The result of setting EventName is what ExpandFrame returns. Evaluate only forces it.
		return @env.setVariable(Symbols.EventName, @env.lookupVariable(Symbols.StringName).apply(@env.lookupVariable(Symbols.EvenName).crossAppend(( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), @globals));
	}

	/// <summary>
	/// Produces the stream of frames for exp. EvaluateFunctor's results come first, merged by
	/// interleave with a promise that captures exp and the entry frame, so those alternatives are
	/// computed only when the stream is read that far.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame @savedFrame = @cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable @results = EvaluateFunctor(@exp, @cframe, @env, @globals);
		return @results.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] { @exp, @savedFrame, @env, @globals }));
	}

	/// <summary>
	/// Forwards unchanged to the funcall matcher.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		return ExpandCdrSequence(@exp, @cframe, @env, @globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		return m135458(@exp, @cframe, @env, @globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		return z1135431(@exp, @cframe, @env, @globals);
	}

	/// <summary>
	/// Accepts only a compound whose functor is FuncallSymbol and then walks its argument list.
	/// Anything else yields the empty stream, meaning no match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCdrSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		if ((object)(@exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(@exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.FuncallSymbol)) != null)
			return ExpandSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)@exp).cdr, @cframe, @env, @globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Matches the first argument as a dot form and hands the remaining arguments to a continuation
	/// through flatmap, so each frame from the first argument is carried into the rest. An empty
	/// list gives the empty stream rather than a success.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		if ((object)@exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return ExpandArguments(@exp.car, @cframe, @env, @globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { @exp.cdr, @env, @globals }));
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Binds Params to a segment that runs from exp to the end of the list, capturing everything
	/// that remains.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		return AddSegmentBinding2(@exp, @exp, @cframe, @env, @globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		// The assignment's value, the extended frame, is itself the result returned as a Flowable.
		return @cframe = @cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(@exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
	}

	/// <summary>
	/// Accepts only a compound whose functor is DotSymbol and passes its parts on. Any other shape
	/// gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		if ((object)(@exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(@exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.DotSymbol)) != null)
			return BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)@exp).cdr, @cframe, @env, @globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Requires exactly two parts. For (a "Click"), Item is bound to a and "Click" goes on to the
	/// string matcher. For (a) or (a "Click" c), the result is the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		if ((object)@exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		@cframe = @cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Item, ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)@exp.car)));
		@exp = @exp.cdr;
		// After dropping the first part, exactly one element must remain: the list is non-nil and
		// its tail is nil.
		if ((object)@exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)@exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return ExpandStringAtom(@exp.car, @cframe, @env, @globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Only a string atom can match. Its characters become a list for the split search, and any
	/// other value gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		if (@exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			return ExpandCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(object)@exp).toCharList(), @cframe, @env, @globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Starts the split search with the segment start and the current position both at the head of
	/// the list, so the first candidate for ComName is empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		return ExpandSegmentLoop(@exp, @exp, @cframe, @env, @globals);
	}

	/// <summary>
	/// Tries every prefix of the character list as ComName, shortest first, passing the remaining
	/// characters to m135468. For the characters a and b, it tries rest (a b) with an empty
	/// ComName, then rest (b) with "a", and then, after the loop, rest () with "ab".
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
	{
		// This is the frame as it stood before ComName is bound. It is the one handed to the
		// promise.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame @savedFrame = @cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable @results;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom @segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(@iseg, @exp);
		// Bound once. setEnd below moves the end of this same segment object, and the frame is not
		// rebuilt on each step.
		@cframe = @cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ComName, ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)@segment)));
		while ((object)@exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			// On the first split that yields frames, the loop stops and interleaves them with a
			// promise holding the current position, the segment start and the entry frame.
			if ((object)(@results = m135468(@exp, @cframe, @env, @globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return @results.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { @exp, @iseg, @savedFrame, @env, @globals }));
			@exp = @exp.cdr;
			// Advances the end by one character, so the segment now covers everything before the
			// new position.
			@segment.setEnd(@exp);
		}
		// Reached when no shorter split matched. It makes the last attempt, with the whole string
		// as ComName and nothing left over.
		return m135468(@exp, @cframe, @env, @globals);
	}

}
}
