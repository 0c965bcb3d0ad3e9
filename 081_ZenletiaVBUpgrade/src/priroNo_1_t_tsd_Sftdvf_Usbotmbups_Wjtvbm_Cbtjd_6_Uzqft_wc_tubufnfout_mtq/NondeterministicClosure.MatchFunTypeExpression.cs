/*
 * Matches s-expression patterns for function types, type and dot forms, and rule arguments,
 * producing streams of binding frames, then derives an extensibility value from variables already
 * bound in the environment. Each Match method checks a form's head marker with
 * WfeHelper.wfeFunctorCheckExpression and passes the argument list on, or returns
 * KStream.theEmptyStream to signal no match. Bind methods add one binding and return the extended
 * frame itself as the Flowable result. Multi-part patterns chain steps with flatmap over
 * GenericInternalFunction continuations, and alternatives combine through interleave with a
 * GenericPromise. Solve looks up VarType, NewValue and ExtensibilityTransformValue in env, so they
 * must be bound there before it runs.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
	public partial class NondeterministicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point for a function-type form: if exp is headed by FunTypeMarker, the argument
		/// list after the marker is matched; any other shape yields the empty stream, which callers
		/// treat as failure rather than an error.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp topexp;
			// A non-null topexp is cast to Compound and its cdr taken, so the marker is dropped
			// and only the arguments go on to MatchFunTypeArguments.
			if ((topexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.FunTypeMarker)) != null) {
				return this.MatchFunTypeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) topexp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first argument as a type argument, then feeds each frame that succeeds into
		/// a continuation carrying the remaining arguments, so every solution for the head is
		/// extended by the tail independently.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The continuation receives exp.cdr, env and globals but not cframe; the frame it
				// works on comes from each element of the stream produced by MatchTypeArgument.
				return this.MatchTypeArgument(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, exp.cdr, env, globals));
			}
			else {
				// An empty argument list fails here instead of succeeding with the current frame,
				// so a function-type form needs at least one argument.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exactly one element remains, returning cframe unchanged as the single
		/// result; the element itself is not bound. For example (x) passes, while () and (x y) both
		/// give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleRemaining (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The negated disjunction reads as: exp is not nil and exp.cdr is nil, which is the
			// exactly-one-element test used by several methods below.
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false)
			{
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tries the type alternatives on exp, then passes each resulting frame to a continuation
		/// built with exp itself, so the later step can record the same expression that matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeArgument (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			frame = this.MatchTypeAlternatives(exp, cframe, env, globals);
			return frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 34, exp, env, globals));
		}

		/// <summary>
		/// Binds AType to the whole expression with no checks; the returned frame is the result of
		/// addBinding, while the caller's own frame reference is left as it was.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAType (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.AType, exp));
			return cframe;
		}

		/// <summary>
		/// Runs the plain type-expression match and combines its stream with the alternatives held
		/// by the GenericPromise, so results from both branches come out of one interleaved stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeAlternatives (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// co holds the incoming frame so the alternative branch starts from the same frame the
			// first branch was given.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame co = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dom = null;
			dom = this.MatchTypeExpression(exp, cframe, env, globals);
			return dom.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 33, exp, co, env, globals));
		}

		/// <summary>
		/// Thin wrapper that sends the dotted alternative straight to MatchTypeDotExpression, with
		/// no frame change of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchTypeDotExpression(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts only forms headed by TypeDotMarker; anything else gives the empty stream, so
		/// this branch drops out of the interleave without raising.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp topexp;
			if ((topexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeDotMarker)) != null) {
				return this.MatchTypeDotArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) topexp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes the argument list as both parameters to BindTypeDotRest; the first of them is
		/// what gets bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindTypeDotRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Rest to a SegmentAtom wrapping the whole argument list with Compound.nil as its
		/// second part, so all arguments are kept together as one value, and the assignment
		/// expression returns the new frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeDotRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Plain type form: requires TypeMarker as the head, then binds everything after it as Rest
		/// through MatchTypeRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp topexp;
			if ((topexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeMarker)) != null) {
				return this.MatchTypeRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) topexp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same delegation pattern as MatchTypeDotArguments; the list is passed twice and only the
		/// first copy is used in the binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindTypeRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Produces the same Rest binding shape as BindTypeDotRest, so plain and dotted type forms
		/// leave identically shaped frames and later steps need not tell them apart.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Copy of MatchTypeArgument for a second type position, using its own alternatives and its
		/// own continuation object.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondTypeArgument (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			frame = this.MatchSecondTypeAlternatives(exp, cframe, env, globals);
			return frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, exp, env, globals));
		}

		/// <summary>
		/// Binds the same AType symbol as BindAType; when a frame passes through both the first and
		/// second type steps it receives AType twice, and which one later lookups see depends on
		/// Frame.addBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondAType (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.AType, exp));
			return cframe;
		}

		/// <summary>
		/// Mirrors MatchTypeAlternatives: the plain type match is interleaved with the promised
		/// alternative, both starting from the frame saved in co.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondTypeAlternatives (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame co = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dom = null;
			dom = this.MatchSecondTypeExpression(exp, cframe, env, globals);
			return dom.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 31, exp, co, env, globals));
		}

		/// <summary>
		/// Forwards to MatchSecondTypeDotExpression unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondTypeDotAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSecondTypeDotExpression(exp, cframe, env, globals);
		}

		/// <summary>
		/// Checks for TypeDotMarker exactly as MatchTypeDotExpression does; only the continuation
		/// chain reached from here differs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondTypeDotExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp topexp;
			if ((topexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeDotMarker)) != null) {
				return this.MatchSecondTypeDotArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) topexp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Delegates to BindSecondTypeDotRest, passing the list twice as the first-position version
		/// does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondTypeDotArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSecondTypeDotRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Rest as a segment over the full argument list, using the same symbol as the
		/// first-position methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondTypeDotRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Second-position plain type form, keyed on TypeMarker like MatchTypeExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondTypeExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp topexp;
			if ((topexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeMarker)) != null) {
				return this.MatchSecondTypeRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) topexp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Hands the arguments to BindSecondTypeRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondTypeRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSecondTypeRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same Rest segment binding as BindTypeRest; each of these Rest bindings wraps the entire
		/// remaining list, not just its first item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondTypeRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Dot form: requires DotMarker as the head, then its arguments must start with an
		/// identifier reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp topexp;
			if ((topexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotMarker)) != null) {
				return this.MatchDotArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) topexp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must be an IdReference form; every frame it yields is extended by a
		/// continuation over the remaining arguments. An empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchIdReference(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, exp.cdr, env, globals));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds YSymbol to the only remaining element; as in MatchSingleRemaining, zero or two or
		/// more elements give the empty stream, so a dot form takes exactly one item after the
		/// reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindYSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.YSymbol, exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches an IdReference form and binds its single argument as CtlSymbol; any other head
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdReference (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp topexp;
			if ((topexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdReference)) != null) {
				return this.BindCtlSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) topexp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly-one-element check as above, then CtlSymbol gets that element; for an argument
		/// list (foo) the binding is CtlSymbol to foo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCtlSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.CtlSymbol, exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts matching rule arguments from an empty PairFrame rather than a caller-supplied
		/// frame, so each rule match begins with no bindings. The first argument must be a
		/// FunTypeSymbol form, and the rest goes to a continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ccframe is PairFrame.nil, the root frame that the bindings from the first argument
			// build on.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ccframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchFunTypeSymbol(exp.car, ccframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, exp.cdr, env, globals));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds NewValue to the only remaining element, failing on an empty list or a list with
		/// more than one item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNewValue (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.NewValue, exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires FunTypeSymbol as the head and passes the remaining arguments to BindTypeSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp topexp;
			if ((topexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.FunTypeSymbol)) != null) {
				return this.BindTypeSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) topexp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two elements and binds only the first as TypeSymbol; a list of one or
		/// three elements returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TypeSymbol, exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Looks up the callable bound to TransformValue and applies it to an argument list built
		/// by crossCons onto Compound.nil, with TypeSymbol first and NewValue second; null goes in
		/// the second apply slot, and the resulting stream is returned as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTransformValue (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.TransformValue).apply(env.lookupVariable(MigrationSymbols.TypeSymbol).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Builds a new frame from PairFrame.nil holding VarType and NewValue taken in order from a
		/// two-element list, for example (T v) binds VarType to T and NewValue to v; any other
		/// length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVarTypeAndNewValue (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ccframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
				ccframe = ccframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.VarType, exp.car));
				exp = exp.cdr;
				ccframe = ccframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.NewValue, exp.car));
				exp = exp.cdr;
				return ccframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Solving reduces to computing the extensibility value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Solve (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.SolveExtensibilityValue(env, globals);
		}

		/// <summary>
		/// Applies ExtensibilityTransformValue to (VarType NewValue) and keeps only the head of its
		/// result. That value is then tested first as an empty expression, which leads on to
		/// SolveRule, and then through ExtendFrame, which leads to the ExtensibilityValue lookup.
		/// If neither matches, OutOfTheLanguageException is raised.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveExtensibilityValue (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first result only, so any further results from the transform are
			// ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.ExtensibilityTransformValue).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ccframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is detected by reference comparison with KStream.theEmptyStream, so a
			// matcher must return that exact instance to signal no match. The empty-expression
			// case is checked first and wins when both would match.
			if ((answer = this.MatchEmptyExpression(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first frame of the match is adjoined to env, so SolveRule sees its
				// bindings in addition to the existing ones.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) answer.getHead()));
				return this.SolveRule(env, globals);
			}
			else {
				if ((answer = this.ExtendFrame(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// After adjoining the frame from ExtendFrame, the value bound to
					// ExtensibilityValue is returned directly as the result stream.
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) answer.getHead()));
					return env.lookupVariable(MigrationSymbols.ExtensibilityValue);
				}
				else {
					// Reached when the transformed value fits neither shape; the exception carries
					// MatchCaseKeyword.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(SexpressionAtoms.MatchCaseKeyword);
				}
			}
		}
	}
}
