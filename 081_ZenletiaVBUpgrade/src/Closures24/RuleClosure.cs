/*
 * Implements four rewrite rules as one closure class, and closureid picks the rule that apply
 * runs: 0 matches a statement list made of blank and comment runs, 1 rewrites a modifier segment,
 * 2 tests an argument segment, and 3 picks a final modifier from five inputs. Each rule first
 * binds its arguments into a fresh frame, returning the empty stream when the count or shape does
 * not fit, and then evaluates its body in this.env adjoined with that frame. Segment matching
 * walks a list left to right, binding a mutable SegmentAtom that grows as elements are accepted,
 * and hands further alternatives to lazy continuations. Those continuations are
 * GenericInternalFunction and GenericPromise objects carrying an integer label and a state array,
 * and call sends each label back to the method that resumes the match. Rule 1 depends on rule 2,
 * which it defines as a variable before it starts searching.
 */
using System;

namespace Zenletia.VBUpgrade.Closures24
{
	/// <summary>
	/// A closure over an environment whose behaviour is fixed by closureid; the same instance is
	/// both the callable rule and the target of the label-based continuations it creates.
	/// </summary>
	[System.Serializable()]public class RuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Binds the five arguments of rule 3, in order, to MemberName, ModifResForEvent, ModifRes,
		/// IgnoreAccessLevel and AccessLevel. Any other argument count yields theEmptyStream, which
		/// apply treats as a failed match and handles by looking at exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFiveSlotFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			// Starts from the empty PairFrame; addBinding returns the extended frame, so each
			// result must be assigned back to cframe or that binding is lost.
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 5)
			{
				
				// Arguments are bound by position, so reordering these statements changes which
				// input each name refers to in EvaluateFiveSlotRule.
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.MemberNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				// Advancing exp after each binding keeps car on the next argument; the length test
				// above guarantees that five cars exist.
				exp = exp.cdr;
				//............... another sexp
				
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ModifResForEventSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = exp.cdr;
				//............... another sexp
				
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ModifResSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = exp.cdr;
				//............... another sexp
				
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IgnoreAccessLevelSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = exp.cdr;
				//............... another sexp
				
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AccessLevelSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = exp.cdr;
				//............... another sexp
				
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Computes the final modifier into ModifResFin, starting from ModifRes and overwriting it
		/// in stages; the last assignment made wins, and it is what the method returns. Worked
		/// case: ModifRes and ModifResForEvent both equal RenamesKeyword, IgnoreAccessLevel is
		/// non-false, and the getter's inheritance modifier differs from RenamesKeyword; the
		/// accessor step sets ShadowsKeyword, the event step leaves it, the access-level branch
		/// yields nil, and ShadowsKeyword is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFiveSlotRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.ModifResFinSymbol, env.lookupVariable(SymbolCatalog.ModifResSymbol)))).forceAllSolutions();
			// Becomes TRUE when at least one of the get, set and let accessors of MemberName has
			// an inheritance modifier other than RenamesKeyword, and FALSE otherwise, including
			// when ModifResFin is not RenamesKeyword. The statement after the if writes
			// ShadowsKeyword into ModifResFin when it is TRUE and forces that assignment at once.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable accessorCheck;
			// The accessor probes run only when ModifResFin, just copied from ModifRes, equals
			// RenamesKeyword. IsEqual is applied to a two-element list, and its head is compared
			// by reference to Globals.FALSE.
			if ((env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(env.lookupVariable(SymbolCatalog.ModifResFinSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbTokenTable.RenamesKeyword)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead()) != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
				// Forms the getter name by applying StringAppend to GetAccessorPrefix and
				// MemberName; the set and let probes repeat this with their own prefixes.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable getterName = env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbTokenTable.GetAccessorPrefix)).crossCons(env.lookupVariable(SymbolCatalog.MemberNameSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
				// Segment applied to nil gives an empty segment, used as the last slot of the
				// signature list.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable emptySegment = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
				// Serializes a five-element list: MethodKeyword, nil, the getter name, nil and the
				// empty segment. The same layout is rebuilt in ReduceFalseBranch and
				// ReduceNegatedBranch, so changing one layout without the others makes the three
				// probes disagree.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable signature = env.lookupVariable(SymbolCatalog.SerializeSignatureSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbTokenTable.MethodKeyword)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons(getterName.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons(emptySegment.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
				// Asks RsGetInheritanceModifier for the modifier that applies to the serialized
				// getter signature.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritance = env.lookupVariable(SymbolCatalog.RsGetInheritanceModifierSymbol).apply(signature.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
				// Inverts the IsEqual result: TRUE here means the getter's modifier is not
				// RenamesKeyword, and that accessor alone then settles the outcome.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable getterCheck = ((env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbTokenTable.RenamesKeyword)).crossCons(inheritance.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead()) != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
				// Chains the next probes lazily. Label 15 resumes in ReduceFalseBranch, which
				// tries the setter only when this value is FALSE; label 14 then tries the let
				// accessor, and label 13 closes the chain. Together they form a short-circuit OR
				// over the three accessors.
				accessorCheck = getterCheck.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals))))));
			}
			else
			{
				// ModifRes is not RenamesKeyword, so no accessor probe runs and the following step
				// writes nothing.
				accessorCheck = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
			}
			(((accessorCheck.getHead()) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.setVariable(SymbolCatalog.ModifResFinSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (VbTokenTable.ShadowsKeyword)))))).forceAllSolutions();
			// TRUE when ModifResForEvent differs from RenamesKeyword. In that case ModifResFin
			// becomes RenamesKeyword, overriding any ShadowsKeyword that the accessor step set.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eventCheck = ((env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(env.lookupVariable(SymbolCatalog.ModifResForEventSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbTokenTable.RenamesKeyword)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead()) != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
			// Holds the stream of whichever assignment or placeholder the chosen branch produced;
			// it is forced before ModifResFin is read back.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignment;
			if ((eventCheck.getHead()) != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
				assignment = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.setVariable(SymbolCatalog.ModifResFinSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (VbTokenTable.RenamesKeyword)))));
			}
			else
			{
				// TRUE when IgnoreAccessLevel is FALSE. Any non-false IgnoreAccessLevel skips the
				// access-level rules and leaves ModifResFin as the accessor step set it.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable accessLevelCheck = ((env.lookupVariable(SymbolCatalog.IgnoreAccessLevelSymbol).getHead()) != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
				if ((accessLevelCheck.getHead()) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
				{
					// nil is a no-op value, so forceAllSolutions below still has a stream to act
					// on.
					assignment = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				}
				else if ((env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(env.lookupVariable(SymbolCatalog.AccessLevelSymbol).crossCons(env.lookupVariable(SymbolCatalog.PublicModifierSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead()) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
				{
					// Reached when AccessLevel differs from what PublicModifier returns with no
					// arguments: any non-public level forces RenamesKeyword.
					assignment = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.setVariable(SymbolCatalog.ModifResFinSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (VbTokenTable.RenamesKeyword)))));
				}
				else if ((env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(env.lookupVariable(SymbolCatalog.ModifResSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbTokenTable.RenamesKeyword)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead()) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
				{
					// Public access with ModifRes other than RenamesKeyword keeps the current
					// ModifResFin; TRUE is only a placeholder here.
					assignment = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
				}
				else
				{
					// Public access with ModifRes equal to RenamesKeyword ends with
					// ShadowsKeyword, whatever the accessor probes found.
					assignment = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.setVariable(SymbolCatalog.ModifResFinSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (VbTokenTable.ShadowsKeyword)))));
				}
			}
			// Forcing completes the setVariable of the chosen branch before the lookup below reads
			// the variable, in the same way every other assignment in this method is forced.
			assignment.forceAllSolutions();
			// Returns the variable's current value, so the result reflects the last of the
			// assignments above.
			return env.lookupVariable(SymbolCatalog.ModifResFinSymbol);
		}

		/// <summary>
		/// Continuation for label 15, which receives one value of the getter check. A symbolic
		/// value cannot be decided and raises UnknownErrorException. A non-FALSE value, meaning
		/// some accessor already differs, is passed through unchanged. FALSE triggers the same
		/// inheritance probe for the setter name built from SetAccessorPrefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// symbolicP marks a value that is not a ground constant, so comparing it with
			// Globals.FALSE would decide nothing.
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// Reference comparison with the single Globals.FALSE instance; any other constant
			// counts as true.
			if (arg == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable setterName = env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbTokenTable.SetAccessorPrefix)).crossCons(env.lookupVariable(SymbolCatalog.MemberNameSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable emptySegment = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable signature = env.lookupVariable(SymbolCatalog.SerializeSignatureSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbTokenTable.MethodKeyword)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons(setterName.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons(emptySegment.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritance = env.lookupVariable(SymbolCatalog.RsGetInheritanceModifierSymbol).apply(signature.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable setterCheck = ((env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbTokenTable.RenamesKeyword)).crossCons(inheritance.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead()) != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
				// Label 14 hands the setter result to ReduceNegatedBranch, which probes the let
				// accessor only if this accessor also matched RenamesKeyword.
				return setterCheck.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals))))));
			}
			else
			{
				// A true value from an earlier probe short-circuits the rest of the chain.
				return arg;
			}

		}

		/// <summary>
		/// Continuation for label 14, the third step of the accessor chain. When the setter probe
		/// gave FALSE, it probes the name made from LetPrefix and MemberName, using the same
		/// signature layout as the getter and setter probes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceNegatedBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable letName = env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbTokenTable.LetPrefix)).crossCons(env.lookupVariable(SymbolCatalog.MemberNameSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable emptySegment = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable signature = env.lookupVariable(SymbolCatalog.SerializeSignatureSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbTokenTable.MethodKeyword)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons(letName.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons(emptySegment.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritance = env.lookupVariable(SymbolCatalog.RsGetInheritanceModifierSymbol).apply(signature.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable letCheck = ((env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbTokenTable.RenamesKeyword)).crossCons(inheritance.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead()) != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
				// Label 13 ends the chain in ReduceFalseOrKeep, so the overall value is FALSE only
				// when all three accessors report RenamesKeyword.
				return letCheck.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals))))));
			}
			else
			{
				return arg;
			}

		}

		/// <summary>
		/// Last link of the accessor chain (label 13). It still rejects symbolic values; otherwise
		/// it returns Globals.FALSE for FALSE and the value itself for anything else, and no
		/// further probe follows.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseOrKeep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}

		}

		/// <summary>
		/// Binds the two arguments of rule 1 to Modifs and Args. Any other count returns
		/// theEmptyStream, which makes apply fall back to its no-match handling.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTwoSlotFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				
				// Modifs takes the first argument and Args the second; ResolveTwoSlotHead reads
				// both by these names.
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ModifsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = exp.cdr;
				
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Body of rule 1. It first defines HasParamArrayArguments as a new closure with id 2 over
		/// the same environment, so the single-slot rule can be applied by name from the frames
		/// adjoined later in ResolveTwoSlotHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTwoSlotRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.HasParamArrayArgumentsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new RuleClosure(2, env, globals))))).forceAllSolutions();
			// Runs in the same env that now holds HasParamArrayArguments.
			return (ResolveTwoSlotHead(env, globals));

		}

		/// <summary>
		/// Looks inside the Modifs segment for an element built with the DefaultPropModifier
		/// functor and no arguments. If one is found and HasParamArrayArguments applied to Args is
		/// not FALSE, the result is a new segment of the elements before and after that element;
		/// otherwise Modifs comes back unchanged. Example: Modifs [a, DefaultPropModifier(), b]
		/// with a ParamArray argument gives Segment of [a, b], while the same Modifs without one is
		/// returned as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTwoSlotHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first value of the Modifs stream is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = (env.lookupVariable(SymbolCatalog.ModifsSymbol).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe;
			// The match starts from an empty frame rather than from env, so it produces only the
			// Modif1 and Modif2 bindings plus whatever the element test adds.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Tries the segment pattern first; the assignment inside the condition keeps the match
			// stream so it can be adjoined.
			if ((((cframe = (CollectSegmentFrames(exp, cframe1, env, globals))) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
			{
				// Only the first frame of the match stream is used, so this method never asks for
				// the later positions offered by the interleaved promise.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.getHead())));
				// If HasParamArrayArguments returns FALSE for the argument list, Modifs is
				// returned. Otherwise Modif1 and Modif2 are appended and wrapped by Segment, which
				// leaves the matched element out.
				return ((env.lookupVariable(SymbolCatalog.HasParamArrayArgumentsSymbol).apply(env.lookupVariable(SymbolCatalog.ArgsSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead()) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(SymbolCatalog.ModifsSymbol))) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.Modif1Symbol).crossAppend(env.lookupVariable(SymbolCatalog.Modif2Symbol).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals)));
			}
			else
			if (((((cframe = (AddFrameBinding(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))))
			{
				// Fallback for when Modifs is not a segment or holds no matching element: the
				// frame only binds Else to the value, and Modifs is returned unchanged.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.getHead())));
				return (env.lookupVariable(SymbolCatalog.ModifsSymbol));
			}
			else
			{
				// OutOfTheLanguageException is raised with MatchCaseMarker if neither pattern
				// yields a frame.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (VbTokenTable.MatchCaseMarker)));
			}

		}

		/// <summary>
		/// Catch-all pattern for rule 1. It makes no test of its own and just binds the whole value
		/// to Else in the given frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFrameBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ElseSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (expr))));
			return cframe;

		}

		/// <summary>
		/// Only a SegmentAtom can match, and its segmentValue list is scanned from the start. Any
		/// other value yields theEmptyStream so the caller can try its fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentFrames(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return (CollectSegmentFramesFrom(((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (exp))).segmentValue()), cframe, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentFramesFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The same list is passed both as the scan position and as iseg, the start of the
			// Modif1 prefix, so the prefix begins empty.
			return (CollectSegmentItems(exp, exp, cframe, env, globals));

		}

		/// <summary>
		/// Searches left to right for the first element accepted by CollectRemainingItems, with
		/// Modif1 bound to the elements from iseg up to the current position. The SegmentAtom pI is
		/// bound before the loop and then widened in place by setEnd, so the frame built once
		/// always sees the current prefix. When a position matches, its frames are interleaved with
		/// a promise (label 12) that restarts the search one element further on from the untouched
		/// frame pexp. Example: for [x, y, z] with a match at y, Modif1 covers [x], and the promise
		/// resumes at z with the prefix [x, y].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame as it was before Modif1 was added, so the promise can rebuild from
			// it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pexp = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// A segment from iseg to exp; when the two are equal, it is empty.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom pI = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modif1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (pI))));
			while(exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Tests the element at the current position, with the prefix binding already in
				// cframe.
				if ((((result = (CollectRemainingItems(exp, cframe, env, globals))) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
					// The state order exp, iseg, pexp, env, globals must match the indexes that
					// case 12 in call reads.
					Zenletia.Kablok.Runtime.evaluator.streams.Forzable promise = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (iseg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (pexp)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals)));
					// Interleaving lets a consumer see this position's frames before the search
					// goes on.
					return stream.interleave(promise);
				}
				exp = exp.cdr;
				
				// Extends the bound prefix to cover the element just rejected.
				pI.setEnd(exp);
			}

			// After the loop exp is nil, so this returns theEmptyStream: no match was found.
			return (CollectRemainingItems(exp, cframe, env, globals));

		}

		/// <summary>
		/// Tests the element at exp.car and, for each frame it yields, continues through label 11
		/// with the rest of the list, which CollectItemsFromSegment binds as Modif2. An empty list
		/// yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectRemainingItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = (CollectFunctorArgs(exp.car, cframe, env, globals));
				// Only exp.cdr, env and globals go into the state; the frame arrives as the
				// continuation's argument.
				return head.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp.cdr)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals))))));

			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Continuation body for label 11, reached once for each frame that passed the
		/// DefaultPropModifier test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectItemsFromSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (StoreSegmentBinding(exp, exp, cframe, env, globals));

		}

		/// <summary>
		/// Binds Modif2 to a segment from exp to the end of the list (nil), so it covers every
		/// element after the matched one, possibly none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return (cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modif2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))));
		}

		/// <summary>
		/// Accepts an element whose functor is DefaultPropModifierSymbol, shown by a non-null
		/// result from wfeFunctorCheckExpression, and then requires that nothing follows the
		/// functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolCatalog.DefaultPropModifierSymbol)))))) != (null)))
			{
				// The result is cast to Compound, and its cdr, the parts after the functor, is
				// checked by FinishFunctorArgs.
				return (FinishFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// An empty remainder means a functor with no arguments, and the frame is returned
		/// unchanged; any argument makes the element fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Rule 2 takes exactly one argument, bound to Args. The condition is true only when exp is
		/// not nil and its cdr is nil; for zero, two or more arguments, theEmptyStream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleSlotFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				
				// exp.car is the only argument, since exp.cdr is known to be nil.
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Rule 2 has no setup step, so its body is only the segment test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleSlotRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (TestSingleSlotRule(env, globals));

		}

		/// <summary>
		/// Returns Globals.TRUE if the Args segment contains at least one element built with the
		/// ArgParamArrayModifier functor and exactly one argument. It returns Globals.FALSE
		/// otherwise, including when Args is not a segment. Only the emptiness of the match stream
		/// is checked; the frames it binds are not read. Example: [p, ArgParamArrayModifier(n)]
		/// gives TRUE, while [ArgParamArrayModifier()] gives FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSingleSlotRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first value of Args is inspected.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = (env.lookupVariable(SymbolCatalog.ArgsSymbol).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((cframe = (CollectSingleSegment(exp, cframe1, env, globals))) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
			{
				return (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			}
			else
			{
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			}

		}

		/// <summary>
		/// The counterpart of CollectSegmentFrames for rule 2: only a SegmentAtom is scanned, and
		/// anything else yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return (CollectSingleSegmentFrom(((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (exp))).segmentValue()), cframe, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSingleSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The scan position and the prefix start begin at the same element, so Arg1 starts
			// empty.
			return (CollectSingleSegmentItems(exp, exp, cframe, env, globals));

		}

		/// <summary>
		/// The same left-to-right scan as CollectSegmentItems, binding the prefix to Arg1 and using
		/// labels 10 and 9 in place of 12 and 11. TestSingleSlotRule only asks whether the stream
		/// is empty, so reaching the first matching position is enough for it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSingleSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pexp = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom pI = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Arg1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (pI))));
			while(exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((((result = (CollectSingleRemaining(exp, cframe, env, globals))) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
					// The state order exp, iseg, pexp, env, globals matches what case 10 reads;
					// the promise resumes at the next element.
					Zenletia.Kablok.Runtime.evaluator.streams.Forzable promise = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (iseg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (pexp)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals)));
					return stream.interleave(promise);
				}
				exp = exp.cdr;
				
				pI.setEnd(exp);
			}

			// exp is nil here, so this returns theEmptyStream.
			return (CollectSingleRemaining(exp, cframe, env, globals));

		}

		/// <summary>
		/// Tests exp.car and, through label 9, binds the rest of the list as Arg2 for every frame
		/// that passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSingleRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = (CollectFunctorTail(exp.car, cframe, env, globals));
				return head.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp.cdr)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals))))));

			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Continuation body for label 9, given the rest list and one frame from the functor test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreSingleSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (StoreSingleSegmentIseg(exp, exp, cframe, env, globals));

		}

		/// <summary>
		/// Binds Arg2 to the segment from exp to the end of the list, possibly empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreSingleSegmentIseg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return (cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Arg2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))));
		}

		/// <summary>
		/// Accepts an element whose functor is ArgParamArrayModifierSymbol, then checks the parts
		/// after the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolCatalog.ArgParamArrayModifierSymbol)))))) != (null)))
			{
				return (FinishFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Requires exactly one argument after the functor; no argument or several make the element
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				
				// exp.car is that single argument, and it is bound to ArgName.
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Argument pattern of rule 0, which matches the whole argument list as a sequence. The
		/// sequence is a run of blank statements (BlankLines1), a comment that starts Comments1
		/// plus any comments after it, a blank that starts BlankLines2 plus further blanks, a
		/// comment that starts Comments2 plus further comments, and then any blanks (BlankLines3)
		/// up to the end. Each run is bound as a SegmentAtom over the argument list, and any other
		/// shape yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The list is passed as both the scan position and iseg, so BlankLines1 starts empty.
			return (CollectPairItems(exp, exp, cframe, env, globals));

		}

		/// <summary>
		/// Consumes leading blank statements, widening BlankLines1 through setEnd on the shared
		/// SegmentAtom. At the first other element it hands over to CollectPairRemaining, which
		/// needs a comment there. Unlike the rule 1 and rule 2 scans, this one takes every blank it
		/// can and offers no shorter run. Example: for [blank, blank, comment, ...], BlankLines1
		/// covers the two blanks and the comment is tested next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectPairItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable csexp = null;
			// pexp is the frame each element test receives; it changes only when a test returns a
			// single frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pexp = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom pI = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.BlankLines1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (pI))));
			while(exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Element tests receive pexp rather than cframe, so the BlankLines1 binding is
				// added only once; cframe carries it on to the next stage.
				if ((((csexp = (CheckPairHead(exp.car, pexp, env, globals))) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
				{
					// The position is advanced before the stream check, so both the loop and the
					// continuation start at the element after the accepted one.
					exp = exp.cdr;
					// A single frame lets the loop continue in place. A stream with several frames
					// is handed to label 7, which re-enters CollectPairItems for each frame.
					if (csexp.isSingletonStream())
					{
						pexp = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (csexp.getHead()));
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = csexp;
						// The state is exp, iseg, env, globals, and the frame comes as the
						// argument; case 7 rebuilds BlankLines1 from iseg to exp.
						return stream.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (iseg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals))))));
					}
				}
				else
				{
					// The first non-blank element ends the run, and the next stage starts at that
					// element.
					return (CollectPairRemaining(exp, cframe, env, globals));
				}

				// The shared segment now ends just after the accepted blank.
				pI.setEnd(exp);
			}

			// The list ended while still in the leading blanks; CollectPairRemaining returns
			// theEmptyStream for nil, so the rule fails.
			return (CollectPairRemaining(exp, cframe, env, globals));

		}

		/// <summary>
		/// Accepts only an element of type VbBlankStatement and returns the frame it got unchanged;
		/// other elements give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbBlankStatementSymbol, exp, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			return cframe;

		}

		/// <summary>
		/// Requires a comment at exp.car and passes, through label 6, both the list after it and
		/// the comment's own position, so Comments1 begins at that comment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectPairRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = (CheckFirstHead(exp.car, cframe, env, globals));
				// The state order is rest, start, env, globals, as case 6 expects.
				return head.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp.cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals))))));

			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Builds Comments1 from iseg, which already holds the first comment, and widens it over
		/// each further comment statement. The first non-comment goes to FinishSecondStage, and a
		/// multi-frame test result is resumed through label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSecondItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable csexp = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pexp = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom pI = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			// Bound before the loop, so the setEnd calls below keep the bound run current.
			cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Comments1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (pI))));
			while(exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((((csexp = (CheckSecondHead(exp.car, pexp, env, globals))) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
				{
					exp = exp.cdr;
					if (csexp.isSingletonStream())
					{
						pexp = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (csexp.getHead()));
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = csexp;
						return stream.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (iseg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals))))));
					}
				}
				else
				{
					// The element that stops the run is examined again by the next stage.
					return (FinishSecondStage(exp, cframe, env, globals));
				}

				pI.setEnd(exp);
			}

			return (FinishSecondStage(exp, cframe, env, globals));

		}

		/// <summary>
		/// Run test for Comments1: accepts VbCommentStatement elements only.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbCommentStatementSymbol, exp, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			return cframe;

		}

		/// <summary>
		/// Entry test used by CollectPairRemaining: the element after BlankLines1 must be a
		/// VbCommentStatement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbCommentStatementSymbol, exp, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			return cframe;

		}

		/// <summary>
		/// Requires a blank statement after Comments1 and continues with label 4, so BlankLines2
		/// starts at that blank and holds at least one; an empty rest makes the rule fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSecondStage(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable csexp = (CheckFourthHead(exp.car, cframe, env, globals));
				return csexp.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp.cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals))))));

			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Builds BlankLines2 from iseg and extends it over further blanks. The first other element
		/// goes to FinishThirdStage, and multi-frame results resume through label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectThirdItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable csexp = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pexp = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom pI = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			// BlankLines2 starts at the blank that FinishSecondStage accepted.
			cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.BlankLines2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (pI))));
			while(exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((((csexp = (CheckThirdHead(exp.car, pexp, env, globals))) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
				{
					exp = exp.cdr;
					if (csexp.isSingletonStream())
					{
						pexp = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (csexp.getHead()));
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = csexp;
						return stream.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (iseg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals))))));
					}
				}
				else
				{
					return (FinishThirdStage(exp, cframe, env, globals));
				}

				pI.setEnd(exp);
			}

			return (FinishThirdStage(exp, cframe, env, globals));

		}

		/// <summary>
		/// Run test for BlankLines2: accepts VbBlankStatement elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbBlankStatementSymbol, exp, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			return cframe;

		}

		/// <summary>
		/// Entry test for the BlankLines2 run: the element after Comments1 must be a blank
		/// statement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbBlankStatementSymbol, exp, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			return cframe;

		}

		/// <summary>
		/// Requires a comment after BlankLines2 and continues with label 2, starting Comments2 at
		/// that comment; an empty rest makes the rule fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishThirdStage(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = (CheckFifthHead(exp.car, cframe, env, globals));
				return head.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp.cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals))))));

			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Builds Comments2 over consecutive comments from iseg. The first other element, or the
		/// end of the list, goes to FinishFifthStage, and multi-frame results resume through label
		/// 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFifthItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable csexp = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pexp = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom pI = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Comments2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (pI))));
			while(exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((((csexp = (CheckSixthHead(exp.car, pexp, env, globals))) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
				{
					exp = exp.cdr;
					if (csexp.isSingletonStream())
					{
						pexp = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (csexp.getHead()));
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = csexp;
						return stream.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (iseg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals))))));
					}
				}
				else
				{
					return (FinishFifthStage(exp, cframe, env, globals));
				}

				pI.setEnd(exp);
			}

			return (FinishFifthStage(exp, cframe, env, globals));

		}

		/// <summary>
		/// Run test for Comments2: accepts VbCommentStatement elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSixthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbCommentStatementSymbol, exp, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			return cframe;

		}

		/// <summary>
		/// Entry test for Comments2: the element after BlankLines2 must be a comment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFifthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbCommentStatementSymbol, exp, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			return cframe;

		}

		/// <summary>
		/// BlankLines3 starts empty at the current position, since the scan position and the start
		/// are the same list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFifthStage(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (CollectSixthItems(exp, exp, cframe, env, globals));

		}

		/// <summary>
		/// Binds BlankLines3 over any trailing blanks, and FinishSixthStage checks whatever
		/// remains. Multi-frame results resume through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSixthItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable csexp = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pexp = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom pI = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.BlankLines3Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (pI))));
			while(exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((((csexp = (CheckSeventhHead(exp.car, pexp, env, globals))) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
				{
					exp = exp.cdr;
					if (csexp.isSingletonStream())
					{
						pexp = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (csexp.getHead()));
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = csexp;
						return stream.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (iseg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env)), ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals))))));
					}
				}
				else
				{
					// A non-blank element here leaves a non-empty rest, which FinishSixthStage
					// rejects.
					return (FinishSixthStage(exp, cframe, env, globals));
				}

				pI.setEnd(exp);
			}

			return (FinishSixthStage(exp, cframe, env, globals));

		}

		/// <summary>
		/// Run test for BlankLines3: accepts VbBlankStatement elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSeventhHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbBlankStatementSymbol, exp, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			return cframe;

		}

		/// <summary>
		/// Succeeds only at the end of the argument list, returning the frame with all five runs
		/// bound; anything left over makes the whole rule fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSixthStage(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Result of rule 0: appends BlankLines1, Comments1, Comments2 and BlankLines3, in that
		/// order, and wraps them with Segment. Example: for [b1, c1, b2, c2, b3], the result holds
		/// b1, c1, c2 and b3, so the blank b2 between the two comment runs is not in it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CombineFrames(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.BlankLines1Symbol).crossAppend(env.lookupVariable(SymbolCatalog.Comments1Symbol).crossAppend(env.lookupVariable(SymbolCatalog.Comments2Symbol).crossAppend(env.lookupVariable(SymbolCatalog.BlankLines3Symbol).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
		}

		/// On call
		/// <summary>Interface for method invokation</summary>
		/// <param name="label">Label of the subfunction</param>
		/// <param name="state">State of the function</param>
		/// <param name="arg">Argument of this call, if any</param>
		/// <returns>A promise or a stream</returns>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Default result; a label outside 0 to 15 returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
			// Each label corresponds to a continuation created elsewhere in this class, and the
			// state indexes read in each case must match the order used when that
			// GenericInternalFunction or GenericPromise was built.
			switch (label)
			{
				// Labels 15 to 13 form the accessor chain of rule 3; each receives the previous
				// check's value as arg, with env and globals as state.
				case 15:
					output = (ReduceFalseBranch(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])))), ((Zenletia.Kablok.Runtime.evaluator.Globals) (((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1]))))));
				break;
				case 14:
					output = (ReduceNegatedBranch(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])))), ((Zenletia.Kablok.Runtime.evaluator.Globals) (((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1]))))));
				break;
				case 13:
					output = (ReduceFalseOrKeep(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])))), ((Zenletia.Kablok.Runtime.evaluator.Globals) (((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1]))))));
				break;
				// Promise from CollectSegmentItems: resumes the search one element after the
				// position stored in state[0].
				case 12:
					output = (CollectSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[4]))));
				break;
				// The frame from the DefaultPropModifier test arrives as arg, and state[0] is the
				// rest list to bind as Modif2.
				case 11:
					output = (CollectItemsFromSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])))), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])))), ((Zenletia.Kablok.Runtime.evaluator.Globals) (((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2]))))));
				break;
				case 10:
					output = (CollectSingleSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[4]))));
				break;
				case 9:
					output = (StoreSingleSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2]))));
				break;
				// Used by rule 0 when apply was given CallXOperatorSymbol: adjoins the matched
				// frame to env and evaluates CombineFrames there. The adjoined environment passes
				// through InternalFunction.addjoinresult, a static field, so its value is shared
				// rather than local to this call.
				case 8:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()))))));
					output = (CombineFrames(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0]))))));
				break;
				// Continuation of the BlankLines1 scan; arg is one frame from the blank test.
				case 7:
					output = (CollectPairItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])))), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])))), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])))), ((Zenletia.Kablok.Runtime.evaluator.Globals) (((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))))));
				break;
				// Labels 6 and 5 both enter CollectSecondItems: 6 starts Comments1 from
				// CollectPairRemaining, and 5 resumes it after a multi-frame test.
				case 6:
					output = (CollectSecondItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))));
				break;
				case 5:
					output = (CollectSecondItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))));
				break;
				// Labels 4 and 3 both enter CollectThirdItems, coming from FinishSecondStage and
				// from the BlankLines2 loop.
				case 4:
					output = (CollectThirdItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))));
				break;
				case 3:
					output = (CollectThirdItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))));
				break;
				// Labels 2 and 1 both enter CollectFifthItems, coming from FinishThirdStage and
				// from the Comments2 loop.
				case 2:
					output = (CollectFifthItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))));
				break;
				case 1:
					output = (CollectFifthItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))));
				break;
				// Label 0 resumes the BlankLines3 scan.
				case 0:
					output = (CollectSixthItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])))), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])))), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])))), ((Zenletia.Kablok.Runtime.evaluator.Globals) (((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))))));
				break;
			}
			return output;
		}

		/// <summary>
		/// Selects the rule that apply runs: 0 the blank and comment layout, 1 the two-slot
		/// modifier rewrite, 2 the ParamArray test, and 3 the five-slot modifier choice. getcopy
		/// carries it into copies.
		/// </summary>
		public int closureid = 0;
		//constructor especial
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base (env)
		{
			closureid = cid;
		}

		/// On apply
		/// <summary>
		/// Closure apply
		/// </summary>

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stays null unless a frame is built and a rule body runs; for a closureid outside 0
			// to 3, both locals stay null and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answers = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (closureid)
			{
				
				// Each case builds its argument frame from args and, only if that succeeds, runs
				// the rule body in this.env adjoined with the first frame.
				case 2: result = (BuildSingleSlotFrame(args, this.env, globals));
					if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Rule 2's answer is TRUE or FALSE, as computed by TestSingleSlotRule.
						answers = EvaluateSingleSlotRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead()))), globals);
					}
					
					break;
				
				
				case 3: result = (BuildFiveSlotFrame(args, this.env, globals));
					if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						answers = (EvaluateFiveSlotRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead()))), globals));
					}
					
					break;
				
				
				case 1: result = (BuildTwoSlotFrame(args, this.env, globals));
					if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						answers = (EvaluateTwoSlotRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead()))), globals));
					}
					
					break;
				
				
				// Rule 0 evaluates directly unless exp is CallXOperatorSymbol. In that case each
				// frame of the match stream is mapped through label 8, so each matched layout
				// gives its own result.
				case 0: result = (BuildPairFrame(args, this.env, globals));
					if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (exp != (SymbolCatalog.CallXOperatorSymbol))
						{
							answers = CombineFrames(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead()))), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable form = result;
							answers = form.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, ((Zenletia.Kablok.Runtime.evaluator.Globals) (globals))))));
						}
					}
					
					break;
				
			}

			// Handles a failed argument match. With CallXOperatorSymbol the answer is
			// theEmptyStream, a SymbolAtom exp is returned as the answer, and any other exp raises
			// OutOfTheLanguageException.
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperatorSymbol)
				{
					answers = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else
				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// An unmatched symbol evaluates to itself.
					answers = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}

			}

			
			return answers;

		}

		/// On getCopy
		/// <summary>
		/// Clones a closure
		/// </summary>
		/// <param name="env">Environment to bind</param>
		/// <returns>A closure with the same interpreter method and the given environment</returns>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps closureid and binds the given environment; the constructor passes
			// only env on to the base class.
			return new RuleClosure(closureid, env, null);
		}

	}
}
