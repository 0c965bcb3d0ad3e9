/*
 * Implements four interpreter closures chosen by closureid, each of which matches its argument
 * list and then builds a result stream by looking up runtime functions in the environment and
 * applying them to argument lists assembled with crossCons. Ids 2 and 3 form a curried pair: id 2
 * binds NewFieldName and returns a fresh id-3 closure, and id 3 binds Expression and runs
 * EvaluateMatch. EvaluateMatch tries AmpEquals, AmpDot and AmpId shapes against the head of
 * Expression, in that order, and falls back to an ArrowRes form. Id 1 binds Type, keeps that
 * binding only when the IsNotPresent test yields non-FALSE, then applies ExtendTypeInfo; id 0
 * returns nil. Every matcher yields either a binding frame or theEmptyStream, and flatmap
 * continuations come back through call by integer label, with their state in an object array.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures18 {
	[System.Serializable()]
	public class MatchClosure4:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		/// <summary>
		/// Used by closure id 2. It binds NewFieldName to the first argument in a fresh one-binding
		/// frame, or returns theEmptyStream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The guard passes only when the list has a cdr that is not nil, so a one-element list
			// (v) fails while (v w) binds v; elements after the first are never bound.
			if(!(((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.NewFieldName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				// The frame itself is returned as the result; apply reads it back through
				// getHead() before adjoining it to env.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The new id-3 closure captures env, which already holds NewFieldName, so the next
		/// application only has to supply Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateTailClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return new MatchClosure4(3,env,globals);
		}
		/// <summary>
		/// Used by closure id 3, with the same guard as BindHead. It binds Expression, the variable
		/// that EvaluateMatch takes its pattern subject from.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Expression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point for closure id 3, reached once env holds both NewFieldName and Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return EvaluateMatch(env,globals);
		}
		/// <summary>
		/// The first pattern that matches wins. Each successful match adjoins its frame before the
		/// result is built, so that result can read the pattern variables. If nothing matches, an
		/// ArrowRes form is built from Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Only the head of the Expression value is used as the match subject, so any further
			// solutions in that stream are not examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ptable=env.lookupVariable(MappingSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cresult=null;
			// Each matcher starts from the empty PairFrame and returns either the filled frame or
			// theEmptyStream.
			cresult=TryMatchList(ptable,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals);
			if(cresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// Pushing the frame lets ExpandRule look up SymbolA, SymbolZ and NewFieldName.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cresult.getHead());
				return ExpandRule(env,globals);
			}
			else
			{
				// AmpDot with exactly two arguments binds SymbolA and SymbolB.
				cresult=TryMatchPair(ptable,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals);
				if(cresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cresult.getHead());
					// Builds DotKeyword applied to (ArrowRes(SymbolA), IdKeyword(NewFieldName)).
					// Each crossCons onto Compound.nil makes a one-element argument list, and the
					// outer crossCons prepends the first argument. This is the same expression
					// that ExpandRule stores as DotPropColor.
					return env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
				}
				else
				{
					// AmpId form: binds SymbolX under the same at-least-two-cells guard as
					// BindHead.
					cresult=TryMatchRightPart(ptable,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals);
					if(cresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cresult.getHead());
						// The result here depends only on NewFieldName: IdKeyword applied to it.
						return env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
					}
					else
					{
						// Fallback when no pattern matched. Adjoining the empty PairFrame adds no
						// bindings.
						cresult=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cresult.getHead());
						// Builds ArrowRes(Expression, WithoutMapArrow()), with WithoutMapArrow
						// applied to an empty argument list. Expression is passed as looked up,
						// not the head that was taken for matching.
						return env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
					}
				}
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp lacks the AmpId functor. Otherwise its
		/// result is cast to Compound, and the cdr, which is the argument list, goes to
		/// BindSingleArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchRightPart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MappingSymbols.AmpId)))!=null){
				return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Extends the caller's cframe with SymbolX bound to the first argument. It fails with
		/// theEmptyStream under the same cdr guard as BindHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(!(((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolX,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches an AmpDot-headed expression and passes its argument list to BindPairArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MappingSymbols.AmpDot)))!=null){
				return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments. For example, (p q) binds SymbolA to p and SymbolB to q,
		/// while one or three arguments give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp.Length()==2){
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs after an AmpEquals match, with SymbolA, SymbolZ and NewFieldName in env. It first
		/// defines DotPropColor as DotKeyword(ArrowRes(SymbolA), IdKeyword(NewFieldName)) and calls
		/// forceAllSolutions on that definition before the lookups of DotPropColor below read it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MappingSymbols.DotPropColor,env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).forceAllSolutions();
			// isnotblank holds the negation of NumberPredicate(SymbolZ). For example, if SymbolZ
			// is bound to 5, the predicate's head is not FALSE, so isnotblank becomes FALSE and
			// the FromOleColor branch runs.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isnotblank;
			if(env.lookupVariable(MappingSymbols.NumberPredicate).apply(env.lookupVariable(MappingSymbols.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				isnotblank=ret;
			}
			else
				isnotblank=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue;
			// SymbolZ is not a number: DotPropColor is assigned ForceType(AmpType(TypeNameAtom),
			// SymbolZ).
			if(isnotblank.getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeargs;
				// The one-element list (TypeNameAtom) is built on first use and cached in
				// AtomTable.TypeNameList, so later calls reuse the same Compound.
				if(AtomTable.TypeNameList!=null)
					typeargs=AtomTable.TypeNameList;
				else
				{
					typeargs=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(AtomTable.TypeNameAtom),Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					AtomTable.TypeNameList=typeargs;
				}
				// AssignKeyword receives (DotPropColor, ForceType(...)), and ForceType's own
				// argument list is (AmpType(typeargs), SymbolZ).
				returnvalue=env.lookupVariable(MappingSymbols.AssignKeyword).apply(env.lookupVariable(MappingSymbols.DotPropColor).crossCons(env.lookupVariable(MappingSymbols.ForceType).apply(env.lookupVariable(MappingSymbols.AmpType).apply(typeargs,null,globals).crossCons(env.lookupVariable(MappingSymbols.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			else
			{
				// SymbolZ is a number: DotPropColor is assigned FromOleColor(SymbolZ) instead.
				returnvalue=env.lookupVariable(MappingSymbols.AssignKeyword).apply(env.lookupVariable(MappingSymbols.DotPropColor).crossCons(env.lookupVariable(MappingSymbols.FromOleColor).apply(env.lookupVariable(MappingSymbols.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			return returnvalue;
		}
		/// <summary>
		/// Matches an AmpEquals-headed expression and hands its argument list to MatchListBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MappingSymbols.AmpEquals)))!=null){
				return MatchListBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument as an AmpDot pair, then flatmaps each resulting frame through
		/// call label 2, which binds SymbolZ from the remaining arguments. An empty argument list
		/// fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				// The rest of the list, env and globals travel in the state array at indices 0, 1
				// and 2, which is the order that case 2 of call unpacks them in.
				return TryMatchItem(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation for MatchListBody: it adds SymbolZ to the frame from the pair match. With
		/// arguments ((AmpDot a b) z w), exp is (z w) and SymbolZ binds z. With ((AmpDot a b) z),
		/// exp is (z), its cdr is nil, and the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(!(((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolZ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The same AmpDot check as TryMatchPair, applied to the first argument of an AmpEquals
		/// form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MappingSymbols.AmpDot)))!=null){
				return BindTwoItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two arguments bind SymbolA and SymbolB onto cframe; any other count gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp.Length()==2){
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used by closure id 1. Under the BindHead guard it binds Type to the first argument, then
		/// filters that frame through ContinueMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithSubpattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				return ContinueMatch(BindSubject(exp.car,cframe,env,globals),env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Keeps matchresult only where IsNotPresent holds in env extended by it. A singleton
		/// result is tested directly: anything other than FALSE returns matchresult, and FALSE
		/// gives theEmptyStream. A longer stream is flatmapped through call label 0, which yields
		/// matchresult for each non-FALSE element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(matchresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultvalue=null;
				// matchresult is a frame carried as a Flowable, so it is cast back to Frame to be
				// adjoined.
				resultvalue=IsNotPresent(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
				if(resultvalue==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					resultvalue=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					return resultvalue;
				}
				else
				{
					if(resultvalue.isSingletonStream()){
						if(resultvalue!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
							resultvalue=matchresult;
							return resultvalue;
						}
						else
						{
							resultvalue=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							return resultvalue;
						}
					}
					else
					{
						resultvalue=resultvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{matchresult}));
						return resultvalue;
					}
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns TRUE only when Type is a string and Gethash of Type in GlobalClasses is not
		/// null. A non-string Type, or a null lookup, gives FALSE. Every branch returns one of the
		/// two Globals truth values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsNotPresent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue;
			// The NullPredicate answer is inverted: a non-FALSE answer, meaning the lookup was
			// null, maps to FALSE.
			if(env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				if(env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Gethash).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.GlobalClasses).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					returnvalue=ret;
				}
				else
					returnvalue=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			else
				returnvalue=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			return returnvalue;
		}
		/// <summary>
		/// Unlike the other binders, this one binds Type to exp with no shape check, so it cannot
		/// return theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubject(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Type,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
			return cframe;
		}
		/// <summary>
		/// Applies ExtendTypeInfo to (Type, DefInstMapping), both looked up in env, so env must
		/// already hold the Type binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeCandidateResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(MappingSymbols.ExtendTypeInfo).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.DefInstMapping).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Used by closure id 0. It binds nothing, but still needs the BindHead guard to pass, and
		/// returns the empty PairFrame as its match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Result of closure id 0: the empty list, whatever env holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Selects which case of apply runs (0 to 3); getcopy carries it over to the copy.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Only cid and env are kept; globals is supplied again on each apply.
		/// </summary>
		public MatchClosure4(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Continuation dispatcher for flatmap. Label 2 binds SymbolZ after a pair match, label 1
		/// builds a candidate result for each Type frame, and label 0 filters by an IsNotPresent
		/// element. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			switch(label)
			{
				case 2:
					// arg is the frame from TryMatchItem, and state holds the rest of the list,
					// env and globals.
					ret = BindSingleItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 1:
					// The frame is adjoined onto this closure's own env and stored in the static
					// InternalFunction.addjoinresult before use; each call with label 1 overwrites
					// it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					ret = MakeCandidateResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
				case 0:
					// arg is one element of the IsNotPresent stream, and state[0] is the Type
					// frame that is kept when the element is not FALSE.
					if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
						ret=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				break;
			}
			return ret;
		}
		/// <summary>
		/// Rebinds the same closure id to a new env. The constructor does not store globals, so
		/// null is passed.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new MatchClosure4(this.closureid,env,null);
		}
		/// <summary>
		/// Runs the matcher chosen by closureid on args, then the body if it matched. When
		/// CallXOperator is passed as exp, a failed match becomes theEmptyStream. For any other
		/// exp, a failed match returns exp if it is a SymbolAtom and otherwise raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retvalue=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cresult=null;
			switch(this.closureid){
				// Second step of the curried pair: Expression is bound and EvaluateMatch runs with
				// both variables in env.
				case 3:
				{
					cresult=BindOperand(args,env,globals);
					if(cresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						retvalue=Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cresult.getHead()),globals);
					}
				}
				break;
				// First step of the curried pair: it returns an id-3 closure rather than a value.
				case 2:
				{
					cresult=BindHead(args,env,globals);
					if(cresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						retvalue=CreateTailClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cresult.getHead()),globals);
					}
				}
				break;
				case 1:
				{
					cresult=MatchWithSubpattern(args,env,globals);
					if(cresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						// Without CallXOperator, only the head frame is used and one candidate
						// result is produced. With it, every frame in cresult is mapped through
						// call label 1.
						if(exp!=MappingSymbols.CallXOperator){
							retvalue=MakeCandidateResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cresult.getHead()),globals);
						}
						else
						{
							return cresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{globals}));
						}
					}
				}
				break;
				// Closure id 0 yields nil once its argument guard passes.
				case 0:
				{
					cresult=MatchEmpty(args,env,globals);
					if(cresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						retvalue=ReturnNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cresult.getHead()),globals);
					}
				}
				break;
			}
			// A failed match from any case ends here. An unknown closureid leaves cresult null,
			// skips this block and returns null.
			if(cresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				if(exp==MappingSymbols.CallXOperator){
					retvalue=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbol passed as exp is returned unchanged when the arguments do not
					// match.
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
						retvalue=exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp));
					}
				}
			}
			return retvalue;
		}
	}
}
