/*
 * Implements a closure atom whose behaviour is chosen by an integer id from 0 to 3, each id
 * pairing an argument binder with a body. apply calls the binder for the current id; the binder
 * accepts only a one-element argument list and returns a frame binding XSymbol to that element, or
 * the empty stream otherwise. On success the frame is adjoined to the closure's environment and
 * the body runs there: it calls the EwiLog value on a crossCons chain of UndeclaredConstantLog and
 * two MigrationConstants entries, then applies the IdKeyword value to a one-element list cached in
 * a static MigrationConstants field. When binding fails, apply falls back on its exp argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq {
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using System;

	/// <summary>
	/// The four Bind/Run pairs differ only in the constants they read: case 0 uses z1245171 and
	/// cache m245172, case 1 z1245177 and m245178, case 2 z1245183 and m245184, case 3 z1245191 and
	/// m245192, and all four share z1245119.
	/// </summary>
	[Serializable()]
	public class AltSolutionStreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Selects which Bind/Run pair apply uses; only 0 to 3 have a case, and any other value
		/// makes apply return null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base class and is what apply
		/// later reads as env.
		/// </summary>
		public AltSolutionStreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
		base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Result is either a Frame, returned as a Flowable, or KStream.theEmptyStream, and apply
		/// tells the two apart by reference. env and globals are not read here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsAltCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp is non-nil and its cdr is nil, i.e. exactly one argument: (a)
			// binds, while () and (a b) both fail.
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Binding onto PairFrame.nil gives a frame whose only entry maps XSymbol to the
				// single argument.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				
				
				return frame;
			}
			else
			{
				
				
				// Returning the shared empty-stream instance is the failure signal apply checks
				// with ReferenceEquals.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// env here is the closure environment with the XSymbol frame adjoined, so every lookup
		/// below sees that binding first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAltCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The value returned by forceAllSolutions is discarded, so this call only matters for
			// what EwiLog does; it must come before the IdKeyword application whose stream is
			// returned.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245191).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245119).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idRule = env.lookupVariable(SymbolCatalog.IdKeyword);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound occLocal;
			// The list is built on the first call and stored in a static field, so every later
			// call, on any instance, reuses the same Compound object.
			if (MigrationConstants.m245192 != null)
				occLocal = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) MigrationConstants.m245192;
			else
			{
				occLocal = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
				 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245191, 
				 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				MigrationConstants.m245192 = occLocal;
			}
			// The result of this case is the IdKeyword value applied to the one-element list
			// (z1245191), with a null exp.
			return idRule.apply(occLocal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Same one-argument check as case 3; see BindArgsAltCase3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsAltCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				
				
				return frame;
			}
			else
			{
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same shape as RunAltCase3, but the logged and returned list use z1245183 and the cache
		/// is m245184.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAltCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245183).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245119).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idRule = env.lookupVariable(SymbolCatalog.IdKeyword);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound occLocal;
			if (MigrationConstants.m245184 != null)
				occLocal = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) MigrationConstants.m245184;
			else
			{
				occLocal = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
				 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245183, 
				 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				MigrationConstants.m245184 = occLocal;
			}
			return idRule.apply(occLocal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Identical binding rule to the other cases: exactly one argument or the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsAltCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				
				
				return frame;
			}
			else
			{
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 1 body: logs with z1245177 and applies IdKeyword to the list cached in m245178.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAltCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245177).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245119).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idRule = env.lookupVariable(SymbolCatalog.IdKeyword);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound occLocal;
			if (MigrationConstants.m245178 != null)
				occLocal = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) MigrationConstants.m245178;
			else
			{
				occLocal = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
				 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245177, 
				 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				MigrationConstants.m245178 = occLocal;
			}
			return idRule.apply(occLocal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Case 0 binder, also the case an instance built with the default closureid uses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsAltCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				
				
				return frame;
			}
			else
			{
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 0 body: logs with z1245171 and applies IdKeyword to the list cached in m245172.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAltCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245171).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245119).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idRule = env.lookupVariable(SymbolCatalog.IdKeyword);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound occLocal;
			if (MigrationConstants.m245172 != null)
				occLocal = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) MigrationConstants.m245172;
			else
			{
				occLocal = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
				 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245171, 
				 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				MigrationConstants.m245172 = occLocal;
			}
			return idRule.apply(occLocal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// env below is the inherited closure environment, since apply has no parameter of that
		/// name. args is the argument list handed to the binder; exp is only read when binding
		/// fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
				// An id outside 0 to 3 matches no case, leaving bindings null; null is not the
				// empty stream, so the fallback below is skipped and null is returned.
				switch(this.closureid)
				{
					case 3:
						bindings = this.BindArgsAltCase3(args, env, globals);
						if (!(object.ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
						{
							// The head of the bindings value is cast to Frame and adjoined to the
							// closure environment, giving the body a scope in which XSymbol is
							// bound.
							result = this.RunAltCase3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
						}
						break;

					case 2:
						bindings = this.BindArgsAltCase2(args, env, globals);
						if (!(object.ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
						{
							result = this.RunAltCase2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
						}
						break;

					case 1:
						bindings = this.BindArgsAltCase1(args, env, globals);
						if (!(object.ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
						{
							result = this.RunAltCase1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
						}
						break;

					case 0:
						bindings = this.BindArgsAltCase0(args, env, globals);
						if (!(object.ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
						{
							result = this.RunAltCase0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
						}
						break;
				}
				// Reached only when the chosen binder rejected args, for example when two
				// arguments were passed.
				if (object.ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Matching CallXOperatorSymbol by reference turns the failure into an empty
					// result instead of an error.
					if (object.ReferenceEquals(exp, SymbolCatalog.CallXOperatorSymbol))
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						// Any other symbol is returned unchanged as the result.
						result = exp;
					}
					else
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}

			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps the same closureid but closes over the given environment; null globals is
		/// harmless because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new AltSolutionStreamClosure(this.closureid, env, null);
		}
	}
}
