/*
 * Implements four pattern-rewrite rules over parsed s-expressions of VB code, and apply picks one
 * by closureid. Each rule matches its argument list against a fixed shape and builds a Frame of
 * symbol bindings. It adjoins that frame to the closure's Environment, then builds a new
 * s-expression by looking up operator values there and applying them. Every matching step returns
 * either a Frame, which is one solution, or KStream.theEmptyStream, which means no match;
 * multi-solution steps are chained with flatmap or interleave through GenericInternalFunction and
 * GenericPromise objects whose integer label is dispatched back into call. Name compounds built
 * along the way are cached in static TeeChartMappingNames fields, shared by every instance and
 * every call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.PatternMatching2
{
	/// <summary>
	/// A serializable closure atom whose behaviour depends only on closureid and the environment
	/// given to the base constructor; getcopy rebuilds it with the same id over another
	/// environment.
	/// </summary>
	[Serializable]
	public class PatternRuleClosure : ClosureAtom
	{
		/// <summary>
		/// Argument check for rule 3: it accepts exactly two arguments and binds the first to
		/// MouseEventParamNameSymbol and the second to ArgsSymbol in a fresh frame. Any other count
		/// yields the empty stream, which apply treats as no match. Example: (p seg) gives
		/// MouseEventParamName=p, Args=seg.
		/// </summary>
		public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(CommonSymbols.MouseEventParamNameSymbol, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(CommonSymbols.ArgsSymbol, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for rule 3 after apply has adjoined the argument frame, so env must already
		/// bind ArgsSymbol and MouseEventParamNameSymbol.
		/// </summary>
		public Flowable Run(Environment env, Globals globals)
		{
			return MatchRule(env, globals);
		}
		/// <summary>
		/// Matches the Args value against a segment of exactly four VbArg forms. On success it
		/// returns the operator bound to SegmentSymbol, applied to four definitions named by
		/// ItemIndexSymbol, XSymbol, YSymbol and XColorSymbol. Each definition has the shape
		/// Def(name, Long(), Dot(Id(param), Id(field))), where param is the bound
		/// MouseEventParamName and field is a cached one-element compound. When the arguments do
		/// not match, the result is the segment operator applied to an empty list rather than a
		/// failure.
		/// </summary>
		public Flowable MatchRule(Environment env, Globals globals)
		{
			// getHead takes the first value of the Args binding; only a SegmentAtom there can
			// match, see MatchSegment.
			var args = env.lookupVariable(CommonSymbols.ArgsSymbol).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// Matching starts from an empty frame, so the only bindings it adds are ItemIndex, X,
			// Y and XColor.
			match = MatchSegment(args, frame, env, globals);
			if (!(match == KStream.theEmptyStream))
			{
				// Only the first solution is used. The new environment layers the match bindings
				// over the closure environment, which already holds Args and MouseEventParamName,
				// so the lookups below see both.
				env = env.adjoin((Frame) match.getHead());
				var segment = env.lookupVariable(CommonSymbols.SegmentSymbol);
				var indexDef = env.lookupVariable(CommonSymbols.DefSymbol);
				var itemIndex = env.lookupVariable(CommonSymbols.ItemIndexSymbol);
				// Long is applied to an empty argument list to produce the type expression,
				// instead of being passed as the bare operator value.
				var indexType = env.lookupVariable(CommonSymbols.LongSymbol).apply(Compound.nil, null, globals);
				var indexDot = env.lookupVariable(CommonSymbols.DotSymbol);
				// Builds Id(param), where param is the value bound to MouseEventParamNameSymbol;
				// it is the object side of the member access.
				var indexParam = env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.MouseEventParamNameSymbol).crossCons(Compound.nil), null, globals);
				var indexId = env.lookupVariable(CommonSymbols.IdSymbol);
				Compound indexName;
				// Lazy cache: the first call stores a one-element compound of IndexName in the
				// static XColorCompound field, and later calls reuse that same object. The three
				// blocks below follow the same pattern, each with its own field.
				if (TeeChartMappingNames.XColorCompound != null) indexName = TeeChartMappingNames.XColorCompound; else
				{
					indexName = new Compound(TeeChartMappingNames.IndexName, Compound.nil);
					TeeChartMappingNames.XColorCompound = indexName;
				}
				// Builds Def(ItemIndex, Long(), Dot(Id(param), Id(IndexName))). Each argument list
				// is built with crossCons onto Compound.nil, so every list is properly terminated.
				var indexDefinition = indexDef.apply(itemIndex.crossCons(indexType.crossCons(indexDot.apply(indexParam.crossCons(indexId.apply(indexName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
				var xDef = env.lookupVariable(CommonSymbols.DefSymbol);
				var x = env.lookupVariable(CommonSymbols.XSymbol);
				var xType = env.lookupVariable(CommonSymbols.LongSymbol).apply(Compound.nil, null, globals);
				var xDot = env.lookupVariable(CommonSymbols.DotSymbol);
				var xParam = env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.MouseEventParamNameSymbol).crossCons(Compound.nil), null, globals);
				var xId = env.lookupVariable(CommonSymbols.IdSymbol);
				Compound xName;
				if (TeeChartMappingNames.TChartCompound != null) xName = TeeChartMappingNames.TChartCompound; else
				{
					xName = new Compound(TeeChartMappingNames.XName, Compound.nil);
					TeeChartMappingNames.TChartCompound = xName;
				}
				var xDefinition = xDef.apply(x.crossCons(xType.crossCons(xDot.apply(xParam.crossCons(xId.apply(xName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
				var yDef = env.lookupVariable(CommonSymbols.DefSymbol);
				var y = env.lookupVariable(CommonSymbols.YSymbol);
				var yType = env.lookupVariable(CommonSymbols.LongSymbol).apply(Compound.nil, null, globals);
				var yDot = env.lookupVariable(CommonSymbols.DotSymbol);
				var yParam = env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.MouseEventParamNameSymbol).crossCons(Compound.nil), null, globals);
				var yId = env.lookupVariable(CommonSymbols.IdSymbol);
				Compound yName;
				if (TeeChartMappingNames.EventCompound != null) yName = TeeChartMappingNames.EventCompound; else
				{
					yName = new Compound(TeeChartMappingNames.YName, Compound.nil);
					TeeChartMappingNames.EventCompound = yName;
				}
				var yDefinition = yDef.apply(y.crossCons(yType.crossCons(yDot.apply(yParam.crossCons(yId.apply(yName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
				var colorDef = env.lookupVariable(CommonSymbols.DefSymbol);
				var color = env.lookupVariable(CommonSymbols.XColorSymbol);
				var colorType = env.lookupVariable(CommonSymbols.LongSymbol).apply(Compound.nil, null, globals);
				var colorDot = env.lookupVariable(CommonSymbols.DotSymbol);
				var colorParam = env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.MouseEventParamNameSymbol).crossCons(Compound.nil), null, globals);
				var colorId = env.lookupVariable(CommonSymbols.IdSymbol);
				Compound colorName;
				if (TeeChartMappingNames.GetLegendRectCompound != null) colorName = TeeChartMappingNames.GetLegendRectCompound; else
				{
					colorName = new Compound(TeeChartMappingNames.XColorName, Compound.nil);
					TeeChartMappingNames.GetLegendRectCompound = colorName;
				}
				var colorDefinition = colorDef.apply(color.crossCons(colorType.crossCons(colorDot.apply(colorParam.crossCons(colorId.apply(colorName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
				// The four definitions appear inside one segment in the order ItemIndex, X, Y,
				// XColor.
				return segment.apply(indexDefinition.crossCons(xDefinition.crossCons(yDefinition.crossCons(colorDefinition.crossCons(Compound.nil)))), null, globals);
			}
			// No match: an empty frame is adjoined so that the SegmentSymbol lookup runs through
			// the same kind of layered environment as on the match path, and an empty segment is
			// returned.
			match = PairFrame.nil;
			env = env.adjoin((Frame) match.getHead());
			return env.lookupVariable(CommonSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// First step of the rule 3 pattern: the value must be a SegmentAtom, whose item list is
		/// then matched item by item; any other value fails.
		/// </summary>
		public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentItems(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first of the four items, binding ItemIndexSymbol. For every frame produced,
		/// flatmap continues with label 12 (MatchCompoundTail) on the remaining items, so bindings
		/// accumulate along the chain.
		/// </summary>
		public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchSecondItem(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Second item: binds XSymbol, then label 11 continues with MatchBindingTail on what is
		/// left.
		/// </summary>
		public Flowable MatchCompoundTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchFunctorBody(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Third item: binds YSymbol, then label 10 continues with MatchSingleItem on the rest.
		/// </summary>
		public Flowable MatchBindingTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchRestAfterFunctor(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Last step: it succeeds only when exactly one item remains, so a segment with fewer or
		/// more than four items fails. Example: items (a b c d) reach here as (d) and proceed,
		/// while five items reach here as (d e) and fail.
		/// </summary>
		public Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchItem(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires a VbArg functor form; wfeFunctorCheckExpression gives null otherwise. The
		/// non-null result is cast to Compound, and its cdr is taken as the functor's arguments.
		/// </summary>
		public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
			{
				return BindThreeItemFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly three VbArg arguments, skips the first two and binds the third to
		/// XColorSymbol. Example: arguments (f t c) bind XColor=c.
		/// </summary>
		public Flowable BindThreeItemFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.XColorSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same VbArg check as MatchItem, leading to the Y binding.
		/// </summary>
		public Flowable MatchRestAfterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
			{
				return BindFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Three arguments only; the third is bound to YSymbol.
		/// </summary>
		public Flowable BindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.YSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same VbArg check, leading to the X binding.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
			{
				return BindSecondItemFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Three arguments only; the third is bound to XSymbol.
		/// </summary>
		public Flowable BindSecondItemFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.XSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same VbArg check, leading to the ItemIndex binding for the first segment item.
		/// </summary>
		public Flowable MatchSecondItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
			{
				return BindTernaryVariable(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Three arguments only; the third is bound to ItemIndexSymbol.
		/// </summary>
		public Flowable BindTernaryVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.ItemIndexSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument check for rule 2: there must be exactly one argument, and it must be a
		/// VbSubDecl form; matching starts from an empty frame.
		/// </summary>
		public Flowable MatchTopLevel(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// True only when exp has exactly one element, that is, exp is non-empty and its cdr is
			// empty.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchKeywordItem(exp.car, frame, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchKeywordItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is replaced by the checked form, and its cdr holds the VbSubDecl arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbSubDeclSymbol)) != null)
			{
				return MatchKeywordRest(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Walks the VbSubDecl arguments in order. It binds ModifiersSymbol and TypeSymbol to the
		/// first two and matches the third, the method name, as a string; label 8 then binds the
		/// remaining four. Running out of elements at any step fails.
		/// </summary>
		public Flowable MatchKeywordRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(CommonSymbols.ModifiersSymbol, exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(CommonSymbols.TypeSymbol, exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			Flowable matched = MatchLeadingItem(exp.car, cframe, env, globals);
			// For each split of the name found by MatchLeadingItem, label 8 runs BindFourItemFrame
			// on the elements after the name.
			return matched.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
		}
		/// <summary>
		/// Requires exactly four trailing elements, bound in order to Args, Imps, Body and
		/// HandlesName, so a VbSubDecl matches here only with seven arguments in total.
		/// </summary>
		public Flowable BindFourItemFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(CommonSymbols.ArgsSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.ImpsSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.BodySymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.HandlesNameSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Splits the name string into CompName and EventName segments; label 7 then also binds the
		/// whole name to MethodNameSymbol in each resulting frame.
		/// </summary>
		public Flowable MatchLeadingItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matched = MatchStringItem(exp, cframe, env, globals);
			return matched.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
		}
		public Flowable BindSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(CommonSymbols.MethodNameSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Only a StringAtom can be split; its characters are turned into a list and matched as a
		/// sequence.
		/// </summary>
		public Flowable MatchStringItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchStringChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Both arguments start at the first character: iseg marks where the CompName segment
		/// begins, and exp is the current position.
		/// </summary>
		public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Looks for an underscore that splits the characters into CompName, before it, and
		/// EventName, after it. CompName is a SegmentAtom starting at iseg, and setEnd widens it as
		/// the loop advances. On the first position that matches, the result is interleaved with a
		/// promise (label 6) that resumes the search later. Example: in ab_cd_ef the first
		/// underscore fails, because cd_ef still contains an underscore; the second succeeds,
		/// giving CompName ab_cd and EventName ef.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matched = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(CommonSymbols.CompNameSymbol, segment));
			while (!(exp == Compound.nil))
			{
				matched = MatchSegmentRest(exp, cframe, env, globals);
				if (!(matched == KStream.theEmptyStream))
				{
					// The promise restarts from exp.cdr with startFrame, the frame without this
					// CompName binding, so each later solution gets a fresh segment object.
					return matched.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				// The end now sits one element further, so CompName covers every character scanned
				// so far.
				segment.setEnd(exp);
			}
			// Reached only with exp empty, where MatchSegmentRest always fails; a name with no
			// underscore therefore produces no solution.
			return MatchSegmentRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only at an underscore character, and continues on the characters after it.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || !exp.car.equalp(TeeChartMappingNames.UnderscoreChar))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			return MatchGroupLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds EventNameSymbol to a segment starting at iseg that grows as characters are
		/// consumed. It accepts only if none of the remaining characters is an underscore and the
		/// scan reaches the end of input. Example: after ab_, the rest cd gives EventName cd; the
		/// rest cd_ef fails at its underscore; an empty rest gives an empty EventName.
		/// </summary>
		public Flowable MatchGroupLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matched = null;
			// itemFrame is the frame before the EventName binding. The per-character checks
			// receive this frame, while the final result uses cframe, which carries the binding.
			Frame itemFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(CommonSymbols.EventNameSymbol, segment));
			while (!(exp == Compound.nil))
			{
				matched = MatchEllipsisItem(exp.car, itemFrame, env, globals);
				// An underscore makes MatchEllipsisItem fail; because exp is not empty at that
				// point, MatchEndOfInput then fails too.
				if (matched == KStream.theEmptyStream)
				{
					return MatchEndOfInput(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				// A single-frame result is the usual case and is consumed in place; a
				// multi-solution result is continued lazily through label 5 for each frame.
				if (matched.isSingletonStream())
				{
					itemFrame = (Frame) matched.getHead();
				}
				else
				{
					return matched.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, iseg, env, globals }));
				}
				segment.setEnd(exp);
			}
			return MatchEndOfInput(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverts CheckEllipsisMarker: it succeeds with the unchanged frame for any element other
		/// than the underscore character, and fails on the underscore.
		/// </summary>
		public Flowable MatchEllipsisItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(CheckEllipsisMarker(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with the frame only at the end of the list.
		/// </summary>
		public Flowable MatchEndOfInput(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds with the frame only when exp equals the underscore character.
		/// </summary>
		public Flowable CheckEllipsisMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(TeeChartMappingNames.UnderscoreChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Builds the rule 2 result from the environment bindings. It first rebinds BodySymbol,
		/// then builds a two-item parameter segment: a sender VbArg and an event-args VbArg, each
		/// made of FALSE, a Constructor type and a fixed name. Next it rebuilds the VbSubDecl with
		/// the new Body. Finally it passes the segment and the VbSubDecl to the operator bound to
		/// ChangeRubyEventParamsToWfcEventsSymbol.
		/// </summary>
		public Flowable ExpandTemplate(Environment env, Globals globals)
		{
			// The new Body is Seq applied to the GetLegendPos parameter-correction call on
			// (EventArgsName, Args), followed by the old Body elements; crossAppend splices those
			// elements in rather than nesting them. forceAllSolutions is called on the setVariable
			// result, and all of this must happen before the VbSubDecl below looks up Body.
			env.setVariable(CommonSymbols.BodySymbol, env.lookupVariable(CommonSymbols.SeqSymbol).apply(env.lookupVariable(CommonSymbols.TeeChartOnGetLegendPosParameterCorrectionSymbol).apply(TeeChartMappingNames.EventArgsName.crossCons(env.lookupVariable(CommonSymbols.ArgsSymbol).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(CommonSymbols.BodySymbol).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
			var changeEventParams = env.lookupVariable(CommonSymbols.ChangeRubyEventParamsToWfcEventsSymbol);
			var segment = env.lookupVariable(CommonSymbols.SegmentSymbol);
			var senderArg = env.lookupVariable(CommonSymbols.VbArgSymbol);
			var senderFlag = Globals.FALSE;
			var senderConstructor = env.lookupVariable(CommonSymbols.ConstructorSymbol);
			Compound senderType;
			// Same static lazy cache as in MatchRule: the ObjectTypeName compound is built once
			// and kept in MouseEventArgsCompound.
			if (TeeChartMappingNames.MouseEventArgsCompound != null) senderType = TeeChartMappingNames.MouseEventArgsCompound; else
			{
				senderType = new Compound(TeeChartMappingNames.ObjectTypeName, Compound.nil);
				TeeChartMappingNames.MouseEventArgsCompound = senderType;
			}
			// Produces VbArg(FALSE, Constructor(ObjectTypeName), EventSenderName).
			var sender = senderArg.apply(senderFlag.crossCons(senderConstructor.apply(senderType, null, globals).crossCons(TeeChartMappingNames.EventSenderName.crossCons(Compound.nil))), null, globals);
			var eventArgsArg = env.lookupVariable(CommonSymbols.VbArgSymbol);
			var eventArgsFlag = Globals.FALSE;
			var eventArgsConstructor = env.lookupVariable(CommonSymbols.ConstructorSymbol);
			Compound eventArgsType;
			// GetLegendPosCompound caches the GetLegendPosEventArgsTypeName compound, used as the
			// event-args parameter type.
			if (TeeChartMappingNames.GetLegendPosCompound != null) eventArgsType = TeeChartMappingNames.GetLegendPosCompound; else
			{
				eventArgsType = new Compound(TeeChartMappingNames.GetLegendPosEventArgsTypeName, Compound.nil);
				TeeChartMappingNames.GetLegendPosCompound = eventArgsType;
			}
			// The final call receives two arguments: first the segment (sender, eventArgs), then
			// VbSubDecl(Modifiers, Type, MethodName, Args, Imps, Body, HandlesName), with its
			// seven fields in the same order BindPatternSeven reads them.
			return changeEventParams.apply(segment.apply(sender.crossCons(eventArgsArg.apply(eventArgsFlag.crossCons(eventArgsConstructor.apply(eventArgsType, null, globals).crossCons(TeeChartMappingNames.EventArgsName.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.VbSubDeclSymbol).apply(env.lookupVariable(CommonSymbols.ModifiersSymbol).crossCons(env.lookupVariable(CommonSymbols.TypeSymbol).crossCons(env.lookupVariable(CommonSymbols.MethodNameSymbol).crossCons(env.lookupVariable(CommonSymbols.ArgsSymbol).crossCons(env.lookupVariable(CommonSymbols.ImpsSymbol).crossCons(env.lookupVariable(CommonSymbols.BodySymbol).crossCons(env.lookupVariable(CommonSymbols.HandlesNameSymbol).crossCons(Compound.nil))))))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Argument check for rule 1: there must be exactly one argument, matched from an empty
		/// frame.
		/// </summary>
		public Flowable MatchPatternSequence(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchPatternHead(exp.car, frame, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the VbSubDecl fields, then label 3 binds the whole argument to SubDeclSymbol in
		/// each resulting frame. exp here is the unchanged argument, not the stripped form
		/// MatchPatternSegment works on.
		/// </summary>
		public Flowable MatchPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matched = MatchPatternSegment(exp, cframe, env, globals);
			return matched.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
		}
		public Flowable BindPatternItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(CommonSymbols.SubDeclSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Requires a VbSubDecl functor form before its arguments are bound.
		/// </summary>
		public Flowable MatchPatternSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbSubDeclSymbol)) != null)
			{
				return BindPatternSeven(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds all seven VbSubDecl arguments in order; any other count fails.
		/// </summary>
		public Flowable BindPatternSeven(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(CommonSymbols.ModifiersSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.TypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.MethodNameSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.ArgsSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.ImpsSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.BodySymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.HandlesNameSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 1 result: the value bound to TeeChartEventMouseDownParameterCorrectionSymbol and
		/// the matched SubDecl are passed to the operator bound to
		/// TeeChartEventMouseUpDownMoveCorrectionSymbol.
		/// </summary>
		public Flowable ApplyPatternRules(Environment env, Globals globals)
		{
			return env.lookupVariable(CommonSymbols.TeeChartEventMouseUpDownMoveCorrectionSymbol).apply(env.lookupVariable(CommonSymbols.TeeChartEventMouseDownParameterCorrectionSymbol).crossCons(env.lookupVariable(CommonSymbols.SubDeclSymbol).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Argument check for rule 0: there must be exactly two arguments, bound to
		/// EventParamNameSymbol and ArgsSymbol.
		/// </summary>
		public Flowable MatchPatternPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(CommonSymbols.EventParamNameSymbol, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(CommonSymbols.ArgsSymbol, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandPatternTemplate(Environment env, Globals globals)
		{
			return ExpandPatternBody(env, globals);
		}
		/// <summary>
		/// Works like MatchRule but for a segment of four VbArg forms bound to Button, Shift, X and
		/// Y. On a match it returns the segment operator applied to five items: the Button
		/// definition, a logged warning, the Shift definition, and X and Y definitions built from
		/// coordinate conversions. Without a match it returns an empty segment.
		/// </summary>
		public Flowable ExpandPatternBody(Environment env, Globals globals)
		{
			var args = env.lookupVariable(CommonSymbols.ArgsSymbol).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			match = MatchPatternSegmentAtom(args, frame, env, globals);
			if (!(match == KStream.theEmptyStream))
			{
				// Only the first match frame is used; it is layered over the environment that
				// holds EventParamName and Args.
				env = env.adjoin((Frame) match.getHead());
				var segment = env.lookupVariable(CommonSymbols.SegmentSymbol);
				var buttonDef = env.lookupVariable(CommonSymbols.DefSymbol);
				var button = env.lookupVariable(CommonSymbols.ButtonSymbol);
				var buttonConstructor = env.lookupVariable(CommonSymbols.ConstructorSymbol);
				Compound buttonType;
				if (TeeChartMappingNames.ShiftCompound != null) buttonType = TeeChartMappingNames.ShiftCompound; else
				{
					buttonType = new Compound(TeeChartMappingNames.MouseButtonsTypeName, Compound.nil);
					TeeChartMappingNames.ShiftCompound = buttonType;
				}
				// Constructor applied to the cached MouseButtonsTypeName compound gives the Button
				// type.
				var buttonTypeValue = buttonConstructor.apply(buttonType, null, globals);
				var buttonDot = env.lookupVariable(CommonSymbols.DotSymbol);
				var buttonParam = env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
				var buttonId = env.lookupVariable(CommonSymbols.IdSymbol);
				Compound buttonName;
				if (TeeChartMappingNames.ModifierKeysCompound != null) buttonName = TeeChartMappingNames.ModifierKeysCompound; else
				{
					buttonName = new Compound(TeeChartMappingNames.ButtonName, Compound.nil);
					TeeChartMappingNames.ModifierKeysCompound = buttonName;
				}
				// Produces Def(Button, Constructor(MouseButtonsTypeName), Dot(Id(param),
				// Id(ButtonName))), where param is the EventParamName binding.
				var buttonDefinition = buttonDef.apply(button.crossCons(buttonTypeValue.crossCons(buttonDot.apply(buttonParam.crossCons(buttonId.apply(buttonName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
				// The LogAndGetEwi operator is called with LogmErrorBehaviorDifferent and four
				// names. Its result becomes an item of the output segment, placed just before the
				// Shift definition.
				var shiftWarning = env.lookupVariable(CommonSymbols.LogAndGetEwiSymbol).apply(env.lookupVariable(CommonSymbols.LogmErrorBehaviorDifferentSymbol).crossCons(TeeChartMappingNames.TChartName.crossCons(TeeChartMappingNames.EventParameterName.crossCons(TeeChartMappingNames.EventName.crossCons(TeeChartMappingNames.ShiftName.crossCons(Compound.nil))))), null, globals);
				var shiftDef = env.lookupVariable(CommonSymbols.DefSymbol);
				var shift = env.lookupVariable(CommonSymbols.ShiftSymbol);
				var shiftConstructor = env.lookupVariable(CommonSymbols.ConstructorSymbol);
				Compound shiftType;
				if (TeeChartMappingNames.XCompound != null) shiftType = TeeChartMappingNames.XCompound; else
				{
					shiftType = new Compound(TeeChartMappingNames.KeysTypeName, Compound.nil);
					TeeChartMappingNames.XCompound = shiftType;
				}
				var shiftTypeValue = shiftConstructor.apply(shiftType, null, globals);
				var shiftId = env.lookupVariable(CommonSymbols.IdSymbol);
				Compound shiftValue;
				if (TeeChartMappingNames.YCompound != null) shiftValue = TeeChartMappingNames.YCompound; else
				{
					shiftValue = new Compound(TeeChartMappingNames.ModifierKeysName, Compound.nil);
					TeeChartMappingNames.YCompound = shiftValue;
				}
				// Unlike Button, the Shift value is Id(ModifierKeysName) alone, with no member
				// access on the event parameter.
				var shiftDefinition = shiftDef.apply(shift.crossCons(shiftTypeValue.crossCons(shiftId.apply(shiftValue, null, globals).crossCons(Compound.nil))), null, globals);
				var xDef = env.lookupVariable(CommonSymbols.DefSymbol);
				var x = env.lookupVariable(CommonSymbols.XSymbol);
				var xType = env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals);
				var xCast = env.lookupVariable(CommonSymbols.CastSymbol);
				var xCoordConv = env.lookupVariable(CommonSymbols.CoordConvSymbol);
				var xAmpersandDot = env.lookupVariable(CommonSymbols.AmpersandDotSymbol);
				var xAmpersandParam = env.lookupVariable(CommonSymbols.AmpersandIdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
				var xAmpersandId = env.lookupVariable(CommonSymbols.AmpersandIdSymbol);
				Compound xChartName;
				// TChartCompound is the same static cache that MatchRule fills with the XName
				// compound; all three lookups for X reuse it.
				if (TeeChartMappingNames.TChartCompound != null) xChartName = TeeChartMappingNames.TChartCompound; else
				{
					xChartName = new Compound(TeeChartMappingNames.XName, Compound.nil);
					TeeChartMappingNames.TChartCompound = xChartName;
				}
				var xAmpersandChart = xAmpersandDot.apply(xAmpersandParam.crossCons(xAmpersandId.apply(xChartName, null, globals).crossCons(Compound.nil)), null, globals);
				var xDot = env.lookupVariable(CommonSymbols.DotSymbol);
				var xParam = env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
				var xId = env.lookupVariable(CommonSymbols.IdSymbol);
				Compound xIdName;
				if (TeeChartMappingNames.TChartCompound != null) xIdName = TeeChartMappingNames.TChartCompound; else
				{
					xIdName = new Compound(TeeChartMappingNames.XName, Compound.nil);
					TeeChartMappingNames.TChartCompound = xIdName;
				}
				var xChart = xDot.apply(xParam.crossCons(xId.apply(xIdName, null, globals).crossCons(Compound.nil)), null, globals);
				var xCoordPixel = env.lookupVariable(CommonSymbols.CoordPixelSymbol);
				var xGetScaleMode = env.lookupVariable(CommonSymbols.GetScaleModeSymbol);
				var xScaleAmpersandDot = env.lookupVariable(CommonSymbols.AmpersandDotSymbol);
				var xScaleParam = env.lookupVariable(CommonSymbols.AmpersandIdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
				var xScaleId = env.lookupVariable(CommonSymbols.AmpersandIdSymbol);
				Compound xScaleChartName;
				if (TeeChartMappingNames.TChartCompound != null) xScaleChartName = TeeChartMappingNames.TChartCompound; else
				{
					xScaleChartName = new Compound(TeeChartMappingNames.XName, Compound.nil);
					TeeChartMappingNames.TChartCompound = xScaleChartName;
				}
				var xScaleMode = xGetScaleMode.apply(xScaleAmpersandDot.apply(xScaleParam.crossCons(xScaleId.apply(xScaleChartName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				// CoordConv receives six arguments, in order. They are
				// AmpersandDot(AmpersandId(param), AmpersandId(XName)), then Dot(Id(param),
				// Id(XName)), then the CoordPixel value itself rather than a call to it. The last
				// three are GetScaleMode of the ampersand member access, an empty compound, and
				// the AxisX value.
				var xConverted = xCoordConv.apply(xAmpersandChart.crossCons(xChart.crossCons(xCoordPixel.crossCons(xScaleMode.crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(CommonSymbols.AxisXSymbol).crossCons(Compound.nil)))))), null, globals);
				// The converted value is wrapped as Cast(converted, Integer()) and defined as X
				// with type Integer().
				var xDefinition = xDef.apply(x.crossCons(xType.crossCons(xCast.apply(xConverted.crossCons(env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
				// The Y definition repeats the X steps with YName, the EventCompound cache and
				// AxisY.
				var yDef = env.lookupVariable(CommonSymbols.DefSymbol);
				var y = env.lookupVariable(CommonSymbols.YSymbol);
				var yType = env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals);
				var yCast = env.lookupVariable(CommonSymbols.CastSymbol);
				var yCoordConv = env.lookupVariable(CommonSymbols.CoordConvSymbol);
				var yAmpersandDot = env.lookupVariable(CommonSymbols.AmpersandDotSymbol);
				var yAmpersandParam = env.lookupVariable(CommonSymbols.AmpersandIdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
				var yAmpersandId = env.lookupVariable(CommonSymbols.AmpersandIdSymbol);
				Compound yChartName;
				if (TeeChartMappingNames.EventCompound != null) yChartName = TeeChartMappingNames.EventCompound; else
				{
					yChartName = new Compound(TeeChartMappingNames.YName, Compound.nil);
					TeeChartMappingNames.EventCompound = yChartName;
				}
				var yAmpersandChart = yAmpersandDot.apply(yAmpersandParam.crossCons(yAmpersandId.apply(yChartName, null, globals).crossCons(Compound.nil)), null, globals);
				var yDot = env.lookupVariable(CommonSymbols.DotSymbol);
				var yParam = env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
				var yId = env.lookupVariable(CommonSymbols.IdSymbol);
				Compound yIdName;
				if (TeeChartMappingNames.EventCompound != null) yIdName = TeeChartMappingNames.EventCompound; else
				{
					yIdName = new Compound(TeeChartMappingNames.YName, Compound.nil);
					TeeChartMappingNames.EventCompound = yIdName;
				}
				var yChart = yDot.apply(yParam.crossCons(yId.apply(yIdName, null, globals).crossCons(Compound.nil)), null, globals);
				var yCoordPixel = env.lookupVariable(CommonSymbols.CoordPixelSymbol);
				var yGetScaleMode = env.lookupVariable(CommonSymbols.GetScaleModeSymbol);
				var yScaleAmpersandDot = env.lookupVariable(CommonSymbols.AmpersandDotSymbol);
				var yScaleParam = env.lookupVariable(CommonSymbols.AmpersandIdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
				var yScaleId = env.lookupVariable(CommonSymbols.AmpersandIdSymbol);
				Compound yScaleChartName;
				if (TeeChartMappingNames.EventCompound != null) yScaleChartName = TeeChartMappingNames.EventCompound; else
				{
					yScaleChartName = new Compound(TeeChartMappingNames.YName, Compound.nil);
					TeeChartMappingNames.EventCompound = yScaleChartName;
				}
				var yScaleMode = yGetScaleMode.apply(yScaleAmpersandDot.apply(yScaleParam.crossCons(yScaleId.apply(yScaleChartName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				var yConverted = yCoordConv.apply(yAmpersandChart.crossCons(yChart.crossCons(yCoordPixel.crossCons(yScaleMode.crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(CommonSymbols.AxisYSymbol).crossCons(Compound.nil)))))), null, globals);
				var yDefinition = yDef.apply(y.crossCons(yType.crossCons(yCast.apply(yConverted.crossCons(env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
				// Output order: Button, warning, Shift, X, Y.
				return segment.apply(buttonDefinition.crossCons(shiftWarning.crossCons(shiftDefinition.crossCons(xDefinition.crossCons(yDefinition.crossCons(Compound.nil))))), null, globals);
			}
			// No match: an empty frame is adjoined and an empty segment is returned, as in
			// MatchRule.
			match = PairFrame.nil;
			env = env.adjoin((Frame) match.getHead());
			return env.lookupVariable(CommonSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Rule 0 pattern: the Args value must be a SegmentAtom, whose items are matched in the
		/// order Button, Shift, X, Y.
		/// </summary>
		public Flowable MatchPatternSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentItemsTwo(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// First item: binds ButtonSymbol, then label 2 (MatchFirstItems) handles the rest.
		/// </summary>
		public Flowable MatchSegmentItemsTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchFunctorThird(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Second item: binds ShiftSymbol, then label 1 (MatchLeadingItems).
		/// </summary>
		public Flowable MatchFirstItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchFunctorSecond(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Third item: binds XSymbol, then label 0 (MatchLastItem).
		/// </summary>
		public Flowable MatchLeadingItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchFunctorPattern(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Fourth item: binds YSymbol, and it must be the last one, so the segment has exactly four
		/// items.
		/// </summary>
		public Flowable MatchLastItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchFunctorExpression(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
			{
				return BindFunctorPattern(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Three VbArg arguments only; the third is bound to YSymbol.
		/// </summary>
		public Flowable BindFunctorPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.YSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
			{
				return BindSecondPatternItem(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Three VbArg arguments only; the third is bound to XSymbol.
		/// </summary>
		public Flowable BindSecondPatternItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.XSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
			{
				return BindThirdPatternItem(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Three VbArg arguments only; the third is bound to ShiftSymbol.
		/// </summary>
		public Flowable BindThirdPatternItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.ShiftSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorThird(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
			{
				return BindFourthPatternItem(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Three VbArg arguments only; the third is bound to ButtonSymbol.
		/// </summary>
		public Flowable BindFourthPatternItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CommonSymbols.ButtonSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created above. label picks the next step, state holds the values captured when the
		/// object was made, and arg is the frame from the previous step. Labels 12 to 10 and 2 to 0
		/// continue the four-item segment matches. Labels 8 and 7 handle the VbSubDecl name split,
		/// 6 and 5 the underscore search, and 3 the SubDecl binding. Labels 9 and 4 run the
		/// expansions used when apply is called with CallXOperatorSymbol.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				case 12:
					res = MatchCompoundTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 11:
					res = MatchBindingTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10:
					res = MatchSingleItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 9:
					// Labels 9 and 4 capture only globals. The environment is the closure's own
					// env field with the solution frame adjoined, passed through the static
					// InternalFunction.addjoinresult.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = ExpandTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 8:
					res = BindFourItemFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 7:
					res = BindSingleItem((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					// Label 6 resumes the underscore search one character after the position that
					// gave the previous solution, starting again from the saved frame; arg is not
					// read here.
					res = MatchSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 5:
					// Label 5 continues the EventName scan with the frame produced for one
					// solution of a multi-solution item match.
					res = MatchGroupLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = ApplyPatternRules(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3:
					res = BindPatternItem((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					res = MatchFirstItems((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					res = MatchLeadingItems((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					res = MatchLastItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return res;
		}
		/// <summary>
		/// Selects the rule apply runs: 3 is MatchRule, 2 is the VbSubDecl name split, 1 is
		/// ApplyPatternRules and 0 is ExpandPatternBody.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the base ClosureAtom, where apply and call read it as env; cid
		/// fixes the rule.
		/// </summary>
		public PatternRuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args, with exp acting as a mode marker. When exp is
		/// CallXOperatorSymbol, rules 2 and 1 return every solution through flatmap, and a failed
		/// match gives the empty stream. Otherwise only the first solution is expanded. Rules 3 and
		/// 0 always expand the first frame of their argument match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable arg = null;
			switch (closureid)
			{
				case 3:
					arg = BuildArgumentFrame(args, env, globals);
					if (arg != KStream.theEmptyStream)
					{
						// The argument frame is layered over the closure environment, so Run sees
						// Args and MouseEventParamName.
						res = Run(env.adjoin((Frame) arg.getHead()), globals);
					}
					break;
				case 2:
					arg = MatchTopLevel(args, env, globals);
					if (arg != KStream.theEmptyStream)
					{
						// Without CallXOperatorSymbol only the first match frame is expanded; with
						// it, label 9 expands every frame.
						if (exp != CommonSymbols.CallXOperatorSymbol)
						{
							res = ExpandTemplate(env.adjoin((Frame) arg.getHead()), globals);
						}
						else
						{
							res = arg.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
						}
					}
					break;
				case 1:
					arg = MatchPatternSequence(args, env, globals);
					if (arg != KStream.theEmptyStream)
					{
						// Same choice as rule 2: the first frame directly, or every frame through
						// label 4.
						if (exp != CommonSymbols.CallXOperatorSymbol)
						{
							res = ApplyPatternRules(env.adjoin((Frame) arg.getHead()), globals);
						}
						else
						{
							res = arg.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
				case 0:
					arg = MatchPatternPair(args, env, globals);
					if (arg != KStream.theEmptyStream)
					{
						res = ExpandPatternTemplate(env.adjoin((Frame) arg.getHead()), globals);
					}
					break;
			}
			// On failure: with CallXOperatorSymbol the empty stream reports no match, a SymbolAtom
			// exp is returned unchanged, and any other exp raises OutOfTheLanguageException.
			if (arg == KStream.theEmptyStream)
			{
				if (exp == CommonSymbols.CallXOperatorSymbol)
				{
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					res = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}
		/// <summary>
		/// The copy keeps closureid and takes the new environment; the constructor does not store
		/// its globals argument, so passing null changes nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternRuleClosure(closureid, env, null);
		}
	}
}
