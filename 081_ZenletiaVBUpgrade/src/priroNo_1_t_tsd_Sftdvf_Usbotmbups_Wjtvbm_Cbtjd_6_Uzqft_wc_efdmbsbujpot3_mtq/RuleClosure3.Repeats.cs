/*
 * Matches and rewrites list expressions for a rule closure, returning results as Flowable streams,
 * where the shared KStream.theEmptyStream means "no match". MatchFirstElement splits a list into a
 * head bound under z182891 and a tail segment bound under z182245. MatchPattern later reads that
 * head from the environment and tries a fixed series of matchers on it. The first matcher that
 * returns a non-empty stream has its first frame adjoined to the environment, and its handler
 * builds the result. Several branches lazily cache constant argument lists in KnownSymbols slots,
 * so later calls and other branches reuse the same instances.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
	public partial class RuleClosure3 : ClosureAtom
	{
		/// <summary>
		/// Binds z182245 to a SegmentAtom that runs from exp to the end of the list (Compound.nil)
		/// and returns the frame that addBinding gives back, so callers must use the return value
		/// rather than the frame they passed in.
		/// </summary>
		public Flowable BindSegmentFrame ( Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z182245, new SegmentAtom(exp, Compound.nil)));
			return( cframe );
		}
		
		/// <summary>
		/// Filters one match result through the procedure run by ApplyRepeatProcedure, with the
		/// match's bindings visible in the environment.
		/// </summary>
		public Flowable ContinueRepeat ( Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{
			// An empty input is passed straight through, so the procedure is never run for a
			// failed match.
			bool tmp183048 = !object.ReferenceEquals(matchresult, KStream.theEmptyStream);
			if (! tmp183048) 
			{
				return( KStream.theEmptyStream );
			}
			Flowable _res = null;
			// The match result is treated as a Frame and adjoined, so the procedure sees its
			// bindings.
			_res = this.ApplyRepeatProcedure((Environment)env.adjoin((Frame)matchresult), globals);
			if (object.ReferenceEquals(_res, KStream.theEmptyStream)) 
			{
				_res = KStream.theEmptyStream;
			}
			else if (_res.isSingletonStream()) 
			{
				if (object.ReferenceEquals(_res, Globals.FALSE)) 
				{
					_res = KStream.theEmptyStream;
				}
				else 
				{
					_res = matchresult;
				}
			}
			else 
			{
				// Several values are handled lazily through flatmap, with matchresult captured so
				// each element can be judged the same way.
				_res = _res.flatmap((InternalFunction)new GenericInternalFunction(this, 22, matchresult));
			}
			return( _res );
		}
		
		/// <summary>
		/// Applies the procedure bound to z182381 to a two-element argument list: the value bound
		/// to z182883, then KnownSymbols.TimeZoneInformationName.
		/// </summary>
		public Flowable ApplyRepeatProcedure ( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{
			return( (Flowable)env.lookupVariable(SymbolCatalog.z182381).apply((Flowable)env.lookupVariable(SymbolCatalog.z182883).crossCons(((Sexp)KnownSymbols.TimeZoneInformationName).crossCons(Compound.nil)), null, globals) );
		}
		
		/// <summary>
		/// Binds m82236 to the whole matched expression and returns the frame produced by
		/// addBinding.
		/// </summary>
		public Flowable BindMatchedSexp ( Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m82236, exp));
			return( cframe );
		}
		
		/// <summary>
		/// Applies the ResultKey procedure to an empty argument list; MatchPattern's final fallback
		/// makes the same call.
		/// </summary>
		public Flowable MatchFailure ( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{
			return( (Flowable)env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals) );
		}
		
		/// <summary>
		/// For exp = (a b c), the new frame binds z182891 to a and z182245 to the segment (b c); an
		/// empty list yields the empty stream, meaning no match.
		/// </summary>
		public Flowable MatchFirstElement ( Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{
			// Starts from an empty frame, so only the bindings added here reach BindTailSegment.
			Frame parent = (Frame)PairFrame.nil;
			if (! object.ReferenceEquals(exp, Compound.nil)) 
			{
				parent = (Frame)parent.addBinding(new Binding(SymbolCatalog.z182891, exp.car));
				exp = (Compound)exp.cdr;
			}
			else 
			{
				return( KStream.theEmptyStream );
			}
			// The tail is passed as both exp and iseg, but only exp decides the segment's start.
			return( this.BindTailSegment((Compound)exp, (Compound)exp, (Frame)parent, env, globals) );
		}
		
		/// <summary>
		/// Same binding as BindSegmentFrame: z182245 gets the segment from exp to the end of the
		/// list.
		/// </summary>
		public Flowable BindTailSegment ( Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z182245, new SegmentAtom(exp, Compound.nil)));
			return( cframe );
		}
		
		/// <summary>
		/// MatchPattern runs first; its result is joined with crossAppend to the result of applying
		/// z183039 to the z182245 segment, and the combined list becomes ResultKey's arguments.
		/// </summary>
		public Flowable MatchSequence ( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{
			return( (Flowable)env.lookupVariable(SymbolCatalog.ResultKey).apply((this.MatchPattern((Environment)env, globals)).crossAppend((Flowable)env.lookupVariable(SymbolCatalog.z183039).apply((Flowable)env.lookupVariable(SymbolCatalog.z182245).crossAppend(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals) );
		}
		
		/// <summary>
		/// The matchers are tried in a fixed order and the first non-empty result wins, so
		/// reordering them changes which handler handles input that several matchers accept. Each
		/// match starts from the same empty frame fr.
		/// </summary>
		public Flowable MatchPattern ( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{
			Sexp args = env.lookupVariable(SymbolCatalog.z182891).getHead();
			Frame fr = PairFrame.nil;
			Flowable _res = null;
			_res = this.m83074((Sexp)args, (Frame)fr, (Environment)env, globals);
			if (! object.ReferenceEquals(_res, KStream.theEmptyStream)) 
			{
				// Only the first frame of a possibly multi-valued match is used.
				env = (Environment)env.adjoin((Frame)_res.getHead());
				return( this.z183075((Environment)env, globals) );
			}
			_res = this.z183121((Sexp)args, (Frame)fr, (Environment)env, globals);
			if (! object.ReferenceEquals(_res, KStream.theEmptyStream)) 
			{
				env = (Environment)env.adjoin((Frame)_res.getHead());
				Flowable localvar183139 = env.lookupVariable(SymbolCatalog.m83124);
				// The one-element list (Net7Marker) is built on first use and stored in
				// CompoundSlot20, and that same instance is passed on every later call.
				Compound tmp183156 = KnownSymbols.CompoundSlot20;
				if (tmp183156 == null) {
					tmp183156 = new Compound(KnownSymbols.Net7Marker, Compound.nil);
					KnownSymbols.CompoundSlot20 = tmp183156;
				}
				Flowable localvar183136;
				// The result is inverted: if m83124's result has a non-FALSE head, localvar183136
				// becomes FALSE and ResultKey is applied to an empty list; otherwise m83122 runs.
				if (! object.ReferenceEquals(localvar183139.apply(tmp183156, null, globals).getHead(), Globals.FALSE)) {
					
					localvar183136 = Globals.FALSE;
				}
				else 
				{
					 localvar183136 = Globals.TRUE;
				}
				if (object.ReferenceEquals(localvar183136.getHead(), Globals.FALSE)) 
				{
					return( (Flowable)env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals) );
				}
				return( this.m83122((Environment)env, globals) );
			}
			_res = this.MatchGoalList((Sexp)args, (Frame)fr, (Environment)env, globals);
			if (! object.ReferenceEquals(_res, KStream.theEmptyStream)) 
			{
				env = (Environment)env.adjoin((Frame)_res.getHead());
				return( this.EvaluateBody((Environment)env, globals) );
			}
			// Each value from EvaluateExpression goes through flatmap with GenericInternalFunction
			// selector 13 before the emptiness test, so only values that survive that step count
			// as a match.
			_res = (this.EvaluateExpression((Sexp)args, (Frame)fr, (Environment)env, globals)).flatmap((InternalFunction)new GenericInternalFunction(this, 13, env, globals));
			if (! object.ReferenceEquals(_res, KStream.theEmptyStream)) 
			{
				env = (Environment)env.adjoin((Frame)_res.getHead());
				return( this.EvaluateConditional((Environment)env, globals) );
			}
			_res = this.MatchFunctorSingle((Sexp)args, (Frame)fr, (Environment)env, globals);
			if (! object.ReferenceEquals(_res, KStream.theEmptyStream)) 
			{
				env = (Environment)env.adjoin((Frame)_res.getHead());
				// When z183081 is non-FALSE, a nested call tree is built; otherwise m82466 gets
				// the cached two-element list (nil nil) from CompoundSlot24.
				bool tmp183259 = ! object.ReferenceEquals(env.lookupVariable(SymbolCatalog.z183081).getHead(), Globals.FALSE);
				if (tmp183259) 
				{
					// CompoundSlot17, 19, 23 and 24 are filled on first use and shared with the
					// identical code in the m83260 branch below.
					Compound falseArgs = KnownSymbols.CompoundSlot17;
					if (falseArgs == null) {
						falseArgs = new Compound((Sexp)Globals.FALSE, Compound.nil);
						KnownSymbols.CompoundSlot17 = falseArgs;
					}
					// Arguments to z182923, in order: z183227 applied to (FALSE), then the values
					// of z183065, m82608 and m82866, with the z182245 segment appended at the end.
					Flowable header = (Flowable)env.lookupVariable(SymbolCatalog.z182923).apply((Flowable)env.lookupVariable(SymbolCatalog.z183227).apply(falseArgs, null, globals).crossCons((Flowable)env.lookupVariable(SymbolCatalog.z183065).crossCons((Flowable)env.lookupVariable(SymbolCatalog.m82608).crossCons((Flowable)env.lookupVariable(SymbolCatalog.m82866).crossCons((Flowable)env.lookupVariable(SymbolCatalog.z182245).crossAppend(Compound.nil))))), null, globals);
					Compound copyArgs = KnownSymbols.CompoundSlot19;
					if (copyArgs == null) {
						copyArgs = new Compound((Sexp)KnownSymbols.ArrayCopyReference, Compound.nil);
						KnownSymbols.CompoundSlot19 = copyArgs;
					}
					Flowable copyReference = (Flowable)env.lookupVariable(SymbolCatalog.z182279).apply(copyArgs, null, globals);
					// firstCall and secondCall both pass z182279 applied to m82608 as their second
					// argument; they differ only in their first argument, which is z183163 applied
					// to no arguments for firstCall and z182279 applied to ResultName for
					// secondCall.
					Flowable firstCall = (Flowable)env.lookupVariable(SymbolCatalog.m82944).apply((Flowable)env.lookupVariable(SymbolCatalog.z183163).apply(Compound.nil, null, globals).crossCons((Flowable)env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.m82608).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
					Compound resultArgs = KnownSymbols.CompoundSlot23;
					if (resultArgs == null) {
						resultArgs = new Compound((Sexp)KnownSymbols.ResultName, Compound.nil);
						KnownSymbols.CompoundSlot23 = resultArgs;
					}
					Flowable secondCall = (Flowable)env.lookupVariable(SymbolCatalog.m82944).apply((Flowable)env.lookupVariable(SymbolCatalog.z182279).apply(resultArgs, null, globals).crossCons((Flowable)env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.m82608).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
					// m82282 receives copyReference, firstCall, secondCall and m82774 applied to
					// m82866, in that order; its result follows header in m82466's arguments.
					return( (Flowable)env.lookupVariable(SymbolCatalog.m82466).apply(header.crossCons((Flowable)env.lookupVariable(SymbolCatalog.m82282).apply(copyReference.crossCons(firstCall.crossCons(secondCall.crossCons((Flowable)env.lookupVariable(SymbolCatalog.m82774).apply(env.lookupVariable(SymbolCatalog.m82866).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals) );
				}
				else 
				{
					Compound emptyArgs = KnownSymbols.CompoundSlot24;
					if (emptyArgs == null) {
						emptyArgs = new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil));
						KnownSymbols.CompoundSlot24 = emptyArgs;
					}
					return( (Flowable)env.lookupVariable(SymbolCatalog.m82466).apply(emptyArgs, null, globals) );
				}
			}
			_res = this.m83260((Sexp)args, (Frame)fr, (Environment)env, globals);
			if (! object.ReferenceEquals(_res, KStream.theEmptyStream)) 
			{
				env = (Environment)env.adjoin((Frame)_res.getHead());
				Flowable localvar183349;
				// Another inversion: localvar183349 is TRUE only when EvaluateTypeCheck's head is
				// FALSE.
				if (! object.ReferenceEquals(this.EvaluateTypeCheck((Environment)env, globals).getHead(), Globals.FALSE)) {
					
					localvar183349 = Globals.FALSE;
				}
				else 
				{
					 localvar183349 = Globals.TRUE;
				}
				if (! object.ReferenceEquals(localvar183349.getHead(), Globals.FALSE)) 
				{
					// Within that case, a non-FALSE TestExpression result goes to EvaluateRule;
					// otherwise the z183081 test picks between a built call tree and the (nil nil)
					// call.
					if (! object.ReferenceEquals(this.TestExpression((Environment)env, globals).getHead(), Globals.FALSE)) 
					{
						return( this.EvaluateRule((Environment)env, globals) );
					}
					bool tmp183351 = ! object.ReferenceEquals(env.lookupVariable(SymbolCatalog.z183081).getHead(), Globals.FALSE);
					if (tmp183351) 
					{
						Compound falseArgs = KnownSymbols.CompoundSlot17;
						if (falseArgs == null) {
							falseArgs = new Compound((Sexp)Globals.FALSE, Compound.nil);
							KnownSymbols.CompoundSlot17 = falseArgs;
						}
						// Unlike the MatchFunctorSingle branch, this header is wrapped in a call
						// to ParseKey and uses m82920 where that branch used m82866 and the
						// segment.
						Flowable header = (Flowable)env.lookupVariable(SymbolCatalog.ParseKey).apply((Flowable)env.lookupVariable(SymbolCatalog.z182923).apply((Flowable)env.lookupVariable(SymbolCatalog.z183227).apply(falseArgs, null, globals).crossCons((Flowable)env.lookupVariable(SymbolCatalog.z183065).crossCons((Flowable)env.lookupVariable(SymbolCatalog.m82608).crossCons((Flowable)env.lookupVariable(SymbolCatalog.m82920).crossAppend(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals);
						Compound copyArgs = KnownSymbols.CompoundSlot19;
						if (copyArgs == null) {
							copyArgs = new Compound((Sexp)KnownSymbols.ArrayCopyReference, Compound.nil);
							KnownSymbols.CompoundSlot19 = copyArgs;
						}
						Flowable copyReference = (Flowable)env.lookupVariable(SymbolCatalog.z182279).apply(copyArgs, null, globals);
						Flowable firstCall = (Flowable)env.lookupVariable(SymbolCatalog.m82944).apply((Flowable)env.lookupVariable(SymbolCatalog.z183163).apply(Compound.nil, null, globals).crossCons((Flowable)env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.m82608).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
						Compound resultArgs = KnownSymbols.CompoundSlot23;
						if (resultArgs == null) {
							resultArgs = new Compound((Sexp)KnownSymbols.ResultName, Compound.nil);
							KnownSymbols.CompoundSlot23 = resultArgs;
						}
						Flowable secondCall = (Flowable)env.lookupVariable(SymbolCatalog.m82944).apply((Flowable)env.lookupVariable(SymbolCatalog.z182279).apply(resultArgs, null, globals).crossCons((Flowable)env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.m82608).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
						// The last argument to m82282 here is z183263 applied to the result of
						// m82774 on m82920, instead of m82774's result directly.
						return( (Flowable)env.lookupVariable(SymbolCatalog.m82466).apply(header.crossCons((Flowable)env.lookupVariable(SymbolCatalog.m82282).apply(copyReference.crossCons(firstCall.crossCons(secondCall.crossCons((Flowable)env.lookupVariable(SymbolCatalog.z183263).apply(env.lookupVariable(SymbolCatalog.m82774).apply(env.lookupVariable(SymbolCatalog.m82920).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossAppend(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals) );
					}
					Compound emptyArgs = KnownSymbols.CompoundSlot24;
					if (emptyArgs == null) {
						emptyArgs = new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil));
						KnownSymbols.CompoundSlot24 = emptyArgs;
					}
					return( (Flowable)env.lookupVariable(SymbolCatalog.m82466).apply(emptyArgs, null, globals) );
				}
				else 
				{
					if (object.ReferenceEquals(((Sexp)Globals.TRUE).getHead(), Globals.FALSE)) 
					{
						return( (Flowable)env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals) );
					}
					return( this.z183261((Environment)env, globals) );
				}
			}
			// No matcher succeeded: the environment is extended with an empty frame and ResultKey
			// is applied to an empty list, just as MatchFailure does.
			_res = (Flowable)PairFrame.nil;
			env = (Environment)env.adjoin((Frame)_res.getHead());
			return( (Flowable)env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals) );
		}
	}
}
