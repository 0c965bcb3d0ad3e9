/*
 * Implements five pattern-matching closures over s-expressions, and closureid selects which one
 * apply runs. Each one checks the argument list against a fixed shape and binds pattern variables
 * in a fresh frame. It then evaluates a body in the closure's environment extended with that
 * frame, and the body reads the bindings back through lookupVariable on UpgradeSymbols keys. When
 * a step can yield several frames, the rest of the work is wrapped in
 * GenericInternalFunction(this, label, state), and call later resumes at that label with the saved
 * state array. Argument lists in VbNameTable.CompoundSlot57, 58 and 59 are built on first use and
 * reused by every later call.
 */
using System;
namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// A ClosureAtom whose behaviour is fixed by closureid; getcopy rebinds the same id to another
	/// environment.
	/// </summary>
	[Serializable]public class EvaluatorClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for closureid 4. Only a one-element list passes, so () and (x y) give the empty
		/// stream while (x) hands x to EvalAndFlatmap, starting from the empty PairFrame.nil frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test reads as "args is not nil and has no second element".
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvalAndFlatmap(exp.car, frame, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exp to be an AmpInteger form with no arguments. Continuation label 9 then
		/// extends each resulting frame with IntType bound to the whole form, so RunAndLookup later
		/// finds exp itself under IntType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalAndFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = CheckFunctorThenRest(exp, cframe, env, globals);
			// The state order {exp, env, globals} must match the casts in call case 9.
			return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Continuation body for label 9. cframe arrives from the flatmap as the frame EndOfArgs
		/// returned, and the extended frame is itself the returned Flowable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IntType, exp));
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound match;
			// wfeFunctorCheckExpression gives null unless exp carries the AmpInteger functor; the
			// cdr of the compound it returns holds that form's arguments.
			if ((match = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
			{
				return EndOfArgs(match.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when the matched form has no arguments left, for example a bare AmpInteger
		/// form. Any extra element gives the empty stream, and on success the frame is passed
		/// through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndOfArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Body for closureid 4. It builds a setter from SetIsIntToShortForced and the bound
		/// IntType value, applies it to the list (Globals.TRUE), and forces all its solutions
		/// before returning. The setter's own result is discarded, so the caller gets the IntType
		/// binding back unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAndLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound r;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable setter = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetIsIntToShortForced, env.lookupVariable(UpgradeSymbols.IntType));
			// The one-element argument list (Globals.TRUE) is created once and cached in
			// CompoundSlot57; later calls reuse that same compound.
			if (VbNameTable.CompoundSlot57 != null)
			{
				r = VbNameTable.CompoundSlot57;
			}
			else
			{
				r = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbNameTable.CompoundSlot57 = r;
			}
			// forceAllSolutions runs the setter to completion here, before the lookup below.
			setter.apply(r, null, globals).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.IntType);
		}
		/// <summary>
		/// Matcher for closureid 2. Exactly one argument is accepted and bound as ArgTypes, and
		/// ExtendAndCheck then applies the IsSegment guard to that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ExtendAndCheck(BindArgument(exp.car, frame, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Guard step. It adjoins the candidate frame to env and applies IsSegment to the bound
		/// ArgTypes value, keeping matchresult only where that goal does not produce Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendAndCheck(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r;
			// A failed binding skips the guard entirely.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				r = null;
				// The cast to Frame relies on BindArgument returning its frame as the Flowable.
				r = ApplyMatchGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// An empty guard result rejects the match.
				if (r == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (r.isSingletonStream())
				{
					// A singleton result is decided directly: any value other than Globals.FALSE
					// keeps the candidate frame, and FALSE drops it.
					if (r != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						r = matchresult;
					}
					else
					{
						r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// Several guard results are filtered one at a time by call case 7. Each
					// non-FALSE value yields the saved frame and each FALSE yields the empty
					// stream.
					r = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{matchresult}));
				}
				return r;
			}
		}
		/// <summary>
		/// Applies the function bound to IsSegment to the one-element list (ArgTypes).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.IsSegment).apply(env.lookupVariable(UpgradeSymbols.ArgTypes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds ArgTypes to the sole argument on the empty starting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ArgTypes, exp));
			return cframe;
		}
		/// <summary>
		/// Body for closureid 2. The function bound to MapSegment receives two arguments: a new
		/// EvaluatorClosure with id 3 built over the current env, and the ArgTypes value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The new closure shares this env, which by then includes the ArgTypes binding
			// adjoined by apply or by call case 8.
			return env.lookupVariable(UpgradeSymbols.MapSegment).apply(new EvaluatorClosure(3, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ArgTypes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 3. It binds Arg to the single argument and returns that frame;
		/// zero arguments, or two or more, fall through the empty if-branch to the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			}
			else
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Arg, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for closureid 3; all work happens in ProcessHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ProcessHead(env, globals);
		}
		/// <summary>
		/// Rewrites an AmpArg form. If the head of the Arg value matches the AmpArg shape, the form
		/// is rebuilt with ForceIntToShort applied to its Type, and the function bound to
		/// Vbargumentkeepinternalproperties receives both Arg and the rebuilt form. Otherwise Arg
		/// is returned as bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the Arg value is examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(UpgradeSymbols.Arg).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// CheckSegment starts from an empty frame. On success, the head of matchResult is the
			// frame holding Opts, IsByval, Type, ArgName and IsDefaultValue.
			if ((matchResult = CheckSegment(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead());
				// crossAppend splices a segment's elements and crossCons adds one element.
				// Example: for Arg = (AmpArg o b T N d), the AmpArg function receives o, b, the
				// ForceIntToShort result for T, N and d, in that order.
				return env.lookupVariable(UpgradeSymbols.Vbargumentkeepinternalproperties).apply(env.lookupVariable(UpgradeSymbols.Arg).crossCons(env.lookupVariable(UpgradeSymbols.AmpArg).apply(env.lookupVariable(UpgradeSymbols.Opts).crossAppend(env.lookupVariable(UpgradeSymbols.IsByval).crossAppend(env.lookupVariable(UpgradeSymbols.ForceIntToShort).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ArgName).crossCons(env.lookupVariable(UpgradeSymbols.IsDefaultValue).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// No AmpArg match, so the rewrite is skipped and the Arg value is looked up and
				// returned.
				matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead());
				return env.lookupVariable(UpgradeSymbols.Arg);
			}
		}
		/// <summary>
		/// Accepts only forms with the AmpArg functor and passes that form's arguments on to
		/// CollectSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound match;
			if ((match = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArg)) != null)
			{
				return CollectSegment(match.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts CollectLoop with the segment start and the scan position both at the first
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CollectLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Opts to the leading run of argument-less AmpOptional forms, then continues with
		/// CollectRest on whatever follows. The run is greedy: the first element that fails ends
		/// it, and shorter runs are not retried. Example: for (o1 o2 x ...) with o1 and o2
		/// matching, Opts spans o1 and o2, and CollectRest starts at x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable step = null;
			// stepFrame only feeds the next element check. CollectRest continues from cframe,
			// which carries the Opts binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame stepFrame = cframe;
			// The segment runs from iseg to exp, so it starts empty when both are the same list,
			// as they are on the first call from CollectSegment.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Opts, segment));
			// An empty argument list skips the loop, leaving Opts empty.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((step = ForwardCollect(exp.car, stepFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single resulting frame lets the loop advance in place.
					if (step.isSingletonStream())
					{
						stepFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) step.getHead();
					}
					else
					{
						// When there are several frames, each one re-enters CollectLoop through
						// call case 6 with the remaining list and the original start iseg. That
						// call builds a fresh segment from iseg to the current position, so the
						// elements consumed so far stay in Opts. The state order {exp, iseg, env,
						// globals} must match the casts in case 6.
						return step.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// The first element that is not a bare AmpOptional form ends the run, and
					// CollectRest starts at that element.
					return CollectRest(exp, cframe, env, globals);
				}
				// Moves the segment end past the element just consumed.
				segment.setEnd(exp);
			}
			// Every argument was consumed, so CollectRest receives nil and fails, because Type and
			// ArgName are still required.
			return CollectRest(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardCollect(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckFunctorC(exp, cframe, env, globals);
		}
		/// <summary>
		/// Starts CollectLoopAlt at the element where the Opts run stopped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CollectLoopAlt(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scheme as CollectLoop, binding IsByval to the leading run of argument-less AmpByval
		/// forms. It resumes through call case 5 when an element check yields several frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectLoopAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable step = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame stepFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// IsByval goes on cframe, which already carries Opts, so both bindings reach
			// CollectRestAlt.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IsByval, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((step = ForwardCollectAlt(exp.car, stepFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (step.isSingletonStream())
					{
						stepFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) step.getHead();
					}
					else
					{
						return step.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return CollectRestAlt(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return CollectRestAlt(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardCollectAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckFunctorB(exp, cframe, env, globals);
		}
		/// <summary>
		/// After the two runs, at least two elements must remain: the first is bound as Type and
		/// the second as ArgName. Example: after the runs, (T N d1 d2) gives Type = T, ArgName = N
		/// and IsDefaultValue = d1 d2; (T) alone gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectRestAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A missing Type element means the match fails.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A missing ArgName element means the match fails.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ArgName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindDefaultSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds IsDefaultValue to the segment from exp to the end of the list; iseg is not read.
		/// When exp is nil the segment is empty and the match still succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefaultSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IsDefaultValue, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Element test for the IsByval run: the element must carry the AmpByval functor and,
		/// checked by EndCheckB, have no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound match;
			if ((match = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByval)) != null)
			{
				return EndCheckB(match.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Fails on any argument after AmpByval; otherwise returns the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndCheckB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Element test for the Opts run: the element must carry the AmpOptional functor and,
		/// checked by EndCheckC, have no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound match;
			if ((match = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpOptional)) != null)
			{
				return EndCheckC(match.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Fails on any argument after AmpOptional; otherwise returns the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndCheckC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Matcher for closureid 1. Exactly one argument is bound as AnyType, and LookupSingle
		/// returns it, so args (x) yields x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			}
			else
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AnyType, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for closureid 1: the bound argument comes back unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.AnyType);
		}
		/// <summary>
		/// Matcher for closureid 0, which expects two AmpArray forms. BindFirstSegment splits the
		/// first form into Type and Dims1, then call case 3 sends the remaining arguments to
		/// CheckFirst, which binds Dims2 from the second form. Example: ((AmpArray T a b) (AmpArray
		/// T c)) gives Type = T, Dims1 = a b and Dims2 = c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// An empty argument list fails before any check. The state {exp.cdr, env, globals}
				// matches the casts in call case 3.
				return CheckFunctorE(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument must remain, so the whole argument list has exactly two elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return CheckFunctorD(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second argument must also carry the AmpArray functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound match;
			if ((match = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArray)) != null)
			{
				return SkipKeyword(match.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second form's first element must be equalp to the Type already bound from the first
		/// form; a nil list or a different type fails. Example: with Type = T, (AmpArray T c)
		/// passes and leaves (c), while (AmpArray U c) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getBinding reads Type from cframe, so this check depends on call case 3 passing in
			// the frame built from the first form.
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || cframe.getBinding(UpgradeSymbols.Type).firstValue().equalp(exp.car) == false))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentM(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Dims2 to the rest of the list after the type; iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentM(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Dims2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// The first argument must carry the AmpArray functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorE(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound match;
			if ((match = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArray)) != null)
			{
				return BindFirstSegment(match.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Type to the first element after AmpArray and leaves the rest to BindSegmentZ; an
		/// AmpArray form with no elements fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentZ(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Dims1 to everything after the type, possibly nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentZ(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Dims1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body for closureid 0, the first test of a short-circuit "or" chain. It checks Dims1 with
		/// Equal against Segment applied to two AmpTo results, then hands each result to
		/// ReduceCondition through label 2; later tests run only when this comparison gives
		/// Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound r;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalFn = env.lookupVariable(UpgradeSymbols.Equal);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dims = env.lookupVariable(UpgradeSymbols.Dims1);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFn = env.lookupVariable(UpgradeSymbols.Segment);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable toFn = env.lookupVariable(UpgradeSymbols.AmpTo);
			// The AmpTo argument list (IntegerZero IntegerZero) is cached in CompoundSlot59 after
			// the first call.
			if (VbNameTable.CompoundSlot59 != null)
			{
				r = VbNameTable.CompoundSlot59;
			}
			else
			{
				r = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.IntegerZero, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.IntegerZero, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				VbNameTable.CompoundSlot59 = r;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lowerRange = toFn.apply(r, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable upperToFn = env.lookupVariable(UpgradeSymbols.AmpTo);
			// The second AmpTo argument list (IntegerZero IntegerOne) is cached in CompoundSlot58.
			if (VbNameTable.CompoundSlot58 != null)
			{
				r = VbNameTable.CompoundSlot58;
			}
			else
			{
				r = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.IntegerZero, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.IntegerOne, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				VbNameTable.CompoundSlot58 = r;
			}
			// Builds the call Equal(Dims1, Segment(lowerRange, AmpTo applied to the Slot58 list)).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable comparison = equalFn.apply(dims.crossCons(segmentFn.apply(lowerRange.crossCons(upperToFn.apply(r, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// Each comparison value is handed to ReduceCondition through call case 2 with the
			// saved {env, globals}.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = comparison.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{env, globals}));
			return result;
		}
		/// <summary>
		/// Second stage of the chain. A non-FALSE constant is returned as the answer. On FALSE, it
		/// tests whether SegmentLength of Dims1 and of Dims2 are each LessThanEqual to IntegerOne
		/// and forwards that result to ReduceConditionAlt through label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A value that is still symbolic cannot decide the condition, so UnknownErrorException
			// is raised instead of returning a term.
			if (arg.symbolicP() == true)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r;
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The conditional acts as an "and": when the head of the Dims1 test is
				// Globals.FALSE, the Dims2 test is never evaluated and r is FALSE.
				r = env.lookupVariable(UpgradeSymbols.LessThanEqual).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.Dims1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.IntegerOne).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(UpgradeSymbols.LessThanEqual).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.Dims2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.IntegerOne).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{env, globals}));
			}
			else
			{
				// A non-FALSE earlier result ends the chain here.
				return arg;
			}
		}
		/// <summary>
		/// Third stage. On FALSE it compares the SegmentLength of Dims1 and Dims2 with Equal and
		/// forwards the result through label 0; a non-FALSE constant is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP() == true)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r;
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				r = env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.Dims1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.Dims2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Last stage. It rejects symbolic values and otherwise returns the constant, FALSE
		/// included, so a chain where every test fails ends in Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionSimple(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP() == true)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. label picks the resumption point,
		/// state holds the values saved when the continuation was created (in the order each case
		/// casts them), and arg is one element of the stream being flatmapped. A label without a
		/// case returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			switch (label)
			{
				// Labels 10, 8 and 4 resume the bodies of closureids 4, 2 and 0 one frame at a
				// time. The head of arg is adjoined to the closure's own env, stored in the static
				// InternalFunction.addjoinresult, then passed on.
				case 10:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					r = RunAndLookup(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				}
				break;
				case 9:
				{
					r = BindResult((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				}
				break;
				case 8:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					r = ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				}
				break;
				// Filter for ExtendAndCheck: state[0] is the candidate frame, kept whenever the
				// guard value is not FALSE.
				case 7:
				{
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						r = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				break;
				// Labels 6 and 5 resume the two collecting loops, with arg as the new step frame.
				case 6:
				{
					r = CollectLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				}
				break;
				case 5:
				{
					r = CollectLoopAlt((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				}
				break;
				case 4:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					r = BuildConditional(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				}
				break;
				// Resumes the MapArgs match, with arg as the frame already holding Type and Dims1.
				case 3:
				{
					r = CheckFirst((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				}
				break;
				// Labels 2, 1 and 0 link the three condition stages of closureid 0.
				case 2:
				{
					r = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				}
				break;
				case 1:
				{
					r = ReduceConditionAlt(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				}
				break;
				case 0:
				{
					r = ReduceConditionSimple(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				}
				break;
			}
			return r;
		}
		/// <summary>
		/// Selects the case apply runs: 0 pairs of AmpArray forms, 1 identity, 2 the ArgTypes
		/// mapping, 3 the AmpArg rewrite, 4 the AmpInteger form.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base constructor.
		/// </summary>
		public EvaluatorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the matcher for closureid on args. On success it evaluates the body in env extended
		/// with the first match frame; when exp is UpgradeSymbols.Callxoperator it instead defers
		/// the body over every frame. On no match, Callxoperator gives the empty stream, a
		/// SymbolAtom exp is returned itself, and any other exp raises OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resexpr = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			// An id outside 0 to 4 matches no case, so matchResult stays null and apply returns
			// null.
			switch (closureid)
			{
				case 3:
				{
					matchResult = BindHead(args, env, globals);
					if (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						resexpr = EvalWithFrame(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead()), globals);
					}
				}
				break;
				case 4:
				{
					matchResult = EvalHead(args, env, globals);
					if (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Outside the Callxoperator context only matchResult.getHead() is used, so
						// any further frames are not evaluated.
						if (exp != UpgradeSymbols.Callxoperator)
						{
							resexpr = RunAndLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead()), globals);
						}
						else
						{
							// In the Callxoperator context, label 10 runs RunAndLookup once per
							// match frame, with state[0] carrying globals.
							resexpr = matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{globals}));
						}
					}
				}
				break;
				case 2:
				{
					matchResult = MatchFirstArg(args, env, globals);
					if (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							resexpr = ApplyCrossCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead()), globals);
						}
						else
						{
							resexpr = matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{globals}));
						}
					}
				}
				break;
				case 1:
				{
					matchResult = BindSingle(args, env, globals);
					if (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						resexpr = LookupSingle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead()), globals);
					}
				}
				break;
				case 0:
				{
					matchResult = MapArgs(args, env, globals);
					if (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							resexpr = BuildConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead()), globals);
						}
						else
						{
							resexpr = matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{globals}));
						}
					}
				}
				break;
			}
			// Cases 3 and 1 have no deferred branch, so this fallback is shared by all five
			// matchers.
			if (matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == UpgradeSymbols.Callxoperator)
				{
					resexpr = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					resexpr = exp;
				}
				else
				{
					// A failed match with a non-symbol expression is reported as outside the
					// language.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return resexpr;
		}
		/// <summary>
		/// Copies the closure onto another environment with the same closureid; passing null for
		/// globals is harmless because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new EvaluatorClosure(closureid, env, null);
		}
	}
}
