/*
 * Recognises a small set of expression forms and rewrites each into a new expression built from
 * values looked up in the closure's environment. Four families of methods, Sequence, Product,
 * Choice and Fork, have the same steps. They differ only in their label and in which cached key
 * compound they use. apply uses closureid to pick a family. Its BindHead method binds the first
 * argument as Expression, and EvaluateBody then tries two shapes in turn: a DotRef form with
 * exactly two operands, or an AssignRef form whose first operand is such a pair. The AssignRef
 * shape's rest-matching step goes through flatmap and comes back through call with the same label,
 * so the numeric labels in ApplyRest, call and apply must stay in step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq {
	/// <summary>
	/// Serializable lets instances of this closure, including closureid, take part in serialization
	/// of whatever holds them, provided the base class allows it.
	/// </summary>
	[System.Serializable]
	public class FormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Builds the first frame for the Sequence family (closureid 3): it binds Expression to the
		/// first argument. An args list with fewer than two elements returns
		/// KStream.theEmptyStream, which apply treats as "no match" and sends to its fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceBindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Starts from the empty PairFrame so the returned frame holds only the Expression
			// binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Both elements must be present: for args (e k) this binds Expression to e; for (e)
			// the cdr is nil and the method fails. Only the first element is bound; the second is
			// checked for presence but not stored.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The cast assumes every argument element is a Flowable; a Sexp that is not one
				// throws InvalidCastException here.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// A Frame is returned directly as the Flowable result; callers read it back with
				// getHead() and cast it to Frame.
				return cframe;
			} else {
				// The empty stream is compared by reference in apply, so this exact singleton must
				// be returned on failure.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point that apply calls after adjoining the BindHead frame; it just forwards to the
		/// body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceEvaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return SequenceEvaluateBody(env, globals);
		}
		
		/// <summary>
		/// Reads the bound Expression and tries the plain pair shape first, then the AssignRef
		/// shape. Each shape that matches adjoins its frame and builds the result by applying
		/// operators found in the environment. When neither shape matches it returns Compound.nil,
		/// not the empty stream, so apply's fallback does not run in that case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceEvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Expression was bound by SequenceBindHead; getHead() takes the Sexp out of the
			// Flowable stored in the binding.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(LispSymbols.Expression).getHead();
			// initLength is reused to hold whichever match result is being tested.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable initLength = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The pair shape is tried first; if the subject is a DotRef form with two operands,
			// this branch wins even though the rest shape is never checked.
			if ((initLength = SequenceMatchPair(subject, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Adjoining the matched frame makes X and Y visible to the lookups below; without
				// it lookupVariable(XSymbol) would not see the operand.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initLength.getHead());
				// DotMarker, ArrowRes and IdMarker are looked up in the environment rather than
				// referenced directly, so whatever the enclosing environment binds them to decides
				// the output.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstreamnNode = env.lookupVariable(LispSymbols.DotMarker);
				// ArrowRes is applied to X (chained with crossCons onto Compound.nil), with a null
				// expression argument; only X is used from the pair in this result.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable linkedlistSTREAMNODE = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable LINKEDLISTNODE_OF = env.lookupVariable(LispSymbols.IdMarker);
				// ReservedCompound60 is a shared static cache for the compound holding ItemKey, so
				// the same instance is reused across calls.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dummyconcat = DataEnvironmentAtoms.ReservedCompound60;
				// Lazy creation on first use: later calls find the cached compound and skip the
				// allocation.
				if (DataEnvironmentAtoms.ReservedCompound60 == null) {
					dummyconcat = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.ItemKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					DataEnvironmentAtoms.ReservedCompound60 = dummyconcat;
				}
				// Result is DotMarker applied to an argument list whose first element is
				// ArrowRes(X) and whose second is IdMarker applied to the cached ItemKey compound.
				return kstreamnNode.apply(linkedlistSTREAMNODE.crossCons(LINKEDLISTNODE_OF.apply(dummyconcat, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			} else {
				// Only reached when the subject is not a two-operand DotRef form; the AssignRef
				// shape needs its first operand to be such a pair and at least two further
				// elements.
				if ((initLength = SequenceMatchRest(subject, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// The match result here is a stream from flatmap; only its first frame is
					// taken, so any later matches in that stream are ignored.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initLength.getHead());
					// AssignMarker wraps the whole rewritten pair; it comes from the environment
					// like the other operators.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable concatSTREAMNODE = env.lookupVariable(LispSymbols.AssignMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstreamnNode = env.lookupVariable(LispSymbols.DotMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable linkedlistSTREAMNODE = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable LINKEDLISTNODE_OF = env.lookupVariable(LispSymbols.IdMarker);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dummyconcat = DataEnvironmentAtoms.ReservedCompound60;
					if (DataEnvironmentAtoms.ReservedCompound60 == null) {
						dummyconcat = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.ItemKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						DataEnvironmentAtoms.ReservedCompound60 = dummyconcat;
					}
					// Result is AssignMarker applied to two elements: the same DotMarker
					// expression built in the pair branch (from X and the ItemKey compound),
					// followed by ArrowRes applied to Z. Z was bound by SequenceBindRest from the
					// first element after the pair.
					return concatSTREAMNODE.apply(kstreamnNode.apply(linkedlistSTREAMNODE.crossCons(LINKEDLISTNODE_OF.apply(dummyconcat, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				} else {
					// The assignment to initLength has no effect on the result; the method returns
					// right after.
					initLength = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Compound.nil tells the caller that the argument was bound but matched
					// neither shape.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		
		/// <summary>
		/// Checks that exp is a DotRef form. wfeFunctorCheckExpression returns null when the
		/// functor check fails; otherwise its result is treated as a Compound whose cdr holds the
		/// operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceMatchPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
				// The cast to Compound relies on a non-null check result always being a Compound;
				// the operand list (cdr) is passed on to be counted and bound.
				return SequenceBindPairAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds X and Y from a two-element operand list. Example: operands (a b) give X=a, Y=b;
		/// operands (a) or (a b c) have Length() 1 or 3 and return the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceBindPairAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Length() must be exactly 2, so both exp.car reads below are safe and no operand is
			// silently dropped.
			if (exp.Length() == 2) {
				// Bindings are added to the passed-in frame, so any bindings already in cframe are
				// kept alongside X and Y.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Advancing exp moves to the second operand before binding Y.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// This final advance leaves exp at the end of the list; the value is not read
				// again.
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks for an AssignRef form and hands its operand list to SequenceApplyRest; otherwise
		/// returns the empty stream, which ends the Sequence evaluation with Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceMatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null) {
				return SequenceApplyRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first operand as a DotRef pair, then defers matching of the remaining
		/// operands through flatmap. The deferred step reaches SequenceBindRest through call, label
		/// 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceApplyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// An AssignRef form with no operands cannot match and yields the empty stream.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The head pair is matched against the incoming cframe, so its X and Y bindings
				// are in the frame the continuation receives.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable currentFuncCont = SequenceMatchHead(exp.car, cframe, env, globals);
				// The continuation target is this closure, whose call method dispatches on the
				// label.
				FormClosure nextFunCont = this;
				// Label 3 is the case in call that runs SequenceBindRest; changing one without the
				// other sends the continuation to another family.
				int localId = 3;
				// State layout must match what call casts: [0] the operands after the pair as a
				// Compound, [1] the Environment, [2] the Globals.
				object[] localState = new object[] {exp.cdr, env, globals};
				// flatmap feeds the head-match result into the continuation, which receives it as
				// the Frame argument of SequenceBindRest; if the head did not match, this is
				// whatever flatmap does with theEmptyStream.
				return currentFuncCont.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(nextFunCont, localId, localState));
			} else {
				// Reached for an empty operand list; returns the empty stream so EvaluateBody
				// moves on to its Compound.nil result.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation step for Sequence: binds Z to the first remaining operand onto the frame
		/// from the head match. Example: remaining (z w) gives Z=z; remaining (z) has a nil cdr and
		/// fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// At least two remaining elements are required even though only the first is bound, so
			// an AssignRef form needs a pair plus at least two more operands.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// cframe here is the frame passed in through call's arg, which already carries X
				// and Y from SequenceBindPair.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same DotRef check as SequenceMatchPair but used for the head of an AssignRef form; it
		/// passes the operands to SequenceBindPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceMatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
				return SequenceBindPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds X and Y from exactly two operands, the same way as SequenceBindPairAlt; this copy
		/// serves the AssignRef head path, so a change to one pair rule leaves the other as it was.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceBindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Product family (closureid 2) counterpart of SequenceBindHead: the first of at least two
		/// arguments becomes Expression, otherwise the empty stream sends apply to its fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductBindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Called by apply for closureid 2 after the BindHead frame has been adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductEvaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ProductEvaluateBody(env, globals);
		}
		
		/// <summary>
		/// Same two-shape rewrite as SequenceEvaluateBody; the only difference in output is the key
		/// compound, cached in ReservedCompound61 and built from CountKey.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductEvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable initLength = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The two-operand DotRef shape is checked first through ProductMatchPairs.
			if ((initLength = ProductMatchPairs(subject, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// X and Y from the pair frame become visible for the lookups that follow.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initLength.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstreamnNode = env.lookupVariable(LispSymbols.DotMarker);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable linkedlistSTREAMNODE = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable LINKEDLISTNODE_OF = env.lookupVariable(LispSymbols.IdMarker);
				// ReservedCompound61 is the Product family's own cache; it must not be shared with
				// the slots the other families fill, or the built expression would carry the wrong
				// key.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dummyconcat = DataEnvironmentAtoms.ReservedCompound61;
				// Created once on first use and reused afterwards.
				if (DataEnvironmentAtoms.ReservedCompound61 == null) {
					dummyconcat = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.CountKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					DataEnvironmentAtoms.ReservedCompound61 = dummyconcat;
				}
				// DotMarker applied to ArrowRes(X) and IdMarker of the CountKey compound.
				return kstreamnNode.apply(linkedlistSTREAMNODE.crossCons(LINKEDLISTNODE_OF.apply(dummyconcat, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			} else {
				// Falls back to the AssignRef shape when the subject is not a plain two-operand
				// pair.
				if ((initLength = ProductMatchRest(subject, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// Only the first frame from the flatmap result stream is adjoined.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initLength.getHead());
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable concatSTREAMNODE = env.lookupVariable(LispSymbols.AssignMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstreamnNode = env.lookupVariable(LispSymbols.DotMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable linkedlistSTREAMNODE = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable LINKEDLISTNODE_OF = env.lookupVariable(LispSymbols.IdMarker);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dummyconcat = DataEnvironmentAtoms.ReservedCompound61;
					if (DataEnvironmentAtoms.ReservedCompound61 == null) {
						dummyconcat = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.CountKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						DataEnvironmentAtoms.ReservedCompound61 = dummyconcat;
					}
					// AssignMarker over the DotMarker expression and ArrowRes(Z), with Z taken
					// from ProductBindRest.
					return concatSTREAMNODE.apply(kstreamnNode.apply(linkedlistSTREAMNODE.crossCons(LINKEDLISTNODE_OF.apply(dummyconcat, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				} else {
					// This assignment does not affect the returned value.
					initLength = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Neither shape matched: Compound.nil is returned, and apply's fallback does
					// not run because BindHead had succeeded.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		
		/// <summary>
		/// AssignRef check for the Product family; a non-null result's cdr goes to
		/// ProductApplyRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductMatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null) {
				return ProductApplyRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the head pair with ProductMatchHead and continues through flatmap with label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductApplyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable currentFuncCont = ProductMatchHead(exp.car, cframe, env, globals);
				FormClosure nextFunCont = this;
				// Label 2 selects ProductBindRest in call.
				int localId = 2;
				// Same three-slot state layout that call reads back: remaining operands,
				// environment, globals.
				object[] localState = new object[] {exp.cdr, env, globals};
				// The continuation receives each head-match frame as arg in call.
				return currentFuncCont.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(nextFunCont, localId, localState));
			} else {
				// An AssignRef form with no operands fails here.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Adds Z from the first remaining operand; at least two remaining elements are needed,
		/// e.g. (z w) binds Z=z while (z) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotRef check for the head operand of a Product AssignRef form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductMatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
				return ProductBindPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly two operands bind X and Y in order; any other count returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductBindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Moves to the second operand before Y is bound.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotRef check for the whole subject in the Product pair shape; it forwards to
		/// ProductBindPairAlt.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductMatchPairs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
				return ProductBindPairAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same X/Y binding rule as ProductBindPair, used when the whole subject is the pair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductBindPairAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Length() of exactly 2 guards both car reads below.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Choice family (closureid 1): binds Expression to the first of at least two arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChoiceBindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An args list of one element, e.g. (e), fails and leads apply to its fallback.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Called by apply for closureid 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChoiceEvaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ChoiceEvaluateBody(env, globals);
		}
		
		/// <summary>
		/// Choice version of the two-shape rewrite; its key compound is cached in
		/// ReservedCompound62 and built from InvokeKey.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChoiceEvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable initLength = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// ChoiceMatchPairs tries the plain two-operand DotRef shape first.
			if ((initLength = ChoiceMatchPairs(subject, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Makes the pair's X binding available to the lookup on the next lines.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initLength.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstreamnNode = env.lookupVariable(LispSymbols.DotMarker);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable linkedlistSTREAMNODE = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable LINKEDLISTNODE_OF = env.lookupVariable(LispSymbols.IdMarker);
				// The Choice family's own cached compound slot.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dummyconcat = DataEnvironmentAtoms.ReservedCompound62;
				// Built once when the slot is still null, then reused by both branches of this
				// method.
				if (DataEnvironmentAtoms.ReservedCompound62 == null) {
					dummyconcat = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.InvokeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					DataEnvironmentAtoms.ReservedCompound62 = dummyconcat;
				}
				// DotMarker applied to ArrowRes(X) and IdMarker of the InvokeKey compound.
				return kstreamnNode.apply(linkedlistSTREAMNODE.crossCons(LINKEDLISTNODE_OF.apply(dummyconcat, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			} else {
				// Checked only after the pair shape fails.
				if ((initLength = ChoiceMatchRest(subject, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// Uses only the first frame of the stream from ChoiceApplyRest.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initLength.getHead());
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable concatSTREAMNODE = env.lookupVariable(LispSymbols.AssignMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstreamnNode = env.lookupVariable(LispSymbols.DotMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable linkedlistSTREAMNODE = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable LINKEDLISTNODE_OF = env.lookupVariable(LispSymbols.IdMarker);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dummyconcat = DataEnvironmentAtoms.ReservedCompound62;
					if (DataEnvironmentAtoms.ReservedCompound62 == null) {
						dummyconcat = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.InvokeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						DataEnvironmentAtoms.ReservedCompound62 = dummyconcat;
					}
					// AssignMarker over the DotMarker expression and ArrowRes(Z).
					return concatSTREAMNODE.apply(kstreamnNode.apply(linkedlistSTREAMNODE.crossCons(LINKEDLISTNODE_OF.apply(dummyconcat, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				} else {
					initLength = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// No shape matched; Compound.nil is returned to apply unchanged.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		
		/// <summary>
		/// AssignRef check for Choice; passes the operand list to ChoiceApplyRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChoiceMatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null) {
				return ChoiceApplyRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Head pair match followed by a flatmap continuation with label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChoiceApplyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable currentFuncCont = ChoiceMatchHead(exp.car, cframe, env, globals);
				FormClosure nextFunCont = this;
				// Label 1 is call's case for ChoiceBindRest.
				int localId = 1;
				// Slot order must stay operands, environment, globals to match the casts in call.
				object[] localState = new object[] {exp.cdr, env, globals};
				return currentFuncCont.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(nextFunCont, localId, localState));
			} else {
				// Empty operand list: no head pair to match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Z from the first remaining operand onto the frame from the head match; requires a
		/// second remaining element too.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChoiceBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotRef check for the head operand of a Choice AssignRef form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChoiceMatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
				return ChoiceBindPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Two operands exactly: X is the first, Y the second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChoiceBindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotRef check for the whole Choice subject, forwarding to ChoiceBindPairAlt.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChoiceMatchPairs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
				return ChoiceBindPairAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same binding rule as ChoiceBindPair for the plain pair shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChoiceBindPairAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Fork family (closureid 0): binds Expression to the first of at least two arguments or
		/// fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForkBindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Called by apply for closureid 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForkEvaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ForkEvaluateBody(env, globals);
		}
		
		/// <summary>
		/// Fork version of the two-shape rewrite, with its key compound cached in
		/// ReservedCompound63 and built from GetIDsOfNamesKey.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForkEvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable initLength = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Plain two-operand DotRef shape checked first.
			if ((initLength = ForkMatchPairs(subject, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Adjoins the X/Y frame before any lookup of XSymbol.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initLength.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstreamnNode = env.lookupVariable(LispSymbols.DotMarker);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable linkedlistSTREAMNODE = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable LINKEDLISTNODE_OF = env.lookupVariable(LispSymbols.IdMarker);
				// The Fork family's own cached compound slot.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dummyconcat = DataEnvironmentAtoms.ReservedCompound63;
				// Lazily filled on first use.
				if (DataEnvironmentAtoms.ReservedCompound63 == null) {
					dummyconcat = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.GetIDsOfNamesKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					DataEnvironmentAtoms.ReservedCompound63 = dummyconcat;
				}
				// DotMarker applied to ArrowRes(X) and IdMarker of the GetIDsOfNamesKey compound.
				return kstreamnNode.apply(linkedlistSTREAMNODE.crossCons(LINKEDLISTNODE_OF.apply(dummyconcat, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			} else {
				// AssignRef shape, tried only if the pair shape fails.
				if ((initLength = ForkMatchRest(subject, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// Takes the first frame from the flatmap result.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initLength.getHead());
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable concatSTREAMNODE = env.lookupVariable(LispSymbols.AssignMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstreamnNode = env.lookupVariable(LispSymbols.DotMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable linkedlistSTREAMNODE = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable LINKEDLISTNODE_OF = env.lookupVariable(LispSymbols.IdMarker);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dummyconcat = DataEnvironmentAtoms.ReservedCompound63;
					if (DataEnvironmentAtoms.ReservedCompound63 == null) {
						dummyconcat = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.GetIDsOfNamesKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						DataEnvironmentAtoms.ReservedCompound63 = dummyconcat;
					}
					// AssignMarker over the DotMarker expression and ArrowRes(Z).
					return concatSTREAMNODE.apply(kstreamnNode.apply(linkedlistSTREAMNODE.crossCons(LINKEDLISTNODE_OF.apply(dummyconcat, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				} else {
					initLength = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Neither shape matched; Compound.nil goes back to apply.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		
		/// <summary>
		/// AssignRef check for Fork; forwards operands to ForkApplyRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForkMatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null) {
				return ForkApplyRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Head pair match plus flatmap continuation with label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForkApplyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable currentFuncCont = ForkMatchHead(exp.car, cframe, env, globals);
				FormClosure nextFunCont = this;
				// Label 0 is call's case for ForkBindRest.
				int localId = 0;
				// State slots in the order call expects.
				object[] localState = new object[] {exp.cdr, env, globals};
				return currentFuncCont.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(nextFunCont, localId, localState));
			} else {
				// No operands: the AssignRef form cannot match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Z from the first of at least two remaining operands onto the incoming frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForkBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotRef check for the head operand of a Fork AssignRef form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForkMatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
				return ForkBindPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly two operands bind X then Y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForkBindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotRef check for the whole Fork subject, forwarding to ForkBindPairAlt.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForkMatchPairs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
				return ForkBindPairAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same two-operand binding as ForkBindPair for the plain pair shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForkBindPairAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation dispatcher: label matches the localId set in an ApplyRest method and state
		/// is its three-slot array. arg is the frame produced by the head match, and the chosen
		/// BindRest adds Z to it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
			// Labels 3, 2, 1, 0 map to Sequence, Product, Choice and Fork, mirroring the closureid
			// cases in apply.
			switch (label) {
				case 3 : 
					// state[0] must be a Compound, state[1] an Environment and state[2] a Globals,
					// exactly as the ApplyRest methods packed them.
					value = SequenceBindRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 2 : 
					value = ProductBindRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 1 : 
					value = ChoiceBindRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 0 : 
					value = ForkBindRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
			}
			// For a label with no case, value stays null and null is returned.
			return value;
		}
		
		/// <summary>
		/// Selects which family apply runs; set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env is passed to the base class and only cid is stored; the globals argument is not
		/// kept.
		/// </summary>
		public FormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			// Values 0 to 3 pick a family in apply.
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the family chosen by closureid: its BindHead binds the arguments, then its Evaluate
		/// runs in the environment extended by that frame. If BindHead fails, the fallback below
		/// decides the result from exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// result stays null unless a case or the fallback assigns it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// matched stays null for a closureid outside 0 to 3, so the fallback check below does
			// not fire and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			switch (closureid) {
				case 3 : 
					// env here is the closure's captured environment; the head frame is adjoined
					// to it, not to any environment of the caller.
					if ((matched = SequenceBindHead(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// getHead() unwraps the Frame that SequenceBindHead returned as a
						// Flowable.
						result = SequenceEvaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matched.getHead()), globals);
					}
					break;
				
				case 2 : 
					if ((matched = ProductBindHead(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						result = ProductEvaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matched.getHead()), globals);
					}
					break;
				
				case 1 : 
					if ((matched = ChoiceBindHead(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						result = ChoiceEvaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matched.getHead()), globals);
					}
					break;
				
				case 0 : 
					if ((matched = ForkBindHead(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						result = ForkEvaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matched.getHead()), globals);
					}
					break;
				
			}
			// Runs only when BindHead returned the empty stream; a bound argument that fits
			// neither shape returns Compound.nil from Evaluate and never reaches here.
			if (matched == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// When exp is the CallXOperator symbol itself, failure is reported as the empty
				// stream.
				if (exp == LispSymbols.CallXOperator) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					result = exp;
				} else {
					// Any other non-matching input, such as a compound, is rejected with
					// OutOfTheLanguageException carrying exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			// Either the family's rewritten expression, Compound.nil, the empty stream, exp
			// itself, or null for an unknown closureid.
			return result;
		}
		
		/// <summary>
		/// Makes a closure of the same family bound to a new environment; null is passed for
		/// globals, which the constructor does not keep, so the copy differs only in env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new FormClosure(closureid, env, null);
		}
	}
}
