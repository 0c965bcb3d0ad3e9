/*
 * Defines two closure types, AmbFirstClosure and AmbRetryClosure, which the Kablok evaluator
 * invokes through apply with an argument list. Each instance carries a closureid from 0 to 3 that
 * picks one of four branch pairs. The branch's ExtractFrame method accepts only a one-element list
 * and binds that element to XSymbol in a fresh frame, and apply adjoins the frame to the closure's
 * environment. The matching ContinueAfterSolve method runs the procedure bound to EwiLog for its
 * effects, then returns what the procedure bound to IdKeyword yields for a cached one-element list
 * kept in static MigrationConstants fields shared by every instance. When the argument count does
 * not match, apply falls back on its exp argument, giving an empty stream, exp itself, or an
 * exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	/// <summary>
	/// Declares one field of its own, closureid. The four branches differ only in which
	/// MigrationConstants values they log, pass on and cache, so the id chosen at construction
	/// fixes the whole behaviour of an instance.
	/// </summary>
	[System.Serializable]
	public class AmbFirstClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Used by apply when closureid is 3. It returns a one-binding frame on success, or the
		/// shared theEmptyStream instance as the failure marker that apply tests for by reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame starts from PairFrame.nil, and the result of addBinding is assigned back,
			// so the frame returned to apply is the one addBinding produced.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test passes only when exp is not nil and its cdr is nil, that is,
			// exactly one argument. For args (a) it binds XSymbol to a. For nil, or for (a b)
			// whose cdr is (b), it returns theEmptyStream.
			if (!( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newenv = newenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newenv;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Receives the environment apply built by adjoining the new frame, so the EwiLog,
		/// UndeclaredConstantLog and IdKeyword lookups resolve through it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterSolve3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls the EwiLog procedure with the list (value of UndeclaredConstantLog, m244900,
			// z1244567), built by nested crossCons calls ending in Compound.nil. forceAllSolutions
			// drives the whole result stream now, so the logging happens before the IdKeyword
			// call, and the value is discarded.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244900.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowret1 = env.lookupVariable(SymbolCatalog.IdKeyword);
// Reuses the list (m244900) held in the static field z1244901. On the first call the field is
// null, so a new Compound is built and the next line stores it, and every later call from any
// instance passes that same object. A value already in the field is used as is, even if m244900
// has changed since.
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp7 = MigrationConstants.z1244901 ?? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m244900, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
MigrationConstants.z1244901 = comp7;
// Whatever the IdKeyword procedure returns becomes the result of apply for branch 3; exp is passed
// as null.
return flowret1.apply(comp7, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// Same one-argument check and XSymbol binding as ExtractFrame3; apply calls this one when
		/// closureid is 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newenv = newenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newenv;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same log-then-IdKeyword sequence as ContinueAfterSolve3, but it logs m244892 and caches
		/// the list (m244892) in z1244893.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterSolve2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244892.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowret2 = env.lookupVariable(SymbolCatalog.IdKeyword);
// The null check followed by the store makes z1244893 a lazily filled cache that all
// AmbFirstClosure instances share for branch 2.
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp8 = MigrationConstants.z1244893 ?? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m244892, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
MigrationConstants.z1244893 = comp8;
return flowret2.apply(comp8, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// Same one-argument check and XSymbol binding as ExtractFrame3; apply calls this one when
		/// closureid is 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFrame1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newenv = newenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newenv;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same sequence as ContinueAfterSolve3, with m244886 logged and the list (m244886) cached
		/// in z1244887.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterSolve1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244886.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowret3 = env.lookupVariable(SymbolCatalog.IdKeyword);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp9 = MigrationConstants.z1244887 ?? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m244886, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
MigrationConstants.z1244887 = comp9;
// The result is the stream from applying IdKeyword, returned to apply unchanged.
return flowret3.apply(comp9, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// Same one-argument check and XSymbol binding as ExtractFrame3; apply calls this one when
		/// closureid is 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFrame0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newenv = newenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newenv;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same sequence as ContinueAfterSolve3, with m244880 logged and the list (m244880) cached
		/// in z1244881.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterSolve0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244880.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowret4 = env.lookupVariable(SymbolCatalog.IdKeyword);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp10 = MigrationConstants.z1244881 ?? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m244880, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
MigrationConstants.z1244881 = comp10;
return flowret4.apply(comp10, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Selects the branch in apply, and only 0 to 3 match a case. getcopy carries it over, and
		/// as a public field of a serializable class it is part of the serialized state.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Passes env to the ClosureAtom base and records cid as the branch id.
		/// </summary>
		public AmbFirstClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the chosen branch's ExtractFrame on args. Only a result other than theEmptyStream
		/// leads to the matching ContinueAfterSolve, whose stream becomes the return value. exp is
		/// consulted only when extraction fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outFlow = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newEnv = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;

			// An id outside 0 to 3 matches no case. newEnv then stays null, which is not
			// theEmptyStream, so the fallback below is skipped and null is returned.
			switch (closureid)
			{
				case 3:
					newEnv = ExtractFrame3(args, env, globals);
					if (!( (object)newEnv == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// The head of the returned Flowable is cast back to Frame and adjoined to
						// the inherited env. The continuation therefore sees XSymbol bound to the
						// single argument alongside the closure's own bindings.
						outFlow = ContinueAfterSolve3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
					}
				break;
				case 2:
					newEnv = ExtractFrame2(args, env, globals);
					if (!( (object)newEnv == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						outFlow = ContinueAfterSolve2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
					}
				break;
				case 1:
					newEnv = ExtractFrame1(args, env, globals);
					if (!( (object)newEnv == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						outFlow = ContinueAfterSolve1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
					}
				break;
				case 0:
					newEnv = ExtractFrame0(args, env, globals);
					if (!( (object)newEnv == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						outFlow = ContinueAfterSolve0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
					}
				break;
			} // switch
			// Reached only when the argument list did not hold exactly one element.
			if ((object)newEnv == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// A reference match against CallXOperatorSymbol makes the result the empty stream
				// rather than an error.
				if ((object)exp == (object)SymbolCatalog.CallXOperatorSymbol)
				{
					outFlow = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other symbol is handed back unchanged as the result.
					outFlow = exp;
				}
				else
				{
					// Anything that is neither that symbol nor a SymbolAtom raises
					// OutOfTheLanguageException carrying exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}

			return outFlow;
		} //function body

		/// <summary>
		/// Returns a closure with the same closureid over the given env, so the copy runs the same
		/// branch in a different environment. Globals is passed as null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new AmbFirstClosure(closureid, env, (Zenletia.Kablok.Runtime.evaluator.Globals)null);
		}
	}
	/// <summary>
	/// Same layout and control flow as AmbFirstClosure; only the constants differ. For ids 3, 2, 1
	/// and 0 it logs m244874, m244866, m244860 and m244854, and it caches their one-element lists
	/// in z1244875, z1244867, z1244861 and z1244855.
	/// </summary>
	[System.Serializable]
	public class AmbRetryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Accepts only a one-element args list and binds its element to XSymbol. For args nil or
		/// (a b) it returns theEmptyStream, which apply reads as failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newenv = newenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newenv;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Logs through EwiLog with the list (UndeclaredConstantLog value, m244874, z1244567) and
		/// forces that stream fully. It then returns the IdKeyword procedure's result for the
		/// cached list (m244874).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterSolve3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244874.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowret5 = env.lookupVariable(SymbolCatalog.IdKeyword);
// The first call finds z1244875 null, builds the list and stores it, and later calls from every
// AmbRetryClosure instance reuse that object.
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp11 = MigrationConstants.z1244875 ?? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m244874, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
MigrationConstants.z1244875 = comp11;
return flowret5.apply(comp11, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// Branch 2 counterpart of ExtractFrame3, with the same exactly-one-argument rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newenv = newenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newenv;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Branch 2 continuation, using m244866 and the cache field z1244867.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterSolve2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244866.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowret6 = env.lookupVariable(SymbolCatalog.IdKeyword);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp12 = MigrationConstants.z1244867 ?? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m244866, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
MigrationConstants.z1244867 = comp12;
return flowret6.apply(comp12, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// Branch 1 counterpart of ExtractFrame3, with the same exactly-one-argument rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFrame1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newenv = newenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newenv;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Branch 1 continuation, using m244860 and the cache field z1244861.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterSolve1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244860.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowret7 = env.lookupVariable(SymbolCatalog.IdKeyword);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp13 = MigrationConstants.z1244861 ?? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m244860, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
MigrationConstants.z1244861 = comp13;
return flowret7.apply(comp13, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// Branch 0 counterpart of ExtractFrame3, with the same exactly-one-argument rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFrame0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newenv = newenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newenv;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Branch 0 continuation, using m244854 and the cache field z1244855.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterSolve0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The EwiLog call must be forced before IdKeyword is applied, so its effects happen
			// ahead of the returned stream.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244854.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowret8 = env.lookupVariable(SymbolCatalog.IdKeyword);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp14 = MigrationConstants.z1244855 ?? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m244854, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
MigrationConstants.z1244855 = comp14;
return flowret8.apply(comp14, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Fixes the branch run by apply. getcopy keeps it, and only values 0 to 3 select a case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Stores cid as the branch id and hands env to the ClosureAtom base.
		/// </summary>
		public AmbRetryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Same dispatch as AmbFirstClosure.apply. It extracts the single-argument frame for the
		/// chosen branch and, on success, continues in the adjoined environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outFlow = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newEnv = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;

			// An id outside 0 to 3 leaves newEnv null, which skips the fallback and returns null.
			switch (closureid)
			{
				case 3:
					newEnv = ExtractFrame3(args, env, globals);
					if (!( (object)newEnv == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Adjoins the frame taken from the head of the extraction result to the
						// inherited env before continuing.
						outFlow = ContinueAfterSolve3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
					}
				break;
				case 2:
					newEnv = ExtractFrame2(args, env, globals);
					if (!( (object)newEnv == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						outFlow = ContinueAfterSolve2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
					}
				break;
				case 1:
					newEnv = ExtractFrame1(args, env, globals);
					if (!( (object)newEnv == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						outFlow = ContinueAfterSolve1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
					}
				break;
				case 0:
					newEnv = ExtractFrame0(args, env, globals);
					if (!( (object)newEnv == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						outFlow = ContinueAfterSolve0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
					}
				break;
			} // switch
			// Only a failed extraction, meaning a wrong argument count, reaches this fallback.
			if ((object)newEnv == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// CallXOperatorSymbol, matched by reference, yields the empty stream. Another
				// SymbolAtom is returned unchanged.
				if ((object)exp == (object)SymbolCatalog.CallXOperatorSymbol)
				{
					outFlow = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					outFlow = exp;
				}
				else
				{
					// Any non-symbol exp raises OutOfTheLanguageException with exp attached.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}

			return outFlow;
		} //function body

		/// <summary>
		/// Rebuilds the closure with the same closureid over a new env. Globals is passed as null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new AmbRetryClosure(closureid, env, (Zenletia.Kablok.Runtime.evaluator.Globals)null);
		}
	}
}
