/*
 * Builds streams of binding frames by matching list-shaped s-expressions, where each Flowable
 * result is a stream of candidate frames and KStream.theEmptyStream, compared by reference, means
 * no match. EvaluateInterleavedSequence, EvaluateInterleavedWithRest and EvaluateCdrInterleaved
 * walk a list one position at a time. Each binds a segment symbol to the prefix skipped so far,
 * returns the first non-empty result and interleaves it with a GenericPromise that holds the rest
 * of the walk. Other methods split a list into car and cdr, match the car, and flatmap each
 * resulting element into a GenericInternalFunction carrying the cdr. Each deferred object holds
 * this object, an integer code and an argument array. The guard and condition helpers adjoin a
 * candidate frame to the environment and test values there, falling through to a further test only
 * when the previous value is FALSE.
 */
namespace TyperCorrector
{
	public partial class LazyStreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Walks exp one position at a time, binding SymbolCatalog.Name to the segment from iseg up
		/// to the current position. Each tail is tested with EvaluateSingleOrEmpty, which only
		/// succeeds on a one-element tail. Example: for exp = iseg = (a b c), the tails (a b c) and
		/// (b c) yield empty, so the segment grows to cover a and then a b. At (c) the last element
		/// is matched with Name covering (a b). The first non-empty result is returned with the
		/// remaining search deferred.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame from before the Name binding is kept so that the deferred continuation
			// starts from the caller's frame and can add its own segment binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			// The segment starts empty, spanning iseg up to exp, which are the same list on the
			// first call.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
			while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = EvaluateSingleOrEmpty(exp, cframe, env, globals);
				if (!((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// exp is captured before it advances, so the deferred call receives the
					// position that just produced results, together with iseg and the caller's
					// frame.
					object[] arguments = new object[] { exp, iseg, startFrame, env, globals };
					// interleave yields the elements of result and holds the rest of the walk as a
					// promise tagged with this object and code 40, so later alternatives are
					// computed only when the stream is forced further.
					return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 40, arguments));
				}
				// Advancing exp and then moving the segment end keeps the segment covering every
				// element skipped so far.
				exp =  exp.cdr;
				segment.setEnd(exp);
			}
			// Reached only after exp becomes nil, and EvaluateSingleOrEmpty returns the empty
			// stream for nil, so an exhausted walk yields no match.
			return EvaluateSingleOrEmpty(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when exp holds exactly one element. A nil list, or one with a non-nil cdr,
		/// gives theEmptyStream, which callers compare by reference to detect failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return EvaluateSexpOrEmpty(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// wfeCheckExpression returns null to reject exp. Otherwise its returned value is cast to
		/// Compound, so a non-null result must be a list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (null != ( exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp) ))
			{
				return EvaluateAndFlatmapRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the car through MatchWithSegmentChoices and passes each resulting element,
		/// together with exp.cdr, to a deferred function with code 39. The incoming cframe is not
		/// in the argument array, so matching of the cdr continues from what the car produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndFlatmapRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchWithSegmentChoices(exp.car, cframe, env, globals);
				object[] arguments = new object[] { exp.cdr, env, globals };
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 39, arguments));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts EvaluateInterleavedWithRest with an empty segment by passing exp as both the list
		/// and the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFromSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateInterleavedWithRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Follows the same position-by-position walk as EvaluateInterleavedSequence, but binds
		/// SymbolCatalog.Prev and tests each tail with EvaluateCompoundOrEmpty. That test can
		/// succeed at any non-nil position, not just the last one, and the deferred continuation
		/// uses code 38.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedWithRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Prev, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
			while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = EvaluateCompoundOrEmpty(exp, cframe, env, globals);
				if (!((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					object[] arguments = new object[] { exp, iseg, startFrame, env, globals };
					return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 38, arguments));
				}
				exp =  exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so EvaluateCompoundOrEmpty returns theEmptyStream.
			return EvaluateCompoundOrEmpty(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the car through EvaluateCarOrEmpty and flatmaps every resulting element with a
		/// deferred function of code 37 that receives the cdr, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = EvaluateCarOrEmpty(exp.car, cframe, env, globals);
				object[] arguments = new object[] { exp.cdr, env, globals };
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 37, arguments));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes exp twice; BindSegmentToFrame only reads exp, so iseg, env and globals play no
		/// part in the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentFromStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentToFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SymbolCatalog.Rest to a segment from exp to nil, that is, the whole remaining
		/// list, and returns the extended frame itself as the result. Example: with exp = (b c),
		/// Rest covers b and c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts exp only when wfeFunctorCheckExpression, given SymbolCatalog.AmpDimList, returns
		/// a non-null form. That form's cdr, the elements after its head, is then walked by
		/// EvaluateCdrSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCarOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (null != ( exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpDimList) ))
			{
				return EvaluateCdrSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts EvaluateCdrInterleaved with an empty PrevDim segment, since exp is both the list
		/// and the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCdrSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateCdrInterleaved(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SymbolCatalog.PrevDim to the skipped prefix, tests each tail with
		/// EvaluateRestOrEmpty and defers the rest of the walk with code 36, in the same pattern as
		/// EvaluateInterleavedSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCdrInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PrevDim, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
			while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = EvaluateRestOrEmpty(exp, cframe, env, globals);
				if (!((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					object[] arguments = new object[] { exp, iseg, startFrame, env, globals };
					return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 36, arguments));
				}
				exp =  exp.cdr;
				segment.setEnd(exp);
			}
			return EvaluateRestOrEmpty(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the head element through EvaluateFirstElement and flatmaps each result with code
		/// 35, carrying the cdr so that the following elements are matched against each produced
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = EvaluateFirstElement(exp.car, cframe, env, globals);
				object[] arguments = new object[] { exp.cdr, env, globals };
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 35, arguments));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Works like EvaluateSegmentFromStart but binds SymbolCatalog.RestDim instead of Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFromHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentToEmpty(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds RestDim to the segment from exp to nil, so it covers every element left in the
		/// list, and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentToEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestDim, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Gets candidates from EvaluateWithPromise and flatmaps each one with code 34. exp is
		/// carried in the argument array so the deferred step also has the element that was
		/// matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = EvaluateWithPromise(exp, cframe, env, globals);
			object[] arguments = new object[] { exp, env, globals };
			return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 34, arguments));
		}
		
		/// <summary>
		/// Binds SymbolCatalog.Decl to the matched expression itself and returns the extended frame
		/// as the result; env and globals are not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValueToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Decl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// PassThroughFrame returns cframe unchanged, so the current frame goes directly to
		/// ResolveMatchResult as the candidate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchedFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveMatchResult(PassThroughFrame(exp, cframe, env, globals), env, globals);
		}
		
		/// <summary>
		/// Guards a candidate: an empty candidate stays empty. Otherwise the candidate frame is
		/// adjoined to env and the condition from ApplyEnvironmentAdjoin is computed there.
		/// Example: a single-valued condition that is Globals.FALSE gives theEmptyStream, while any
		/// other single value returns matchresult unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// The cast requires a non-empty matchresult to be a Frame object.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = ApplyEnvironmentAdjoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if ((object)condition == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					condition =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (condition.isSingletonStream())
				{
					// Globals.FALSE is compared by reference with the condition stream itself, so
					// the singleton must be that exact object for the candidate to be dropped.
					if ((object)condition == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						condition =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						condition =  matchresult;
					}
				}
				else
				{
					// When the condition is neither empty nor a singleton, each of its values goes
					// to a deferred function with code 32 that also receives matchresult.
					object[] arguments = new object[] { matchresult };
					condition = condition.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 32, arguments));
				}
				return condition;
			}
		}
		
		/// <summary>
		/// Looks up SymbolCatalog.CorrectingSub in the environment passed in, which
		/// ResolveMatchResult has already extended with the candidate frame. Each value found is
		/// flatmapped with code 31.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEnvironmentAdjoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable guard = env.lookupVariable(SymbolCatalog.CorrectingSub);
			object[] arguments = new object[] { env, globals };
			return guard.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 31, arguments));
		}
		
		/// <summary>
		/// Returns cframe as is; exp, env and globals are ignored.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Runs one step of a condition chain: a non-FALSE arg is returned as it is, and only a
		/// FALSE arg leads to the next test. A symbolic arg throws UnknownErrorException instead of
		/// being treated as true or false.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNotFalseCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable negated;
				// Calls the function bound to TyperIsSharedModule with a one-element argument
				// list, built by crossCons onto nil, that holds the value of
				// CurrentModuleNameLower. The first value of the call is then inverted: non-FALSE
				// gives FALSE and FALSE gives TRUE.
				if ((object)env.lookupVariable(SymbolCatalog.TyperIsSharedModule).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					negated =  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					negated =  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				object[] arguments = new object[] { env, globals };
				// The inverted value is passed, with env and globals, to the next deferred step,
				// code 30.
				return negated.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 30, arguments));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Uses the same FALSE-only fall-through as EvaluateNotFalseCondition, with a different
		/// second test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionWithCrossCons(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Calls AmpPrivate with no arguments, then calls SegmentIncludes with a
				// two-element list: that result followed by the value of PrevDim, the symbol that
				// EvaluateCdrInterleaved binds to its skipped prefix.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable included = env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.AmpPrivate).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.PrevDim).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				object[] arguments = new object[] { env, globals };
				// Each value of the SegmentIncludes call continues in the deferred step with code
				// 29.
				return included.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 29, arguments));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Ends the condition chain: rejects a symbolic arg with the same exception and otherwise
		/// returns the value of arg, FALSE included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectBranchByCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Merges the matches from MatchFunctorArguments with a deferred alternative, code 28, that
		/// gets the same exp and cframe. The alternative is computed only when the stream is forced
		/// past the first results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchFunctorArguments(exp, cframe, env, globals);
			object[] arguments = new object[] { exp, cframe, env, globals };
			return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 28, arguments));
		}
		
		/// <summary>
		/// Forwards directly to EvaluateFunctorExpression with the same arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFunctorExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Proceeds only if wfeFunctorCheckExpression, given SymbolCatalog.AmpDim, returns a
		/// non-null form. The elements after that form's head are then matched in sequence;
		/// otherwise the result is theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (null != ( exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpDim) ))
			{
				return EvaluateFunctorRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the sequence with an empty IsRenames segment by passing exp as both the list and
		/// the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFunctorSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches elements from left to right, threading the frame of each single match into the
		/// next, and binds SymbolCatalog.IsRenames to the prefix matched so far. The walk stops at
		/// the first element with no match and hands the unmatched tail to EvaluateFinalForm.
		/// Example: for (x y z), where x and y each give one frame and z gives none, IsRenames
		/// covers (x y) and EvaluateFinalForm receives (z).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// currentFrame starts as the incoming frame without the IsRenames binding and is
			// replaced by each single match. It is used only for matching elements, while
			// EvaluateFinalForm gets cframe.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsRenames, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
			while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = EvaluateSexpInFrame(exp.car, currentFrame, env, globals);
				if ((object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// cframe here is the incoming frame plus the IsRenames binding, not
					// currentFrame.
					return EvaluateFinalForm(exp, cframe, env, globals);
				}
				// exp advances before the singleton test, so a deferred continuation receives only
				// the elements after the one just matched.
				exp =  exp.cdr;
				if (!matches.isSingletonStream())
				{
					// With several frames the loop cannot continue with one frame, so each frame
					// is handed to code 27 with the remaining list and iseg. The segment end is
					// not moved in this case.
					object[] arguments = new object[] { exp, iseg, env, globals };
					return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 27, arguments));
				}
				// A singleton's head becomes the frame for the next element, so the cast requires
				// matches to contain frames.
				currentFrame =  (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead();
				segment.setEnd(exp);
			}
			// Reached when every element matched with a single frame, so EvaluateFinalForm
			// receives nil as the tail and IsRenames covers the whole list.
			return EvaluateFinalForm(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching of one element is delegated to MatchFunctorDefinition, whose empty result
			// ends the walk in EvaluateFunctorSequence.
			return MatchFunctorDefinition(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFinalForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The unmatched tail, or nil when all elements matched, is delegated to
			// MatchAlternatives with the frame that carries IsRenames.
			return MatchAlternatives(exp, cframe, env, globals);
		}
	}
}
