/*
 * Matches s-expressions against fixed shapes and turns the matched parts into a helper call. The
 * matcher methods return the extended Frame as a Flowable on success, with pieces bound to symbols
 * such as Params, X, Y, Expression, Pic, X1 and Y1. Those that can fail return
 * KStream.theEmptyStream, and callers test for it by reference, then take the head of a successful
 * result as a Frame and adjoin it to the environment. EvaluateDefault runs the chain
 * EvaluateWithHead, RunWithBindings, RunMatchedCases. Along it the Expression value is matched,
 * ParamsClean is derived from Params, LogDifferentBehaviorEwi is called, and the first of three
 * argument layouts that fits ParamsClean sets how many typed arguments go to the ScMethodCall
 * helper. Argument lists kept in CachedAtoms are built on first use, stored back and reused on
 * later calls.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq
{
	public partial class ClosureEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Binds T to a SegmentAtom built over all of exp and returns the frame holding that
		/// binding; for exp (a b), T becomes a segment of a and b. There is no failure branch, so
		/// any list, including Compound.nil, gives a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The reassigned cframe is the return value: a Frame serves directly as the Flowable
			// result, which is how success is told apart from KStream.theEmptyStream.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts exp only when WfeHelper.wfeFunctorCheckExpression, given
		/// SymbolCatalog.ParamList, returns a non-null value. The elements after that value's first
		/// are then bound as the Params segment through ExtendWithTail, and RunWithBindings later
		/// reads Params to derive ParamsClean.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The check result replaces exp, and the cast to Compound below relies on a non-null
			// result being a Compound; a null result means the shape did not fit.
			if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.ParamList)) != (object) null))
			{
				// cdr drops the first element: if the check returns (f a b), Params is bound to
				// the segment (a b); with (f) alone, cdr is Compound.nil and Params gets an empty
				// segment while the match still succeeds.
				return ExtendWithTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				// Failure is signalled by the shared empty stream instance, which callers compare
				// by reference rather than by content.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes exp as both the list to bind and the iseg argument of BindSegmentHead, so no
		/// failure can arise at this step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentHead(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same shape as BindSegmentOnly but the segment over exp is bound to Params instead of T,
		/// and the extended frame is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// No failure branch: whatever exp holds, the frame with the Params binding comes back
			// as the result.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts exp when wfeFunctorCheckExpression succeeds against SymbolCatalog.Dot, then
		/// requires the remaining elements to be exactly two, which BindPairOfArguments binds to X
		/// and Y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.Dot)) != (object) null))
			{
				// Example: a checked value (d p q) hands (p q) on, giving X = p and Y = q; (d p)
				// or (d p q r) hands on one or three elements and fails inside
				// BindPairOfArguments.
				return BindPairOfArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				// A null from the check ends the match here with the empty stream, before the
				// arguments are looked at.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first element of a two-element list to X and the second to Y. Length is
		/// checked first, so a shorter list never has car read past its end and a longer one is
		/// rejected instead of having its tail ignored.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOfArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				// X and Y are bound in list order, each addBinding returning the frame that the
				// next call extends.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// The frame holding both bindings is the success result.
				return cframe;
			}
			else
			{
				// Any length other than two, the empty list included, fails with the empty stream.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts a fresh frame from PairFrame.nil instead of taking one from the caller, and
		/// succeeds only for a list of exactly one element, binding it to Expression, the symbol
		/// EvaluateWithHead looks up for its input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty starting frame: a successful result holds only the Expression binding, with
			// nothing inherited from elsewhere.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			// Rejects both the empty list and any list with a second element; the nil test comes
			// first so exp.cdr is never read on Compound.nil. Example: () and (a b) give the empty
			// stream, (a) goes on to bind Expression = a.
			if ((((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// exp.car is the only element here, since the test above has already confirmed its
				// cdr is Compound.nil.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
		}
		
	    /// <summary>
	    /// Entry point for evaluating this closure; it forwards to EvaluateWithHead with the same
	    /// environment and globals.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	      return this.EvaluateWithHead(env, globals);
	    }
	
	    /// <summary>
	    /// Reads Expression from env, takes the head of that stream and tries
	    /// EvaluateCheckedFunctorTail on it with an empty starting frame. On success the resulting
	    /// frame is adjoined to env and control passes to RunWithBindings; on failure the method
	    /// returns Compound.nil, not KStream.theEmptyStream.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithHead(
	      Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
	      Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	      // Only the first solution of the Expression stream is matched; later solutions are not
	      // tried against the pattern in this method.
	      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.Expression).getHead();
	      Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
	      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	      // Success is detected by reference inequality with KStream.theEmptyStream, the failure
	      // value of the matchers in this class.
	      if (((object) (exp1 = this.EvaluateCheckedFunctorTail(head, frame, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
	      {
	        // The head of the match result is cast to Frame, so a successful match has to yield a
	        // stream whose head is a Frame; the environment returned by adjoin is reassigned to
	        // env, and that value is what carries the bindings into RunWithBindings.
	        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exp1.getHead());
	        return this.RunWithBindings(env, globals);
	      }
	      exp1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	      // The failure result is the empty Compound, which callers receive as a Flowable.
	      return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	    }
	
	    /// <summary>
	    /// Runs two steps for their effects before matching. It applies the RemoveLastDefaultValues
	    /// function from env to an argument list made by crossCons of the Params value onto
	    /// Compound.nil, defines ParamsClean with the result and forces all solutions. It then
	    /// applies LogDifferentBehaviorEwi to the cached receiver and message atoms, forces that
	    /// too, and hands off to RunMatchedCases, which reads ParamsClean.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithBindings(
	      Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
	      Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ParamsClean, env.lookupVariable(SymbolCatalog.RemoveLastDefaultValues).apply(env.lookupVariable(SymbolCatalog.Params).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
	      // The logging function is looked up from env on each call; only its argument list is
	      // cached.
	      Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp = env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi);
	      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound commands;
	      // Shared cache: the first call builds the two-element list (ReceiverAtom EwiMessageAtom)
	      // and stores it in CachedAtoms.EwiArgumentsList, and later calls reuse that same list
	      // object.
	      if ((object)CachedAtoms.EwiArgumentsList != null)
	      {
	          commands = CachedAtoms.EwiArgumentsList;
	      } else {
	        commands = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedAtoms.ReceiverAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedAtoms.EwiMessageAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
	        CachedAtoms.EwiArgumentsList = commands;
	      }
	      // The result is discarded; forceAllSolutions drives the call through before matching
	      // starts.
	      exp.apply(commands, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
	      // ParamsClean has to be defined in env before RunMatchedCases runs, which is why the
	      // definition above comes first.
	      return this.RunMatchedCases(env, globals);
	    }
	
	    /// <summary>
	    /// Matches the head of ParamsClean against three layouts in a fixed order
	    /// (EvaluateNineParameterSegment, EvaluateFiveParameterSegment, MatchSegmentCase) and, for
	    /// the first that succeeds, builds one ScMethodCall invocation. The call begins with
	    /// MethodNameAtom and ReceiverAtom, then Pic forced to the type made from TypeNameAtom,
	    /// then each bound coordinate forced to Single: eight in the first case, four in the
	    /// second, two in the third. When none match, OutOfTheLanguageException is thrown.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchedCases(
	      Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
	      Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	      // As in EvaluateWithHead, only the first solution of ParamsClean is matched.
	      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.ParamsClean).getHead();
	      Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
	      // The same empty starting frame is passed to each of the three attempts.
	      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	      
	      // Tried first. MatchSegmentCase accepts any segment with at least three elements and
	      // puts the rest in Others, so it sits last; placed earlier it would take inputs that the
	      // wider layouts would otherwise bind.
	      bool flag = (object) (exp1 = this.EvaluateNineParameterSegment(head, frame, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	      if (flag)
	      {
	        // The matched frame is adjoined so the lookups of Pic and X1 through H2 below read the
	        // values this case bound.
	        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exp1.getHead());
	        // MUtils.the_sexecuting is given ScMethodCall and the Helpers value from env, and its
	        // result is the function applied to the argument list built below.
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp2 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScMethodCall, env.lookupVariable(SymbolCatalog.Helpers));
	        // Method name and receiver are shared CachedAtoms values; the same ReceiverAtom also
	        // heads EwiArgumentsList.
	        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom methodName = CachedAtoms.MethodNameAtom;
	        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom receiver = CachedAtoms.ReceiverAtom;
	        // forceType and typeFunction are used only for Pic; the Single-typed arguments look
	        // ForceType up again from env.
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable forceType = env.lookupVariable(SymbolCatalog.ForceType);
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFunction = env.lookupVariable(SymbolCatalog.Type);
	        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs ;
	        // Same first-use cache as EwiArgumentsList: the one-element list (TypeNameAtom) is
	        // built once, stored in CachedAtoms.TypeArgumentsList and shared by all three
	        // branches.
	        if ((object)CachedAtoms.TypeArgumentsList != null)
	        {
	            typeArgs = CachedAtoms.TypeArgumentsList;
	        } else {
	            typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedAtoms.TypeNameAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
	            CachedAtoms.TypeArgumentsList = typeArgs; 
	        }
	        // crossCons nests from the inside out, so the list is (MethodNameAtom ReceiverAtom
	        // ForceType(Type(TypeNameAtom), Pic) ForceType(Single(), X1) … ForceType(Single(),
	        // H2)), eleven elements ending in Compound.nil. Each ForceType call gets a two-element
	        // list: the type first, the value second.
	        return exp2.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) methodName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) receiver).crossCons(forceType.apply(typeFunction.apply(typeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Pic).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.Single).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.X1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.Single).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Y1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.Single).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.W1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.Single).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.H1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.Single).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.X2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.Single).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Y2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.Single).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.W2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.Single).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.H2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
	      }
	      // Reached only when the nine-value layout fails; env is unchanged here because the first
	      // branch adjoins and returns only on success.
	      flag = (object) (exp1 = this.EvaluateFiveParameterSegment(head, frame, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	      if (flag)
	      {
	        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exp1.getHead());
	        // Same construction as the first case, with the coordinate list stopping after H1.
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable sexecuting = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScMethodCall, env.lookupVariable(SymbolCatalog.Helpers));
	        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom methodName = CachedAtoms.MethodNameAtom;
	        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom receiver = CachedAtoms.ReceiverAtom;
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable forceType = env.lookupVariable(SymbolCatalog.ForceType);
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFunction = env.lookupVariable(SymbolCatalog.Type);
	        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs ;
	        if ((object)CachedAtoms.TypeArgumentsList != null)
	        {
	            typeArgs = CachedAtoms.TypeArgumentsList;
	        } else {
	            typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedAtoms.TypeNameAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
	            CachedAtoms.TypeArgumentsList = typeArgs;
	        }
	        // Seven elements: method name, receiver, typed Pic and the four Single values X1, Y1,
	        // W1 and H1.
	        return sexecuting.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) methodName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) receiver).crossCons(forceType.apply(typeFunction.apply(typeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Pic).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.Single).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.X1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.Single).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Y1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.Single).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.W1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.Single).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.H1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
	      }
	      // Last attempt before the exception: any SegmentAtom holding at least Pic, X1 and Y1
	      // matches here.
	      flag = (object) (exp1 = this.MatchSegmentCase(head, frame, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	      if (flag)
	      {
	        // Only Pic, X1 and Y1 from this frame go into the call below.
	        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exp1.getHead());
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable sexecuting = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScMethodCall, env.lookupVariable(SymbolCatalog.Helpers));
	        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom methodName = CachedAtoms.MethodNameAtom;
	        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom receiver = CachedAtoms.ReceiverAtom;
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable forceType = env.lookupVariable(SymbolCatalog.ForceType);
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFunction = env.lookupVariable(SymbolCatalog.Type);
	        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs ;
	        if ((object)CachedAtoms.TypeArgumentsList != null)
	        {
	            typeArgs = CachedAtoms.TypeArgumentsList; 
	        } else {
	            typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedAtoms.TypeNameAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
	            CachedAtoms.TypeArgumentsList = typeArgs;
	        }
	        // Five elements: method name, receiver, typed Pic, Single X1 and Single Y1. Example: a
	        // segment (p a b c) gives Pic = p, X1 = a, Y1 = b, and c is left in Others.
	        return sexecuting.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) methodName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) receiver).crossCons(forceType.apply(typeFunction.apply(typeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Pic).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.Single).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.X1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.Single).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Y1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
	      }
	      // No layout fit, so evaluation fails with OutOfTheLanguageException carrying
	      // UnmatchedCaseMessage instead of returning an empty stream.
	      throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CachedAtoms.UnmatchedCaseMessage);
	    }
	
	    /// <summary>
	    /// Succeeds only when exp is a SegmentAtom, whose element list from segmentValue goes to
	    /// MatchSegmentElements; any other Sexp, a plain Compound included, yields the empty
	    /// stream.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCase(
	      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
	      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
	      Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
	      Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	      if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
	        return this.MatchSegmentElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
	      else
	        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	
	    /// <summary>
	    /// Binds the first three elements to Pic, X1 and Y1 in that order and the remainder,
	    /// possibly empty, to Others. Each step checks for Compound.nil before reading car, so a
	    /// shorter list fails at the first missing position. Example: (p a) binds Pic and X1, then
	    /// stops at the Y1 check with the empty stream; (p a b) succeeds with Others as an empty
	    /// segment.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(
	      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
	      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
	      Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
	      Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	      // Position one, Pic; an empty segment fails here.
	      if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	      {
	        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Pic, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
	        exp = exp.cdr;
	      }
	      else
	        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	      // Position two, X1; reaching Compound.nil here means the list had one element.
	      if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	      {
	        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
	        exp = exp.cdr;
	      }
	      else
	        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	      // Position three, Y1; failing here means the list had exactly two elements.
	      if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	      {
	        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
	        exp = exp.cdr;
	      }
	      else
	        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	      // exp now starts at the fourth element and is passed as both exp and iseg.
	      return this.BindRemainingSegment2(exp, exp, cframe, env, globals);
	    }
	
	    /// <summary>
	    /// Binds Others to a SegmentAtom over exp and returns the frame, with no failure branch, so
	    /// MatchSegmentElements accepts any number of trailing elements.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment2(
	      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
	      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
	      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
	      Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
	      Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	      // When exp is Compound.nil the segment is empty, which is how a three-element list still
	      // matches.
	      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Others, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	    }
	}
}
