/*
 * Pattern matchers over s-expression lists and character lists, plus two routines that fill
 * environment variables. Each matcher takes an expression and a frame and returns a frame
 * (possibly with new bindings), a stream of frames, or KStream.theEmptyStream to signal failure.
 * MatchHeaderSequence consumes a fixed run of char atoms, MatchSegments binds the items before the
 * closing-paren atom to Index, and MatchRest with BindRemainder binds what follows that atom to
 * PropNameText. MatchFunctorCall and MatchFunctorStream accept VbProp forms whose first argument
 * is a string, and pass the remaining arguments to internal functions 25 and 24 through flatmap.
 * RunInitialization and RunFallbackSetup set the same variables in the same order and differ only
 * in the name atoms they use.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.PatternMatching3
{

	public partial class PatternMatchClosure4 : ClosureAtom
	{
		/// <summary>
		/// Succeeds only if the list starts with the atoms CharI2, CharM, CharA, CharG2, CharE and
		/// CharOpenParen in that order; the tail after them goes to MatchSegments.
		/// </summary>
		public Flowable MatchHeaderSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// The nil test comes before car, so a list that ends early fails with the empty stream
			// instead of reading past its end.
			var temp139819991 = exp == Compound.nil ? false : exp.car.equalp(SexpressionAtomTable.CharI2);
			if(temp139819991)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			temp139819991 = exp == Compound.nil ? false : exp.car.equalp(SexpressionAtomTable.CharM);
			if(temp139819991)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			temp139819991 = exp == Compound.nil ? false : exp.car.equalp(SexpressionAtomTable.CharA);
			if(temp139819991)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			temp139819991 = exp == Compound.nil ? false : exp.car.equalp(SexpressionAtomTable.CharG2);
			if(temp139819991)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			temp139819991 = exp == Compound.nil ? false : exp.car.equalp(SexpressionAtomTable.CharE);
			if(temp139819991)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			temp139819991 = exp == Compound.nil ? false : exp.car.equalp(SexpressionAtomTable.CharOpenParen);
			if(temp139819991)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The same tail is passed as both the current position and the segment start, so the
			// Index segment begins right after CharOpenParen.
			return MatchSegments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Walks the list while MatchItem accepts each element, which stops at the first
		/// CharCloseParen. For example, with elements x y CharCloseParen z, x and y are consumed,
		/// the Index segment spans them, and MatchRest then sees CharCloseParen z.
		/// </summary>
		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable temp1386720021 =null;
			Frame temp1386820040= cframe;
			// The segment starts with its end equal to the current position, so it is empty until
			// an item matches.
			SegmentAtom temp1387020042 = new SegmentAtom(iseg,exp);
			cframe = 
				cframe.addBinding(new Binding(ParserSymbols.Index, temp1387020042)
			);
			var temp139819991 = exp != Compound.nil;
			while(temp139819991) {
				{
				// Items are matched against the frame without the Index binding; that frame is
				// only replaced by a singleton result.
				var temp1386920041= MatchItem(exp.car,temp1386820040,env,globals);
				temp1386720021 = temp1386920041;
				temp139819991 = temp1386720021 != KStream.theEmptyStream;
				if(temp139819991)
				{
					exp = exp.cdr;
					// A single result frame keeps the loop going directly. Several results are
					// handed to internal function 26 through flatmap, with the position already
					// advanced past the matched item.
					temp139819991 = temp1386720021.isSingletonStream();
					if(temp139819991)
					{
						temp1386820040 = (Frame)temp1386720021.getHead();
					}
					else
					{
						return (temp1386720021)
						.flatmap(new GenericInternalFunction(
							this
						,26, new Object[] {exp,iseg,env,globals})
						);
					}
				}
			else
			{
				// The first rejected element ends the segment. MatchRest then requires it to be
				// CharCloseParen.
				return 
				MatchRest(exp,cframe,env,globals);
			}
			// The end moves forward after each accepted item, so the segment always covers exactly
			// the consumed items.
			temp1387020042.setEnd(exp);

				}


				temp139819991 = exp != Compound.nil;
			}
			// Reached when the list runs out. MatchRest then fails on nil, so a list with no
			// CharCloseParen never matches.
			return MatchRest(exp,cframe,env,globals);
		}
		/// <summary>
		/// Inverts MatchKeyword: it succeeds with the unchanged frame for any element except
		/// CharCloseParen.
		/// </summary>
		public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var temp1387220072= MatchKeyword(exp,cframe,env,globals);
			var temp139819991 = temp1387220072 != KStream.theEmptyStream;
			if(temp139819991)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Requires CharCloseParen at the current position and consumes it before binding the rest.
		/// </summary>
		public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var temp139819991 = exp == Compound.nil ? false : exp.car.equalp(SexpressionAtomTable.CharCloseParen);
			if(temp139819991)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainder(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds PropNameText to a segment from the current position to the end of the list. For
		/// example, after CharCloseParen z, it binds the segment holding z. The returned value is
		/// the extended frame.
		/// </summary>
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
			cframe = 
				cframe.addBinding(new Binding(ParserSymbols.PropNameText, new SegmentAtom(exp,Compound.nil))
			);
		}
		/// <summary>
		/// Succeeds with the unchanged frame only when the element equals CharCloseParen.
		/// </summary>
		public Flowable MatchKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var temp139819991 = !exp.equalp(SexpressionAtomTable.CharCloseParen);
			if(temp139819991)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Each setVariable result is forced with forceAllSolutions so the assignment happens
		/// before the next step reads the variable.
		/// </summary>
		public Flowable RunInitialization(Environment env, Globals globals)
		{
			// VbObjectName becomes StringAppend applied to LargeImageListUnderscoreName and the
			// current CtrlName value.
			env.setVariable(ParserSymbols.VbObjectName, env.lookupVariable(ParserSymbols.StringAppend)
				.apply(SexpressionAtomTable.LargeImageListUnderscoreName.crossCons(env.lookupVariable(ParserSymbols.CtrlName)
				.crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
			// Creates the shared one-element list holding ImageListTypeName on first use. Later
			// calls from either setup routine reuse it.
			if(SexpressionAtomTable.UnsetCompound15 == null)
			{
				SexpressionAtomTable.UnsetCompound15 = new Compound(SexpressionAtomTable.ImageListTypeName, Compound.nil);
			}
			env.setVariable(ParserSymbols.VbObjectType, env.lookupVariable(ParserSymbols.TypeMarker)
				.apply(SexpressionAtomTable.UnsetCompound15, null, globals)).forceAllSolutions();
			// Needs VbObjectType and VbObjectName to be set by the steps above, so this order must
			// be kept.
			env.setVariable(ParserSymbols.VbObject, env.lookupVariable(ParserSymbols.RubyObject)
				.apply(env.lookupVariable(ParserSymbols.VbObjectType).crossCons(env.lookupVariable(ParserSymbols.VbObjectName)
					.crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(ParserSymbols.InsertVb, Globals.TRUE).forceAllSolutions();
			// Appends a VbProp form, built from LargeImageListName and IdMarker applied to
			// VbObjectName, to the current SslistbarProps. The result, passed through Segment, is
			// stored back. This last assignment is returned without being forced.
			return env.setVariable(ParserSymbols.SslistbarProps, env.lookupVariable(ParserSymbols.Segment)
				.apply(env.lookupVariable(ParserSymbols.SslistbarProps)
					.crossAppend(env.lookupVariable(ParserSymbols.VbProp)
						.apply(SexpressionAtomTable.LargeImageListName.crossCons(env.lookupVariable(ParserSymbols.IdMarker)
							.apply(env.lookupVariable(ParserSymbols.VbObjectName).crossCons((Flowable)Compound.nil), null, globals)
						.crossCons((Flowable)Compound.nil)), null, globals)
					.crossCons((Flowable)Compound.nil)), null, globals));
		}
		/// <summary>
		/// wfeFunctorCheckExpression yields null unless the expression is accepted as a VbProp
		/// form; only its argument list, the cdr, is matched further.
		/// </summary>
		public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp);
			if(exp != null)
			{
				return MatchArgumentList(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty argument list fails. Otherwise the first argument must pass MatchStringAtom.
		/// </summary>
		public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				var temp1387320106= MatchStringAtom(exp.car,cframe,env,globals);
				// Every frame from the first argument continues through internal function 25, with
				// the remaining arguments captured in the object array.
				return temp1387320106.flatmap(new GenericInternalFunction(
					this
				,25, new Object[] {exp.cdr,env,globals})
				);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds PropInfoEntry to the whole list it receives, from its start to nil.
		/// </summary>
		public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp,exp,cframe,env,globals);
		}
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
			cframe = 
				cframe.addBinding(new Binding(ParserSymbols.PropInfoEntry, new SegmentAtom(exp,Compound.nil))
			);
		}
		/// <summary>
		/// Any argument that is not a StringAtom fails; a string is converted to its character
		/// list.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
			{
				return MatchStringChars((((StringAtom)exp).toCharList()) as Compound,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a character list of exactly 15 entries whose characters match the 15 atoms
		/// below in order; it adds no bindings.
		/// </summary>
		public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The length test comes first, so the 15 car reads below never reach the end of the
			// list. A 14-character string fails here before any character is compared.
			var temp139819991 = exp.Length() == 15;
			if(temp139819991)
			{
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharI2);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharC);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharO);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharN2);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharS2);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharL);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharA);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharR);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharG2);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharE);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharC2);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharO);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharU);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharN2);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				temp139819991 = exp.car.equalp(SexpressionAtomTable.CharT2);
				if(temp139819991)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// All 15 characters matched, so the frame is returned unchanged as the single
				// success.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same sequence as RunInitialization, but it uses SmallImageListUnderscoreName and
		/// SmallImageListName. It reuses the UnsetCompound15 list if RunInitialization has already
		/// created it.
		/// </summary>
		public Flowable RunFallbackSetup(Environment env, Globals globals)
		{
			env.setVariable(ParserSymbols.VbObjectName, env.lookupVariable(ParserSymbols.StringAppend)
				.apply(SexpressionAtomTable.SmallImageListUnderscoreName.crossCons(env.lookupVariable(ParserSymbols.CtrlName)
				.crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
			if(SexpressionAtomTable.UnsetCompound15 == null)
			{
				SexpressionAtomTable.UnsetCompound15 = new Compound(SexpressionAtomTable.ImageListTypeName, Compound.nil);
			}
			env.setVariable(ParserSymbols.VbObjectType, env.lookupVariable(ParserSymbols.TypeMarker)
				.apply(SexpressionAtomTable.UnsetCompound15, null, globals)).forceAllSolutions();
			env.setVariable(ParserSymbols.VbObject, env.lookupVariable(ParserSymbols.RubyObject)
				.apply(env.lookupVariable(ParserSymbols.VbObjectType).crossCons(env.lookupVariable(ParserSymbols.VbObjectName)
					.crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(ParserSymbols.InsertVb, Globals.TRUE).forceAllSolutions();
			return env.setVariable(ParserSymbols.SslistbarProps, env.lookupVariable(ParserSymbols.Segment)
				.apply(env.lookupVariable(ParserSymbols.SslistbarProps)
					.crossAppend(env.lookupVariable(ParserSymbols.VbProp)
						.apply(SexpressionAtomTable.SmallImageListName.crossCons(env.lookupVariable(ParserSymbols.IdMarker)
							.apply(env.lookupVariable(ParserSymbols.VbObjectName).crossCons((Flowable)Compound.nil), null, globals)
						.crossCons((Flowable)Compound.nil)), null, globals)
					.crossCons((Flowable)Compound.nil)), null, globals));
		}
		/// <summary>
		/// Works like MatchFunctorCall, but hands the arguments to MatchDelayedArguments.
		/// </summary>
		public Flowable MatchFunctorStream(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp);
			if(exp != null)
			{
				return MatchDelayedArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Like MatchArgumentList: it checks the first argument with MatchTailString and passes
		/// each resulting frame, with the remaining arguments, to internal function 24.
		/// </summary>
		public Flowable MatchDelayedArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				var temp1387420111= MatchTailString(exp.car,cframe,env,globals);
				return temp1387420111.flatmap(new GenericInternalFunction(
					this
				,24, new Object[] {exp.cdr,env,globals})
				);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds PropInfoEntry to the list it receives, from its start to nil, in the same way as
		/// BindWholeSegment.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddTailBinding(exp,exp,cframe,env,globals);
		}
		public Flowable AddTailBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
			cframe = 
				cframe.addBinding(new Binding(ParserSymbols.PropInfoEntry, new SegmentAtom(exp,Compound.nil))
			);
		}
		/// <summary>
		/// Non-string arguments fail; a string's character list is passed to MatchHeader.
		/// </summary>
		public Flowable MatchTailString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
			{
				return MatchHeader((((StringAtom)exp).toCharList()) as Compound,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
