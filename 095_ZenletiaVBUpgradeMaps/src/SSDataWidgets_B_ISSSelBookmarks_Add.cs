/*
 * Rewrites one matched call expression into a new call form. The class is a closure that the
 * runtime applies to an argument list. apply binds that list to the Expression pattern variable,
 * then Transform tries three matcher chains in a fixed order (bookmark, With, generic) and builds
 * its result from the first chain that yields a frame. Each chain descends through small methods
 * that check one functor marker or operand count, add bindings to a Frame, and return either that
 * Frame or KStream.theEmptyStream to signal failure. Steps that must run on each frame from an
 * earlier step are chained through flatmap or interleave and resumed by label in call; if nothing
 * matches, the result is Compound.nil.
 */
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// The class declares no fields of its own. Its only instance state is the environment handed
	/// to the base class, read back as this.env in apply. Every marker, pattern variable and cached
	/// form it uses comes from the static MapSymbols and CachedForms members, so no matching state
	/// is kept between calls.
	/// </summary>
	[System.SerializableAttribute()]
	public class SSDataWidgets_B_ISSSelBookmarks_Add : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Hands env to the base ClosureAtom. apply later uses it, as this.env, as the starting
		/// context for matching the Expression pattern. Transform looks up its pattern variables
		/// and keyword functions in the environment built from that match, so they must be
		/// reachable from there.
		/// </summary>
		public SSDataWidgets_B_ISSSelBookmarks_Add(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
		
		/// <summary>
		/// Called with the argument list of the form being rewritten. The input reaches Transform
		/// only through the environment built here; globals is passed along unchanged.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// mmpat matches args against the Expression pattern variable, starting from this.env,
			// and returns the environment that carries the resulting binding. Transform reads the
			// expression back out of that environment instead of receiving args directly.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Expression, args, this.env);
			// Whatever Transform returns, including Compound.nil when no chain matches, becomes
			// the closure's result.
			return Transform(env, globals);
		}
		
		/// <summary>
		/// Chooses one of three rewrites for the bound expression. Each matcher starts from
		/// PairFrame.nil and returns a stream of frames; the first non-empty stream wins and only
		/// its head frame is used. That frame is layered onto env so the pattern variables it binds
		/// (SymbolX, SymbolZ, Params) are visible to the lookups that build the output. The output
		/// comes entirely from applying keyword functions looked up in env, so its final shape
		/// depends on those functions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Transform(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to Expression is matched. Anything after the head
			// in that binding is not looked at by any chain.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Expression).getHead();
			// Holds the stream returned by the most recent matcher. It is tested with != against
			// KStream.theEmptyStream, so each matcher must return that exact shared instance on
			// failure, as every method below does, rather than some other empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			// Every chain is given this same empty frame. Bindings made by a chain that failed
			// partway therefore never carry over into the next chain.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Order matters. The generic chain accepts a ParamListMarker form with any operands,
			// so it also accepts every input the bookmark and With chains accept; testing it first
			// would hide both specific rewrites. Example: CallMarker(DotMarker(a, b),
			// ParamListMarker(DotMarker(c, IdMarker(k)))) with k equalp BookmarkKey satisfies both
			// the bookmark and the generic chain, and must get the bookmark rewrite.
			if (((cframe = MatchBookmarkCall(exp, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// adjoin adds the matched frame as a new layer over env, so the lookups of SymbolX
				// and SymbolZ below return the operands captured during matching. Only getHead()
				// is read; any further frames in the stream are ignored.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()));
				// Applies the FuncallKeyword function to two arguments. The first is DotKeyword
				// applied to (ResArrow applied to X, IdKeyword applied to the one-element list of
				// AddName). The second has the same shape with Z and ActiveRowName. Traced: for
				// CallMarker(DotMarker(a, b), ParamListMarker(DotMarker(c, IdMarker(k)))), X is a
				// and Z is c, giving Funcall(Dot(Res(a), Id(AddName)), Dot(Res(c),
				// Id(ActiveRowName))). CompoundMap003 and CompoundMap002 are created on first use
				// and then reused from CachedForms by every branch.
				return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.FuncallKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ResArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.IdKeyword).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap003 != null) ? global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap003 : global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap003 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.AddName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ResArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.IdKeyword).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap002 != null) ? global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap002 : global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap002 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.ActiveRowName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if (((cframe = MatchWithCall(exp, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The frame from the With chain binds SymbolX and SymbolY, but not SymbolZ. The
				// output below needs only X from it.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()));
				// The first argument is built as in the bookmark branch. The second is
				// DotWithKeyword applied to IdKeyword(ActiveRowName), with no receiver, mirroring
				// the receiver-less DotWithMarker(IdMarker(k)) parameter that was matched.
				// Example: CallMarker(DotMarker(a, b),
				// ParamListMarker(DotWithMarker(IdMarker(k)))) gives Funcall(Dot(Res(a),
				// Id(AddName)), DotWith(Id(ActiveRowName))).
				return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.FuncallKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ResArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.IdKeyword).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap003 != null) ? global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap003 : global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap003 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.AddName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotWithKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.IdKeyword).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap002 != null) ? global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap002 : global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap002 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.ActiveRowName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if (((cframe = MatchGenericCall(exp, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The generic frame binds SymbolX, SymbolY, Params and Rst. Params is a segment
				// that may be empty.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()));
				// The first argument is again Dot(Res(X), Id(AddName)). The rest come from
				// ResArrow applied to the Params segment and are joined with crossAppend rather
				// than crossCons, so that result is spliced in after the first argument instead of
				// being nested as one element. Example: ParamListMarker(p, q) binds Params to [p,
				// q], and the funcall receives Dot(Res(a), Id(AddName)) followed by what Res
				// yields for that segment.
				return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.FuncallKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ResArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.IdKeyword).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap003 != null) ? global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap003 : global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap003 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.AddName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ResArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			
			// Reached only when all three chains returned the empty stream. The caller then
			// receives the empty compound, not the original expression.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// First step of the generic chain. Across all its steps, the chain accepts
		/// CallMarker(DotMarker(X, Y), ParamListMarker(any operands), any further operands). This
		/// step checks the CallMarker functor and passes that form's operand list on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGenericCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not a form headed by the given
			// marker. Otherwise its result is cast to Compound, and the cdr holds the operands
			// that follow the marker.
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.CallMarker))) != null))
			{
				// The cdr drops the CallMarker head, so the next step sees the call target as its
				// first element.
				return MatchGenericCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			// Returning the shared empty stream is the failure signal that Transform and every
			// flatmap step rely on.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first operand as the call target. For each frame that match yields, it
		/// resumes at label 7, which call maps to MatchGenericCallParams, with the remaining
		/// operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGenericCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A CallMarker form with no operands fails here, so a call target is always required.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The state array is ordered as {remaining operands, env, globals}. call casts
				// state[0], state[1] and state[2] in exactly that order, so the two places must
				// change together.
				return MatchGenericCallTarget(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The operand after the target must be a ParamListMarker form. For each frame that yields,
		/// control resumes at label 6 (MatchGenericCallRest) with whatever operands follow the
		/// parameter list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGenericCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A call that has a target but no parameter list fails here; the list is required even
			// when it is empty.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// exp.car is the parameter list and exp.cdr is everything after it. Only the cdr
				// is saved for the next step.
				return MatchGenericParamList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts any remainder, including none, so extra operands after the parameter list never
		/// make the generic chain fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGenericCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The operand list is passed as both exp and iseg; only exp shapes the binding.
			return BindGenericCallRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rst to a SegmentAtom over the remaining operands, ending at Compound.nil. An empty
		/// remainder gives an empty segment. The extended frame is itself returned as the result
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGenericCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Rst, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Checks only the ParamListMarker functor. Unlike the bookmark and With chains, nothing
		/// here limits how many operands the list may hold.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGenericParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ParamListMarker))) != null))
			{
				// The operands of the parameter list go on to be captured whole.
				return MatchGenericParamsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the parameter operands on unchanged, in the same way MatchGenericCallRest does
		/// for the trailing operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGenericParamsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindGenericParams(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Params to a segment over every operand of the parameter list. Zero operands give
		/// an empty segment, so ParamListMarker() still matches. Transform later hands this segment
		/// to ResArrow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGenericParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The returned frame becomes the argument of label 6 once flatmap resumes the chain.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The call target must be a DotMarker form. BindGenericCallTarget then enforces the
		/// operand count.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGenericCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotMarker))) != null))
			{
				return BindGenericCallTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two operands and binds them in order: the first to SymbolX and the
		/// second to SymbolY. Example: DotMarker(a, b) gives X = a and Y = b, while DotMarker(a) or
		/// DotMarker(a, b, c) return the empty stream, so the whole generic chain fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGenericCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The count check comes before any binding, so a rejected target leaves the frame
			// untouched.
			if (((exp.Length() == 2)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolX, exp.car));
				exp = exp.cdr;
				// After the first cdr, exp.car is the second operand of the DotMarker form.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolY, exp.car));
				exp = exp.cdr;
				// The frame now carries both target bindings and stands in as a one-frame stream
				// for the flatmap in MatchGenericCallArgs.
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First step of the With chain. It accepts the same CallMarker(DotMarker(X, Y), ...) shell
		/// as the generic chain, but the parameter list must hold exactly one operand. That operand
		/// must be either DotWithMarker(IdMarker(k)) or ParenMarker(DotWithMarker(IdMarker(k))),
		/// with k equalp CachedForms.BookmarkKey.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.CallMarker))) != null))
			{
				// The operands after CallMarker go on to the target and parameter checks.
				return MatchWithCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the target with MatchWithCallTarget, then resumes each resulting frame at label
		/// 5 (MatchWithCallParams) with the remaining operands, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An operand-less call fails here.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchWithCallTarget(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The operand after the target must satisfy MatchWithParamList. Each frame from that check
		/// resumes at label 4 (MatchWithCallRest) with the operands that follow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A missing parameter list fails here, just as in the generic chain.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchWithParamList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts any remainder, so trailing operands do not prevent the With rewrite.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindWithCallRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rst to a segment over the trailing operands, which may be empty, and returns the
		/// extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWithCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Rst, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Checks the ParamListMarker functor. The one-operand rule is enforced by
		/// MatchWithParamSingle.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ParamListMarker))) != null))
			{
				return MatchWithParamSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The condition holds only when exp has exactly one element, because it negates "empty or
		/// has a second element". Example: (p) passes; () and (p, q) return the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithParamSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))==false)
			{
				return MatchWithParam(exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries both accepted shapes of the single parameter. The bare DotWithMarker form is
		/// matched directly; the parenthesized form is deferred in a GenericPromise with label 3,
		/// whose state holds exp, cframe, env and globals. interleave merges the frames of both
		/// alternatives into one stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchWithDot(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, cframe, env, globals}));
		}
		
		/// <summary>
		/// Target of label 3. It exists so call has a single method to resume for the deferred
		/// parenthesized alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithParenDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchWithParen(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts a ParenMarker form and passes its operands on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithParen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ParenMarker))) != null))
			{
				return MatchWithParenSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one operand inside the parentheses. A shape such as (p, q) inside
		/// ParenMarker fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithParenSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))==false)
			{
				return MatchWithParenDot(exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The wrapped form must be headed by DotWithMarker. A DotMarker form inside the
		/// parentheses is rejected by this chain and is left to the bookmark chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithParenDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotWithMarker))) != null))
			{
				return MatchWithParenDotSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// DotWithMarker must hold exactly one operand, because the With shape has no receiver
		/// before the identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithParenDotSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))==false)
			{
				return MatchWithParenDotId(exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The single DotWithMarker operand must be an IdMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithParenDotId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.IdMarker))) != null))
			{
				return MatchWithParenDotIdKey(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when the IdMarker form has exactly one operand and it is equalp to
		/// BookmarkKey. The frame is returned as it came, since this branch binds nothing of its
		/// own. Example: IdMarker(k) with k equalp BookmarkKey passes; IdMarker(k, m) and
		/// IdMarker() fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithParenDotIdKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.BookmarkKey))))
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Unparenthesized alternative: the parameter itself must be a DotWithMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotWithMarker))) != null))
			{
				return MatchWithDotSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// As in the parenthesized branch, exactly one operand is required.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithDotSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))==false)
			{
				return MatchWithDotId(exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// That operand must be an IdMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithDotId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.IdMarker))) != null))
			{
				return MatchWithDotIdKey(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same key test as MatchWithParenDotIdKey: one operand, equalp BookmarkKey, with no
		/// binding added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithDotIdKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.BookmarkKey))))
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of the With chain. It has the same DotMarker and two-operand rule as the generic
		/// chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotMarker))) != null))
			{
				return BindWithCallTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds exactly two target operands to SymbolX and SymbolY in order. Example: DotMarker(a,
		/// b) gives X = a and Y = b; any other count fails the With chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWithCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length test runs before any addBinding, so a failed count adds nothing to the
			// frame.
			if (((exp.Length() == 2)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolX, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolY, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First step of the bookmark chain. It accepts CallMarker(DotMarker(X, Y),
		/// ParamListMarker(P), further operands), where P is DotMarker(Z, IdMarker(k)) or
		/// ParenMarker(DotMarker(Z, IdMarker(k))) and k equalp BookmarkKey. Only this chain binds
		/// SymbolZ, which the first rewrite in Transform reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.CallMarker))) != null))
			{
				// The operands after CallMarker go on to the target and parameter steps.
				return MatchBookmarkCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the target, then resumes every resulting frame at label 2
		/// (MatchBookmarkCallParams) with the remaining operands, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A call without operands fails before any target check.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchBookmarkCallTarget(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The operand after the target must satisfy MatchBookmarkParamList. Each frame from that
		/// check resumes at label 1 (MatchBookmarkCallRest) with the operands after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Without a parameter list operand the bookmark chain fails, and Transform moves on to
			// the With chain.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchBookmarkParamList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts any remainder, including none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindBookmarkCallRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rst to a segment over the trailing operands and returns the frame that now holds
		/// X, Y, Z and Rst.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBookmarkCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Rst, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Checks the ParamListMarker functor. The next step requires exactly one operand inside
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ParamListMarker))) != null))
			{
				return MatchBookmarkParamSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one parameter is required, tested as "not empty and no second element". Example:
		/// ParamListMarker(p) passes; ParamListMarker() and ParamListMarker(p, q) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkParamSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))==false)
			{
				return MatchBookmarkParam(exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Combines the bare DotMarker parameter with the parenthesized one. The latter is deferred
		/// in a GenericPromise with label 0 and a four-entry state {exp, cframe, env, globals}, and
		/// the two frame streams are interleaved.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchBookmarkDot(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, cframe, env, globals}));
		}
		
		/// <summary>
		/// Target of label 0. It simply forwards to MatchBookmarkParen with the captured arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkParenDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchBookmarkParen(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts a ParenMarker form and passes its operands on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkParen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ParenMarker))) != null))
			{
				return MatchBookmarkParenSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one form must sit inside the parentheses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkParenSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))==false)
			{
				return MatchBookmarkParenDot(exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The wrapped form must be headed by DotMarker. This is the two-operand form with a
		/// receiver, unlike the DotWithMarker form used by the With chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkParenDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotMarker))) != null))
			{
				return BindBookmarkParenDot(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first operand to SymbolZ, then requires exactly one more operand, which must
		/// be IdMarker(k). Z is added before the remaining checks; if they fail, the empty stream
		/// is returned and the extended frame is dropped, so no partial binding escapes. Example:
		/// DotMarker(c, IdMarker(k)) binds Z = c, while DotMarker(c) and DotMarker(c, IdMarker(k),
		/// d) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBookmarkParenDot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// loopCond here only tests for an empty operand list. DotMarker() fails before
			// anything is bound.
			bool loopCond = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ((loopCond)==false)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolZ, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// After the receiver is consumed, exactly one operand must remain. The test is "not
			// empty and no further element".
			loopCond = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if ((loopCond)==false)
			{
				// The remaining operand goes to the IdMarker and key check with the frame that
				// already holds Z.
				return MatchBookmarkParenDotId(exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The member after the receiver must be an IdMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkParenDotId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.IdMarker))) != null))
			{
				return MatchBookmarkParenDotIdKey(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes only for a single operand equalp to BookmarkKey. On success it returns the frame
		/// carrying Z unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkParenDotIdKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.BookmarkKey))))
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Unparenthesized alternative: the parameter itself must be a DotMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotMarker))) != null))
			{
				return BindBookmarkDot(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same binding rule as BindBookmarkParenDot. The first operand becomes SymbolZ, and
		/// exactly one IdMarker operand must follow, otherwise the frame holding Z is discarded
		/// with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBookmarkDot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty DotMarker form fails immediately.
			bool loopCond = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ((loopCond)==false)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolZ, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// After the receiver, exactly one operand must be left.
			loopCond = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if ((loopCond)==false)
			{
				// Continues with the frame that already includes the Z binding.
				return MatchBookmarkDotId(exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// That operand must be an IdMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkDotId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.IdMarker))) != null))
			{
				return MatchBookmarkDotIdKey(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires a lone operand equalp to BookmarkKey, and returns the frame as received.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkDotIdKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.BookmarkKey))))
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The call target of the bookmark chain must be a DotMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotMarker))) != null))
			{
				return BindBookmarkCallTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the two target operands to SymbolX and SymbolY. Example: DotMarker(a, b) gives X =
		/// a and Y = b; any other count fails the bookmark chain before its parameter is examined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBookmarkCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The count is checked before binding, so a rejected target contributes nothing.
			if (((exp.Length() == 2)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolX, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolY, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Resumes deferred steps by label. Labels 7, 6, 5, 4, 2 and 1 come from flatmap: arg is
		/// the next frame, and state holds {operands, env, globals}. Labels 3 and 0 come from
		/// GenericPromise: all four inputs, including the frame, are read from state, and arg is
		/// not used. Any other label leaves flo_ null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flo_ = null;
			switch (label)
			{
				case (7):
				{
					// Generic chain, after the target: checks the parameter list against the frame
					// that holds X and Y.
					flo_ = MatchGenericCallParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				}
				
				case (6):
				{
					// Generic chain, after the parameter list: binds Rst on the frame that now
					// holds Params.
					flo_ = MatchGenericCallRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				}
				
				case (5):
				{
					// With chain, after the target: checks the single DotWithMarker parameter.
					flo_ = MatchWithCallParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				}
				
				case (4):
				{
					// With chain, last step: binds Rst.
					flo_ = MatchWithCallRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				}
				
				case (3):
				{
					// Deferred parenthesized alternative of the With parameter. The frame comes
					// from state[1], captured when the promise was created.
					flo_ = MatchWithParenDelayed(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
					break;
				}
				
				case (2):
				{
					// Bookmark chain, after the target: checks the single DotMarker parameter.
					flo_ = MatchBookmarkCallParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				}
				
				case (1):
				{
					// Bookmark chain, last step: binds Rst on the frame carrying X, Y and Z.
					flo_ = MatchBookmarkCallRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				}
				
				case (0):
				{
					// Deferred parenthesized alternative of the bookmark parameter, with the frame
					// taken from state[1].
					flo_ = MatchBookmarkParenDelayed(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
					break;
				}
				}
			// Returns whatever the resumed step produced: a frame, another stream, or
			// KStream.theEmptyStream on failure.
			return flo_;
		}
	}
}
