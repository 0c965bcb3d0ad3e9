/*
 * Builds replacement loop code from statement fragments, using one class whose instances choose
 * their rule by closureid. Rule 3 reads Elem, NodeList, OutLoop1, OutLoop2, LoopStat1, LoopStat2
 * and LoopType from the adjoined environment and tests a chain of conditions. It then emits either
 * a counted For loop through DefineEnvironment or a Reset call followed by a rebuilt While or Do
 * loop. Rule 2 pattern-matches a statement segment for a Dim of the searched name; rules 0 and 1
 * return fixed values. Lazy steps are GenericInternalFunction or GenericPromise objects carrying a
 * label and a state array, which call's switch maps back onto the matching method, and
 * one-argument Compound lists are cached in static Constants.CachedExpression fields shared by
 * every instance.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Exp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_uzqft_mtq
{
	/// <summary>
	/// The closureid set by the constructor is the only per-instance field here, and apply switches
	/// on it, so a copy made by getcopy runs the same rule in another environment.
	/// </summary>
	[Serializable]
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Rule body for closureid 3. It first defines NodeListType and ElemType from the GetType
		/// call made through the_sexecuting with the SymbolTable value, and forces each definition
		/// fully so the later lookups of those names see it. It then computes convertible through
		/// nested tests and returns either DefineEnvironment's For-loop form or a ColonSeq holding
		/// a Reset call, the outer statements and a rebuilt loop.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Names.NodeListTypeSymbol, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Names.GetTypeSymbol, env.lookupVariable(Names.SymbolTableSymbol)).apply(env.lookupVariable(Names.NodeListSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Names.ElemTypeSymbol, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Names.GetTypeSymbol, env.lookupVariable(Names.SymbolTableSymbol)).apply(env.lookupVariable(Names.ElemSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// Calls ElemDeclared with two arguments: the result of the GetStr call on Elem, and
			// the OutLoop1 value. This is the first operand of a three-way or-chain on the
			// element.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable elemDeclared = env.lookupVariable(Names.ElemDeclaredSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Names.GetStrSymbol, env.lookupVariable(Names.ElemSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Names.OutLoop1Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// Label 11 with state {env, globals} is what call's switch unpacks into ReduceOrHead,
			// so each solution of elemDeclared reaches ReduceOrHead as arg.
			RuleClosure declaredTarget = this;
			int declaredLabel = 11;
			object[] declaredState = { env, globals };
			// The chain gives a non-FALSE result in three cases: ElemDeclared holds, or ElemType
			// equals Type(NodeInterfaceName), or ElemType equals Type(ElementInterfaceName). Each
			// later comparison is evaluated only when the one before gave FALSE, and each step
			// throws if its value stays symbolic.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable elemTypeKnown = elemDeclared.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(declaredTarget, declaredLabel, declaredState));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable convertible;
			// Only the head solution is inspected, and any value other than FALSE counts as
			// passing, so a non-boolean constant also lets the tests continue.
			if (elemTypeKnown.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalFn = env.lookupVariable(Names.EqualSymbol);
				// NodeListType is read from the definition forced at the start of this method, so
				// those two definitions must stay ahead of this lookup.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeListType = env.lookupVariable(Names.NodeListTypeSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFn = env.lookupVariable(Names.TypeSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound namedNodeMapArgs;
				// The one-argument list (NamedNodeMapInterfaceName) is built on first use and
				// stored in a static field, so later calls from any instance reuse the same
				// Compound. A null field simply causes it to be rebuilt.
				if (Constants.CachedExpression3 != null) namedNodeMapArgs = Constants.CachedExpression3; else
				{
					namedNodeMapArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.NamedNodeMapInterfaceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.CachedExpression3 = namedNodeMapArgs;
				}
				// Compares NodeListType with the type built from NamedNodeMapInterfaceName. The
				// flatmap below passes the result to ReduceAndHead, which on FALSE tries
				// NodeListInterfaceName instead, so the test passes when NodeListType matches
				// either interface type.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable isNamedNodeMap = equalFn.apply(nodeListType.crossCons(typeFn.apply(namedNodeMapArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				RuleClosure listTypeTarget = this;
				int listTypeLabel = 8;
				object[] listTypeState = { env, globals };
				// The statement checks run only after both the element test and this list-type
				// test pass. Any FALSE sets convertible to FALSE and skips every further check.
				if (isNamedNodeMap.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(listTypeTarget, listTypeLabel, listTypeState)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// The same expression, Set(Elem, Dot(NodeList,
					// Identifier(NextNodeMethodName))), is rebuilt in each of the three nested
					// checks. It is searched for in OutLoop1, OutLoop2 and LoopStat1, in that
					// order.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable includesFn1 = env.lookupVariable(Names.SegmentIncludesSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable setFn1 = env.lookupVariable(Names.SetSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable elemVar1 = env.lookupVariable(Names.ElemSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn1 = env.lookupVariable(Names.DotSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeListVar1 = env.lookupVariable(Names.NodeListSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable identifierFn1 = env.lookupVariable(Names.IdentifierSymbol);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nextNodeArgs1;
					if (Constants.CachedExpression8 != null) nextNodeArgs1 = Constants.CachedExpression8; else
					{
						nextNodeArgs1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.NextNodeMethodName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						Constants.CachedExpression8 = nextNodeArgs1;
					}
					// Member access on the NodeList variable, with the NextNodeMethodName
					// identifier as the member.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextNodeCall1 = dotFn1.apply(nodeListVar1.crossCons(identifierFn1.apply(nextNodeArgs1, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					// Wraps the access as an assignment to Elem; SegmentIncludes looks for this
					// statement.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextAssign1 = setFn1.apply(elemVar1.crossCons(nextNodeCall1.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable notInOutLoop1;
					// Finding the assignment in OutLoop1 yields FALSE, so its presence there rules
					// out the For conversion.
					if (includesFn1.apply(nextAssign1.crossCons(env.lookupVariable(Names.OutLoop1Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						notInOutLoop1 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
					else
					{
						notInOutLoop1 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					}
					// Only when the assignment is absent from OutLoop1 does the search move on to
					// OutLoop2.
					if (notInOutLoop1.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable includesFn2 = env.lookupVariable(Names.SegmentIncludesSymbol);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable setFn2 = env.lookupVariable(Names.SetSymbol);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable elemVar2 = env.lookupVariable(Names.ElemSymbol);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn2 = env.lookupVariable(Names.DotSymbol);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeListVar2 = env.lookupVariable(Names.NodeListSymbol);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable identifierFn2 = env.lookupVariable(Names.IdentifierSymbol);
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nextNodeArgs2;
						if (Constants.CachedExpression8 != null) nextNodeArgs2 = Constants.CachedExpression8; else
						{
							nextNodeArgs2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.NextNodeMethodName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
							Constants.CachedExpression8 = nextNodeArgs2;
						}
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextNodeCall2 = dotFn2.apply(nodeListVar2.crossCons(identifierFn2.apply(nextNodeArgs2, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextAssign2 = setFn2.apply(elemVar2.crossCons(nextNodeCall2.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable notInOutLoop2;
						// Second check: the same assignment must also be absent from OutLoop2.
						if (includesFn2.apply(nextAssign2.crossCons(env.lookupVariable(Names.OutLoop2Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							notInOutLoop2 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						}
						else
						{
							notInOutLoop2 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
						}
						// Reached only when neither outer group contains the assignment.
						if (notInOutLoop2.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable includesFn3 = env.lookupVariable(Names.SegmentIncludesSymbol);
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable setFn3 = env.lookupVariable(Names.SetSymbol);
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable elemVar3 = env.lookupVariable(Names.ElemSymbol);
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn3 = env.lookupVariable(Names.DotSymbol);
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeListVar3 = env.lookupVariable(Names.NodeListSymbol);
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable identifierFn3 = env.lookupVariable(Names.IdentifierSymbol);
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nextNodeArgs3;
							if (Constants.CachedExpression8 != null) nextNodeArgs3 = Constants.CachedExpression8; else
							{
								nextNodeArgs3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.NextNodeMethodName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
								Constants.CachedExpression8 = nextNodeArgs3;
							}
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextNodeCall3 = dotFn3.apply(nodeListVar3.crossCons(identifierFn3.apply(nextNodeArgs3, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextAssign3 = setFn3.apply(elemVar3.crossCons(nextNodeCall3.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
							// Last check, on LoopStat1. Convertible becomes TRUE only when the
							// assignment is absent from OutLoop1, OutLoop2 and LoopStat1 alike.
							// For example, an OutLoop1 that contains it yields FALSE at the first
							// check, and the two later SegmentIncludes calls are never made.
							if (includesFn3.apply(nextAssign3.crossCons(env.lookupVariable(Names.LoopStat1Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							{
								convertible = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
							}
							else
							{
								convertible = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
							}
						}
						else
						{
							convertible = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						}
					}
					else
					{
						convertible = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
				}
				else
				{
					convertible = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
			else
			{
				// Reached when the or-chain on Elem ended in FALSE; no list-type or statement
				// check is evaluated then.
				convertible = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// A TRUE convertible takes DefineEnvironment's For-loop form. Every other outcome
			// builds the fallback below, which keeps a While or Do loop and puts a Reset call on
			// the list ahead of it.
			if (convertible.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = DefineEnvironment(env, globals); else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonSeqFn = env.lookupVariable(Names.ColonSeqSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable processEmbeddedFn = env.lookupVariable(Names.ProcessEmbeddedStatsSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFn = env.lookupVariable(Names.SegmentSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callFn = env.lookupVariable(Names.CallSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable resetDotFn = env.lookupVariable(Names.DotSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable resetNodeListVar = env.lookupVariable(Names.NodeListSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable resetIdentifierFn = env.lookupVariable(Names.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound resetArgs;
				// Same lazy static caching as the other one-argument lists, here for (ResetName).
				if (Constants.CachedExpression9 != null) resetArgs = Constants.CachedExpression9; else
				{
					resetArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.ResetName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.CachedExpression9 = resetArgs;
				}
				// Builds Call(Dot(NodeList, Identifier(ResetName)), ParamList(), TRUE). The second
				// element is the result of calling ParamList with no arguments, and TRUE is passed
				// as the third element.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable resetCall = callFn.apply(resetDotFn.apply(resetNodeListVar.crossCons(resetIdentifierFn.apply(resetArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Names.ParamListSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable outLoop1Var = env.lookupVariable(Names.OutLoop1Symbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable setFn = env.lookupVariable(Names.SetSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable elemVar = env.lookupVariable(Names.ElemSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn = env.lookupVariable(Names.DotSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeListVar = env.lookupVariable(Names.NodeListSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable identifierFn = env.lookupVariable(Names.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nextNodeArgs;
				if (Constants.CachedExpression8 != null) nextNodeArgs = Constants.CachedExpression8; else
				{
					nextNodeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.NextNodeMethodName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.CachedExpression8 = nextNodeArgs;
				}
				// Assignment Elem = NodeList.NextNodeMethodName, placed in the output after the
				// OutLoop1 statements and before the OutLoop2 statements.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextAssign = setFn.apply(elemVar.crossCons(dotFn.apply(nodeListVar.crossCons(identifierFn.apply(nextNodeArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable outLoop2Var = env.lookupVariable(Names.OutLoop2Symbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopStatement;
				// LoopType is compared with WhileKeyword, DoUntilKeyword and DoWhileKeyword in
				// turn, and the first match picks the loop form. When none matches, loopStatement
				// is FALSE, and that FALSE becomes the last element of the output list.
				if (env.lookupVariable(Names.EqualSymbol).apply(env.lookupVariable(Names.LoopTypeSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.WhileKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopFn = env.lookupVariable(Names.WhileSymbol);
					// Condition Paren(Not(Is(Elem, Nothing()))), where Nothing is called with no
					// arguments to build its value.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopCondition = env.lookupVariable(Names.ParenSymbol).apply(env.lookupVariable(Names.NotSymbol).apply(env.lookupVariable(Names.IsSymbol).apply(env.lookupVariable(Names.ElemSymbol).crossCons(env.lookupVariable(Names.NothingSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqFn = env.lookupVariable(Names.SeqSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopStat1Var = env.lookupVariable(Names.LoopStat1Symbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopSetFn = env.lookupVariable(Names.SetSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopElemVar = env.lookupVariable(Names.ElemSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopDotFn = env.lookupVariable(Names.DotSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopNodeListVar = env.lookupVariable(Names.NodeListSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopIdentifierFn = env.lookupVariable(Names.IdentifierSymbol);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound loopNextNodeArgs;
					if (Constants.CachedExpression8 != null) loopNextNodeArgs = Constants.CachedExpression8; else
					{
						loopNextNodeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.NextNodeMethodName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						Constants.CachedExpression8 = loopNextNodeArgs;
					}
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopNextAssign = loopSetFn.apply(loopElemVar.crossCons(loopDotFn.apply(loopNodeListVar.crossCons(loopIdentifierFn.apply(loopNextNodeArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					// The body is a Seq of the LoopStat1 statements, then the next-node
					// assignment, then the LoopStat2 statements. crossAppend splices a list value
					// in, while crossCons adds one element. For example, LoopStat1 = (a b) and
					// LoopStat2 = (c) give Seq(a, b, next, c).
					loopStatement = loopFn.apply(loopCondition.crossCons(seqFn.apply(loopStat1Var.crossAppend(loopNextAssign.crossCons(env.lookupVariable(Names.LoopStat2Symbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else if (env.lookupVariable(Names.EqualSymbol).apply(env.lookupVariable(Names.LoopTypeSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.DoUntilKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopFn = env.lookupVariable(Names.DoSymbol);
					// Do form whose condition is DoUntil(Is(Elem, Nothing())); the body is built
					// exactly as in the While branch.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopCondition = env.lookupVariable(Names.DoUntilSymbol).apply(env.lookupVariable(Names.IsSymbol).apply(env.lookupVariable(Names.ElemSymbol).crossCons(env.lookupVariable(Names.NothingSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqFn = env.lookupVariable(Names.SeqSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopStat1Var = env.lookupVariable(Names.LoopStat1Symbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopSetFn = env.lookupVariable(Names.SetSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopElemVar = env.lookupVariable(Names.ElemSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopDotFn = env.lookupVariable(Names.DotSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopNodeListVar = env.lookupVariable(Names.NodeListSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopIdentifierFn = env.lookupVariable(Names.IdentifierSymbol);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound loopNextNodeArgs;
					if (Constants.CachedExpression8 != null) loopNextNodeArgs = Constants.CachedExpression8; else
					{
						loopNextNodeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.NextNodeMethodName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						Constants.CachedExpression8 = loopNextNodeArgs;
					}
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopNextAssign = loopSetFn.apply(loopElemVar.crossCons(loopDotFn.apply(loopNodeListVar.crossCons(loopIdentifierFn.apply(loopNextNodeArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					loopStatement = loopFn.apply(loopCondition.crossCons(seqFn.apply(loopStat1Var.crossAppend(loopNextAssign.crossCons(env.lookupVariable(Names.LoopStat2Symbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else if (env.lookupVariable(Names.EqualSymbol).apply(env.lookupVariable(Names.LoopTypeSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.DoWhileKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopFn = env.lookupVariable(Names.DoSymbol);
					// Do form with DoWhile wrapping the same Is(Elem, Nothing()) test; only the
					// wrapper symbol differs from the DoUntil branch.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopCondition = env.lookupVariable(Names.DoWhileSymbol).apply(env.lookupVariable(Names.IsSymbol).apply(env.lookupVariable(Names.ElemSymbol).crossCons(env.lookupVariable(Names.NothingSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqFn = env.lookupVariable(Names.SeqSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopStat1Var = env.lookupVariable(Names.LoopStat1Symbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopSetFn = env.lookupVariable(Names.SetSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopElemVar = env.lookupVariable(Names.ElemSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopDotFn = env.lookupVariable(Names.DotSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopNodeListVar = env.lookupVariable(Names.NodeListSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopIdentifierFn = env.lookupVariable(Names.IdentifierSymbol);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound loopNextNodeArgs;
					if (Constants.CachedExpression8 != null) loopNextNodeArgs = Constants.CachedExpression8; else
					{
						loopNextNodeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.NextNodeMethodName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						Constants.CachedExpression8 = loopNextNodeArgs;
					}
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopNextAssign = loopSetFn.apply(loopElemVar.crossCons(loopDotFn.apply(loopNodeListVar.crossCons(loopIdentifierFn.apply(loopNextNodeArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					loopStatement = loopFn.apply(loopCondition.crossCons(seqFn.apply(loopStat1Var.crossAppend(loopNextAssign.crossCons(env.lookupVariable(Names.LoopStat2Symbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else loopStatement = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				// Output order is resetCall, the OutLoop1 statements, nextAssign, the OutLoop2
				// statements, then loopStatement. The list is wrapped in Segment and passed to
				// ProcessEmbeddedStats, and that result is spliced in as the argument list of
				// ColonSeq.
				result = colonSeqFn.apply(processEmbeddedFn.apply(segmentFn.apply(resetCall.crossCons(outLoop1Var.crossAppend(nextAssign.crossCons(outLoop2Var.crossAppend(loopStatement.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			return result;
		}

		/// <summary>
		/// Continuation for label 11; it receives each solution of the ElemDeclared call. A value
		/// that is still symbolic cannot be tested, so it throws UnknownErrorException. A non-FALSE
		/// value is returned as is and ends the chain. FALSE moves on to comparing ElemType with
		/// Type(NodeInterfaceName) and chains that result into label 10.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceOrHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalFn = env.lookupVariable(Names.EqualSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable elemType = env.lookupVariable(Names.ElemTypeSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFn = env.lookupVariable(Names.TypeSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nodeTypeArgs;
				if (Constants.CachedExpression1 != null) nodeTypeArgs = Constants.CachedExpression1; else
				{
					// Lazily built and statically cached argument list (NodeInterfaceName).
					nodeTypeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.NodeInterfaceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.CachedExpression1 = nodeTypeArgs;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable isNode = equalFn.apply(elemType.crossCons(typeFn.apply(nodeTypeArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				RuleClosure target = this;
				int label = 10;
				object[] state = { env, globals };
				// Label 10 and state {env, globals} correspond to ReduceOrTail in call's switch.
				return isNode.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Continuation for label 10, the middle step of the element or-chain. It throws on a
		/// symbolic value and returns a non-FALSE value unchanged. On FALSE it compares ElemType
		/// with Type(ElementInterfaceName) and feeds that result to label 9.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceOrTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalFn = env.lookupVariable(Names.EqualSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable elemType = env.lookupVariable(Names.ElemTypeSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFn = env.lookupVariable(Names.TypeSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound elementTypeArgs;
				if (Constants.CachedExpression2 != null) elementTypeArgs = Constants.CachedExpression2; else
				{
					elementTypeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.ElementInterfaceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.CachedExpression2 = elementTypeArgs;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable isElement = equalFn.apply(elemType.crossCons(typeFn.apply(elementTypeArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				RuleClosure target = this;
				int label = 9;
				object[] state = { env, globals };
				return isElement.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Continuation for label 9, the last step of the element or-chain. It rejects only a
		/// symbolic value; otherwise it returns its argument, with FALSE and non-FALSE both passed
		/// through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Continuation for label 8, applied to the NamedNodeMap comparison. It throws on a
		/// symbolic value and returns a non-FALSE one. On FALSE it compares NodeListType with
		/// Type(NodeListInterfaceName) and chains into label 7, so either interface type satisfies
		/// the list test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAndHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalFn = env.lookupVariable(Names.EqualSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeListType = env.lookupVariable(Names.NodeListTypeSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFn = env.lookupVariable(Names.TypeSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nodeListTypeArgs;
				if (Constants.CachedExpression4 != null) nodeListTypeArgs = Constants.CachedExpression4; else
				{
					nodeListTypeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.NodeListInterfaceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.CachedExpression4 = nodeListTypeArgs;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable isNodeList = equalFn.apply(nodeListType.crossCons(typeFn.apply(nodeListTypeArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				RuleClosure target = this;
				int label = 7;
				object[] state = { env, globals };
				return isNodeList.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Continuation for label 7, which closes the list-type chain. Like ReduceOrEmpty, it
		/// passes the constant through and throws only when the comparison stayed symbolic.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAndEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Builds the counted-loop output used when EvaluateClauses finds the conversion possible.
		/// In order, it defines ForVarName, ElemResult, ElemTypeResult, NodeListResult,
		/// NextNodeType and ForSeq, forcing each so later lookups in this method see it. The
		/// returned ColonSeq holds the processed OutLoop1 and OutLoop2 statements, an assignment of
		/// element 0 to ElemResult, and a For loop from index 1 that runs the loop statements and
		/// then loads the element at the current index.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// GetNewVarName is called with IndexVariableName, and its result is bound as
			// ForVarName. That name is the index variable used in the start, condition and step
			// clauses and in the element reads below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newVarNameFn = env.lookupVariable(Names.GetNewVarNameSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound indexNameArgs;
			if (Constants.CachedExpression7 != null) indexNameArgs = Constants.CachedExpression7; else
			{
				indexNameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.IndexVariableName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Constants.CachedExpression7 = indexNameArgs;
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Names.ForVarNameSymbol, newVarNameFn.apply(indexNameArgs, null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Names.ElemResultSymbol, env.lookupVariable(Names.ArrowResultSymbol).apply(env.lookupVariable(Names.ElemSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Names.ElemTypeResultSymbol, env.lookupVariable(Names.ArrowResultSymbol).apply(env.lookupVariable(Names.ElemTypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Names.NodeListResultSymbol, env.lookupVariable(Names.ArrowResultSymbol).apply(env.lookupVariable(Names.NodeListSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// NextNodeType is the result of GetInnerType applied to the type of
			// NodeList.NextNodeName. Comparing it with ElemType decides whether the element reads
			// below need a Cast.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerTypeFn = env.lookupVariable(Names.GetInnerTypeSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeOfFn = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Names.GetTypeSymbol, env.lookupVariable(Names.SymbolTableSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn = env.lookupVariable(Names.DotSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeListVar = env.lookupVariable(Names.NodeListSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable identifierFn = env.lookupVariable(Names.IdentifierSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nextNodeArgs;
			if (Constants.CachedExpression6 != null) nextNodeArgs = Constants.CachedExpression6; else
			{
				nextNodeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.NextNodeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Constants.CachedExpression6 = nextNodeArgs;
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Names.NextNodeTypeSymbol, innerTypeFn.apply(typeOfFn.apply(dotFn.apply(nodeListVar.crossCons(identifierFn.apply(nextNodeArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Names.ForSeqSymbol, env.lookupVariable(Names.SegmentSymbol).apply(env.lookupVariable(Names.ProcessEmbeddedStatsSymbol).apply(env.lookupVariable(Names.LoopStat1Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(env.lookupVariable(Names.ProcessEmbeddedStatsSymbol).apply(env.lookupVariable(Names.LoopStat2Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
			// ForSeq, defined just above, splices ProcessEmbeddedStats of LoopStat1 and then of
			// LoopStat2 into one Segment, which opens the For body. The outer groups are processed
			// separately here and placed ahead of the loop, OutLoop1 first.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonSeqFn = env.lookupVariable(Names.ColonSeqSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outLoop1Stats = env.lookupVariable(Names.ProcessEmbeddedStatsSymbol).apply(env.lookupVariable(Names.OutLoop1Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outLoop2Stats = env.lookupVariable(Names.ProcessEmbeddedStatsSymbol).apply(env.lookupVariable(Names.OutLoop2Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			// When ElemType differs from NextNodeType, the read ValInArray(NodeListResult,
			// ZeroValue) is wrapped in a Cast to ElemTypeResult; when they are equal, it is
			// assigned directly. Only a FALSE head counts as different, so any other equality
			// result skips the Cast.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstElement = (env.lookupVariable(Names.EqualSymbol).apply(env.lookupVariable(Names.ElemTypeSymbol).crossCons(env.lookupVariable(Names.NextNodeTypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(Names.AssignOperatorSymbol).apply(env.lookupVariable(Names.ElemResultSymbol).crossCons(env.lookupVariable(Names.CastSymbol).apply(env.lookupVariable(Names.ValInArraySymbol).apply(env.lookupVariable(Names.NodeListResultSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.ZeroValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Names.ElemTypeResultSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(Names.AssignOperatorSymbol).apply(env.lookupVariable(Names.ElemResultSymbol).crossCons(env.lookupVariable(Names.ValInArraySymbol).apply(env.lookupVariable(Names.NodeListResultSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.ZeroValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable forFn = env.lookupVariable(Names.ForSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable forControlFn = env.lookupVariable(Names.ForControlSymbol);
			// The start clause assigns OneValue to the index, declared through ForElem with an
			// Integer() type. The loop begins at index 1 because element 0 is already loaded
			// before the loop.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable forStart = env.lookupVariable(Names.AssignOperatorSymbol).apply(env.lookupVariable(Names.ForElemSymbol).apply(env.lookupVariable(Names.IdSymbol).apply(env.lookupVariable(Names.ForVarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Names.IntegerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.OneValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lessThanFn = env.lookupVariable(Names.LessThanSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable indexRef = env.lookupVariable(Names.IdSymbol).apply(env.lookupVariable(Names.ForVarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOperatorFn = env.lookupVariable(Names.DotOperatorSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeListResult = env.lookupVariable(Names.NodeListResultSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn = env.lookupVariable(Names.IdSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound countArgs;
			// Lazily built and statically cached argument list (CountName).
			if (Constants.CachedExpression5 != null) countArgs = Constants.CachedExpression5; else
			{
				countArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.CountName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Constants.CachedExpression5 = countArgs;
			}
			// NodeListResult.Count, built with DotOperator and Id(CountName); it supplies the
			// upper bound of the condition.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable countCall = dotOperatorFn.apply(nodeListResult.crossCons(idFn.apply(countArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// The condition is `index < list.Count + 1`. With Count 3 the index takes 1, 2 and 3,
			// and at 4 the loop stops.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable forCondition = lessThanFn.apply(indexRef.crossCons(env.lookupVariable(Names.PlusOperatorSymbol).apply(countCall.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.OneValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// Step clause: the index is reassigned to itself plus OneValue.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable forStep = env.lookupVariable(Names.AssignOperatorSymbol).apply(env.lookupVariable(Names.IdSymbol).apply(env.lookupVariable(Names.ForVarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Names.PlusOperatorSymbol).apply(env.lookupVariable(Names.IdSymbol).apply(env.lookupVariable(Names.ForVarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.OneValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// ForControl takes the start, condition and step clauses in that order.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable forControl = forControlFn.apply(forStart.crossCons(forCondition.crossCons(forStep.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			// Same Cast choice as firstElement, but the array read uses the index variable instead
			// of ZeroValue. With Count 3, the body statements see elements 0, 1 and 2 on passes 1,
			// 2 and 3, and each pass ends by loading the element at its own index.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextElement = (env.lookupVariable(Names.EqualSymbol).apply(env.lookupVariable(Names.ElemTypeSymbol).crossCons(env.lookupVariable(Names.NextNodeTypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(Names.AssignOperatorSymbol).apply(env.lookupVariable(Names.ElemResultSymbol).crossCons(env.lookupVariable(Names.CastSymbol).apply(env.lookupVariable(Names.ValInArraySymbol).apply(env.lookupVariable(Names.NodeListResultSymbol).crossCons(env.lookupVariable(Names.IdSymbol).apply(env.lookupVariable(Names.ForVarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Names.ElemTypeResultSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(Names.AssignOperatorSymbol).apply(env.lookupVariable(Names.ElemResultSymbol).crossCons(env.lookupVariable(Names.ValInArraySymbol).apply(env.lookupVariable(Names.NodeListResultSymbol).crossCons(env.lookupVariable(Names.IdSymbol).apply(env.lookupVariable(Names.ForVarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// The body is a ColonSeq of the ForSeq statements followed by nextElement, so the
			// element is advanced only after the loop statements of that pass have run.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable forBody = env.lookupVariable(Names.ColonSeqSymbol).apply(env.lookupVariable(Names.ForSeqSymbol).crossAppend(nextElement.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable forLoop = forFn.apply(forControl.crossCons(forBody.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// Result order: OutLoop1 statements, OutLoop2 statements, firstElement, forLoop.
			return colonSeqFn.apply(outLoop1Stats.crossAppend(outLoop2Stats.crossAppend(firstElement.crossCons(forLoop.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Argument matcher for closureid 2. An empty argument list yields the empty stream.
		/// Otherwise the first argument is bound to ElemNameSymbol in a fresh frame, and exactly
		/// one more argument must follow, which ExpandSegmentAtom searches. One argument alone, or
		/// three or more, also give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Names.ElemNameSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ExpandSegmentAtom(exp.car, bindings, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a SegmentAtom argument is searched, through its segmentValue list; any other atom
		/// or compound yields no solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return ExpandSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the scan with the whole list as both the current position and the start of the S1
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries each position of the list in turn as the place where a DimList statement matches,
		/// with S1Symbol bound to the elements before it. The first position that yields solutions
		/// is returned interleaved with a promise that resumes from the next position, so later
		/// positions are explored only when the stream is forced further. For (x, DimList(...), y),
		/// x fails, the DimList matches with S1 covering (x), and the promise later tries y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			// SegmentAtom(iseg, exp) spans from iseg up to exp. It starts empty and is bound
			// before any matching, so ExpandPairSequence sees S1 in the frame.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Names.S1Symbol, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((matches = ExpandPairSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = matches;
					RuleClosure target = this;
					int label = 5;
					// State for label 5 holds the current position and originalFrame, the frame
					// without S1, so the resumed scan binds a fresh segment instead of extending
					// this one.
					object[] state = { exp, iseg, originalFrame, env, globals };
					return first.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(target, label, state));
				}
				else
				{
					// Advancing the position and calling setEnd grows the segment object already
					// bound in cframe, so the next attempt sees S1 covering one more statement.
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			// Reached only after every position has failed; with exp now nil, ExpandPairSequence
			// returns the empty stream.
			return ExpandPairSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element at the current position with ExpandFunctorBody. For each resulting
		/// frame, label 4 binds S2Symbol to the rest of the list after that element. An empty
		/// position has nothing to match and yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPairSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = ExpandFunctorBody(exp.car, cframe, env, globals);
				RuleClosure target = this;
				int label = 4;
				object[] state = { exp.cdr, env, globals };
				return frames.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 4 target, which binds the statements after the matched DimList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCompoundSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// S2Symbol is bound to SegmentAtom(exp, nil), the rest of the list through its end.
			// The extended frame is returned as the only solution.
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Names.S2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp passes the check for DimListSymbol.
		/// Otherwise the result is treated as a Compound, and its cdr, the argument list, is
		/// scanned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Names.DimListSymbol)) != null)
			{
				return ExpandFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the argument scan with the whole DimList argument list as both position and D1
		/// start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandRestSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The same scan as ExpandSegmentTail, one level down. Within the DimList arguments it
		/// binds D1Symbol to the arguments before the position being tried and tries
		/// ExpandRemainingArgs there. On success it interleaves those solutions with a label 3
		/// promise that resumes from the next argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRestSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Names.D1Symbol, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((matches = ExpandRemainingArgs(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = matches;
					RuleClosure target = this;
					int label = 3;
					object[] state = { exp, iseg, originalFrame, env, globals };
					return first.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(target, label, state));
				}
				else
				{
					// A failed argument is added to the bound D1 segment before the next position
					// is tried.
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			// All positions failed; with exp nil this yields the empty stream.
			return ExpandRemainingArgs(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches one DimList argument with ExpandFunctorHead; for each frame, label 2 binds
		/// D2Symbol to the arguments after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRemainingArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = ExpandFunctorHead(exp.car, cframe, env, globals);
				RuleClosure target = this;
				int label = 2;
				object[] state = { exp.cdr, env, globals };
				return frames.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 2 target, which binds the arguments after the matched Dim.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestSegmentsTail(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// D2Symbol covers the arguments after the match through the end, and the extended
			// frame is the single solution.
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Names.D2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// Accepts only an expression that passes the check for DimSymbol, and matches its argument
		/// list with ExpandArgumentPairs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Names.DimSymbol)) != null)
			{
				return ExpandArgumentPairs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first Dim argument must match a type expression through ExpandFirstOperand. For each
		/// such frame, label 1 checks the remaining arguments with MatchEmptyBinding; a Dim with no
		/// arguments yields nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArgumentPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = ExpandFirstOperand(exp.car, cframe, env, globals);
				RuleClosure target = this;
				int label = 1;
				object[] state = { exp.cdr, env, globals };
				return frames.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds with the frame unchanged only when exactly one argument remains and it is
		/// equalp to the ElemNameSymbol value bound by MatchSingleArgument. For Dim(Type(...), a)
		/// with ElemName a it returns the frame; with b, or with extra arguments, it yields no
		/// solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(Names.ElemNameSymbol).firstValue().equalp(exp.car))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Two alternatives for the type argument. Type(NodeInterfaceName) is tried now through
		/// ExpandSymbolAtom, and Type(ElementInterfaceName) is tried through the label 0 promise,
		/// whose solutions are interleaved with the first. The unchanged frame is saved for the
		/// second alternative, since neither alternative adds bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = ExpandSymbolAtom(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = matches;
			RuleClosure target = this;
			int label = 0;
			object[] state = { exp, originalFrame, env, globals };
			return first.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(target, label, state));
		}

		/// <summary>
		/// Label 0 target; it passes straight to ExpandAfterCheck.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandAfterCheck(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts a Type-functor expression and hands its arguments to MatchSymbolOnly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAfterCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Names.TypeSymbol)) != null)
			{
				return MatchSymbolOnly(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument equalp to ElementInterfaceName, and returns the
		/// frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Constants.ElementInterfaceName))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts a Type-functor expression and hands its arguments to MatchSymbolAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSymbolAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Names.TypeSymbol)) != null)
			{
				return MatchSymbolAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument equalp to NodeInterfaceName, and returns the
		/// frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Constants.NodeInterfaceName))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body result for closureid 2 and for label 6; the environment argument is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}

		/// <summary>
		/// Argument matcher for closureid 1. A list of length 2 binds ElemNameSymbol to the first
		/// element and CodeSymbol to the second. Any other length yields the empty stream, which
		/// apply treats as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Names.ElemNameSymbol, exp.car));
				exp = exp.cdr;
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Names.CodeSymbol, exp.car));
				exp = exp.cdr;
				return bindings;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body result for closureid 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Body result for closureid 0, the Constants.EmptyText value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Constants.EmptyText;
		}

		/// <summary>
		/// Dispatcher for the labelled continuations built in this class. Each label matches one
		/// GenericInternalFunction or GenericPromise created above, and the state array is unpacked
		/// in the order it was filled. For flatmap labels, arg is the current solution: a value for
		/// labels 7 to 11 and a Frame for labels 1, 2, 4 and 6. Promise labels 0, 3 and 5 ignore
		/// arg, and an unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 11:
				{
					result = ReduceOrHead(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				}
				case 10:
				{
					result = ReduceOrTail(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				}
				case 9:
				{
					result = ReduceOrEmpty(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				}
				case 8:
				{
					result = ReduceAndHead(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				}
				case 7:
				{
					result = ReduceAndEmpty(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				}
				case 6:
				{
					// Label 6 adjoins the solution's frame to this closure's env and stores the
					// resulting environment in the static InternalFunction.addjoinresult before
					// passing it to ReturnTrue.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
				case 5:
				{
					// Labels 5 and 3 resume a scan one element past the stored position, starting
					// from the frame saved before S1 or D1 was bound.
					result = ExpandSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				}
				case 4:
				{
					// Label 4 receives the frame from ExpandFunctorBody as arg and the remaining
					// statements from state.
					result = ExpandCompoundSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				case 3:
				{
					result = ExpandRestSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				}
				case 2:
				{
					result = BindRestSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				case 1:
				{
					// Label 1 checks the arguments left after the type argument against the bound
					// element name.
					result = MatchEmptyBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				case 0:
				{
					result = ExpandExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Selects the rule body in apply; the switch there handles 0, 1, 2 and 3.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env is passed to the base class and cid is stored; the globals argument is not used
		/// here.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. bindings stays the empty stream when the
		/// arguments do not match, and then the call fails softly: through CallXOperatorSymbol it
		/// gives the empty stream, with a SymbolAtom exp it returns exp itself, and with any other
		/// exp it throws OutOfTheLanguageException. On a match, the binding frame is adjoined to
		/// the closure's env and the body runs there.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null, bindings = null;
			switch (closureid)
			{
				case 3:
				{
					// Rules 3 and 0 take no arguments; a non-empty list counts as a failed match.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// EvaluateClauses runs in this closure's env extended by a new empty
						// frame.
						result = EvaluateClauses(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
					}
					else
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 2:
				{
					// Can produce several frames, one for each matching position in the segment
					// and each matching Dim inside it.
					bindings = MatchSingleArgument(args, env, globals);
					if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Without CallXOperatorSymbol, only the first matching frame is used and
						// TRUE is returned once. Through CallX, every frame is flatmapped through
						// label 6, giving one TRUE per match, each with its own bindings.
						if (exp != Names.CallXOperatorSymbol)
						{
							result = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = bindings;
							RuleClosure target = this;
							int label = 6;
							object[] state = { globals };
							result = frames.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
						}
					}
					break;
				}
				case 1:
				{
					// Yields a frame only for exactly two arguments; the body then returns FALSE
					// in the extended environment.
					bindings = BuildPairFrame(args, env, globals);
					if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
					}
					break;
				}
				case 0:
				{
					// Same no-argument rule as closureid 3, but the body returns a constant.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ReturnConstant(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
					}
					else
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			}
			// Also reached by rules 1 and 2 when their matcher returned the empty stream, since
			// result is still null in that case.
			if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Names.CallXOperatorSymbol)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbolic exp is handed back unchanged, so an unmatched call stays in its
					// unevaluated form.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Makes a closure with the same closureid bound to another environment. The constructor
		/// does not read its globals argument, so the null passed here is never used.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}
	}
}
