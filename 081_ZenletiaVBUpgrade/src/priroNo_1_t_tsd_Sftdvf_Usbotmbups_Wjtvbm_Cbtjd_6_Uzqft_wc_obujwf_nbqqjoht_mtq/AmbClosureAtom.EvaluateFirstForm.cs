/*
 * Matching and evaluation steps on AmbClosureAtom, each returning a Flowable: a Frame stands for
 * one successful match and KStream.theEmptyStream for no match. Matchers test an s-expression's
 * functor through WfeHelper.wfeFunctorCheckExpression, then check the argument list's shape or
 * bind parts of it into a Frame. Multi-argument patterns chain through flatmap with
 * GenericInternalFunction objects that carry this atom, a numeric index and captured values such
 * as the remaining arguments, env and globals. The Environment is the shared state: matched frames
 * are adjoined to it, and later steps look up the variables those frames or earlier assignments
 * bound. ExecuteDispatchCore loads an expression, matches it and pairs the imports and
 * declarations it found, while RunAssignmentSequence merges declarations under a temporarily
 * changed flag.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using System;
	using Zenletia.Kablok.Runtime.utils;
	
	public partial class AmbClosureAtom:ClosureAtom
	{
		
		
		/// <summary>
		/// Matches exp only when its functor is Symbols.PercentStaticAtom and it has no arguments.
		/// On success the incoming cframe comes back unchanged, so nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				// exp is overwritten with the checked result, so the cast below relies on a
				// non-null return being a Compound whose cdr is the argument list.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentStaticAtom)) != null)
				{
					return FrameIfNilList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Succeeds only on an empty argument list. For a form with no arguments the cdr is
		/// Compound.nil and cframe is returned; for a form with one argument x the empty stream is
		/// returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNilList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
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
		}
		
		/// <summary>
		/// Same shape as EvaluateFirstForm but for Symbols.PercentPublicAtom: only a zero-argument
		/// form matches, and nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentPublicAtom)) != null)
				{
					return FrameIfNilListAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Same test as FrameIfNilList, reached from EvaluateSecondForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNilListAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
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
		}
		
		/// <summary>
		/// Keeps or drops a match result depending on a test run in env extended with that result.
		/// A non-empty matchresult is cast to Frame, so callers must pass a frame rather than a
		/// stream of several solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RetryOnFailure(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_none;
			// The double negation reduces to matchresult == theEmptyStream: an empty match fails
			// before any test runs.
			if (!(!(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?true:false))
			{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			else
			{
				{
					temp_none = null;
					// Adjoining the frame makes the variables it bound visible to the lookups
					// inside ApplyRetryProcedure.
					temp_none = ApplyRetryProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
					if (!(!(temp_none == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?true:false))
					{
						temp_none = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// A single result decides directly: any value other than Globals.FALSE
						// returns the original matchresult, not the test value, and FALSE drops
						// the match. For example, a test that yields TRUE gives back the frame
						// itself.
						if ((temp_none.isSingletonStream())?true:false)
						{
							if (!(temp_none == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?true:false)
							{
								temp_none = matchresult;
							}
							else
							{
								temp_none = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						else
						{
							// With several test results, flatmap hands each one to internal
							// function 6 of this atom, which receives matchresult as its captured
							// argument.
							temp_none = temp_none.flatmap(new GenericInternalFunction(this, 6, new object []{matchresult}));
						}
					}
					return temp_none;
				}
			}
		}
		
		/// <summary>
		/// Applies the procedure bound to Symbols.EqualQueryAtom to the two-element list (value of
		/// SafeClassNameAtom, value of UnsafeClassNameAtom); crossCons builds the list from the
		/// right onto Compound.nil. Both names are resolved in env, so they must be visible there,
		/// for instance through the frame RetryOnFailure adjoins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRetryProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				return env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.SafeClassNameAtom).crossCons(env.lookupVariable(Symbols.UnsafeClassNameAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// Never fails: returns the frame produced by addBinding, with SafeClassNameAtom bound to
		/// the whole exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SafeClassNameAtom, exp));
				return cframe;
			}
		}
		
		/// <summary>
		/// Same keep-or-drop filter as RetryOnFailure, but the test is ApplyAltRetryProcedure and
		/// multiple results go to internal function 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RetryOnFailureAlt(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_none;
			if (!(!(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?true:false))
			{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			else
			{
				{
					temp_none = null;
					temp_none = ApplyAltRetryProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
					if (!(!(temp_none == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?true:false))
					{
						temp_none = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						if ((temp_none.isSingletonStream())?true:false)
						{
							if (!(temp_none == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?true:false)
							{
								temp_none = matchresult;
							}
							else
							{
								temp_none = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						else
						{
							temp_none = temp_none.flatmap(new GenericInternalFunction(this, 5, new object []{matchresult}));
						}
					}
					return temp_none;
				}
			}
		}
		
		/// <summary>
		/// Applies the EqualQueryAtom procedure to the values of UnsafeClassNameAtom and
		/// StructuresClassNameAtom, in that order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAltRetryProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				return env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.UnsafeClassNameAtom).crossCons(env.lookupVariable(Symbols.StructuresClassNameAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// Accepts any exp and returns cframe as is, acting as a pattern that always matches and
		/// binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Starts from PairFrame.nil, not from a caller's frame. With exactly two elements, such as
		/// a list (u s), it binds TmpUnsafeNativeDeclsAtom to u and TmpSafeNativeDeclsAtom to s;
		/// lengths zero, one or three give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TmpUnsafeNativeDeclsAtom, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TmpSafeNativeDeclsAtom, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Runs its steps eagerly in a fixed order, and each forceAllSolutions completes a step
		/// before the next one reads what it set. It reads TmpUnsafeNativeDeclsAtom and
		/// TmpSafeNativeDeclsAtom from env, the names BindTwoArguments binds, and returns the
		/// EpairAtom procedure applied to the final unsafe and safe declaration values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssignmentSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.BackupUpgradingSpecialNativeMethodAtom, env.lookupVariable(Symbols.UpgradingSpecialNativeMethodAtom))).forceAllSolutions();
				// The previous value was saved under BackupUpgradingSpecialNativeMethodAtom just
				// above, so TRUE holds only while the two MergeNativeDeclsAtom calls below run.
				// The merges pass Globals.FALSE as the third argument for the unsafe list and
				// Globals.TRUE for the safe list.
				env.setVariable(Symbols.UpgradingSpecialNativeMethodAtom, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.UnsafeDeclsAtom, env.lookupVariable(Symbols.MergeNativeDeclsAtom).apply(env.lookupVariable(Symbols.UnsafeNativeDeclsStarAtom).crossCons(env.lookupVariable(Symbols.TmpUnsafeNativeDeclsAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.SafeDeclsAtom, env.lookupVariable(Symbols.MergeNativeDeclsAtom).apply(env.lookupVariable(Symbols.SafeNativeDeclsStarAtom).crossCons(env.lookupVariable(Symbols.TmpSafeNativeDeclsAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
				// Restores the saved flag after both merges; moving this line above them would run
				// the merges with the original flag value.
				env.setVariable(Symbols.UpgradingSpecialNativeMethodAtom, env.lookupVariable(Symbols.BackupUpgradingSpecialNativeMethodAtom)).forceAllSolutions();
				// SafeDeclsAtom is replaced by CheckSafeDeclsEquivalentAtom applied to (safe,
				// unsafe), so the returned pair carries the checked safe declarations rather than
				// the raw merge.
				env.setVariable(Symbols.SafeDeclsAtom, env.lookupVariable(Symbols.CheckSafeDeclsEquivalentAtom).apply(env.lookupVariable(Symbols.SafeDeclsAtom).crossCons(env.lookupVariable(Symbols.UnsafeDeclsAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
				// The pair is built with the unsafe declarations first and the safe ones second.
				return env.lookupVariable(Symbols.EpairAtom).apply(env.lookupVariable(Symbols.UnsafeDeclsAtom).crossCons(env.lookupVariable(Symbols.SafeDeclsAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// The condition holds only when exp is non-nil and its cdr is nil, i.e. a one-element
		/// list. A list (f) binds NativeDeclFileAtom to f in a fresh frame, while () and (f g) give
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:false))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NativeDeclFileAtom, exp.car));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Delegates to ExecuteDispatchCore with the same arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				return ExecuteDispatchCore(env, globals);
			}
		}
		
		/// <summary>
		/// Applies the LoadMultilingualAtom procedure to the value of NativeDeclFileAtom and keeps
		/// only the first result via getHead. That expression is tried against EvaluateOperandB and
		/// then, if it yields nothing, EvaluateSequenceItem, both starting from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDispatchCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.LoadMultilingualAtom).apply(env.lookupVariable(Symbols.NativeDeclFileAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultStream = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Only the first frame of a successful match is adjoined; any further solutions
				// are ignored.
				if (!((resultStream = EvaluateOperandB(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) resultStream.getHead());
					// CurImportsAtom and DeclsAtom are looked up in env extended with the matched
					// frame, so bindings made by the match are what the pair carries.
					return env.lookupVariable(Symbols.EpairAtom).apply(env.lookupVariable(Symbols.CurImportsAtom).crossCons(env.lookupVariable(Symbols.DeclsAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else
				{
					if (!((resultStream = EvaluateSequenceItem(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) resultStream.getHead());
						return env.lookupVariable(Symbols.EpairAtom).apply(env.lookupVariable(Symbols.CurImportsAtom).crossCons(env.lookupVariable(Symbols.DeclsAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					}
					else
					{
						// When neither pattern matches, Compound.nil is returned instead of the
						// empty stream, so callers get an empty list rather than a failed match.
						resultStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					}
				}
			}
		}
		
		/// <summary>
		/// Checks the same functor as EvaluateOperandB, Symbols.PercentUnitAtom, so
		/// ExecuteDispatchCore's two attempts differ only in how the arguments are matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentUnitAtom)) != null)
				{
					return SequenceRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Needs at least one argument. The first must match EvaluateOperandA, a PercentImportsAtom
		/// form, and each frame that yields goes through flatmap to internal function 4 with the
		/// remaining arguments, env and globals. An empty argument list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return (EvaluateOperandA(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 4, new object []{exp.cdr, env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Same structure as SequenceRest, but the first argument is matched by EvaluateHead and
		/// continuation index 3 is used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceRestAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return (EvaluateHead(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 3, new object []{exp.cdr, env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Binds DeclsAtom to a segment over the whole list exp, an empty list included, so this
		/// step always succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				return BindSegment2(exp, exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Returns the frame made by addBinding, with DeclsAtom bound to a SegmentAtom built from
		/// exp and Compound.nil; the caller's cframe is not what comes back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DeclsAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
		}
		
		/// <summary>
		/// Matches a Symbols.PercentPackageAtom form with exactly one argument and returns cframe
		/// without binding that argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentPackageAtom)) != null)
				{
					return ReturnFrameIfSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Same one-element test as BindSingleArgument2: () and (a b) give the empty stream, (a)
		/// returns cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:false))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Matches a Symbols.PercentImportsAtom form and binds its entire argument list, of any
		/// length, to CurImportsAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentImportsAtom)) != null)
				{
					return OperandTailA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Passes the argument list as both exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OperandTailA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				return BindOperandSegment(exp, exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Binds CurImportsAtom to a SegmentAtom over exp; this is the binding ExecuteDispatchCore
		/// reads through CurImportsAtom after a match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CurImportsAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
		}
		
		/// <summary>
		/// Matches a Symbols.PercentUnitAtom form and hands its argument list to OperandTailB.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentUnitAtom)) != null)
				{
					return OperandTailB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// The first argument is matched by BindFunctorRest, and each resulting frame goes through
		/// flatmap to internal function 2 with the remaining arguments, env and globals. No
		/// arguments means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OperandTailB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return (BindFunctorRest(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 2, new object []{exp.cdr, env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Accepts only a one-element list and matches that element with EvaluateOperandC.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:false))
				{
					return EvaluateOperandC(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Checks the same functor as EvaluateHead, but unlike EvaluateHead its tail step processes
		/// the first argument instead of just counting arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentPackageAtom)) != null)
				{
					return OperandTailC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// The first argument goes through BindExpression, that stream through ExpandMatches, and
		/// each result through flatmap to internal function 1 with the remaining arguments, env and
		/// globals. An empty argument list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OperandTailC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return (ExpandMatches(BindExpression(exp.car, cframe, env, globals), env, globals)).flatmap(new GenericInternalFunction(this, 1, new object []{exp.cdr, env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
	}
}
