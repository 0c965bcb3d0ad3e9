/*
 * Rewrites a single argument term into a new call term. One of four bodies runs, chosen by
 * closureid. apply binds the one argument under SymbolCatalog.Expression, and the chosen body
 * tests that term against fixed shapes built from WfeHelper functor checks. The first shape that
 * fits decides which Funcall term is built; if none fits, the body returns Compound.nil. Each
 * matcher returns a frame on success or KStream.theEmptyStream on failure, and steps that can give
 * several frames pass their continuation to interleave or flatmap with a numeric label. call maps
 * each label back to the method that resumes the search with the saved state, and each body
 * adjoins only the head of a match stream before building its result.
 */
using System;
using Zenletia.VBUpgrade.SpecialForms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.SpecialForms
{
/// <summary>
/// Serializable closure atom whose four bodies live on one instance; closureid, set at
/// construction, picks the body apply runs, and getcopy keeps that id when rebinding to another
/// environment.
/// </summary>
[Serializable()]
	public class AmbClosure2:ClosureAtom
	{
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base class, and cid becomes
		/// closureid.
		/// </summary>
		public AmbClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Selects the body apply runs: 3 for ReadArgumentFrame, 2 for ReadSingleFrame, 1 for
		/// ReadSingleOperandFrame and 0 for ReadSingleBinding. The field initializer runs before
		/// the constructor body, so the constructor's value is the one kept.
		/// </summary>
		public int closureid = 0;
	
		/// <summary>
		/// Arity check for closureid 3. For args (a) it returns a frame binding Expression to a;
		/// for () or (a b) it returns the empty stream, which apply treats as an arity mismatch.
		/// </summary>
		public Flowable ReadArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The test reads as "list is not empty and has no second element", that is, exactly
			// one item.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression,(Flowable)exp.car));
				return cframe/*--single output case--*/;
			}
			return  KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Body for closureid 3; env already holds the Expression binding from ReadArgumentFrame.
		/// </summary>
		public Flowable ExecuteArgumentBody(Environment env, Globals globals)
		{
#region INLINED
			return EvaluateOperands(env, globals);
#endregion
 }
		/// <summary>
		/// Looks up the Expression term and tests it with InterleaveFirstChoice, which binds Expr
		/// either from (AmpParamList e) or from an AmpCall form carrying such a list. On a match
		/// TryNextChoice builds the result in the extended environment; otherwise Compound.nil is
		/// returned.
		/// </summary>
		public Flowable EvaluateOperands(Environment env, Globals globals)
		{
			Sexp term = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			// Only the head of the interleaved stream is adjoined, so at most one solution shapes
			// the result here.
			if (!((matchresult = InterleaveFirstChoice(term, cframe, env, globals)) == KStream.theEmptyStream)){
				env = env.adjoin((Frame)matchresult.getHead());
				return TryNextChoice(env, globals);/*--single output case--*/
			}else {
				matchresult = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Chooses between two result terms for the value bound to Expr. A term obtained through
		/// the symbol table is tested by TryOperandsStream, and any frame leads to EmitSizeOfCall.
		/// With no frame, a Funcall to the CachedLists.VbLen identifier is built, with Expr forced
		/// to the AmpString type.
		/// </summary>
		public Flowable TryNextChoice(Environment env, Globals globals)
		{
			// Applies the callable returned by MUtils.the_sexecuting for GetTypeSymbol and the
			// SymbolTableVar value to the one-element list holding Expr, and keeps the head of the
			// answer as the term to test.
			Sexp crtupleterm = MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol,env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(Compound.nil), null, globals).getHead();
			Flowable ansterm = null;
			Frame cframe = PairFrame.nil;
			// A frame from either the direct type check or the deferred struct query is enough to
			// pick EmitSizeOfCall.
			if (!((ansterm = TryOperandsStream(crtupleterm, cframe, env, globals)) == KStream.theEmptyStream)){
				env = env.adjoin((Frame)ansterm.getHead());
				return EmitSizeOfCall(env, globals);/*--single output case--*/
			}else {
				// No frame matched, so PairFrame.nil stands in as the match result before the
				// fallback term is built from Expr alone.
				ansterm = PairFrame.nil;
				env = env.adjoin((Frame)ansterm.getHead());
				// CompoundSlot6 is filled with ?? on first use and reused afterwards, so every
				// call shares one cached list object; the single argument is ForceType applied to
				// AmpString's result followed by Expr.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot6 ?? (CachedLists.CompoundSlot6 = new Compound(CachedLists.VbLen, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);/*--single output case--*/
			}
		}
		/// <summary>
		/// Builds the result for a term that passed CheckIsType or the IsAStructQuery test. A
		/// LogDifferentBehaviorEwi call for CachedLists.Len runs first, then a Funcall to the
		/// CachedLists.SizeOfMarshal identifier is returned, wrapping ArrowRes applied to Expr.
		/// </summary>
		public Flowable EmitSizeOfCall(Environment env, Globals globals)
		{
			// The return value is discarded; forceAllSolutions drives the stream to its end so the
			// logging call runs before the result term is built.
			env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi).apply(CachedLists.CompoundSlot8 ?? (CachedLists.CompoundSlot8 = new Compound(CachedLists.Len, Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot7 ?? (CachedLists.CompoundSlot7 = new Compound(CachedLists.SizeOfMarshal, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);/*--single output case--*/
		}
		/// <summary>
		/// Offers two alternatives for the same term. CheckIsType answers at once, while the
		/// GenericPromise with label 13 defers TryOperandsNow until the interleaved stream needs
		/// more frames. inf_ret is the frame that deferred branch starts from.
		/// </summary>
		public Flowable TryOperandsStream(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame inf_ret = cframe;
			Flowable base_ret = null;
			base_ret = CheckIsType(exp, cframe, env, globals);
			Flowable sm = base_ret;
			return sm.interleave(new GenericPromise(this, 13, new object[] { exp, inf_ret, env, globals }));/*--multi-output case for call state --*/
		}
		/// <summary>
		/// Deferred branch behind label 13: it binds TypeSymbol to the term, then keeps that frame
		/// only if the IsAStructQuery test does not answer FALSE.
		/// </summary>
		public Flowable TryOperandsNow(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			#region INLINED
			return ContinueWithMatch(BindExpression(exp, cframe, env, globals), env, globals);
			#endregion
 }
		/// <summary>
		/// Passes the incoming frame through unchanged when AMHelper.isType reports the term as
		/// VbNumericType, adding no bindings; any other term gives the empty stream.
		/// </summary>
		public Flowable CheckIsType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolCatalog.VbNumericType, exp, env, globals)){
				return KStream.theEmptyStream/*--empty case--*/;
			}
			return cframe/*--single output case--*/;
		}
		/// <summary>
		/// Filters one frame by the ResolveTail test. An empty answer drops the frame, and a single
		/// answer keeps it unless the answer is Globals.FALSE. With several answers, label 12 keeps
		/// the frame once for each answer that is not FALSE; two such answers plus one FALSE answer
		/// yield the frame twice.
		/// </summary>
		public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable i;
			// An upstream failure passes straight through without running the test.
			if (matchresult == KStream.theEmptyStream){
				return KStream.theEmptyStream/*--empty case--*/;
			}else {
				i = null;
				// The test runs in env extended by the frame, so ResolveTail can see the
				// TypeSymbol binding added by BindExpression.
				i = ResolveTail(env.adjoin((Frame)matchresult), globals);
				if (i == KStream.theEmptyStream){
					i = KStream.theEmptyStream/*--empty case--*/;
				}else if (i.isSingletonStream()){
					if (!(i == Globals.FALSE)){
						i = matchresult/*--single output case--*/;
					}else {
						i = KStream.theEmptyStream/*--empty case--*/;
					}
				}else {
					// The frame is saved in state so that call can return it for each accepted
					// answer.
					return i.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));/*--multi-output case for getSingleton state --*/
				}
			}
			return i;/*--single output case--*/
		}
		/// <summary>
		/// Applies the IsAStructQuery callable to the one-element list holding TypeSymbol's value,
		/// so TypeSymbol must already be bound in env.
		/// </summary>
		public Flowable ResolveTail(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsAStructQuery).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Compound.nil), null, globals);/*--single output case--*/
		}
		/// <summary>
		/// Adds the TypeSymbol binding to the given frame and returns the extended frame as a
		/// one-frame result; it never fails.
		/// </summary>
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol,(Flowable)exp));
			return cframe/*--single output case--*/;
		}
		/// <summary>
		/// Matches (AmpParamList e) directly through ParseBindingForm and defers the AmpCall form
		/// through label 11 (TryFirstGoal). Both routes bind Expr, and their frames are merged with
		/// interleave.
		/// </summary>
		public Flowable InterleaveFirstChoice(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame inf_ret = cframe;
			Flowable base_ret = null;
			base_ret = ParseBindingForm(exp, cframe, env, globals);
			Flowable sm = base_ret;
			return sm.interleave(new GenericPromise(this, 11, new object[] { exp, inf_ret, env, globals }));/*--multi-output case for call state --*/
		}
		/// <summary>
		/// Deferred branch behind label 11.
		/// </summary>
		public Flowable TryFirstGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			#region INLINED
			return TryParsedFunctor(exp, cframe, env, globals);
			#endregion
 }
		/// <summary>
		/// Accepts only terms that WfeHelper.wfeFunctorCheckExpression recognises with functor
		/// AmpCall; the operands after the functor go to MatchRemainingArgs.
		/// </summary>
		public Flowable TryParsedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null){
				return MatchRemainingArgs(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Expects the AmpCall operands as (first second rest...). The first is skipped unseen, the
		/// second must be (AmpParamList e) with one operand, and rest is accepted by ExpandSequence
		/// through label 10 for each frame. Example: operands (f (AmpParamList x) y z) bind Expr to
		/// x and accept y and z.
		/// </summary>
		public Flowable MatchRemainingArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With no operands at all there is nothing to skip, so the match fails.
			if (!(exp == Compound.nil)){
				exp = exp.cdr;
			}else {
				return KStream.theEmptyStream/*--empty case--*/;
			}
			// Only one operand means no parameter-list operand is present, which also fails.
			if (!(exp == Compound.nil)){
				return ParseFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));/*--multi-output case for getSingleton state --*/
			}else {
				return KStream.theEmptyStream/*--empty case--*/;
			}
		}
		/// <summary>
		/// Starts the walk over the trailing operands; the list is passed both as the cursor and as
		/// the segment start.
		/// </summary>
		public Flowable ExpandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SearchSequence(exp, exp, cframe, env, globals);/*--single output case--*/
		}
		/// <summary>
		/// Walks the list one item at a time, threading the frame while each item yields a single
		/// frame. A result with several frames sends the rest of the list to label 9 once per
		/// frame. A failing item reaches FinishSequence with a non-nil list, which gives the empty
		/// stream.
		/// </summary>
		public Flowable SearchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			Frame mframe = cframe;
			while (!(exp == Compound.nil)){
				if (!((matchresult = MatchElement(exp.car, mframe, env, globals)) == KStream.theEmptyStream)){
					exp = exp.cdr;
					// The single-frame case stays in the loop, which avoids building a
					// continuation for each item.
					if (matchresult.isSingletonStream()){
						mframe = (Frame)matchresult.getHead();
					}else {
						// exp has already moved past the matched item, so each resumed walk starts
						// at the next one.
						return matchresult.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, iseg, env, globals }));/*--multi-output case for getSingleton state --*/
					}
				}else {
					return FinishSequence(exp, cframe, env, globals);/*--single output case--*/
				}
			}
			return FinishSequence(exp, cframe, env, globals);/*--single output case--*/
		}
		/// <summary>
		/// Every item matches and the frame is returned unchanged, so SearchSequence accepts any
		/// number of trailing operands, including none.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
#region INLINED
			return cframe;
#endregion
 }
		/// <summary>
		/// Succeeds only when the whole list has been consumed.
		/// </summary>
		public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil){
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// The second AmpCall operand must be an AmpParamList form; its operands go to
		/// BindSingleOperand.
		/// </summary>
		public Flowable ParseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null){
				return BindSingleOperand(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Binds Expr only when the parameter list has exactly one operand; zero or several
		/// operands fail.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr,(Flowable)exp.car));
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Direct form for closureid 3: (AmpParamList e) binds Expr to e through BindFirstOperand.
		/// </summary>
		public Flowable ParseBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null){
				return BindFirstOperand(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Same one-operand rule as BindSingleOperand, applied to the direct form.
		/// </summary>
		public Flowable BindFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr,(Flowable)exp.car));
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Arity check for closureid 2, with the same one-argument rule as ReadArgumentFrame.
		/// </summary>
		public Flowable ReadSingleFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression,(Flowable)exp.car));
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Body for closureid 2; Expression is already bound.
		/// </summary>
		public Flowable ExecuteAlternativeBody(Environment env, Globals globals)
		{
#region INLINED
			return EvaluateBranches(env, globals);
#endregion
 }
		/// <summary>
		/// Tries three rule shapes in order and builds a term for the first that fits. (AmpDot x
		/// y), or an AmpParamList made only of bare (AmpDefaultValue) items, gives a Funcall to the
		/// CachedLists.VbRnd identifier with no arguments. Any other AmpParamList gives that call
		/// with one nested argument built from Args. Order matters: an empty (AmpParamList) is
		/// taken by the second shape.
		/// </summary>
		public Flowable EvaluateBranches(Environment env, Globals globals)
		{
			Sexp rule = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			if (!((matchresult = ParseFirstFunctor(rule, cframe, env, globals)) == KStream.theEmptyStream)){
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot9 ?? (CachedLists.CompoundSlot9 = new Compound(CachedLists.VbRnd, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);/*--single output case--*/
			}else if (!((matchresult = ParseSegmentFunctor(rule, cframe, env, globals)) == KStream.theEmptyStream)){
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot9 ?? (CachedLists.CompoundSlot9 = new Compound(CachedLists.VbRnd, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);/*--single output case--*/
			}else if (!((matchresult = ParseTailFunctor(rule, cframe, env, globals)) == KStream.theEmptyStream)){
				env = env.adjoin((Frame)matchresult.getHead());
				// The only argument of the VbRnd call is a Funcall to CachedLists.CSngName, whose
				// argument is ForceType applied to AmpDouble's result combined with Args. Args is
				// combined by crossAppend rather than crossCons because it holds a SegmentAtom
				// over the whole operand list.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot9 ?? (CachedLists.CompoundSlot9 = new Compound(CachedLists.VbRnd, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot88 ?? (CachedLists.CompoundSlot88 = new Compound(CachedLists.CSngName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Args).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);/*--single output case--*/
			}else {
				matchresult = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Third shape: any AmpParamList, whatever its operands.
		/// </summary>
		public Flowable ParseTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null){
				return MatchTailSequence(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Passes the operand list both as the cursor and as the segment start.
		/// </summary>
		public Flowable MatchTailSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BuildSegmentFrame(exp, exp, cframe, env, globals);/*--single output case--*/
		}
		/// <summary>
		/// Binds Args to a SegmentAtom that runs from exp up to Compound.nil, covering every
		/// operand; this step never fails.
		/// </summary>
		public Flowable BuildSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Args,(Flowable)new SegmentAtom(exp, Compound.nil)));
			return cframe/*--single output case--*/;
		}
		/// <summary>
		/// Second shape: an AmpParamList whose every operand is a bare AmpDefaultValue form.
		/// </summary>
		public Flowable ParseSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null){
				return MatchSegmentTail(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SearchSegmentSequence(exp, exp, cframe, env, globals);/*--single output case--*/
		}
		/// <summary>
		/// Same walk as SearchSequence, except that each item is checked by ParseFunctorCheck and
		/// multi-frame results resume through label 8.
		/// </summary>
		public Flowable SearchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			Frame mframe = cframe;
			// An empty operand list skips the loop and succeeds at once, which is why
			// (AmpParamList) matches here.
			while (!(exp == Compound.nil)){
				if (!((matchresult = MatchSegmentElement(exp.car, mframe, env, globals)) == KStream.theEmptyStream)){
					exp = exp.cdr;
					if (matchresult.isSingletonStream()){
						mframe = (Frame)matchresult.getHead();
					}else {
						return matchresult.flatmap(new GenericInternalFunction(this, 8, new object[] { exp, iseg, env, globals }));/*--multi-output case for getSingleton state --*/
					}
				}else {
					return FinishSegmentSequence(exp, cframe, env, globals);/*--single output case--*/
				}
			}
			return FinishSegmentSequence(exp, cframe, env, globals);/*--single output case--*/
		}
		/// <summary>
		/// Each item of the parameter list must pass ParseFunctorCheck.
		/// </summary>
		public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
#region INLINED
			return ParseFunctorCheck(exp, cframe, env, globals);
#endregion
 }
		public Flowable FinishSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil){
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// An item matches only if it is an AmpDefaultValue form with no operands, which
		/// MatchEmptyTail checks.
		/// </summary>
		public Flowable ParseFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null){
				return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Any operand after AmpDefaultValue rejects the item.
		/// </summary>
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil){
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// First shape: AmpDot with exactly two operands, bound to X and Y by BindTwoOperands.
		/// </summary>
		public Flowable ParseFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null){
				return BindTwoOperands(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length() counts the operands, so (AmpDot a) and (AmpDot a b c) both fail.
			if (exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Y,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Arity check for closureid 1, with the same one-argument rule as ReadArgumentFrame.
		/// </summary>
		public Flowable ReadSingleOperandFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression,(Flowable)exp.car));
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Body for closureid 1; Expression is already bound.
		/// </summary>
		public Flowable ExecuteOperandBody(Environment env, Globals globals)
		{
#region INLINED
			return EvaluateMainCondition(env, globals);
#endregion
 }
		/// <summary>
		/// Tries shapes in order. An AmpParamList of only bare AmpDefaultValue items, or an AmpCall
		/// whose second operand is one, gives a no-argument Funcall to CachedLists.VbRandomize. An
		/// AmpParamList with one other operand passes it, forced to AmpDouble, as the only
		/// argument; anything else gives Compound.nil. (AmpParamList (AmpDefaultValue)) takes the
		/// first branch, (AmpParamList 5) the second.
		/// </summary>
		public Flowable EvaluateMainCondition(Environment env, Globals globals)
		{
			Sexp term = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			if (!((matchresult = TryAlternativeFrames(term, cframe, env, globals)) == KStream.theEmptyStream)){
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot10 ?? (CachedLists.CompoundSlot10 = new Compound(CachedLists.VbRandomize, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);/*--single output case--*/
			}else if (!((matchresult = ParseSecondFunctor(term, cframe, env, globals)) == KStream.theEmptyStream)){
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot10 ?? (CachedLists.CompoundSlot10 = new Compound(CachedLists.VbRandomize, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Num).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);/*--single output case--*/
			}else if (!((matchresult = ReturnCurrentFrame(term, PairFrame.nil, env, globals)) == KStream.theEmptyStream)){
				return Compound.nil;
			}else {
				matchresult = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable ReturnCurrentFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
#region INLINED
			return cframe;
#endregion
 }
		/// <summary>
		/// AmpParamList with exactly one operand, which BindOneOperand binds to Num.
		/// </summary>
		public Flowable ParseSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null){
				return BindOneOperand(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// One operand binds Num; zero or several fail.
		/// </summary>
		public Flowable BindOneOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Num,(Flowable)exp.car));
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Runs the direct form from ParseMatchFunctor and interleaves it with the AmpCall form
		/// deferred through label 7 (ParseOperandChecks). Neither route adds bindings, so only
		/// whether a frame exists matters to EvaluateMainCondition.
		/// </summary>
		public Flowable TryAlternativeFrames(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame inf_ret = cframe;
			Flowable base_ret = null;
			base_ret = ParseMatchFunctor(exp, cframe, env, globals);
			Flowable sm = base_ret;
			return sm.interleave(new GenericPromise(this, 7, new object[] { exp, inf_ret, env, globals }));/*--multi-output case for call state --*/
		}
		/// <summary>
		/// Deferred branch behind label 7.
		/// </summary>
		public Flowable ParseOperandChecks(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			#region INLINED
			return ParseOperandFunctor(exp, cframe, env, globals);
			#endregion
 }
		/// <summary>
		/// Accepts only AmpCall forms; their operands go to MatchOperandTail.
		/// </summary>
		public Flowable ParseOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null){
				return MatchOperandTail(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Same operand layout as MatchRemainingArgs: the first operand is skipped, the second is
		/// matched by ParseOperandElement, and label 6 accepts whatever follows. Fewer than two
		/// operands fail.
		/// </summary>
		public Flowable MatchOperandTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil)){
				exp = exp.cdr;
			}else {
				return KStream.theEmptyStream/*--empty case--*/;
			}
			if (!(exp == Compound.nil)){
				return ParseOperandElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));/*--multi-output case for getSingleton state --*/
			}else {
				return KStream.theEmptyStream/*--empty case--*/;
			}
		}
		/// <summary>
		/// Starts the walk over the operands that follow the parameter list.
		/// </summary>
		public Flowable ParseOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SearchOperandSequence(exp, exp, cframe, env, globals);/*--single output case--*/
		}
		/// <summary>
		/// Walks the trailing AmpCall operands; MatchOperandElement accepts each one, and
		/// multi-frame results resume through label 5.
		/// </summary>
		public Flowable SearchOperandSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			Frame mframe = cframe;
			while (!(exp == Compound.nil)){
				if (!((matchresult = MatchOperandElement(exp.car, mframe, env, globals)) == KStream.theEmptyStream)){
					exp = exp.cdr;
					if (matchresult.isSingletonStream()){
						mframe = (Frame)matchresult.getHead();
					}else {
						return matchresult.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, iseg, env, globals }));/*--multi-output case for getSingleton state --*/
					}
				}else {
					return FinishOperandSequence(exp, cframe, env, globals);/*--single output case--*/
				}
			}
			return FinishOperandSequence(exp, cframe, env, globals);/*--single output case--*/
		}
		/// <summary>
		/// Accepts any item and returns the frame unchanged.
		/// </summary>
		public Flowable MatchOperandElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
#region INLINED
			return cframe;
#endregion
 }
		public Flowable FinishOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil){
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// The second AmpCall operand must be an AmpParamList whose items are all bare
		/// AmpDefaultValue forms.
		/// </summary>
		public Flowable ParseOperandElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null){
				return ExpandMatchSequence(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		public Flowable ExpandMatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SearchMatchSequence(exp, exp, cframe, env, globals);/*--single output case--*/
		}
		/// <summary>
		/// Checks each parameter-list item with ParseMatchOperand; multi-frame results resume
		/// through label 4, and a failing item makes FinishMatchSequence return the empty stream.
		/// </summary>
		public Flowable SearchMatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			Frame mframe = cframe;
			while (!(exp == Compound.nil)){
				if (!((matchresult = MatchOperandSingle(exp.car, mframe, env, globals)) == KStream.theEmptyStream)){
					exp = exp.cdr;
					if (matchresult.isSingletonStream()){
						mframe = (Frame)matchresult.getHead();
					}else {
						return matchresult.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));/*--multi-output case for getSingleton state --*/
					}
				}else {
					return FinishMatchSequence(exp, cframe, env, globals);/*--single output case--*/
				}
			}
			return FinishMatchSequence(exp, cframe, env, globals);/*--single output case--*/
		}
		/// <summary>
		/// Each item must pass ParseMatchOperand.
		/// </summary>
		public Flowable MatchOperandSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
#region INLINED
			return ParseMatchOperand(exp, cframe, env, globals);
#endregion
 }
		public Flowable FinishMatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil){
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// An item must be an AmpDefaultValue form with no operands.
		/// </summary>
		public Flowable ParseMatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null){
				return CheckMatchEmpty(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Any operand after AmpDefaultValue rejects the item.
		/// </summary>
		public Flowable CheckMatchEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil){
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Direct form for closureid 1: an AmpParamList whose items are all bare AmpDefaultValue
		/// forms, checked by SearchMatchTail. The empty list also matches.
		/// </summary>
		public Flowable ParseMatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null){
				return ParseMatchTail(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		public Flowable ParseMatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SearchMatchTail(exp, exp, cframe, env, globals);/*--single output case--*/
		}
		/// <summary>
		/// Same walk as SearchMatchSequence, resuming through label 3.
		/// </summary>
		public Flowable SearchMatchTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			Frame mframe = cframe;
			while (!(exp == Compound.nil)){
				if (!((matchresult = MatchTailElement(exp.car, mframe, env, globals)) == KStream.theEmptyStream)){
					exp = exp.cdr;
					if (matchresult.isSingletonStream()){
						mframe = (Frame)matchresult.getHead();
					}else {
						return matchresult.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));/*--multi-output case for getSingleton state --*/
					}
				}else {
					return FinishMatchTail(exp, cframe, env, globals);/*--single output case--*/
				}
			}
			return FinishMatchTail(exp, cframe, env, globals);/*--single output case--*/
		}
		/// <summary>
		/// Each item must pass ParseTailOperand.
		/// </summary>
		public Flowable MatchTailElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
#region INLINED
			return ParseTailOperand(exp, cframe, env, globals);
#endregion
 }
		public Flowable FinishMatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil){
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Same AmpDefaultValue test as ParseMatchOperand, used for the direct form.
		/// </summary>
		public Flowable ParseTailOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null){
				return CheckTailEmpty(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Any operand after AmpDefaultValue rejects the item.
		/// </summary>
		public Flowable CheckTailEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil){
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Arity check for closureid 0, with the same one-argument rule as ReadArgumentFrame.
		/// </summary>
		public Flowable ReadSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression,(Flowable)exp.car));
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Body for closureid 0; Expression is already bound.
		/// </summary>
		public Flowable ExecuteTerminalBody(Environment env, Globals globals)
		{
#region INLINED
			return EvaluateTerminalCase(env, globals);
#endregion
 }
		/// <summary>
		/// Matches a three-operand parameter list, either on its own or as the second operand of an
		/// AmpCall form, binding R, G and B. It then builds a Funcall to the
		/// CachedLists.ColorFromArgb identifier with each of them forced to the AmpInteger type.
		/// Any other term gives Compound.nil.
		/// </summary>
		public Flowable EvaluateTerminalCase(Environment env, Globals globals)
		{
			Sexp term = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			if (!((matchresult = TryTerminalStream(term, cframe, env, globals)) == KStream.theEmptyStream)){
				env = env.adjoin((Frame)matchresult.getHead());
				// The three ForceType terms are chained with crossCons and end in Compound.nil,
				// which gives the argument order R, G, B.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot19 ?? (CachedLists.CompoundSlot19 = new Compound(CachedLists.ColorFromArgb, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpInteger).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.R).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpInteger).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.G).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpInteger).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.B).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);/*--single output case--*/
			}else if (!((matchresult = ReturnEmptyFrame(term, PairFrame.nil, env, globals)) == KStream.theEmptyStream)){
				return Compound.nil;
			}else {
				matchresult = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable ReturnEmptyFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
#region INLINED
			return cframe;
#endregion
 }
		/// <summary>
		/// Runs the direct (AmpParamList r g b) form through ParseTripleFunctor and interleaves it
		/// with the AmpCall form deferred through label 2.
		/// </summary>
		public Flowable TryTerminalStream(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame inf_ret = cframe;
			Flowable base_ret = null;
			base_ret = ParseTripleFunctor(exp, cframe, env, globals);
			Flowable sm = base_ret;
			return sm.interleave(new GenericPromise(this, 2, new object[] { exp, inf_ret, env, globals }));/*--multi-output case for call state --*/
		}
		/// <summary>
		/// Deferred branch behind label 2.
		/// </summary>
		public Flowable ParseTerminalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
#region INLINED
			return ParseTerminalCheck(exp, cframe, env, globals);
#endregion
 }
		/// <summary>
		/// Accepts only AmpCall forms; their operands go to BindTerminalTail.
		/// </summary>
		public Flowable ParseTerminalCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null){
				return BindTerminalTail(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Skips the first AmpCall operand, requires a second operand in the three-item
		/// parameter-list form, and resumes through label 1 to accept whatever follows. Fewer than
		/// two operands fail.
		/// </summary>
		public Flowable BindTerminalTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil)){
				exp = exp.cdr;
			}else {
				return KStream.theEmptyStream/*--empty case--*/;
			}
			if (!(exp == Compound.nil)){
				return ParseTerminalOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));/*--multi-output case for getSingleton state --*/
			}else {
				return KStream.theEmptyStream/*--empty case--*/;
			}
		}
		/// <summary>
		/// Starts the walk over the operands after the parameter list.
		/// </summary>
		public Flowable ExpandTerminalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SearchTerminalSequence(exp, exp, cframe, env, globals);/*--single output case--*/
		}
		/// <summary>
		/// Accepts every trailing operand through MatchTerminalElement; multi-frame results resume
		/// through label 0.
		/// </summary>
		public Flowable SearchTerminalSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			Frame mframe = cframe;
			while (!(exp == Compound.nil)){
				if (!((matchresult = MatchTerminalElement(exp.car, mframe, env, globals)) == KStream.theEmptyStream)){
					exp = exp.cdr;
					if (matchresult.isSingletonStream()){
						mframe = (Frame)matchresult.getHead();
					}else {
						return matchresult.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));/*--multi-output case for getSingleton state --*/
					}
				}else {
					return FinishTerminalSequence(exp, cframe, env, globals);/*--single output case--*/
				}
			}
			return FinishTerminalSequence(exp, cframe, env, globals);/*--single output case--*/
		}
		public Flowable MatchTerminalElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
#region INLINED
			return cframe;
#endregion
 }
		public Flowable FinishTerminalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil){
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// The second AmpCall operand must be an AmpParamList; its operands go to
		/// BindThreeOperands.
		/// </summary>
		public Flowable ParseTerminalOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null){
				return BindThreeOperands(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Requires exactly three operands, checked by Length(), and binds them in order to R, G
		/// and B. Example: (AmpParamList 255 0 0) binds R to 255 and G and B to 0; two or four
		/// operands fail.
		/// </summary>
		public Flowable BindThreeOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.R,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.G,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.B,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Direct form for closureid 0: an AmpParamList whose operands go to BindTriple.
		/// </summary>
		public Flowable ParseTripleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null){
				return BindTriple(((Compound)exp).cdr, cframe, env, globals);/*--single output case--*/
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}
		/// <summary>
		/// Same three-operand rule as BindThreeOperands, used for the direct form.
		/// </summary>
		public Flowable BindTriple(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.R,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.G,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.B,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe/*--single output case--*/;
			}
			return KStream.theEmptyStream/*--empty case--*/;
		}

		/// <summary>
		/// Resumes deferred matching work. GenericPromise labels 13, 11, 7 and 2 carry exp, frame,
		/// env and globals in state. The GenericInternalFunction labels get the upstream frame as
		/// arg; labels 10, 6 and 1 carry the remaining list, env and globals, and the Search labels
		/// also carry the segment start. Any label not listed returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch(label)
			{
				case 13:
				ret = TryOperandsNow(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));/*--Multi-output continuum--*/
				break;
				// Label 12 receives one ResolveTail answer as arg and returns the saved frame
				// unless that answer is Globals.FALSE.
				case 12:
				if (!(arg == Globals.FALSE)){
					ret = ((Flowable)state[0])/*--single output case--*/;
				}else {
					return KStream.theEmptyStream/*--empty case--*/;
				}
				break;
				case 11:
				ret = TryFirstGoal(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));/*--Multi-output continuum--*/
				break;
				case 10:
				ret = ExpandSequence(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));/*--Multi-output continuum--*/
				break;
				case 9:
				ret = SearchSequence(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));/*--Multi-output continuum--*/
				break;
				case 8:
				ret = SearchSegmentSequence(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));/*--Multi-output continuum--*/
				break;
				case 7:
				ret = ParseOperandChecks(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));/*--Multi-output continuum--*/
				break;
				case 6:
				ret = ParseOperandSequence(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));/*--Multi-output continuum--*/
				break;
				case 5:
				ret = SearchOperandSequence(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));/*--Multi-output continuum--*/
				break;
				case 4:
				ret = SearchMatchSequence(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));/*--Multi-output continuum--*/
				break;
				case 3:
				ret = SearchMatchTail(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));/*--Multi-output continuum--*/
				break;
				case 2:
				ret = ParseTerminalFunctor(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));/*--Multi-output continuum--*/
				break;
				case 1:
				ret = ExpandTerminalSequence(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));/*--Multi-output continuum--*/
				break;
				case 0:
				ret = SearchTerminalSequence(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));/*--Multi-output continuum--*/
				break;
			}
			return ret;
		}
		/// <summary>
		/// Runs the body chosen by closureid on the argument list. Each body first requires exactly
		/// one argument and adjoins the frame binding Expression to env. If that arity check fails,
		/// exp decides the result: CallXOperator yields the empty stream, any other SymbolAtom is
		/// returned as is, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable argframe = null;
			// A closureid with no case leaves argframe null, skips the arity fallback below, and
			// so returns null.
			switch(closureid)
			{
				case 3:
				argframe = ReadArgumentFrame(args, env, globals);
				if (!(argframe == KStream.theEmptyStream)){
					ret = ExecuteArgumentBody(env.adjoin((Frame)argframe.getHead()), globals);
				}
				break;
				case 2:
				argframe = ReadSingleFrame(args, env, globals);
				if (!(argframe == KStream.theEmptyStream)){
					ret = ExecuteAlternativeBody(env.adjoin((Frame)argframe.getHead()), globals);
				}
				break;
				case 1:
				argframe = ReadSingleOperandFrame(args, env, globals);
				if (!(argframe == KStream.theEmptyStream)){
					ret = ExecuteOperandBody(env.adjoin((Frame)argframe.getHead()), globals);
				}
				break;
				case 0:
				argframe = ReadSingleBinding(args, env, globals);
				if (!(argframe == KStream.theEmptyStream)){
					ret = ExecuteTerminalBody(env.adjoin((Frame)argframe.getHead()), globals);
				}
				break;
			}
			// Runs only on an arity mismatch; a body that ran returns its own result, even
			// Compound.nil.
			if (argframe == KStream.theEmptyStream){
				if (exp == SymbolCatalog.CallXOperator){
					ret = KStream.theEmptyStream/*--empty case--*/;
				}else if (exp is SymbolAtom){
					ret = exp;
				}else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}
		/// <summary>
		/// Returns a fresh closure with the same closureid, bound to the given environment; null is
		/// passed for globals, which the constructor does not keep.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AmbClosure2(closureid, env, null);
		}
	}
}
