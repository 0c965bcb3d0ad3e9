/*
 * Defines two serializable closure atoms, RelationClosure and SearchClosure, which share one
 * shape. The closureid given at construction selects one of four Bind/Continue method pairs inside
 * apply. The Bind method accepts only a one-element argument list and returns a frame binding
 * XSymbol to that element, or theEmptyStream for any other length. apply extends the captured env
 * with that frame and passes it to the matching Continue method. That method forces a call through
 * the procedure bound to EwiLog, then applies the procedure bound to IdKeyword to a one-element
 * list cached lazily in a static MigrationConstants field, which every instance shares.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq {

/// <summary>
/// Serializable so that closureid travels with an instance when it is serialized; getcopy is how a
/// copy is tied to another environment.
/// </summary>
[System.Serializable]
public class RelationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

	/// <summary>
	/// Serves closureid 3 and checks the arguments against a one-parameter pattern; env and globals
	/// are not read. A list of exactly one element yields a frame binding XSymbol to that element,
	/// and any other list yields theEmptyStream, the no-match signal that apply tests for. For
	/// example, (7) gives a frame with XSymbol bound to 7, while () and (7 8) both give
	/// theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Starts from the empty PairFrame, so the returned frame holds only the one binding added
		// below.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
 		// flag15 is true when the list is empty or has a second element, and false only for
 		// exactly one element. Because the nil test comes first, exp.cdr is never read on the
 		// empty list.
 		bool flag15 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!flag15) {
		// exp.car is the single argument. addBinding's result is assigned back and returned, and
		// apply later takes its head as the frame to adjoin.
		newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
		return newFrame;
		} else {
		// A wrong argument count is reported through the shared empty stream rather than an
		// exception, so apply decides the fallback.
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		}
	}
	/// <summary>
	/// Body for closureid 3, run against an environment that already holds the XSymbol binding. It
	/// makes two calls in a fixed order: one through the EwiLog procedure, whose solutions are
	/// forced and discarded, and then one through IdKeyword, whose result becomes the return value.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Applies the EwiLog procedure to a list built by chained crossCons calls from the value
		// bound to UndeclaredConstantLog, m244796 and z1244567, ending in Compound.nil, with a
		// null exp. forceAllSolutions drives that call to completion before IdKeyword is looked
		// up, and the result is dropped, so only its effects matter. Every Continue method in this
		// file passes z1244567 in this same position.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244796).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244567).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
		{
		// IdKeyword is resolved in the same extended env that EwiLog was looked up in.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = env.lookupVariable(SymbolCatalog.IdKeyword);
		// Builds the argument list (m244796) the first time any instance reaches here. Later
		// calls, from this or any other instance, reuse that same Compound from the static field.
		if (MigrationConstants.z1244797 == null) {
			MigrationConstants.z1244797 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244796, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		// Whatever the IdKeyword procedure yields for that cached list, with a null exp, is
		// returned from apply unchanged.
		return retVal.apply(MigrationConstants.z1244797, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
	}
	/// <summary>
	/// Same one-element test as BindFirstArgument, serving closureid 2: (x) binds XSymbol to x, and
	/// any other length gives theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
 		// For (a b), exp is not nil and exp.cdr is (b), so flag16 is true and no binding is made.
 		bool flag16 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!flag16) {
		newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
		return newFrame;
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		}

	}
	/// <summary>
	/// Body for closureid 2, with the same call order as ContinueFirstArgument. Both the EwiLog
	/// list and the IdKeyword argument use m244788, and the cached list lives in z1244789.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSecondArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The EwiLog call is forced before the IdKeyword lookup, so its effects have already
		// happened even if the later call fails.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244788).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244567).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
		{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = env.lookupVariable(SymbolCatalog.IdKeyword);
		// Each branch keeps its own cached list. This one wraps m244788, is null until the first
		// call and is filled once.
		if (MigrationConstants.z1244789 == null) {
			MigrationConstants.z1244789 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244788, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		return retVal.apply(MigrationConstants.z1244789, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
	}
	/// <summary>
	/// One-element binder for closureid 1, identical in logic to the other Bind methods.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
 		// True for () or for any list with two or more elements, in which case theEmptyStream is
 		// returned.
 		bool flag17 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!flag17) {
		newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
		return newFrame;
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		}

	}
	/// <summary>
	/// Body for closureid 1. It logs through EwiLog with m244782 and then applies IdKeyword to the
	/// list cached in z1244783.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueThirdArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		env.lookupVariable(SymbolCatalog.EwiLog).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244782).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244567).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
		{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = env.lookupVariable(SymbolCatalog.IdKeyword);
		// Lazy one-time construction of the (m244782) list, shared by all RelationClosure
		// instances with closureid 1.
		if (MigrationConstants.z1244783 == null) {
			MigrationConstants.z1244783 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244782, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		return retVal.apply(MigrationConstants.z1244783, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
	}
	/// <summary>
	/// Binder for closureid 0, which is also the field's initial value before the constructor
	/// assigns cid.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
 		// Same test: a single-element list such as (q) passes, and the flag is false only then.
 		bool flag18 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!flag18) {
		newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
		return newFrame;
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		}

	}
	/// <summary>
	/// Body for closureid 0. It follows the same sequence using m244776, with the cached list in
	/// z1244777.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFourthArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		env.lookupVariable(SymbolCatalog.EwiLog).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244776).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244567).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
		{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = env.lookupVariable(SymbolCatalog.IdKeyword);
		// Filled on first use; after that the static field is returned directly without
		// allocating.
		if (MigrationConstants.z1244777 == null) {
			MigrationConstants.z1244777 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244776, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		return retVal.apply(MigrationConstants.z1244777, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
	}

	/// <summary>
	/// Selects the branch in apply: 3, 2, 1 and 0 map to the First, Second, Third and Fourth pairs.
	/// A value outside 0–3 matches no case.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Passes env to the ClosureAtom base, where apply reads it as env. The globals parameter is
	/// not stored, which is why getcopy can pass null.
	/// </summary>
	public RelationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Runs when the closure is called. The switch picks the Bind method for closureid, and only a
	/// non-empty result lets the Continue method run in env adjoined with the bound frame's head.
	/// If binding failed, exp decides the result: the exact CallXOperatorSymbol object gives
	/// theEmptyStream, any other SymbolAtom is returned as is, and anything else throws. With an
	/// unmatched closureid both locals stay null, so neither path runs and null is returned.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable newClosure = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFrame = null;
		switch (closureid) {
		case 3 :
			newFrame = BindFirstArgument(args, env, globals);
			// Reference comparison with the one empty-stream instance, which is exactly the object
			// the Bind methods return on a count mismatch.
			if (newFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// getHead on the returned frame is cast through object to Frame, and env.adjoin
				// uses it to build the environment that the Continue body sees.
				newClosure = ContinueFirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead()), globals);
			}
			break;
		case 2 :
			newFrame = BindSecondArgument(args, env, globals);
			if (newFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				newClosure = ContinueSecondArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead()), globals);
			}
			break;
		case 1 :
			newFrame = BindThirdArgument(args, env, globals);
			if (newFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				newClosure = ContinueThirdArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead()), globals);
			}
			break;
		case 0 :
			newFrame = BindFourthArgument(args, env, globals);
			if (newFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				newClosure = ContinueFourthArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead()), globals);
			}
			break;
		}
		// Reached with theEmptyStream only after a failed bind. A null newFrame from an unmatched
		// closureid skips this block.
		if (newFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
 		// The object casts make this an identity check, so only that exact CallXOperatorSymbol
 		// instance qualifies.
 		bool flag19 = (object)exp == (object)SymbolCatalog.CallXOperatorSymbol;
		if (flag19) {
			newClosure = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		} else {
 		// Any other symbol is passed back as the result. For example, two arguments with a symbol
 		// exp return that symbol.
 		bool flag20 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
		if (flag20) {
			newClosure = exp;
		} else {
		// A failed bind with a non-symbol exp, including a null one, ends evaluation with this
		// exception.
		throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}
		}
		}
		return newClosure;
	}

	/// <summary>
	/// Creates a new closure with the same closureid bound to the given environment. The branch
	/// stays fixed while lookups go through the new env.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new RelationClosure(this.closureid, env, null);
	}

}
/// <summary>
/// Second closure type with the same dispatch, binding and fallback rules as RelationClosure; only
/// the Option methods and their constants differ.
/// </summary>
[System.Serializable]
public class SearchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

	/// <summary>
	/// Binder for closureid 3: exactly one argument gives a frame with XSymbol bound to it, and
	/// otherwise theEmptyStream is returned.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOption(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
 		// For a nil exp the conditional yields true without touching exp.cdr.
 		bool flag21 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!flag21) {
		newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
		return newFrame;
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		}
	}
	/// <summary>
	/// Body for closureid 3. It forces the EwiLog call built with m244770, then returns the
	/// IdKeyword result for the list cached in z1244771.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFirstOption(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		env.lookupVariable(SymbolCatalog.EwiLog).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244770).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244567).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
		{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = env.lookupVariable(SymbolCatalog.IdKeyword);
		// Built once, then shared by every SearchClosure instance with closureid 3.
		if (MigrationConstants.z1244771 == null) {
			MigrationConstants.z1244771 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244770, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		return retVal.apply(MigrationConstants.z1244771, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
	}
	/// <summary>
	/// Binder for closureid 2, with the same single-argument rule.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOption(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
 		bool flag22 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!flag22) {
		newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
		return newFrame;
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		}

	}
	/// <summary>
	/// Body for closureid 2, using m244762 and the cache z1244763 in the usual order: EwiLog first,
	/// then IdKeyword.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSecondOption(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		env.lookupVariable(SymbolCatalog.EwiLog).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244762).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244567).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
		{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = env.lookupVariable(SymbolCatalog.IdKeyword);
		// Lazy fill of the (m244762) list on first use.
		if (MigrationConstants.z1244763 == null) {
			MigrationConstants.z1244763 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244762, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		return retVal.apply(MigrationConstants.z1244763, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
	}
	/// <summary>
	/// Binder for closureid 1: (v) binds XSymbol to v, while () or (v w) gives theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdOption(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
 		bool flag23 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!flag23) {
		newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
		return newFrame;
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		}

	}
	/// <summary>
	/// Body for closureid 1, using m244756 and z1244757.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueThirdOption(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		env.lookupVariable(SymbolCatalog.EwiLog).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244756).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244567).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
		{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = env.lookupVariable(SymbolCatalog.IdKeyword);
		// Created on first call only; subsequent calls reuse this Compound.
		if (MigrationConstants.z1244757 == null) {
			MigrationConstants.z1244757 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244756, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		return retVal.apply(MigrationConstants.z1244757, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
	}
	/// <summary>
	/// Binder for closureid 0, the field's initial value.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthOption(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
 		bool flag24 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!flag24) {
		newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
		return newFrame;
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		}

	}
	/// <summary>
	/// Body for closureid 0, using m244750 and z1244751, with the forced EwiLog call before the
	/// returned IdKeyword call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFourthOption(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		env.lookupVariable(SymbolCatalog.EwiLog).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244750).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1244567).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
		{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = env.lookupVariable(SymbolCatalog.IdKeyword);
		// Static cache for the (m244750) list, populated on first use.
		if (MigrationConstants.z1244751 == null) {
			MigrationConstants.z1244751 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.m244750, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		return retVal.apply(MigrationConstants.z1244751, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
	}

	/// <summary>
	/// Same 3-to-0 branch mapping as RelationClosure.closureid, here over the Option pairs.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Only env reaches the base, and globals is ignored.
	/// </summary>
	public SearchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Dispatches exactly as RelationClosure.apply. A single-argument call runs the chosen Option
	/// body, and other counts fall back on exp.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable newClosure = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFrame = null;
		switch (closureid) {
		case 3 :
			newFrame = BindFirstOption(args, env, globals);
			if (newFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// The body receives env adjoined with the head of the frame returned by the Bind
				// method.
				newClosure = ContinueFirstOption(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead()), globals);
			}
			break;
		case 2 :
			newFrame = BindSecondOption(args, env, globals);
			if (newFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				newClosure = ContinueSecondOption(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead()), globals);
			}
			break;
		case 1 :
			newFrame = BindThirdOption(args, env, globals);
			if (newFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				newClosure = ContinueThirdOption(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead()), globals);
			}
			break;
		case 0 :
			newFrame = BindFourthOption(args, env, globals);
			if (newFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				newClosure = ContinueFourthOption(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newFrame.getHead()), globals);
			}
			break;
		}
		// Handles only a failed bind; an unknown closureid leaves newFrame null and returns null.
		if (newFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
 		// Reference identity with CallXOperatorSymbol yields the empty stream instead of a value.
 		bool flag25 = (object)exp == (object)SymbolCatalog.CallXOperatorSymbol;
		if (flag25) {
			newClosure = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		} else {
 		// Any other SymbolAtom passed as exp becomes the result itself.
 		bool flag26 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
		if (flag26) {
			newClosure = exp;
		} else {
		// A non-symbol exp after a failed bind cannot be handled here, so evaluation stops with
		// this exception.
		throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}
		}
		}
		return newClosure;
	}

	/// <summary>
	/// Copies only closureid onto a closure that captures the given env; globals is not needed by
	/// the constructor.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new SearchClosure(this.closureid, env, null);
	}

}
}
