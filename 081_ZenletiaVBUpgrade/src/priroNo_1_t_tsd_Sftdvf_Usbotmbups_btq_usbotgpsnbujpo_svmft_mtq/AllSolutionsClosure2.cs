/*
 * Defines two closure atoms for the Kablok runtime evaluator, each holding four one-argument cases
 * chosen by the closureid given at construction. apply runs the chosen BindArgumentCase, which
 * either returns a frame binding XSymbol to the single argument or returns the shared empty
 * stream. On success, the matching EvaluateCase runs in the closure's environment extended with
 * that frame; on failure, apply falls back according to the exp it was given. Each EvaluateCase
 * first applies the EwiLog value to a list built from UndeclaredConstantLog and two
 * SerializableMarker values, then applies IdKeyword to a one-element list cached in a
 * SerializableMarker static field. The two classes differ only in which SerializableMarker fields
 * their cases read and write.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq{
	/// <summary>
	/// One closure type serves four cases, and closureid fixes the case for the instance's
	/// lifetime, so the same code is reused with a different id instead of one class per case. The
	/// Serializable attribute lets runtime serialization include instances, provided the inherited
	/// state is serializable as well.
	/// </summary>
	[Serializable]
	public class AllSolutionsClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Accepts exactly one argument: a one-element list yields a frame holding a single binding
		/// of XSymbol. An empty list or a longer list yields KStream.theEmptyStream, which apply
		/// reads as "no match".
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test is true only when exp is non-empty and its cdr is nil. For example,
			// (a) has cdr nil and binds; () fails the first check; (a b) has a non-nil cdr; both
			// of those return the empty stream.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// addBinding is applied to the empty PairFrame.nil, so the returned frame holds
				// only this one binding. The cast requires the argument to be a Flowable,
				// otherwise the runtime throws InvalidCastException.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				// The failure result is the shared empty-stream instance, and apply detects it by
				// reference comparison, so a different empty value here would not be seen as a
				// failed bind.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs in the environment that apply built by adjoining the XSymbol frame, so every
		/// lookupVariable call here sees that binding before any outer definitions. The log call
		/// comes first and is forced to completion before the IdKeyword call, whose result becomes
		/// the closure's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The value bound to EwiLog is applied to a list chained with crossCons from the
			// UndeclaredConstantLog value, SerializableMarker.m244744 and
			// SerializableMarker.z1244567, ending in Compound.nil, with a null exp.
			// forceAllSolutions drives that call to completion; its return value is discarded, so
			// only its effects matter, and they happen before the return value below is computed.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244744).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244567).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).forceAllSolutions();
			// Looked up after the log call, so a binding of IdKeyword made by that call would
			// already be visible here.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  arguments;
			// The one-element argument list (m244744) is built on the first call and stored in
			// SerializableMarker.z1244745; later calls find it non-null and pass the same list
			// instance. Because the field is static, the cache is shared by every instance of this
			// class and by any other code that uses the field.
			if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244745 != null) arguments = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244745; else { arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244744), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)); Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244745 = arguments; }
			// Passing null as exp means a nested closure whose bind fails, and that falls back on
			// exp as this class's apply does, would throw OutOfTheLanguageException, since null is
			// neither CallXOperatorSymbol nor a SymbolAtom.
			return idKeyword.apply(arguments, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}
		
		/// <summary>
		/// Same single-argument rule as case 3: (a) binds XSymbol to a, and () or (a b) returns the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same two-step sequence as case 3, logging with marker m244736 and caching its argument
		/// list in SerializableMarker.z1244737.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244736).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244567).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  arguments;
			// The first call builds the list (m244736) and stores it, so every later call reuses
			// that one instance.
			if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244737 != null) arguments = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244737; else { arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244736), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)); Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244737 = arguments; }
			return idKeyword.apply(arguments, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}
		
		/// <summary>
		/// Binds XSymbol only for a one-element argument list; any other length returns the
		/// empty-stream sentinel.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 1 logs with marker m244730, then applies IdKeyword to the one-element list cached
		/// in SerializableMarker.z1244731.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244730).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244567).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  arguments;
			// The list (m244730) is created once and kept in the static field for reuse by later
			// calls.
			if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244731 != null) arguments = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244731; else { arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244730), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)); Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244731 = arguments; }
			return idKeyword.apply(arguments, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}
		
		/// <summary>
		/// One-argument binder for case 0, with the same failure sentinel as the other cases.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 0 logs with marker m244724, then applies IdKeyword to the list cached in
		/// SerializableMarker.z1244725.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244724).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244567).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  arguments;
			// The first call stores the list (m244724) in the static field, and later calls reuse
			// it.
			if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244725 != null) arguments = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244725; else { arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244724), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)); Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244725 = arguments; }
			return idKeyword.apply(arguments, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}
		
		/// <summary>
		/// Selects which of the four cases apply runs. Only 0 to 3 have a branch; any other value
		/// skips binding, leaves env2 null and makes apply return null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Passes env to the base ClosureAtom, where apply reads it as env, and keeps cid. The
		/// globals argument is not stored; apply receives its own globals on each call.
		/// </summary>
		public AllSolutionsClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Dispatches on closureid. The selected binder checks args, and on a match the case body
		/// runs in env adjoined with the new frame, returning whatever IdKeyword produced. When the
		/// binder returns the empty stream, exp decides the outcome: CallXOperatorSymbol gives the
		/// empty stream, any other SymbolAtom is returned unchanged, and anything else throws.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env2 = null;
			
			// No default branch: an id outside 0 to 3 leaves both env2 and result null, so the
			// fallback below is skipped and null is returned.
			switch (closureid)
			{
				case 3: 
					env2 = BindArgumentCase3(args, env, globals);
                    // lbe2 is declared in the first switch section, and C# scopes it to the whole
                    // switch block, so the later sections assign it without declaring it. Moving
                    // or deleting this section requires redeclaring it elsewhere.
                    bool lbe2 = (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!lbe2)
					{
                        // The cast of env2.getHead() to Frame assumes the binder's frame yields a
                        // Frame as its head. adjoin extends the closure's captured env rather than
                        // the caller's environment.
                        result  = EvaluateCase3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					break;
				case 2: 
					env2 = BindArgumentCase2(args, env, globals);
                    lbe2 = (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!lbe2)
					{
                        result  = EvaluateCase2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					break;
				case 1: 
					env2 = BindArgumentCase1(args, env, globals);
                    lbe2 = (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!lbe2)
					{
                        result  = EvaluateCase1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					break;
				case 0: 
					env2 = BindArgumentCase0(args, env, globals);
                    lbe2 = (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!lbe2)
					{
                        result  = EvaluateCase0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					break;
			}
            // env2 is still null when no case ran, so this test is true only after a binder
            // actually returned the empty stream.
            bool lbe = (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (lbe)
			{
				// A failed bind reached through CallXOperatorSymbol produces an empty stream,
				// meaning no results, instead of an error.
				bool lbe3 = (exp == SymbolCatalog.CallXOperatorSymbol);
				if (lbe3)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol is returned as the result unchanged, so an unmatched call
					// made through a symbol evaluates to that symbol.
					bool lbe4 = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (lbe4)
					{
						result = exp;
					}
					else
					{
						// Non-symbol exp values, including the null passed by the EvaluateCase
						// methods, end here; for example, a two-argument call with null exp
						// throws.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// Holds the case result, the empty stream, exp itself, or null for an out-of-range
			// closureid.
			return result;
		}
		
		/// <summary>
		/// Produces an instance with the same closureid captured over a different environment, so
		/// the same case runs against new bindings. The null globals is discarded by the
		/// constructor anyway.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.AllSolutionsClosure2(closureid, env, null);
		}
		
	}
	
	/// <summary>
	/// Same structure as AllSolutionsClosure2, with four id-selected one-argument cases, but its
	/// case bodies log with markers m244698 to m244718 and cache their argument lists in their own
	/// SerializableMarker fields.
	/// </summary>
	[Serializable]
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Binds XSymbol to the sole element of a one-element list. An empty list or a list with
		/// two or more elements yields KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for exactly one element: non-empty, with a nil cdr.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				// The shared empty-stream instance is what apply compares against by reference.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Logs with marker m244718, forcing that call fully before moving on, then applies
		/// IdKeyword to the list cached in SerializableMarker.z1244719 and returns that result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The result of forceAllSolutions is dropped; the call exists for its effects, and it
			// completes before the IdKeyword lookup below.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244718).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244567).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  arguments;
			// Lazily builds the one-element list (m244718) on the first call and reuses the stored
			// instance afterwards. The static field is shared across all RuleClosure instances.
			if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244719 != null) arguments = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244719; else { arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244718), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)); Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244719 = arguments; }
			return idKeyword.apply(arguments, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}
		
		/// <summary>
		/// The one-element-list binder for case 2; it fails with the empty stream for any other
		/// length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 2 logs with marker m244710 and then applies IdKeyword to the list cached in
		/// SerializableMarker.z1244711.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244710).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244567).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  arguments;
			// The static field holds the list (m244710) after the first call, so later calls skip
			// the allocation.
			if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244711 != null) arguments = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244711; else { arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244710), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)); Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244711 = arguments; }
			return idKeyword.apply(arguments, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}
		
		/// <summary>
		/// The binder for case 1 accepts only a single argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 1 logs with marker m244704 and then applies IdKeyword to the list cached in
		/// SerializableMarker.z1244705.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244704).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244567).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  arguments;
			// The first call creates and stores the list (m244704); subsequent calls reuse it.
			if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244705 != null) arguments = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244705; else { arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244704), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)); Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244705 = arguments; }
			return idKeyword.apply(arguments, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}
		
		/// <summary>
		/// The binder for case 0 follows the same one-argument rule and uses the same failure
		/// sentinel.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 0 logs with marker m244698 and then applies IdKeyword to the list cached in
		/// SerializableMarker.z1244699.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244698).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244567).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  arguments;
			// The list (m244698) is built once and then read back from the static field.
			if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244699 != null) arguments = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244699; else { arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.m244698), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)); Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.z1244699 = arguments; }
			return idKeyword.apply(arguments, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}
		
		/// <summary>
		/// Chooses the case that apply runs; values other than 0 to 3 make apply return null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Keeps only cid and the captured environment, which is handed to the base class; the
		/// globals argument is not retained.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Same dispatch as AllSolutionsClosure2.apply: bind, then evaluate in the adjoined
		/// environment on success, otherwise fall back on exp. For example, args (a) under id 2
		/// runs EvaluateCase2 with XSymbol bound to a, while args () returns exp when exp is a
		/// SymbolAtom.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env2 = null;
			
			// Without a default branch, an unknown closureid leaves env2 null and skips both the
			// case bodies and the fallback.
			switch (closureid)
			{
				case 3: 
					env2 = BindArgumentCase3(args, env, globals);
                    // lbe2 is declared here but visible across the whole switch block, which is
                    // why the later sections only assign it.
                    bool lbe2 = (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!lbe2)
					{
                        result  = EvaluateCase3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					break;
				case 2: 
					env2 = BindArgumentCase2(args, env, globals);
                    lbe2 = (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!lbe2)
					{
                        result  = EvaluateCase2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					break;
				case 1: 
					env2 = BindArgumentCase1(args, env, globals);
                    lbe2 = (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!lbe2)
					{
                        result  = EvaluateCase1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					break;
				case 0: 
					env2 = BindArgumentCase0(args, env, globals);
                    lbe2 = (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!lbe2)
					{
                        result  = EvaluateCase0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					break;
			}
            // This is true only when a binder ran and rejected args; a null env2 from an unknown
            // id does not reach the fallback.
            bool lbe = (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (lbe)
			{
				// Reached through CallXOperatorSymbol, a failed bind yields no results rather than
				// an exception.
				bool lbe5 = (exp == SymbolCatalog.CallXOperatorSymbol);
				if (lbe5)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol exp is returned as the value of the failed call.
					bool lbe6 = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (lbe6)
					{
						result = exp;
					}
					else
					{
						// Non-symbol exp values, including null, raise OutOfTheLanguageException
						// carrying that exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// Returns the case result, the empty stream, the exp symbol, or null for an unknown
			// id.
			return result;
		}
		
		/// <summary>
		/// Copies keep closureid and capture the supplied environment, so the same case runs
		/// against different bindings.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.RuleClosure(closureid, env, null);
		}
		
	}
	
}
