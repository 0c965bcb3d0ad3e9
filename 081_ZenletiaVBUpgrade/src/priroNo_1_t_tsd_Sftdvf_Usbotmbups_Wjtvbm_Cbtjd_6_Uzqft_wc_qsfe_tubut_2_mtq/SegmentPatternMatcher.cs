/*
 * Matches a compound expression against one fixed shape and yields a stream of binding frames, or
 * the empty stream when the shape fails. match walks the elements in order: the first goes through
 * MatchExpression, which tries five functor-headed forms joined by interleave and then binds the
 * whole element; the second must be a PointAmpSymbol form with exactly two arguments; the third is
 * bound as it is, and everything after it is bound as one segment. The steps are chained by
 * flatmap and interleave continuations that carry a numeric label and a state array, and call
 * routes each label back to its method. The constructor and Install register the instance in an
 * environment, and execbody defines two closures when the environment is not yet initialized.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
{
	/// <summary>
	/// A type constructor whose match method is reached through the runtime's stream machinery;
	/// every matching step returns a Flowable so that failure, one result and deferred alternatives
	/// all share one shape.
	/// </summary>
	[System.Serializable]
	public class SegmentPatternMatcher: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Sets the inherited env, globals and type fields, then binds PredefinedStatementSymbol to
		/// this instance in the given environment, so simply constructing a matcher already changes
		/// that environment.
		/// </summary>
		public SegmentPatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Symbols.CircleSymbol)
		{
			env = e;
			globals = g;
			type = Symbols.PredefinedStatementSymbol;
			// This runs after the fields are assigned, so the instance is fully set up before
			// anything in the environment can reach it.
			e.defineVariable(Symbols.PredefinedStatementSymbol, this);
		}
		
		/// <summary>
		/// Creates a matcher in env and also binds it under the caller's functor symbol. The
		/// constructor has already bound PredefinedStatementSymbol, so the environment ends up with
		/// both names pointing at the same instance. Whatever defineVariable returns is passed back
		/// to the caller.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,
		                     Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		                     Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.SegmentPatternMatcher(env, globals));
		}
		
		/// <summary>
		/// Registers two methods on the environment, each a LambdaClosure picked by index 0 or 1
		/// and sharing this env and globals. The returned objects are stored in locals and then
		/// dropped.
		/// </summary>
		public override void execbody( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The guard skips both definitions when the environment reports it is already
			// initialized, so repeated calls on an initialized environment leave it unchanged.
			if(!env.IsInitialized())
			{
				global::System.Object _void22 = env.defineMethod(Symbols.LprintSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.LambdaClosure(0, env, globals));

				global::System.Object _void23 = env.defineMethod(Symbols.ToResSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.LambdaClosure(1, env, globals));
			}
		}
		
		/// <summary>
		/// Entry point. An empty compound fails at once. Otherwise the first element is matched
		/// from an empty frame, and each frame it produces continues with the remaining elements
		/// through label 6. Example: for a compound of the form first, a PointAmpSymbol form with
		/// arguments a and b, then r, x, y, a matching first element leads to Point1=a, Point2=b,
		/// Radio=r and Others holding the segment (x y). Fewer than three elements always gives the
		/// empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                      Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from PairFrame.nil, so the only bindings in a result frame are the
			// ones these steps add.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// flatmap feeds every frame produced by the first-element match into the continuation,
			// so several successful alternatives each carry on through the rest of the match.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream:
				MatchExpression( exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals})));
		}
		
		/// <summary>
		/// Handles the second element. It fails on an empty rest, which is what rejects a
		/// one-element input. Each frame from MatchFunctorTail continues with the remaining
		/// elements through label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                        Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The state array for label 5 is {rest, env, globals}, and the frame arrives as the
			// continuation argument; call depends on this layout.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream:
				MatchFunctorTail( exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals})));
		}
		
		/// <summary>
		/// Handles the third element and everything after it. The third element is bound to
		/// RadioSymbol, and the remainder, possibly empty, becomes one segment. A two-element input
		/// reaches this method with nil and fails here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
		                      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                      Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Only the head needs to exist; a list holding just one element still matches, and in
			// that case the segment ends up empty.
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// addBinding returns the frame that is carried forward, so the result has to be
				// reassigned to cframe.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RadioSymbol, exp.car));
				// exp now points past the bound element, so the segment holds only the elements
				// after the third.
				exp = exp.cdr;
			}
			else
			{
				// With no third element there is nothing to bind, so this path gives the empty
				// stream.
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Passes the same list twice because BindSegment takes it as both exp and iseg.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindSegment( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps exp in a SegmentAtom paired with Compound.nil and binds it to OthersSymbol. The
		/// extended frame is returned as the result, so this step always succeeds, even when exp is
		/// nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
		                  Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OthersSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
			                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		/// <summary>
		/// Accepts the second element only when the helper recognises it as a PointAmpSymbol form.
		/// The non-null result is treated as a compound whose cdr holds the arguments passed on to
		/// BindPairOfElements. Any other shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
		                      Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _match0;

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( ( _match0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,  Symbols.PointAmpSymbol)) != null?
				BindPairOfElements( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) _match0).cdr,
				cframe, env, globals):
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Requires exactly two arguments and binds the first to Point1Symbol and the second to
		/// Point2Symbol. Example: arguments (a b) give Point1=a and Point2=b, while () or (a b c)
		/// give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOfElements( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The length check comes first, so the car and cdr reads below are always made on a
			// list that has two cells.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Point1Symbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Point2Symbol, exp.car));
				exp = exp.cdr;
				// Success returns the frame itself as the result.
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			}
			return(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first element against every alternative form, starting from the frame it is
		/// given. Each resulting frame then passes through label 4, which adds an ObjectSymbol
		/// binding to the whole element, so that binding is present in every successful result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable collectorResult = null;

			// MatchInterleaved builds the combined stream of alternatives. Its failure case is the
			// empty stream rather than null, so the flatmap call below always has a stream to work
			// on.
			collectorResult = MatchInterleaved( exp, cframe, env, globals);

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) collectorResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Binds ObjectSymbol to the complete element that was matched, not to its arguments, on
		/// top of whatever the chosen alternative has already bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ObjectSymbol, exp));

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
		}
		
		/// <summary>
		/// Tries the IdSymbol form first and interleaves it with a promise that starts the other
		/// alternatives through label 3. Labels 3, 2 and 1 each try one form and interleave it with
		/// the next promise, ending at label 0. Because the later forms sit behind promises, they
		/// are only built when the interleave asks for them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// frame8 keeps the incoming frame for the deferred alternatives, so each of them
			// starts from the same bindings as the first and not from its result.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame8 = cframe;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable collectorResult7 = null;

			// First alternative: an IdSymbol form with exactly one argument.
			collectorResult7 = MatchSingleElement( exp, cframe, env, globals);

			// The state for label 3 is {exp, frame, env, globals}, which is the four-slot layout
			// used by every promise label in call.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) collectorResult7.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, frame8, env, globals}));
		}
		
		/// <summary>
		/// Reached through label 0, the last alternative in the chain; it hands straight off to the
		/// CallAmpSymbol check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStar( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchSegmentFunctor( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Reached through label 1; it hands off to the DotWithSymbol check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlus( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchSegmentWithFunctor( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Reached through label 2; it hands off to the DotSymbol check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptional( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchAlternation( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Reached through label 3; it hands off to the MeSymbol check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchGroup( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts a CallAmpSymbol form and hands its arguments to MatchSegmentTail; any other
		/// shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                     Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _match0;

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( ( _match0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,  Symbols.CallAmpSymbol)) != null?
				MatchSegmentTail( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) _match0).cdr,
				cframe, env, globals):
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Passes the argument list on as both exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,
		                     Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                     Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindSegmentAtom( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2Symbol to a SegmentAtom over all the arguments and always succeeds, including
		/// when there are no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
		                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
			                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		/// <summary>
		/// Accepts a DotWithSymbol form and hands its arguments to MatchSegmentRest; any other
		/// shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentWithFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                      Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _match0;

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( ( _match0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,  Symbols.DotWithSymbol)) != null?
				MatchSegmentRest( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) _match0).cdr,
				cframe, env, globals):
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                     Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindSegmentRest( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S1Symbol to a SegmentAtom over the arguments. There is no length check, so any
		/// number of arguments, zero included, matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
		                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
			                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		/// <summary>
		/// Accepts a DotSymbol form and hands its arguments to MatchAlternationRest; any other
		/// shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternation( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                      Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _match0;

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( ( _match0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,  Symbols.DotSymbol)) != null?
				MatchAlternationRest( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) _match0).cdr,
				cframe, env, globals):
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternationRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                     Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindAlternationSegment( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S0Symbol to a SegmentAtom over the arguments and always succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternationSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,
		                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S0Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
			                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		/// <summary>
		/// Accepts a MeSymbol form and checks that it has no arguments; any other shape gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroup( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                      Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _match0;

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( ( _match0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,  Symbols.MeSymbol)) != null?
				CheckEndOfCompound( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) _match0).cdr,
				cframe, env, globals):
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Succeeds only on an empty argument list, and then returns the frame unchanged, adding no
		/// binding. Any argument at all turns the match into the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfCompound( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                     Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an IdSymbol form and hands its arguments to BindSingleElement; any other shape
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                      Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _match0;

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( ( _match0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,  Symbols.IdSymbol)) != null?
				BindSingleElement( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) _match0).cdr,
				cframe, env, globals):
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,
		                     Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The condition holds only for a list with exactly one element: it must not be nil,
			// and its cdr must be nil. Example: () fails, (v) binds CtrlSymbol to v, and (v w)
			// fails.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CtrlSymbol, exp.car));
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			}
			return(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Routes each continuation label back to its method. Labels 6, 5 and 4 come from flatmap:
		/// state is {list or element, env, globals}, and arg is the upstream frame, cast to Frame.
		/// Labels 3 to 0 come from promises: state is {exp, frame, env, globals}, and arg is not
		/// read. Changing a label or a state layout where a continuation is created means changing
		/// the matching case here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable collectorResult = null;

			switch(label)
			{
				// Continues match with the elements after the first.
				case 6:
					collectorResult = MatchCompoundTail( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((System.Object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Continues MatchCompoundTail with the elements after the second.
				case 5:
					collectorResult = MatchHeadSegment( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((System.Object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Adds the ObjectSymbol binding to each frame the alternatives produce.
				case 4:
					collectorResult = BindExpression( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((System.Object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Tries the MeSymbol form and defers the rest of the chain to label 2. The same
				// state values are passed along, so every alternative sees the original frame.
				case 3:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable replyFlowable341 = MatchSequence( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);

					collectorResult = replyFlowable341.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				// Tries the DotSymbol form and defers the rest of the chain to label 1.
				case 2:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable replyFlowable342 = MatchOptional( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);

					collectorResult = replyFlowable342.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				// Tries the DotWithSymbol form and defers the last alternative to label 0.
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable replyFlowable343 = MatchPlus( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);

					collectorResult = replyFlowable343.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				// The last alternative, the CallAmpSymbol form, with no further promise attached.
				case 0:
					collectorResult = MatchStar( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			}

			// A label outside 0 to 6 matches no case, so collectorResult stays null and null is
			// returned.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) collectorResult;

		}
	}
}
