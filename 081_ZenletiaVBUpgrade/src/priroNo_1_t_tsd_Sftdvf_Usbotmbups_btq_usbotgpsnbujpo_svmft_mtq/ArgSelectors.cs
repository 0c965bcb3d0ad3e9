/*
 * Implements two closure atoms for the Kablok evaluator. Each one picks one of four bodies by the
 * integer id fixed when it is built. On apply, a closure accepts exactly one argument and binds it
 * to XSymbol in a fresh frame adjoined to its captured environment. The chosen body then calls the
 * procedure bound to EwiLog and forces all of its solutions. Next it calls the procedure bound to
 * IdKeyword on a one-element argument list, built once from a MigrationConstants value and cached
 * back into MigrationConstants. When the argument count does not fit, apply decides from its
 * second parameter whether to return an empty stream, return that symbol, or throw.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{

	/// <summary>
	/// ArgSelector7 keeps four bind/evaluate pairs, one per closure id from 0 to 3; apply runs the
	/// pair whose suffix matches closureid, so the bodies never run by themselves.
	/// </summary>
	[System.Serializable]
	public class ArgSelector7 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns a one-binding Frame when args holds exactly one element, and otherwise returns
		/// the shared theEmptyStream object, which apply uses as the failure marker; the env and
		/// globals parameters play no part in the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// The condition is true only for a list of length one: for args (a), exp is not nil
			// and exp.cdr is nil, so a frame is built; for nil, or for (a b) whose cdr is (b), it
			// is false and the empty stream is returned.
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Binds XSymbol to the single argument itself, unevaluated, in a new frame built
				// on the empty PairFrame.nil, so the frame holds exactly this one binding.
				frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));

				// The Frame is returned through the Flowable return type; apply later takes its
				// head and casts it back to Frame before adjoining it to the closure environment.
				return frame1;
			}
			else
			{
				// This is the same object apply compares by identity, so returning any other empty
				// stream here would not be seen as a failed bind.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for case 3, run in the closure environment extended with the XSymbol frame. It
		/// builds an argument list by chaining crossCons from the value of UndeclaredConstantLog
		/// through m244132 and m244118, ending in Compound.nil. It passes that list to the EwiLog
		/// procedure and drains every solution with forceAllSolutions, so the call finishes before
		/// IdKeyword is looked up; its results are discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244132).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244118).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// Looked up in the extended environment, so IdKeyword resolves through the new frame
			// first and then through the captured environment.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner_binding = env.lookupVariable(SymbolCatalog.IdKeyword);

			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound outer_args;
			// The argument list is built lazily and kept in a static MigrationConstants field, so
			// every case-3 call after the first reuses the same Compound instance instead of
			// allocating one.
			if(MigrationConstants.z1244133!=null) outer_args = MigrationConstants.z1244133;
			else
			{
              // A one-element list whose car is m244132 and whose cdr is nil, the same constant
              // that went first among the constants in the EwiLog call above.
              outer_args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244132, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				// Stores the list so the null check above succeeds on later calls; any other code
				// that writes this field changes what IdKeyword receives here.
				MigrationConstants.z1244133 = outer_args;
			}

			// The stream from IdKeyword is returned as is, without being forced, so its solutions
			// are produced only when the caller consumes them.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution_stream = inner_binding.apply(outer_args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			return solution_stream;
		}
		/// <summary>
		/// Case 2 binding, identical to BindCase3: a single-element args yields a frame mapping
		/// XSymbol to that element, and any other length yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));

				return frame1;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Case 2 differs from case 3 only in its constants: the EwiLog call receives m244124
		/// followed by m244118, and the IdKeyword argument list is (m244124), cached in z1244125.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244124).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244118).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner_binding = env.lookupVariable(SymbolCatalog.IdKeyword);

			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound outer_args;
			// Reuses the cached list once it exists, so the Compound is built at most once per
			// field value.
			if(MigrationConstants.z1244125!=null) outer_args = MigrationConstants.z1244125;
			else
			{
              outer_args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244124, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				MigrationConstants.z1244125 = outer_args;
			}

			// Returns the unforced IdKeyword stream to apply, which passes it straight back to its
			// caller.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution_stream = inner_binding.apply(outer_args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			return solution_stream;
		}
		/// <summary>
		/// Case 1 binding, the same one-element arity check and XSymbol binding as the other cases.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));

				return frame1;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Case 1 passes z1244117 and m244118 to the EwiLog call, then applies IdKeyword to
		/// (z1244117), cached in z1244119.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244117).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244118).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner_binding = env.lookupVariable(SymbolCatalog.IdKeyword);

			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound outer_args;
			// The cached list lives in z1244119; the first call fills it with a list built from
			// z1244117.
			if(MigrationConstants.z1244119!=null) outer_args = MigrationConstants.z1244119;
			else
			{
              outer_args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244117, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				MigrationConstants.z1244119 = outer_args;
			}

			// As in the other cases, the IdKeyword result is returned without forcing.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution_stream = inner_binding.apply(outer_args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			return solution_stream;
		}
		/// <summary>
		/// Case 0 binding, again accepting only a one-element list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));

				return frame1;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Case 0 is the only case here whose second EwiLog constant is z1244105 rather than
		/// m244118; the first is z1244111, and IdKeyword receives (z1244111), cached in m244112.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244111).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244105).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner_binding = env.lookupVariable(SymbolCatalog.IdKeyword);

			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound outer_args;
			// m244112 holds the case-0 list after the first call; a null value triggers a rebuild
			// from z1244111.
			if(MigrationConstants.m244112!=null) outer_args = MigrationConstants.m244112;
			else
			{
              outer_args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244111, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				MigrationConstants.m244112 = outer_args;
			}

			// Returns the IdKeyword stream to apply unchanged.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution_stream = inner_binding.apply(outer_args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			return solution_stream;
		}
		/// <summary>
		/// Chooses which bind/evaluate pair apply runs; only 0, 1, 2 and 3 have a case, and getcopy
		/// carries the value over to the copy.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The environment goes to the ClosureAtom base, where apply reads it as this.env; only cid
		/// is stored on this class.
		/// </summary>
		public ArgSelector7(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Runs the bind step for the current closure id. If binding succeeds, it evaluates the
		/// matching body in this.env adjoined with the new frame and returns that body's stream. If
		/// binding fails, it falls back on the exp parameter. For an id outside 0 to 3, both result
		/// and env_extended stay null, the fallback test is false, and null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Stays null unless a case body runs or the fallback assigns it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			// Holds either the Frame from a successful bind or theEmptyStream; it remains null
			// only when no case matches.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_extended = null;

			// Each case follows the same order: bind first, then evaluate only if the bind did not
			// return the failure marker.
			switch (this.closureid)
			{
		// Case 3 binds args against this.env; the frame comes back typed as Flowable.
		case 3: env_extended = BindCase3(args, this.env, globals);
			if(!(env_extended==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{ 
				// getHead of the returned value is cast to Frame and adjoined to the captured
				// environment, giving the environment EvaluateCase3 sees.
				result = EvaluateCase3(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_extended.getHead()), globals);
			}
			break;
		case 2: env_extended = BindCase2(args, this.env, globals);
			if(!(env_extended==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{ 
				result = EvaluateCase2(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_extended.getHead()), globals);
			}
			break;
		case 1: env_extended = BindCase1(args, this.env, globals);
			if(!(env_extended==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{ 
				result = EvaluateCase1(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_extended.getHead()), globals);
			}
			break;
		case 0: env_extended = BindCase0(args, this.env, globals);
			if(!(env_extended==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{ 
				result = EvaluateCase0(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_extended.getHead()), globals);
			}
			break;
		}

			// Reached with a true test only when a bind rejected the argument count, for example
			// when args is nil or (a b).
			if(env_extended==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// When exp is the CallXOperatorSymbol atom, a bad arity counts as no solutions and
				// the empty stream is returned instead of an error.
				if(exp==SymbolCatalog.CallXOperatorSymbol)
				{ 
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol given as exp is returned as the result itself.
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{ 
						result = exp;
					}
					else
					{
						// Any exp that is not a symbol, including null, ends the call with
						// OutOfTheLanguageException carrying exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}	

			// Returns the case body stream, the fallback value, or null for an unmatched closure
			// id.
			return result;
		}

		/// <summary>
		/// The copy keeps this closure id but captures the given environment; null is passed for
		/// globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ArgSelector7(this.closureid, env, null);
		}
	}
	/// <summary>
	/// ArgSelector8 has the same four-case structure and apply logic as ArgSelector7; only the
	/// MigrationConstants values differ, and every case passes z1244139 as the second EwiLog
	/// constant.
	/// </summary>
	[System.Serializable]
	public class ArgSelector8 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Case 3 arity check: only a list of exactly one element produces a frame binding XSymbol
		/// to that element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));

				return frame1;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Case 3 of this class sends z1244159 and z1244139 to the EwiLog call, drains its
		/// solutions, then applies IdKeyword to (z1244159).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244159).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244139).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner_binding = env.lookupVariable(SymbolCatalog.IdKeyword);

			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound outer_args;
			// The case-3 argument list is cached in m244160 after its first construction.
			if(MigrationConstants.m244160!=null) outer_args = MigrationConstants.m244160;
			else
			{
              outer_args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244159, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				MigrationConstants.m244160 = outer_args;
			}

			// The IdKeyword stream is returned unforced.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution_stream = inner_binding.apply(outer_args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			return solution_stream;
		}
		/// <summary>
		/// Case 2 binding; theEmptyStream signals the wrong argument count to apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));

				return frame1;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Case 2 uses z1244151 with z1244139 for EwiLog and caches (z1244151) in m244152 for
		/// IdKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244151).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244139).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner_binding = env.lookupVariable(SymbolCatalog.IdKeyword);

			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound outer_args;
			// A non-null m244152 skips building the list, so every call after the first passes the
			// same instance.
			if(MigrationConstants.m244152!=null) outer_args = MigrationConstants.m244152;
			else
			{
              outer_args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244151, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				MigrationConstants.m244152 = outer_args;
			}

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution_stream = inner_binding.apply(outer_args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			return solution_stream;
		}
		/// <summary>
		/// Case 1 binding, the same single-argument rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));

				return frame1;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Case 1 uses z1244145 with z1244139 for EwiLog and applies IdKeyword to (z1244145),
		/// cached in m244146.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244145).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244139).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner_binding = env.lookupVariable(SymbolCatalog.IdKeyword);

			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound outer_args;
			// m244146 is filled on first use and reused afterwards.
			if(MigrationConstants.m244146!=null) outer_args = MigrationConstants.m244146;
			else
			{
              outer_args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244145, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				MigrationConstants.m244146 = outer_args;
			}

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution_stream = inner_binding.apply(outer_args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			return solution_stream;
		}
		/// <summary>
		/// Case 0 binding, the same single-argument rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));

				return frame1;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Case 0 uses m244138 with z1244139 for EwiLog and applies IdKeyword to (m244138), cached
		/// in m244140.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244138).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244139).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner_binding = env.lookupVariable(SymbolCatalog.IdKeyword);

			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound outer_args;
			// m244140 holds the case-0 list after it is first built.
			if(MigrationConstants.m244140!=null) outer_args = MigrationConstants.m244140;
			else
			{
              outer_args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244138, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				MigrationConstants.m244140 = outer_args;
			}

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution_stream = inner_binding.apply(outer_args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			return solution_stream;
		}
		/// <summary>
		/// Selects the active case in apply; values other than 0 to 3 make apply return null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Stores only the closure id; the environment is held by the ClosureAtom base.
		/// </summary>
		public ArgSelector8(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Same control flow as ArgSelector7.apply: bind, adjoin the frame and evaluate on success,
		/// and otherwise resolve through exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_extended = null;

			// The switch uses closureid from construction or from getcopy.
			switch (this.closureid)
			{
		case 3: env_extended = BindCase3(args, this.env, globals);
			if(!(env_extended==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{ 
				result = EvaluateCase3(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_extended.getHead()), globals);
			}
			break;
		case 2: env_extended = BindCase2(args, this.env, globals);
			if(!(env_extended==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{ 
				result = EvaluateCase2(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_extended.getHead()), globals);
			}
			break;
		case 1: env_extended = BindCase1(args, this.env, globals);
			if(!(env_extended==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{ 
				result = EvaluateCase1(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_extended.getHead()), globals);
			}
			break;
		case 0: env_extended = BindCase0(args, this.env, globals);
			if(!(env_extended==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{ 
				result = EvaluateCase0(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_extended.getHead()), globals);
			}
			break;
		}

			// A failed bind in any case leads here; an unmatched id leaves env_extended null and
			// skips this block.
			if(env_extended==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// CallXOperatorSymbol turns a wrong argument count into an empty result stream.
				if(exp==SymbolCatalog.CallXOperatorSymbol)
				{ 
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbol exp other than CallXOperatorSymbol is returned unchanged.
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{ 
						result = exp;
					}
					else
					{
						// Non-symbol exp values, null among them, raise OutOfTheLanguageException.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}	

			// Returns the case stream, the fallback value, or null.
			return result;
		}

		/// <summary>
		/// Builds a fresh ArgSelector8 with the same closure id, bound to the supplied environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ArgSelector8(this.closureid, env, null);
		}
	}
}
