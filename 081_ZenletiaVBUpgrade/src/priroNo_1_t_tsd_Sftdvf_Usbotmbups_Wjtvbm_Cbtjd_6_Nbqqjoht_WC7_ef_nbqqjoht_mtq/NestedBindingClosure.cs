/*
 * Implements a closure atom that rewrites one argument expression using one of four rule sets,
 * chosen by the closure id set at construction: 3 selects Alpha, 2 Beta, 1 Gamma and 0 Delta. Each
 * rule set binds the single argument as Expression in a new frame, then tries two patterns against
 * it: a two-operand DotRef form, and an AssignRef form whose first operand is a two-operand DotRef
 * and whose second is one more value. A DotRef match yields DotMarker applied to IdMarker of
 * DeCurrentConnectionName's value and IdMarker of a per-rule cached key list. An AssignRef match
 * wraps that same Dot in AssignMarker, with ArrowRes of the value bound as Z as the second
 * operand. The AssignRef path goes through a stream flatmap that calls back into call with the
 * rule set's label, so the state array built in each FlatMap method and the casts in call must
 * stay in step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{

	/// <summary>
	/// Serializable closure whose behaviour is fixed by closureid. The same instance is also the
	/// callback target for its own flatmap continuations, where the label handed to
	/// GenericInternalFunction picks the tail step in call.
	/// </summary>
	[System.Serializable]
	public class NestedBindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Builds the first frame for the Alpha rules from the argument list given to apply. It
		/// succeeds only for a list of exactly one element and binds Expression to it: args (e)
		/// yields a frame {Expression = e}, while () or (e f) yield the empty stream, which apply
		/// treats as the signal to use its fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlphaHeadBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test reads "not (list is empty or list has a second element)", which holds only
			// for a one-element list.
			if ( !( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) )
			{
				// The element is cast to Flowable so it can be stored in a Binding; AlphaRun later
				// reads it back through lookupVariable and getHead.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				// apply compares this result with theEmptyStream by reference, so returning
				// exactly this object routes the call to the fallback.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Called by apply once the head frame has been adjoined; it passes that extended
		/// environment straight to AlphaRun.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlphaEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AlphaRun(env, globals);
		}

		/// <summary>
		/// Rewrites the Alpha expression. It reads back the expression bound by AlphaHeadBinding,
		/// tries the DotRef pattern first and the AssignRef pattern second, and builds the result
		/// by applying operator values looked up in the environment, so the output depends on what
		/// DotMarker, IdMarker, AssignMarker and ArrowRes are bound to when it runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlphaRun(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exptodecompose;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keyargs;
			// getHead takes the bound value out of the stream returned by the lookup; this is the
			// single argument stored by AlphaHeadBinding.
			exptodecompose = env.lookupVariable(LispSymbols.Expression).getHead();
			tmpres = null;
			// Both pattern attempts start from this empty frame, and each match builds its own
			// frame from it through addBinding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindnoref = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first pattern that does not return the empty stream wins. A failed DotRef check
			// falls through to the AssignRef check in the else branch.
			if ( !((tmpres = AlphaCheckNested(exptodecompose, bindnoref, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				// Adjoins the frame holding X and Y so the lookups below run in the extended
				// environment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpres.getHead());
				// The key list is cached in the shared static ReservedCompound41. It is built on
				// first use and then reused by both branches of later Alpha calls.
				keyargs = DataEnvironmentAtoms.ReservedCompound41;
				if ( keyargs == null )
				{
					// Builds the one-element list (CommandTimeoutKey) so it can be passed to
					// IdMarker like any other argument list.
					keyargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.CommandTimeoutKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					DataEnvironmentAtoms.ReservedCompound41 = keyargs;
				} // end if.
				// The result has the shape Dot(Id(connection), Id((CommandTimeoutKey))). The value
				// of DeCurrentConnectionName and the cached key list each go through IdMarker,
				// crossCons joins the two results into a two-element list, and DotMarker is
				// applied to that list.
				return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(keyargs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// Reached when the DotRef pattern fails. It tries an AssignRef expression whose
				// operands are a two-operand DotRef followed by one further value.
				if ( !((tmpres = AlphaCheckNext(exptodecompose, bindnoref, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
				{
					// The AssignRef match returns the stream produced by the flatmap. Only its
					// head frame, which carries X, Y and Z, is adjoined.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpres.getHead());
					keyargs = DataEnvironmentAtoms.ReservedCompound41;
					if ( keyargs == null )
					{
						keyargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.CommandTimeoutKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						DataEnvironmentAtoms.ReservedCompound41 = keyargs;
					} // end if.
					// The result has the shape Assign(Dot(Id(connection),
					// Id((CommandTimeoutKey))), ArrowRes(Z)). The Dot part is built as in the
					// DotRef branch, and the value that AlphaTailBinding bound to Z goes through
					// ArrowRes as the second operand.
					return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(keyargs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else
				{
					tmpres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// When neither pattern matches, the result is the empty compound rather than
					// the empty stream, so apply keeps it and does not run its fallback.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				} // end if.
			} // end if.
		}

		/// <summary>
		/// Accepts only an expression that passes the AssignRef functor check and hands its operand
		/// list to AlphaFlatMap; any other expression yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlphaCheckNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compexp;
			// The helper's result is null when the check fails. On success it replaces exp and is
			// cast to Compound so that the operands can be read from cdr.
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null )
			{
				compexp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return AlphaFlatMap(compexp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Matches the first operand as a two-operand DotRef through AlphaCheckCall, then continues
		/// with the remaining operands in AlphaTailBinding for each frame produced, through the
		/// flatmap callback. For (AssignRef (DotRef a b) c) the operands are ((DotRef a b) c): the
		/// first operand yields {X=a, Y=b}, and the rest (c) adds Z=c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlphaFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches;
			object[] state;
			// An AssignRef with no operands has nothing to match, so it fails at once with the
			// empty stream.
			if ( !( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
			{
				matches = AlphaCheckCall(exp.car, cframe, env, globals);
				// call reads these three slots back by position: 0 holds the remaining operands, 1
				// the environment and 2 the globals. Reordering them here requires the same change
				// in call.
				state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// Label 3 makes call send each matched frame to AlphaTailBinding, and it must
				// match the Alpha case there.
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Finishes an AssignRef match by binding Z to the single operand left after the DotRef,
		/// extending the frame that AlphaPairBinding produced. Zero leftover operands, or two or
		/// more, yield the empty stream, so (AssignRef (DotRef a b)) and (AssignRef (DotRef a b) c
		/// d) both fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlphaTailBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) )
			{
				// cframe is the frame that call passes in as the flatmap element, so Z is added
				// next to the X and Y already bound there.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks that the first AssignRef operand passes the DotRef functor check and passes its
		/// operands to AlphaPairBinding. Otherwise it returns the empty stream, which leaves the
		/// flatmap nothing to continue from.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlphaCheckCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compexp;
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null )
			{
				compexp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return AlphaPairBinding(compexp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Binds X and Y to the two operands of a DotRef, adding both to cframe. It accepts exactly
		/// two operands: (a b) gives X=a and Y=b, while (a) or (a b c) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlphaPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				// X takes the first operand; exp then advances so that car is the second operand,
				// which becomes Y.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Recognises the standalone DotRef pattern that AlphaRun tries first. It requires the same
		/// functor as AlphaCheckCall and leaves operand binding to AlphaNestedPairBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlphaCheckNested(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compexp;
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null )
			{
				compexp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return AlphaNestedPairBinding(compexp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Applies the same two-operand rule as AlphaPairBinding: exactly two operands become X and
		/// Y, and anything else gives the empty stream. AlphaRun adjoins this frame directly
		/// instead of passing it through a flatmap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlphaNestedPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Beta counterpart of AlphaHeadBinding, selected by closureid 2: a one-element argument
		/// list (e) gives {Expression = e}, and any other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BetaHeadBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes the environment that already holds the Beta head frame on to BetaRun.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BetaEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BetaRun(env, globals);
		}

		/// <summary>
		/// Performs the same two-pattern rewrite as AlphaRun, but the key placed in the Dot is
		/// NameKey, cached in ReservedCompound58.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BetaRun(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exptodecompose;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keyargs;
			exptodecompose = env.lookupVariable(LispSymbols.Expression).getHead();
			tmpres = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindnoref = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The DotRef pattern is tried first, through BetaCheckNested.
			if ( !((tmpres = BetaCheckNested(exptodecompose, bindnoref, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpres.getHead());
				// Shared cache filled on first use; after that, both branches of later Beta calls
				// reuse the same (NameKey) list.
				keyargs = DataEnvironmentAtoms.ReservedCompound58;
				if ( keyargs == null )
				{
					keyargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.NameKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					DataEnvironmentAtoms.ReservedCompound58 = keyargs;
				} // end if.
				// Returns Dot(Id(connection), Id((NameKey))), with connection being the value of
				// DeCurrentConnectionName in the extended environment.
				return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(keyargs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// AssignRef fallback; when it matches, the head of the flatmap result carries X, Y
				// and Z.
				if ( !((tmpres = BetaCheckNext(exptodecompose, bindnoref, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpres.getHead());
					keyargs = DataEnvironmentAtoms.ReservedCompound58;
					if ( keyargs == null )
					{
						keyargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.NameKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						DataEnvironmentAtoms.ReservedCompound58 = keyargs;
					} // end if.
					// Returns Assign(Dot(Id(connection), Id((NameKey))), ArrowRes(Z)), with Z
					// being the value bound by BetaTailBinding.
					return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(keyargs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else
				{
					tmpres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Neither pattern matched, so the empty compound is returned and apply passes
					// it on unchanged.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				} // end if.
			} // end if.
		}

		/// <summary>
		/// Accepts only AssignRef expressions and passes their operand list to BetaFlatMap;
		/// anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BetaCheckNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compexp;
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null )
			{
				compexp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return BetaFlatMap(compexp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Beta version of the operand walk: the first operand goes through BetaCheckCall and the
		/// rest through BetaTailBinding, joined by flatmap; an empty operand list fails
		/// immediately.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BetaFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches;
			object[] state;
			if ( !( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
			{
				matches = BetaCheckCall(exp.car, cframe, env, globals);
				state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// Label 2 selects BetaTailBinding in call; the state slots follow the same order
				// as elsewhere: 0 remaining operands, 1 environment, 2 globals.
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Binds Z to the only leftover operand; a nil leftover list or one with more than one
		/// element gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BetaTailBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// DotRef check for the first AssignRef operand; on success it defers to BetaPairBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BetaCheckCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compexp;
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null )
			{
				compexp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return BetaPairBinding(compexp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Exactly two operands bind X and then Y; for (a b) the frame gains X=a and Y=b, and other
		/// lengths give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BetaPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// DotRef check for the standalone pattern; on success it defers to BetaNestedPairBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BetaCheckNested(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compexp;
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null )
			{
				compexp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return BetaNestedPairBinding(compexp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Uses the same operand rule as BetaPairBinding; its frame goes straight back to BetaRun
		/// for adjoining.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BetaNestedPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Gamma counterpart of the head binding, selected by closureid 1: it binds Expression only
		/// when args has exactly one element and returns the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GammaHeadBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes the environment holding the Gamma head frame on to GammaRun.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GammaEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return GammaRun(env, globals);
		}

		/// <summary>
		/// Performs the same two-pattern rewrite as AlphaRun, with InvokeKey as the key, cached in
		/// ReservedCompound62.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GammaRun(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exptodecompose;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keyargs;
			exptodecompose = env.lookupVariable(LispSymbols.Expression).getHead();
			tmpres = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindnoref = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// DotRef pattern first, through GammaCheckNested; a match yields a frame with X and Y.
			if ( !((tmpres = GammaCheckNested(exptodecompose, bindnoref, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpres.getHead());
				// The (InvokeKey) list is built once and stored in the shared static field, so
				// later Gamma calls in either branch skip the construction below.
				keyargs = DataEnvironmentAtoms.ReservedCompound62;
				if ( keyargs == null )
				{
					keyargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.InvokeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					DataEnvironmentAtoms.ReservedCompound62 = keyargs;
				} // end if.
				// Returns Dot(Id(connection), Id((InvokeKey))).
				return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(keyargs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// AssignRef fallback through GammaCheckNext; for (AssignRef (DotRef a b) c) the
				// head frame holds X=a, Y=b, Z=c.
				if ( !((tmpres = GammaCheckNext(exptodecompose, bindnoref, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpres.getHead());
					keyargs = DataEnvironmentAtoms.ReservedCompound62;
					if ( keyargs == null )
					{
						keyargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.InvokeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						DataEnvironmentAtoms.ReservedCompound62 = keyargs;
					} // end if.
					// Returns Assign(Dot(Id(connection), Id((InvokeKey))), ArrowRes(Z)).
					return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(keyargs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else
				{
					tmpres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// No pattern matched; the empty compound goes back to apply as the result.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				} // end if.
			} // end if.
		}

		/// <summary>
		/// Accepts only AssignRef expressions and passes their operand list to GammaFlatMap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GammaCheckNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compexp;
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null )
			{
				compexp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return GammaFlatMap(compexp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Gamma operand walk: GammaCheckCall matches the leading DotRef, and the flatmap callback
		/// finishes each match with GammaTailBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GammaFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches;
			object[] state;
			if ( !( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
			{
				matches = GammaCheckCall(exp.car, cframe, env, globals);
				state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// Label 1 routes the callback to GammaTailBinding; the state slot order must match
				// the casts in call.
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Adds Z for the single remaining operand; other leftover lengths give the empty stream,
		/// so that match produces nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GammaTailBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// DotRef check for the first AssignRef operand, deferring to GammaPairBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GammaCheckCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compexp;
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null )
			{
				compexp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return GammaPairBinding(compexp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Two-operand rule: (a b) binds X=a and Y=b, and other lengths fail with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GammaPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// DotRef check for the standalone pattern, deferring to GammaNestedPairBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GammaCheckNested(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compexp;
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null )
			{
				compexp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return GammaNestedPairBinding(compexp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Same rule as GammaPairBinding; GammaRun adjoins its frame directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GammaNestedPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Delta counterpart of the head binding, selected by closureid 0, with the same
		/// one-element requirement on args.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeltaHeadBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes the environment holding the Delta head frame on to DeltaRun.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeltaEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return DeltaRun(env, globals);
		}

		/// <summary>
		/// Performs the same two-pattern rewrite as the other Run methods, with GetIDsOfNamesKey as
		/// the key, cached in ReservedCompound63. Here the standalone DotRef is matched through
		/// DeltaCheckCall and DeltaPairBinding, and the AssignRef operand through DeltaCheckNested
		/// and DeltaNestedPairBinding; both pairs apply the same functor and two-operand rule, so
		/// the matches are the same.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeltaRun(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exptodecompose;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keyargs;
			exptodecompose = env.lookupVariable(LispSymbols.Expression).getHead();
			tmpres = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindnoref = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// DotRef pattern first; on success the frame holds X and Y.
			if ( !((tmpres = DeltaCheckCall(exptodecompose, bindnoref, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpres.getHead());
				// The (GetIDsOfNamesKey) list is cached on first use and shared by both branches.
				keyargs = DataEnvironmentAtoms.ReservedCompound63;
				if ( keyargs == null )
				{
					keyargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.GetIDsOfNamesKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					DataEnvironmentAtoms.ReservedCompound63 = keyargs;
				} // end if.
				// Returns Dot(Id(connection), Id((GetIDsOfNamesKey))).
				return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(keyargs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// AssignRef fallback, through DeltaCheckNext and DeltaFlatMap.
				if ( !((tmpres = DeltaCheckNext(exptodecompose, bindnoref, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpres.getHead());
					keyargs = DataEnvironmentAtoms.ReservedCompound63;
					if ( keyargs == null )
					{
						keyargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.GetIDsOfNamesKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						DataEnvironmentAtoms.ReservedCompound63 = keyargs;
					} // end if.
					// Returns Assign(Dot(Id(connection), Id((GetIDsOfNamesKey))), ArrowRes(Z)).
					return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(keyargs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else
				{
					tmpres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Neither pattern matched, so the empty compound is returned.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				} // end if.
			} // end if.
		}

		/// <summary>
		/// Accepts only AssignRef expressions and passes their operand list to DeltaFlatMap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeltaCheckNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compexp;
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null )
			{
				compexp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return DeltaFlatMap(compexp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Delta operand walk: the first operand is matched through DeltaCheckNested, and each
		/// resulting frame is continued in DeltaTailBinding by the flatmap callback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeltaFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches;
			object[] state;
			if ( !( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
			{
				matches = DeltaCheckNested(exp.car, cframe, env, globals);
				state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// Label 0 routes the callback to DeltaTailBinding; state keeps the same three-slot
				// layout that call expects.
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Binds Z to the single operand left after the DotRef; nil or longer leftovers give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeltaTailBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// DotRef check used here for the first AssignRef operand, deferring to
		/// DeltaNestedPairBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeltaCheckNested(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compexp;
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null )
			{
				compexp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return DeltaNestedPairBinding(compexp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Exactly two operands bind X then Y; other lengths give the empty stream, and with it no
		/// flatmap continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeltaNestedPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// DotRef check used here for the standalone pattern tried first by DeltaRun.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeltaCheckCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compexp;
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null )
			{
				compexp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return DeltaPairBinding(compexp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Same two-operand rule: (a b) gives X=a and Y=b, and the frame goes back to DeltaRun.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeltaPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if.
		}

		/// <summary>
		/// Continuation used during flatmap. label is the value that a FlatMap method gave to
		/// GenericInternalFunction, state is the array it built, and arg is the frame from the
		/// DotRef match. For label 3 with state ((c), env, globals) and arg {X=a, Y=b}, the result
		/// is that frame with Z=c added by AlphaTailBinding.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres;
			tmpres = null;
			// The labels 3, 2, 1 and 0 match the values passed by AlphaFlatMap, BetaFlatMap,
			// GammaFlatMap and DeltaFlatMap respectively.
			switch (label)
			{
				case 3 :
						// The casts depend on slot 0 holding a Compound, slot 1 an Environment,
						// slot 2 the Globals, and arg being a Frame.
						tmpres = AlphaTailBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
						break;
					case 2 :
						tmpres = BetaTailBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
						break;
					case 1 :
						tmpres = GammaTailBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
						break;
					case 0 :
						tmpres = DeltaTailBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
						break;
			} // decode
			// A label outside 0 to 3 matches no case, so null is returned.
			return tmpres;
		} // call

		/// <summary>
		/// Selects the rule set in apply and in nothing else shown: 3 for Alpha, 2 for Beta, 1 for
		/// Gamma and 0 for Delta; getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env reaches the base class and only cid is kept, which is why getcopy can pass null
		/// for globals.
		/// </summary>
		public NestedBindingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Applies the closure to an argument list. The selected head binding must accept args,
		/// which means exactly one element, before the rewrite runs in the closure's environment
		/// extended with Expression. Otherwise exp alone decides the result: for args () and a
		/// symbol exp the result is exp itself.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool mustEvaluate;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpltr;
			tmpres = null;
			tmpltr = null;
			// An id outside 0 to 3 runs no case and leaves both tmpltr and tmpres null.
			switch (closureid)
			{
				case 3 :
						if ( !((tmpltr = AlphaHeadBinding(args, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
						{
							// The head frame is adjoined to the closure's own env, so the Run
							// method finds Expression through lookupVariable there.
							tmpres = AlphaEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpltr.getHead()), globals);
						} // end if
						break;
					case 2 :
						if ( !((tmpltr = BetaHeadBinding(args, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
						{
							tmpres = BetaEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpltr.getHead()), globals);
						} // end if
						break;
					case 1 :
						if ( !((tmpltr = GammaHeadBinding(args, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
						{
							tmpres = GammaEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpltr.getHead()), globals);
						} // end if
						break;
					case 0 :
						if ( !((tmpltr = DeltaHeadBinding(args, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
						{
							tmpres = DeltaEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpltr.getHead()), globals);
						} // end if
						break;
			} // decode
			// mustEvaluate starts out true only when the head binding rejected args. A successful
			// head binding keeps whatever the Run method returned, the empty compound included.
			mustEvaluate = ( tmpltr == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
			if ( mustEvaluate )
			{
				// The variable is reused here to test by reference whether exp is CallXOperator,
				// which turns a rejected call into the empty stream.
				mustEvaluate = ( exp == LispSymbols.CallXOperator );
				if ( mustEvaluate )
				{
					tmpres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol is returned unchanged as the result of the rejected call.
					if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
					{
						tmpres = exp;
					}
					else
					{
						// A non-symbol exp ends the call with OutOfTheLanguageException, which
						// carries exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					} // end if.
				} // end if.
			} // end if
			return tmpres;
		} // apply

		/// <summary>
		/// Makes a closure with the same closureid bound to the given environment; globals is null
		/// because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new NestedBindingClosure(closureid, env, null);
		} // getcopy
	}
}
