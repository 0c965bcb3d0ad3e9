/*
 * Defines a closure atom that dispatches on an integer id from 0 to 3 to one of four binder and
 * body pairs. A binder succeeds only for a single-element argument list, producing a frame that
 * binds XSymbol to that element; any other list yields the empty stream. apply adjoins a
 * successful frame to the closure's environment and runs the matching body, which calls EwiLog
 * with a crossCons chain of UndeclaredConstantLog and two MigrationConstants values, then applies
 * IdKeyword to a statically cached one-element list. On a failed binding apply returns the empty
 * stream for CallXOperatorSymbol, returns any other symbol unchanged, and throws
 * OutOfTheLanguageException for anything else.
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
	/// Mirrors AltSolutionStreamClosure exactly except for the constants: case 0 uses z1245197 and
	/// m245198, case 1 z1245203 and m245204, case 2 z1245209 and m245210, case 3 z1245217 and
	/// m245218, all sharing z1245119 as the last logged element.
	/// </summary>
	[Serializable()]
	public class SolutionStreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Public and defaulting to 0; apply has cases only for 0 to 3, so any other id yields a
		/// null result.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env is forwarded to ClosureAtom; the globals parameter is dropped.
		/// </summary>
		public SolutionStreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
		base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Returns a one-entry Frame on success and KStream.theEmptyStream otherwise; the env and
		/// globals parameters play no part.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Equivalent to exp != nil and exp.cdr == nil: a list of exactly one element passes,
			// while an empty list or one of two or more elements fails.
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// XSymbol is bound to the car of the list, i.e. the sole argument.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				
				
				return frame;
			}
			else
			{
				
				
				// apply compares against this exact instance, so a different empty stream would
				// not be seen as failure.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs in the adjoined environment, so XSymbol resolves to the caller's argument before
		/// any outer binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The logging call is forced and its value thrown away; only its effect counts, and it
			// happens before the returned IdKeyword call.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245217).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245119).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idRule = env.lookupVariable(SymbolCatalog.IdKeyword);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound occLocal;
			// Lazy initialisation of a static cache: a null field means the list has not been
			// built yet, and after the first build all instances share it.
			if (MigrationConstants.m245218 != null)
				occLocal = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) MigrationConstants.m245218;
			else
			{
				occLocal = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
				 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245217, 
				 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				// Storing the new list here is what lets later calls take the cached branch above.
				MigrationConstants.m245218 = occLocal;
			}
			// Returns the IdKeyword value applied to the cached list (z1245217) with a null exp.
			return idRule.apply(occLocal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Case 2 binder, with the same one-argument rule as BindArgsCase3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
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
		/// Case 2 body: logs with z1245209 and applies IdKeyword to the list cached in m245210.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245209).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245119).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idRule = env.lookupVariable(SymbolCatalog.IdKeyword);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound occLocal;
			if (MigrationConstants.m245210 != null)
				occLocal = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) MigrationConstants.m245210;
			else
			{
				occLocal = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
				 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245209, 
				 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				MigrationConstants.m245210 = occLocal;
			}
			return idRule.apply(occLocal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Case 1 binder; an empty list, or a list of two or more elements, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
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
		/// Case 1 body: logs with z1245203 and applies IdKeyword to the list cached in m245204.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245203).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245119).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idRule = env.lookupVariable(SymbolCatalog.IdKeyword);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound occLocal;
			if (MigrationConstants.m245204 != null)
				occLocal = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) MigrationConstants.m245204;
			else
			{
				occLocal = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
				 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245203, 
				 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				MigrationConstants.m245204 = occLocal;
			}
			return idRule.apply(occLocal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Case 0 binder, which a default-constructed closureid of 0 selects.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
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
		/// Case 0 body: logs with z1245197 and applies IdKeyword to the list cached in m245198.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245197).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245119).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idRule = env.lookupVariable(SymbolCatalog.IdKeyword);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound occLocal;
			if (MigrationConstants.m245198 != null)
				occLocal = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) MigrationConstants.m245198;
			else
			{
				occLocal = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
				 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1245197, 
				 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				MigrationConstants.m245198 = occLocal;
			}
			return idRule.apply(occLocal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// The switch fixes bindings; the body runs only when bindings is a real frame, and the
		/// fallback below runs only when it is the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
				// Unmatched ids leave bindings and result null, and the method returns null
				// without reaching the fallback or the exception.
				switch(this.closureid)
				{
					case 3:
						bindings = this.BindArgsCase3(args, env, globals);
						if (!(object.ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
						{
							// The Frame cast relies on the binder having returned a frame whenever
							// its result is not the empty stream.
							result = this.RunCase3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
						}
						break;

					case 2:
						bindings = this.BindArgsCase2(args, env, globals);
						if (!(object.ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
						{
							result = this.RunCase2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
						}
						break;

					case 1:
						bindings = this.BindArgsCase1(args, env, globals);
						if (!(object.ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
						{
							result = this.RunCase1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
						}
						break;

					case 0:
						bindings = this.BindArgsCase0(args, env, globals);
						if (!(object.ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
						{
							result = this.RunCase0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
						}
						break;
				}
				// Example: args (a b) fails the binder, so the outcome depends only on exp.
				if (object.ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// A reference match on CallXOperatorSymbol yields the empty stream.
					if (object.ReferenceEquals(exp, SymbolCatalog.CallXOperatorSymbol))
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						// A non-matching SymbolAtom is passed back as it came.
						result = exp;
					}
					else
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}

			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps the same closureid and closes over the supplied environment; the globals
		/// argument is null because the constructor never uses it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new SolutionStreamClosure(this.closureid, env, null);
		}
	}
}
