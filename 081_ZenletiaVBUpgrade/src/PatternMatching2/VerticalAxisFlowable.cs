/*
 * Matches argument expressions against fixed shapes and rebuilds them through operators looked up
 * in an environment, acting as one of four closures chosen by closureid. apply runs two stages.
 * First a Match*Arguments method turns the argument list into a frame of bindings, or
 * KStream.theEmptyStream on mismatch. That frame is adjoined to the captured env, and a builder or
 * correction method then looks operators up by symbol and applies them to produce the result.
 * Nested pattern steps are chained with flatmap and GenericInternalFunction continuations that
 * come back through call with a numeric label, so the label written in each Match method must stay
 * in step with the switch in call. The builders share lazily created one-element compounds held in
 * static fields of TeeChartMappingNames, filled on first use and then reused by both the mouse
 * up/down and mouse move paths.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using MutableFrame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;

namespace Zenletia.VBUpgrade.PatternMatching2
{
	/// <summary>
	/// A ClosureAtom whose behavior when applied depends on closureid. Cases 0 and 2 build
	/// parameter definitions from an event parameter and an argument segment. Cases 1 and 3 match a
	/// sub declaration and hand it to a correction operator. The instance is also the
	/// DelayedCallInterface target for its own flatmap continuations, which is why call exists.
	/// </summary>
	[Serializable]
	public class VerticalAxisFlowable : ClosureAtom
    {
		/// <summary>
		/// Selects the branch of apply: 0 is up/down parameters, 1 is the up/down sub declaration,
		/// 2 is move parameters and 3 is the move sub declaration. getcopy carries it over to the
		/// copy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is accepted but not stored. apply and the continuations receive
		/// globals on each call instead.
		/// </summary>
		public VerticalAxisFlowable(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : 
			base(env)
		{
			closureid = cid;
		}


		/// <summary>
		/// Resumes a pattern match after flatmap delivers a frame. label is the number the
		/// scheduling method put in its GenericInternalFunction, state is the object array saved
		/// with it, and arg is the frame built so far. For labels other than 4 and 8, state holds
		/// the remaining compound (or the whole expression), the env and the globals, in that
		/// order. A label outside 0 to 8 leaves temp null.
		/// </summary>
		public  override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable temp = null;
			switch (label)
			{
				// Labels 0, 1 and 2 are the up/down segment chain. Button schedules 2 (Shift),
				// Shift schedules 1 (X) and X schedules 0 (Y), so each step continues on the rest
				// of the segment with the frame built so far.
				case 0 : temp = MatchMouseUpDownY((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;
				case 1 : temp = MatchMouseUpDownX((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;
				case 2 : temp = MatchMouseUpDownShift((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;
				// Label 3 follows a successful sub-declaration shape match and adds the whole
				// expression as SubDeclSymbol to that frame.
				case 3 : temp = BindMouseUpDownSubDecl((Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;
				// Labels 4 and 8 serve apply's CallXOperatorSymbol case: each candidate frame is
				// adjoined to this closure's env and then corrected. The adjoined env passes
				// through the static InternalFunction.addjoinresult field, which every such call
				// overwrites. Here state[0] is the globals.
				case 4 : InternalFunction.addjoinresult = this.env.adjoin((Frame)RuntimeHelpers.CastAs<MutableFrame>(arg.getHead())); temp = CorrectMouseUpDownSubDecl(InternalFunction.addjoinresult, (Globals)state[0]); break;
				// Labels 5 and 6 are the mouse move chain: Shift schedules 6 (X) and X schedules 5
				// (Y).
				case 5 : temp = MatchMouseMoveY((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;
				case 6 : temp = MatchMouseMoveX((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;
				// Label 7 is the mouse move counterpart of label 3.
				case 7 : temp = BindMouseMoveSubDecl((Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;
				case 8 : InternalFunction.addjoinresult = this.env.adjoin((Frame)RuntimeHelpers.CastAs<MutableFrame>(arg.getHead())); temp = CorrectMouseMoveSubDecl(InternalFunction.addjoinresult, (Globals)state[0]); break;
			}
			return temp;
		}

		/// <summary>
		/// Matches args with the pattern for closureid. On success the head of the match is
		/// adjoined to the captured env and the branch's builder or correction runs. exp is the
		/// expression being evaluated. When it is CallXOperatorSymbol, a sub-declaration match
		/// keeps every candidate frame as a stream; otherwise only the first frame is used. On no
		/// match, the final check chooses between an empty stream, the symbol itself, or an
		/// exception.
		/// </summary>
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable origenvs = null;
			switch (closureid)
			{
				// Case 0 expects exactly two arguments. Example: a two-element args binds
				// EventParamNameSymbol to the first and ArgsSymbol to the second, and
				// BuildMouseUpDownParameters reads both back from the adjoined env.
				case 0 : origenvs = MatchMouseUpDownArguments(args, this.env, globals); if (origenvs != KStream.theEmptyStream) {result = MouseUpDownParameterCorrection(this.env.adjoin((Frame)RuntimeHelpers.CastAs<MutableFrame>(origenvs.getHead())), globals);} break;
				// Case 1 expects one sub declaration. Outside the CallXOperatorSymbol case only
				// the head frame is corrected. In that case flatmap with label 4 corrects each
				// frame the match yields, giving a stream of corrections; globals rides along in a
				// one-slot state array.
				case 1 : origenvs = MatchMouseUpDownSubDeclArguments(args, this.env, globals); if (origenvs != KStream.theEmptyStream) {if (exp != CommonSymbols.CallXOperatorSymbol) {result = CorrectMouseUpDownSubDecl(this.env.adjoin((Frame)RuntimeHelpers.CastAs<MutableFrame>(origenvs.getHead())), globals);} else {Flowable _SavedLocal0 = origenvs; VerticalAxisFlowable _SavedLocal1 = this; int _SavedLocal2 = 4; object[] _SavedLocal3 = new object[1]; _SavedLocal3[0] = globals; result = _SavedLocal0.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)_SavedLocal1, _SavedLocal2, _SavedLocal3));}} break;
				// Case 2 is case 0 for mouse move, leading to BuildMouseMoveParameters.
				case 2 : origenvs = MatchMouseMoveArguments(args, this.env, globals); if (origenvs != KStream.theEmptyStream) {result = MouseMoveParameterCorrection(this.env.adjoin((Frame)RuntimeHelpers.CastAs<MutableFrame>(origenvs.getHead())), globals);} break;
				// Case 3 is case 1 for mouse move, using label 8 and CorrectMouseMoveSubDecl.
				case 3 : origenvs = MatchMouseMoveSubDeclArguments(args, this.env, globals); if (origenvs != KStream.theEmptyStream) {if (exp != CommonSymbols.CallXOperatorSymbol) {result = CorrectMouseMoveSubDecl(this.env.adjoin((Frame)RuntimeHelpers.CastAs<MutableFrame>(origenvs.getHead())), globals);} else {Flowable _SavedLocal0 = origenvs; VerticalAxisFlowable _SavedLocal1 = this; int _SavedLocal2 = 8; object[] _SavedLocal3 = new object[1]; _SavedLocal3[0] = globals; result = _SavedLocal0.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)_SavedLocal1, _SavedLocal2, _SavedLocal3));}} break;
			}
			// Fallback when the pattern did not match. Under CallXOperatorSymbol the empty stream
			// is returned, a plain SymbolAtom evaluates to itself, and any other exp throws
			// OutOfTheLanguageException carrying exp.
			if (origenvs == KStream.theEmptyStream) {if (exp == CommonSymbols.CallXOperatorSymbol) {result = KStream.theEmptyStream;} else {if (exp is SymbolAtom) {result = exp;} else {throw (new OutOfTheLanguageException(exp));}}}
			return result;
		}

	    /// <summary>
	    /// Delegates directly to BuildMouseUpDownParameters, using an env that already holds
	    /// EventParamNameSymbol and ArgsSymbol.
	    /// </summary>
	    public Flowable MouseUpDownParameterCorrection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    return BuildMouseUpDownParameters(env, globals);
	    }

	    /// <summary>
	    /// Builds a Segment of five definitions from the matched four-part argument segment: the
	    /// button definition, a logged ewi entry, the shift definition, and integer X and Y values
	    /// converted through CoordConv. Each piece comes from applying an operator looked up in env
	    /// to a list built with crossCons and ending in Compound.nil. If ArgsSymbol is not a
	    /// segment of the expected shape, an empty Segment is returned instead.
	    /// </summary>
	    public Flowable BuildMouseUpDownParameters(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    // ArgsSymbol was bound by MatchMouseUpDownArguments; getHead takes the bound
		    // expression out of the looked-up value.
		    Sexp exp = env.lookupVariable(CommonSymbols.ArgsSymbol).getHead();
		    Flowable spec_op = null;
		    Frame cframe = PairFrame.nil;
		    // spec_op is the stream of frames from the segment match. Only its head frame is used
		    // below, so any later frames are ignored.
		    if ((spec_op = MatchMouseUpDownSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
		    {
			    // Adjoining brings ButtonSymbol, ShiftSymbol, XSymbol and YSymbol into scope for
			    // the lookups below, layered over the frame from apply.
			    env = env.adjoin(RuntimeHelpers.CastAs<MutableFrame>(spec_op.getHead()));
			    Flowable segmentOp = env.lookupVariable(CommonSymbols.SegmentSymbol);

			    Flowable buttonDefOp = env.lookupVariable(CommonSymbols.DefSymbol);
			    Flowable buttonVar = env.lookupVariable(CommonSymbols.ButtonSymbol);
			    Flowable buttonCtorOp = env.lookupVariable(CommonSymbols.ConstructorSymbol);
			    Compound buttonTypeArg;
			    // ShiftCompound serves here as the cache for the one-element compound of
			    // MouseButtonsTypeName. It is created the first time it is null and reused by
			    // every later build.
			    if (TeeChartMappingNames.ShiftCompound != null) 
				    buttonTypeArg = TeeChartMappingNames.ShiftCompound;
			    else
			    {
				    buttonTypeArg = new Compound(TeeChartMappingNames.MouseButtonsTypeName, Compound.nil);
				    TeeChartMappingNames.ShiftCompound = buttonTypeArg;
			    }
			    // Applying the constructor operator to that compound gives the type expression for
			    // the button definition.
			    Flowable buttonType = buttonCtorOp.apply(buttonTypeArg, null, globals);
			    Flowable buttonDotOp = env.lookupVariable(CommonSymbols.DotSymbol);
			    // Id applied to the event parameter name. It becomes the left side of the Dot with
			    // ButtonName below.
			    Flowable buttonEventId = env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
			    Flowable buttonIdOp = env.lookupVariable(CommonSymbols.IdSymbol);
			    Compound buttonNameArg;
			    // ModifierKeysCompound caches the one-element compound of ButtonName.
			    if (TeeChartMappingNames.ModifierKeysCompound != null)
				    buttonNameArg = TeeChartMappingNames.ModifierKeysCompound;
			    else
			    {
				    buttonNameArg = new Compound(TeeChartMappingNames.ButtonName, Compound.nil);
				    TeeChartMappingNames.ModifierKeysCompound = buttonNameArg;
			    }
			    // Shape: Def(Button, type, Dot(Id(event parameter), Id(ButtonName))), where Button
			    // is the value bound by the segment match.
			    Flowable buttonDef = buttonDefOp.apply(buttonVar.crossCons(buttonType.crossCons(buttonDotOp.apply(buttonEventId.crossCons(buttonIdOp.apply(buttonNameArg, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);

			    // Applies the operator bound to LogAndGetEwiSymbol to the value of
			    // LogmErrorBehaviorDifferentSymbol followed by four names. Its result becomes the
			    // second element of the Segment, between the button and shift definitions.
			    Flowable ewi = env.lookupVariable(CommonSymbols.LogAndGetEwiSymbol).apply(env.lookupVariable(CommonSymbols.LogmErrorBehaviorDifferentSymbol).crossCons(TeeChartMappingNames.TChartName.crossCons(TeeChartMappingNames.EventParameterName.crossCons(TeeChartMappingNames.EventName.crossCons(TeeChartMappingNames.ShiftName.crossCons(Compound.nil))))), null, globals);

			    Flowable shiftDefOp = env.lookupVariable(CommonSymbols.DefSymbol);
			    Flowable shiftVar = env.lookupVariable(CommonSymbols.ShiftSymbol);
			    Flowable shiftCtorOp = env.lookupVariable(CommonSymbols.ConstructorSymbol);
			    Compound shiftTypeArg;
			    // XCompound caches the KeysTypeName compound, and YCompound below caches the
			    // ModifierKeysName compound. Both are shared with BuildMouseMoveParameters.
			    if (TeeChartMappingNames.XCompound != null) 
				    shiftTypeArg = TeeChartMappingNames.XCompound;
			    else
			    {
				    shiftTypeArg = new Compound(TeeChartMappingNames.KeysTypeName, Compound.nil);
				    TeeChartMappingNames.XCompound = shiftTypeArg;
			    }
			    // The constructor applied to the KeysTypeName compound gives the shift's type.
			    Flowable shiftType = shiftCtorOp.apply(shiftTypeArg, null, globals);
			    Flowable shiftIdOp = env.lookupVariable(CommonSymbols.IdSymbol);
			    Compound shiftNameArg;
			    if (TeeChartMappingNames.YCompound != null) 
				    shiftNameArg = TeeChartMappingNames.YCompound;
			    else
			    {
				    shiftNameArg = new Compound(TeeChartMappingNames.ModifierKeysName, Compound.nil);
				    TeeChartMappingNames.YCompound = shiftNameArg;
			    }
			    // Shape: Def(Shift, type, Id(ModifierKeysName)). Unlike the button definition, no
			    // Dot with the event parameter is built.
			    Flowable shiftDef = shiftDefOp.apply(shiftVar.crossCons(shiftType.crossCons(shiftIdOp.apply(shiftNameArg, null, globals).crossCons(Compound.nil))), null, globals);

			    Flowable xDefOp = env.lookupVariable(CommonSymbols.DefSymbol);
			    Flowable xVar = env.lookupVariable(CommonSymbols.XSymbol);
			    // Integer applied to an empty list gives the declared type. A separate Integer()
			    // call inside xDef supplies the target type of the Cast.
			    Flowable xType = env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals);
			    Flowable xCastOp = env.lookupVariable(CommonSymbols.CastSymbol);
			    Flowable xCoordConvOp = env.lookupVariable(CommonSymbols.CoordConvSymbol);
			    Flowable xAmpDotOp = env.lookupVariable(CommonSymbols.AmpersandDotSymbol);
			    Flowable xAmpEventId = env.lookupVariable(CommonSymbols.AmpersandIdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
			    Flowable xAmpIdOp = env.lookupVariable(CommonSymbols.AmpersandIdSymbol);
			    Compound xChartArg1;
			    // TChartCompound caches the XName compound. The same check repeats for xChartArg2
			    // and xChartArg3, so after the first check all three hold the same shared
			    // compound.
			    if (TeeChartMappingNames.TChartCompound != null) 
				    xChartArg1 = TeeChartMappingNames.TChartCompound;
			    else
			    {
				    xChartArg1 = new Compound(TeeChartMappingNames.XName, Compound.nil);
				    TeeChartMappingNames.TChartCompound = xChartArg1;
			    }
			    // xChartRef is AmpersandDot(AmpersandId(event parameter), AmpersandId(XName)), the
			    // first CoordConv argument.
			    Flowable xChartRef = xAmpDotOp.apply(xAmpEventId.crossCons(xAmpIdOp.apply(xChartArg1, null, globals).crossCons(Compound.nil)), null, globals);
			    Flowable xDotOp = env.lookupVariable(CommonSymbols.DotSymbol);
			    Flowable xEventId = env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
			    Flowable xIdOp = env.lookupVariable(CommonSymbols.IdSymbol);
			    Compound xChartArg2;
			    if (TeeChartMappingNames.TChartCompound != null) 
				    xChartArg2 = TeeChartMappingNames.TChartCompound;
			    else
			    {
				    xChartArg2 = new Compound(TeeChartMappingNames.XName, Compound.nil);
				    TeeChartMappingNames.TChartCompound = xChartArg2;
			    }
			    // xChartValue has the same shape built with the plain Dot and Id operators; it is
			    // the second CoordConv argument.
			    Flowable xChartValue = xDotOp.apply(xEventId.crossCons(xIdOp.apply(xChartArg2, null, globals).crossCons(Compound.nil)), null, globals);
			    // The value of CoordPixelSymbol is passed as-is, not applied.
			    Flowable xPixelMode = env.lookupVariable(CommonSymbols.CoordPixelSymbol);
			    // GetScaleMode is applied in xDef to a second AmpersandDot reference, built from
			    // fresh lookups but equal in shape to xChartRef.
			    Flowable xScaleModeOp = env.lookupVariable(CommonSymbols.GetScaleModeSymbol);
			    Flowable xScaleAmpDotOp = env.lookupVariable(CommonSymbols.AmpersandDotSymbol);
			    Flowable xScaleAmpEventId = env.lookupVariable(CommonSymbols.AmpersandIdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
			    Flowable xScaleAmpIdOp = env.lookupVariable(CommonSymbols.AmpersandIdSymbol);
			    Compound xChartArg3;
			    if (TeeChartMappingNames.TChartCompound != null) 
				    xChartArg3 = TeeChartMappingNames.TChartCompound;
			    else
			    {
				    xChartArg3 = new Compound(TeeChartMappingNames.XName, Compound.nil);
				    TeeChartMappingNames.TChartCompound = xChartArg3;
			    }
			    // Shape: Def(X, Integer(), Cast(CoordConv(ref, value, CoordPixel,
			    // GetScaleMode(ref), nil, AxisX), Integer())). CoordConv gets six arguments,
			    // because Compound.nil.crossCons places an empty compound as the fifth element
			    // rather than ending the list. When editing, count the nesting from the innermost
			    // Compound.nil outward.
			    Flowable xDef = xDefOp.apply(xVar.crossCons(xType.crossCons(xCastOp.apply(xCoordConvOp.apply(xChartRef.crossCons(xChartValue.crossCons(xPixelMode.crossCons(xScaleModeOp.apply(xScaleAmpDotOp.apply(xScaleAmpEventId.crossCons(xScaleAmpIdOp.apply(xChartArg3, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil.crossCons(env.lookupVariable(CommonSymbols.AxisXSymbol).crossCons(Compound.nil)))))), null, globals).crossCons(env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);

			    Flowable yDefOp = env.lookupVariable(CommonSymbols.DefSymbol);
			    Flowable yVar = env.lookupVariable(CommonSymbols.YSymbol);
			    Flowable yType = env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals);
			    Flowable yCastOp = env.lookupVariable(CommonSymbols.CastSymbol);
			    Flowable yCoordConvOp = env.lookupVariable(CommonSymbols.CoordConvSymbol);
			    Flowable yAmpDotOp = env.lookupVariable(CommonSymbols.AmpersandDotSymbol);
			    Flowable yAmpEventId = env.lookupVariable(CommonSymbols.AmpersandIdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
			    Flowable yAmpIdOp = env.lookupVariable(CommonSymbols.AmpersandIdSymbol);
			    Compound yChartArg1;
			    // EventCompound caches the YName compound for all three Y chart arguments,
			    // mirroring TChartCompound for X.
			    if (TeeChartMappingNames.EventCompound != null) 
				    yChartArg1 = TeeChartMappingNames.EventCompound;
			    else
			    {
				    yChartArg1 = new Compound(TeeChartMappingNames.YName, Compound.nil);
				    TeeChartMappingNames.EventCompound = yChartArg1;
			    }
			    Flowable yChartRef = yAmpDotOp.apply(yAmpEventId.crossCons(yAmpIdOp.apply(yChartArg1, null, globals).crossCons(Compound.nil)), null, globals);
			    Flowable yDotOp = env.lookupVariable(CommonSymbols.DotSymbol);
			    Flowable yEventId = env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
			    Flowable yIdOp = env.lookupVariable(CommonSymbols.IdSymbol);
			    Compound yChartArg2;
			    if (TeeChartMappingNames.EventCompound != null) 
				    yChartArg2 = TeeChartMappingNames.EventCompound;
			    else
			    {
				    yChartArg2 = new Compound(TeeChartMappingNames.YName, Compound.nil);
				    TeeChartMappingNames.EventCompound = yChartArg2;
			    }
			    Flowable yChartValue = yDotOp.apply(yEventId.crossCons(yIdOp.apply(yChartArg2, null, globals).crossCons(Compound.nil)), null, globals);
			    Flowable yPixelMode = env.lookupVariable(CommonSymbols.CoordPixelSymbol);
			    Flowable yScaleModeOp = env.lookupVariable(CommonSymbols.GetScaleModeSymbol);
			    Flowable yScaleAmpDotOp = env.lookupVariable(CommonSymbols.AmpersandDotSymbol);
			    Flowable yScaleAmpEventId = env.lookupVariable(CommonSymbols.AmpersandIdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
			    Flowable yScaleAmpIdOp = env.lookupVariable(CommonSymbols.AmpersandIdSymbol);
			    Compound yChartArg3;
			    if (TeeChartMappingNames.EventCompound != null) 
				    yChartArg3 = TeeChartMappingNames.EventCompound;
			    else
			    {
				    yChartArg3 = new Compound(TeeChartMappingNames.YName, Compound.nil);
				    TeeChartMappingNames.EventCompound = yChartArg3;
			    }
			    // Same structure as xDef, using YName, the Y variable, and AxisYSymbol in the last
			    // CoordConv slot.
			    Flowable yDef = yDefOp.apply(yVar.crossCons(yType.crossCons(yCastOp.apply(yCoordConvOp.apply(yChartRef.crossCons(yChartValue.crossCons(yPixelMode.crossCons(yScaleModeOp.apply(yScaleAmpDotOp.apply(yScaleAmpEventId.crossCons(yScaleAmpIdOp.apply(yChartArg3, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil.crossCons(env.lookupVariable(CommonSymbols.AxisYSymbol).crossCons(Compound.nil)))))), null, globals).crossCons(env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);

			    // Element order in the resulting Segment: buttonDef, ewi, shiftDef, xDef, yDef.
			    return segmentOp.apply(buttonDef.crossCons(ewi.crossCons(shiftDef.crossCons(xDef.crossCons(yDef.crossCons(Compound.nil))))), null, globals);
		    }
		    else
		    {
			    // On no match an empty frame is adjoined and Segment is applied to an empty list.
			    spec_op = PairFrame.nil;
			    env = env.adjoin(RuntimeHelpers.CastAs<MutableFrame>(spec_op.getHead()));
			    return env.lookupVariable(CommonSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
		    }
	    }

	    /// <summary>
	    /// Entry to the up/down segment pattern. Only a SegmentAtom is accepted, and its
	    /// segmentValue list must match Button, Shift, X and Y in that order, each element a
	    /// VbArgSymbol compound. Example: four such elements yield one frame with four bindings.
	    /// Three elements fail because the Y step sees an empty list, and five fail because the Y
	    /// step sees two.
	    /// </summary>
	    public Flowable MatchMouseUpDownSegment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp is SegmentAtom)
		    {
			    return MatchMouseUpDownButton(RuntimeHelpers.CastAs<SegmentAtom>(exp).segmentValue(), cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Matches the first element as the button argument, then flatmaps each resulting frame
	    /// into label 2, with the rest of the list, env and globals saved in state. An empty list
	    /// fails at once.
	    /// </summary>
	    public Flowable MatchMouseUpDownButton(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp != Compound.nil)
		    {
			    Flowable _SavedLocal0 = MatchMouseUpDownButtonArgument(exp.car, cframe, env, globals);
			    VerticalAxisFlowable _SavedLocal1 = this;
			    int _SavedLocal2 = 2;
			    object[] _SavedLocal3 = new object[3];
			    _SavedLocal3[0] = exp.cdr;
			    _SavedLocal3[1] = env;
			    _SavedLocal3[2] = globals;
			    return _SavedLocal0.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)_SavedLocal1, _SavedLocal2, _SavedLocal3));
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Second step, reached through call label 2. Matches the shift argument and schedules
	    /// label 1 for the rest.
	    /// </summary>
	    public Flowable MatchMouseUpDownShift(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp != Compound.nil)
		    {
			    Flowable _SavedLocal0 = MatchMouseUpDownShiftArgument(exp.car, cframe, env, globals);
			    VerticalAxisFlowable _SavedLocal1 = this;
			    int _SavedLocal2 = 1;
			    object[] _SavedLocal3 = new object[3];
			    _SavedLocal3[0] = exp.cdr;
			    _SavedLocal3[1] = env;
			    _SavedLocal3[2] = globals;
			    return _SavedLocal0.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)_SavedLocal1, _SavedLocal2, _SavedLocal3));
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Third step, reached through label 1. Matches X and schedules label 0 for what remains.
	    /// </summary>
	    public Flowable MatchMouseUpDownX(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp != Compound.nil)
		    {
			    Flowable _SavedLocal0 = MatchMouseUpDownXArgument(exp.car, cframe, env, globals);
			    VerticalAxisFlowable _SavedLocal1 = this;
			    int _SavedLocal2 = 0;
			    object[] _SavedLocal3 = new object[3];
			    _SavedLocal3[0] = exp.cdr;
			    _SavedLocal3[1] = env;
			    _SavedLocal3[2] = globals;
			    return _SavedLocal0.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)_SavedLocal1, _SavedLocal2, _SavedLocal3));
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Last step, reached through label 0. Exactly one element must be left, so extra trailing
	    /// elements make the whole segment fail.
	    /// </summary>
	    public Flowable MatchMouseUpDownY(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
		    {
			    return MatchMouseUpDownYArgument(exp.car, cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Accepts only an expression whose functor is VbArgSymbol. A non-null result from the
	    /// check is treated as that compound, and its cdr, the argument list, is passed on.
	    /// </summary>
	    public Flowable MatchMouseUpDownYArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
		    {
			    return BindMouseUpDownYArgument(RuntimeHelpers.CastAs<Compound>(exp).cdr, cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// The argument list must have exactly three items. The first two are skipped and the third
	    /// is bound to YSymbol; example: items (a b c) bind YSymbol to c. The frame itself is
	    /// returned as the Flowable, and callers cast it back to a frame or take its head.
	    /// </summary>
	    public Flowable BindMouseUpDownYArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp.Length() == 3)
		    {
			    exp = exp.cdr;
			    exp = exp.cdr;
			    cframe = cframe.addBinding(new Binding(CommonSymbols.YSymbol, exp.car));
			    exp = exp.cdr;
			    return cframe;
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    public Flowable MatchMouseUpDownXArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
		    {
			    return BindMouseUpDownXArgument(RuntimeHelpers.CastAs<Compound>(exp).cdr, cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Same three-item rule as the Y binder, binding the third item to XSymbol.
	    /// </summary>
	    public Flowable BindMouseUpDownXArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp.Length() == 3)
		    {
			    exp = exp.cdr;
			    exp = exp.cdr;
			    cframe = cframe.addBinding(new Binding(CommonSymbols.XSymbol, exp.car));
			    exp = exp.cdr;
			    return cframe;
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    public Flowable MatchMouseUpDownShiftArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
		    {
			    return BindMouseUpDownShiftArgument(RuntimeHelpers.CastAs<Compound>(exp).cdr, cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Same three-item rule, binding the third item to ShiftSymbol.
	    /// </summary>
	    public Flowable BindMouseUpDownShiftArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp.Length() == 3)
		    {
			    exp = exp.cdr;
			    exp = exp.cdr;
			    cframe = cframe.addBinding(new Binding(CommonSymbols.ShiftSymbol, exp.car));
			    exp = exp.cdr;
			    return cframe;
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    public Flowable MatchMouseUpDownButtonArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
		    {
			    return BindMouseUpDownButtonArgument(RuntimeHelpers.CastAs<Compound>(exp).cdr, cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Same three-item rule, binding the third item to ButtonSymbol. This step runs first, so
	    /// it starts from the empty PairFrame.
	    /// </summary>
	    public Flowable BindMouseUpDownButtonArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp.Length() == 3)
		    {
			    exp = exp.cdr;
			    exp = exp.cdr;
			    cframe = cframe.addBinding(new Binding(CommonSymbols.ButtonSymbol, exp.car));
			    exp = exp.cdr;
			    return cframe;
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Applies the operator bound to TeeChartEventMouseUpDownMoveCorrectionSymbol to two values
	    /// from env: the value of TeeChartEventMouseMoveParameterCorrectionSymbol and the matched
	    /// SubDeclSymbol. env must already contain SubDeclSymbol, which apply ensures by adjoining
	    /// the matched frame first.
	    /// </summary>
	    public Flowable CorrectMouseMoveSubDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    return env.lookupVariable(CommonSymbols.TeeChartEventMouseUpDownMoveCorrectionSymbol).apply(env.lookupVariable(CommonSymbols.TeeChartEventMouseMoveParameterCorrectionSymbol).crossCons(env.lookupVariable(CommonSymbols.SubDeclSymbol).crossCons(Compound.nil)), null, globals);
	    }

	    /// <summary>
	    /// Same as CorrectMouseMoveSubDecl, except the first argument is the value of
	    /// TeeChartEventMouseUpParameterCorrectionSymbol; the correction operator itself is shared
	    /// by both paths.
	    /// </summary>
	    public Flowable CorrectMouseUpDownSubDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    return env.lookupVariable(CommonSymbols.TeeChartEventMouseUpDownMoveCorrectionSymbol).apply(env.lookupVariable(CommonSymbols.TeeChartEventMouseUpParameterCorrectionSymbol).crossCons(env.lookupVariable(CommonSymbols.SubDeclSymbol).crossCons(Compound.nil)), null, globals);
	    }

	    /// <summary>
	    /// Binds two positional arguments without inspecting them, and any other length fails.
	    /// Unlike the segment matchers it returns the frame directly rather than through flatmap,
	    /// so there is at most one result.
	    /// </summary>
	    public Flowable MatchMouseUpDownArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    Frame cframe = PairFrame.nil;
		    if (exp.Length() == 2)
		    {
			    cframe = cframe.addBinding(new Binding(CommonSymbols.EventParamNameSymbol, exp.car));
			    exp = exp.cdr;
			    cframe = cframe.addBinding(new Binding(CommonSymbols.ArgsSymbol, exp.car));
			    exp = exp.cdr;
			    return cframe;
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Same binding rule as MatchMouseUpDownArguments, used by closureid 2.
	    /// </summary>
	    public Flowable MatchMouseMoveArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    Frame cframe = PairFrame.nil;
		    if (exp.Length() == 2)
		    {
			    cframe = cframe.addBinding(new Binding(CommonSymbols.EventParamNameSymbol, exp.car));
			    exp = exp.cdr;
			    cframe = cframe.addBinding(new Binding(CommonSymbols.ArgsSymbol, exp.car));
			    exp = exp.cdr;
			    return cframe;
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    public Flowable MouseMoveParameterCorrection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    return BuildMouseMoveParameters(env, globals);
	    }

	    /// <summary>
	    /// Mouse move counterpart of BuildMouseUpDownParameters. The segment has three parts
	    /// (Shift, X, Y) and the result omits the button definition, giving Segment(ewi, shiftDef,
	    /// xDef, yDef). It reads and fills the same static cache fields, so whichever builder runs
	    /// first creates the shared compounds.
	    /// </summary>
	    public Flowable BuildMouseMoveParameters(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    Sexp exp = env.lookupVariable(CommonSymbols.ArgsSymbol).getHead();
		    Flowable spec_op = null;
		    Frame cframe = PairFrame.nil;
		    // Only the head frame of the match is used, as in the up/down builder.
		    if ((spec_op = MatchMouseMoveSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
		    {
			    env = env.adjoin(RuntimeHelpers.CastAs<MutableFrame>(spec_op.getHead()));
			    Flowable segmentOp = env.lookupVariable(CommonSymbols.SegmentSymbol);

			    // Same logging call as the up/down builder, with the same four names, including
			    // ShiftName.
			    Flowable ewi = env.lookupVariable(CommonSymbols.LogAndGetEwiSymbol).apply(env.lookupVariable(CommonSymbols.LogmErrorBehaviorDifferentSymbol).crossCons(TeeChartMappingNames.TChartName.crossCons(TeeChartMappingNames.EventParameterName.crossCons(TeeChartMappingNames.EventName.crossCons(TeeChartMappingNames.ShiftName.crossCons(Compound.nil))))), null, globals);

			    Flowable shiftDefOp = env.lookupVariable(CommonSymbols.DefSymbol);
			    Flowable shiftVar = env.lookupVariable(CommonSymbols.ShiftSymbol);
			    Flowable shiftCtorOp = env.lookupVariable(CommonSymbols.ConstructorSymbol);
			    Compound shiftTypeArg;
			    // XCompound and YCompound are the same shared caches filled by the up/down
			    // builder.
			    if (TeeChartMappingNames.XCompound != null) 
				    shiftTypeArg = TeeChartMappingNames.XCompound;
			    else
			    {
				    shiftTypeArg = new Compound(TeeChartMappingNames.KeysTypeName, Compound.nil);
				    TeeChartMappingNames.XCompound = shiftTypeArg;
			    }
			    Flowable shiftType = shiftCtorOp.apply(shiftTypeArg, null, globals);
			    Flowable shiftIdOp = env.lookupVariable(CommonSymbols.IdSymbol);
			    Compound shiftNameArg;
			    if (TeeChartMappingNames.YCompound != null) 
				    shiftNameArg = TeeChartMappingNames.YCompound;
			    else
			    {
				    shiftNameArg = new Compound(TeeChartMappingNames.ModifierKeysName, Compound.nil);
				    TeeChartMappingNames.YCompound = shiftNameArg;
			    }
			    Flowable shiftDef = shiftDefOp.apply(shiftVar.crossCons(shiftType.crossCons(shiftIdOp.apply(shiftNameArg, null, globals).crossCons(Compound.nil))), null, globals);

			    Flowable xDefOp = env.lookupVariable(CommonSymbols.DefSymbol);
			    Flowable xVar = env.lookupVariable(CommonSymbols.XSymbol);
			    Flowable xType = env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals);
			    Flowable xCastOp = env.lookupVariable(CommonSymbols.CastSymbol);
			    Flowable xCoordConvOp = env.lookupVariable(CommonSymbols.CoordConvSymbol);
			    Flowable xAmpDotOp = env.lookupVariable(CommonSymbols.AmpersandDotSymbol);
			    Flowable xAmpEventId = env.lookupVariable(CommonSymbols.AmpersandIdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
			    Flowable xAmpIdOp = env.lookupVariable(CommonSymbols.AmpersandIdSymbol);
			    Compound xChartArg1;
			    if (TeeChartMappingNames.TChartCompound != null) 
				    xChartArg1 = TeeChartMappingNames.TChartCompound;
			    else
			    {
				    xChartArg1 = new Compound(TeeChartMappingNames.XName, Compound.nil);
				    TeeChartMappingNames.TChartCompound = xChartArg1;
			    }
			    Flowable xChartRef = xAmpDotOp.apply(xAmpEventId.crossCons(xAmpIdOp.apply(xChartArg1, null, globals).crossCons(Compound.nil)), null, globals);
			    Flowable xDotOp = env.lookupVariable(CommonSymbols.DotSymbol);
			    Flowable xEventId = env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
			    Flowable xIdOp = env.lookupVariable(CommonSymbols.IdSymbol);
			    Compound xChartArg2;
			    if (TeeChartMappingNames.TChartCompound != null) 
				    xChartArg2 = TeeChartMappingNames.TChartCompound;
			    else
			    {
				    xChartArg2 = new Compound(TeeChartMappingNames.XName, Compound.nil);
				    TeeChartMappingNames.TChartCompound = xChartArg2;
			    }
			    Flowable xChartValue = xDotOp.apply(xEventId.crossCons(xIdOp.apply(xChartArg2, null, globals).crossCons(Compound.nil)), null, globals);
			    Flowable xPixelMode = env.lookupVariable(CommonSymbols.CoordPixelSymbol);
			    Flowable xScaleModeOp = env.lookupVariable(CommonSymbols.GetScaleModeSymbol);
			    Flowable xScaleAmpDotOp = env.lookupVariable(CommonSymbols.AmpersandDotSymbol);
			    Flowable xScaleAmpEventId = env.lookupVariable(CommonSymbols.AmpersandIdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
			    Flowable xScaleAmpIdOp = env.lookupVariable(CommonSymbols.AmpersandIdSymbol);
			    Compound xChartArg3;
			    if (TeeChartMappingNames.TChartCompound != null) 
				    xChartArg3 = TeeChartMappingNames.TChartCompound;
			    else
			    {
				    xChartArg3 = new Compound(TeeChartMappingNames.XName, Compound.nil);
				    TeeChartMappingNames.TChartCompound = xChartArg3;
			    }
			    // Same X definition as in the up/down builder: CoordConv gets six arguments, with
			    // nil and AxisXSymbol last.
			    Flowable xDef = xDefOp.apply(xVar.crossCons(xType.crossCons(xCastOp.apply(xCoordConvOp.apply(xChartRef.crossCons(xChartValue.crossCons(xPixelMode.crossCons(xScaleModeOp.apply(xScaleAmpDotOp.apply(xScaleAmpEventId.crossCons(xScaleAmpIdOp.apply(xChartArg3, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil.crossCons(env.lookupVariable(CommonSymbols.AxisXSymbol).crossCons(Compound.nil)))))), null, globals).crossCons(env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);

			    Flowable yDefOp = env.lookupVariable(CommonSymbols.DefSymbol);
			    Flowable yVar = env.lookupVariable(CommonSymbols.YSymbol);
			    Flowable yType = env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals);
			    Flowable yCastOp = env.lookupVariable(CommonSymbols.CastSymbol);
			    Flowable yCoordConvOp = env.lookupVariable(CommonSymbols.CoordConvSymbol);
			    Flowable yAmpDotOp = env.lookupVariable(CommonSymbols.AmpersandDotSymbol);
			    Flowable yAmpEventId = env.lookupVariable(CommonSymbols.AmpersandIdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
			    Flowable yAmpIdOp = env.lookupVariable(CommonSymbols.AmpersandIdSymbol);
			    Compound yChartArg1;
			    if (TeeChartMappingNames.EventCompound != null) 
				    yChartArg1 = TeeChartMappingNames.EventCompound;
			    else
			    {
				    yChartArg1 = new Compound(TeeChartMappingNames.YName, Compound.nil);
				    TeeChartMappingNames.EventCompound = yChartArg1;
			    }
			    Flowable yChartRef = yAmpDotOp.apply(yAmpEventId.crossCons(yAmpIdOp.apply(yChartArg1, null, globals).crossCons(Compound.nil)), null, globals);
			    Flowable yDotOp = env.lookupVariable(CommonSymbols.DotSymbol);
			    Flowable yEventId = env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
			    Flowable yIdOp = env.lookupVariable(CommonSymbols.IdSymbol);
			    Compound yChartArg2;
			    if (TeeChartMappingNames.EventCompound != null) 
				    yChartArg2 = TeeChartMappingNames.EventCompound;
			    else
			    {
				    yChartArg2 = new Compound(TeeChartMappingNames.YName, Compound.nil);
				    TeeChartMappingNames.EventCompound = yChartArg2;
			    }
			    Flowable yChartValue = yDotOp.apply(yEventId.crossCons(yIdOp.apply(yChartArg2, null, globals).crossCons(Compound.nil)), null, globals);
			    Flowable yPixelMode = env.lookupVariable(CommonSymbols.CoordPixelSymbol);
			    Flowable yScaleModeOp = env.lookupVariable(CommonSymbols.GetScaleModeSymbol);
			    Flowable yScaleAmpDotOp = env.lookupVariable(CommonSymbols.AmpersandDotSymbol);
			    Flowable yScaleAmpEventId = env.lookupVariable(CommonSymbols.AmpersandIdSymbol).apply(env.lookupVariable(CommonSymbols.EventParamNameSymbol).crossCons(Compound.nil), null, globals);
			    Flowable yScaleAmpIdOp = env.lookupVariable(CommonSymbols.AmpersandIdSymbol);
			    Compound yChartArg3;
			    if (TeeChartMappingNames.EventCompound != null) 
				    yChartArg3 = TeeChartMappingNames.EventCompound;
			    else
			    {
				    yChartArg3 = new Compound(TeeChartMappingNames.YName, Compound.nil);
				    TeeChartMappingNames.EventCompound = yChartArg3;
			    }
			    // Y definition, identical to the up/down one.
			    Flowable yDef = yDefOp.apply(yVar.crossCons(yType.crossCons(yCastOp.apply(yCoordConvOp.apply(yChartRef.crossCons(yChartValue.crossCons(yPixelMode.crossCons(yScaleModeOp.apply(yScaleAmpDotOp.apply(yScaleAmpEventId.crossCons(yScaleAmpIdOp.apply(yChartArg3, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil.crossCons(env.lookupVariable(CommonSymbols.AxisYSymbol).crossCons(Compound.nil)))))), null, globals).crossCons(env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);

			    // Resulting order: ewi, shiftDef, xDef, yDef.
			    return segmentOp.apply(ewi.crossCons(shiftDef.crossCons(xDef.crossCons(yDef.crossCons(Compound.nil)))), null, globals);
		    }
		    else
		    {
			    // No match: an empty frame is adjoined and an empty Segment is returned.
			    spec_op = PairFrame.nil;
			    env = env.adjoin(RuntimeHelpers.CastAs<MutableFrame>(spec_op.getHead()));
			    return env.lookupVariable(CommonSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
		    }
	    }

	    /// <summary>
	    /// Accepts only a SegmentAtom whose list matches Shift, X and Y in order. Exactly three
	    /// VbArgSymbol elements are needed, since the Y step requires its element to be the last
	    /// one.
	    /// </summary>
	    public Flowable MatchMouseMoveSegment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp is SegmentAtom)
		    {
			    return MatchMouseMoveShift(RuntimeHelpers.CastAs<SegmentAtom>(exp).segmentValue(), cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// First move step. Matches the shift argument and schedules label 6 (X) on the rest.
	    /// </summary>
	    public Flowable MatchMouseMoveShift(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp != Compound.nil)
		    {
			    Flowable _SavedLocal0 = MatchMouseMoveShiftArgument(exp.car, cframe, env, globals);
			    VerticalAxisFlowable _SavedLocal1 = this;
			    int _SavedLocal2 = 6;
			    object[] _SavedLocal3 = new object[3];
			    _SavedLocal3[0] = exp.cdr;
			    _SavedLocal3[1] = env;
			    _SavedLocal3[2] = globals;
			    return _SavedLocal0.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)_SavedLocal1, _SavedLocal2, _SavedLocal3));
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Reached through label 6. Matches X and schedules label 5 (Y).
	    /// </summary>
	    public Flowable MatchMouseMoveX(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp != Compound.nil)
		    {
			    Flowable _SavedLocal0 = MatchMouseMoveXArgument(exp.car, cframe, env, globals);
			    VerticalAxisFlowable _SavedLocal1 = this;
			    int _SavedLocal2 = 5;
			    object[] _SavedLocal3 = new object[3];
			    _SavedLocal3[0] = exp.cdr;
			    _SavedLocal3[1] = env;
			    _SavedLocal3[2] = globals;
			    return _SavedLocal0.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)_SavedLocal1, _SavedLocal2, _SavedLocal3));
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Reached through label 5. The single remaining element must be the Y argument.
	    /// </summary>
	    public Flowable MatchMouseMoveY(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
		    {
			    return MatchMouseMoveYArgument(exp.car, cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Same VbArgSymbol check as the up/down Y matcher.
	    /// </summary>
	    public Flowable MatchMouseMoveYArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
		    {
			    return BindMouseMoveYArgument(RuntimeHelpers.CastAs<Compound>(exp).cdr, cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Binds the third of exactly three items to YSymbol.
	    /// </summary>
	    public Flowable BindMouseMoveYArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp.Length() == 3)
		    {
			    exp = exp.cdr;
			    exp = exp.cdr;
			    cframe = cframe.addBinding(new Binding(CommonSymbols.YSymbol, exp.car));
			    exp = exp.cdr;
			    return cframe;
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Same VbArgSymbol check, leading to the X binder.
	    /// </summary>
	    public Flowable MatchMouseMoveXArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
		    {
			    return BindMouseMoveXArgument(RuntimeHelpers.CastAs<Compound>(exp).cdr, cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Binds the third of exactly three items to XSymbol.
	    /// </summary>
	    public Flowable BindMouseMoveXArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp.Length() == 3)
		    {
			    exp = exp.cdr;
			    exp = exp.cdr;
			    cframe = cframe.addBinding(new Binding(CommonSymbols.XSymbol, exp.car));
			    exp = exp.cdr;
			    return cframe;
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Same VbArgSymbol check, leading to the shift binder.
	    /// </summary>
	    public Flowable MatchMouseMoveShiftArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
		    {
			    return BindMouseMoveShiftArgument(RuntimeHelpers.CastAs<Compound>(exp).cdr, cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Binds the third of exactly three items to ShiftSymbol. It runs first on the move path,
	    /// so it starts from the empty frame.
	    /// </summary>
	    public Flowable BindMouseMoveShiftArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if (exp.Length() == 3)
		    {
			    exp = exp.cdr;
			    exp = exp.cdr;
			    cframe = cframe.addBinding(new Binding(CommonSymbols.ShiftSymbol, exp.car));
			    exp = exp.cdr;
			    return cframe;
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// closureid 1 accepts exactly one argument. Zero or several give the empty stream, which
	    /// apply then hands to its fallback.
	    /// </summary>
	    public Flowable MatchMouseUpDownSubDeclArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    Frame cframe = PairFrame.nil;
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
		    {
			    return MatchMouseUpDownSubDecl(exp.car, cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Matches the VbSubDeclSymbol shape, then for each frame produced continues at label 3
	    /// with the original expression saved in state. That way SubDeclSymbol is bound to the
	    /// whole expression rather than to its cdr.
	    /// </summary>
	    public Flowable MatchMouseUpDownSubDecl(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    Flowable spec_op = null;
		    // If the shape fails, spec_op is the empty stream and flatmap has no frame to pass on,
		    // so label 3 is not reached.
		    spec_op = MatchMouseUpDownVbSubDecl(exp, cframe, env, globals);
		    Flowable _SavedLocal0 = spec_op;
		    VerticalAxisFlowable _SavedLocal1 = this;
		    int _SavedLocal2 = 3;
		    object[] _SavedLocal3 = new object[3];
		    _SavedLocal3[0] = exp;
		    _SavedLocal3[1] = env;
		    _SavedLocal3[2] = globals;
		    return _SavedLocal0.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)_SavedLocal1, _SavedLocal2, _SavedLocal3));
	    }

	    /// <summary>
	    /// Label 3 target: adds the whole sub declaration to the seven-field frame under
	    /// SubDeclSymbol, where CorrectMouseUpDownSubDecl looks it up.
	    /// </summary>
	    public Flowable BindMouseUpDownSubDecl(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    cframe = cframe.addBinding(new Binding(CommonSymbols.SubDeclSymbol, exp));
		    return cframe;
	    }

	    /// <summary>
	    /// exp is reassigned only locally; the caller still holds the full expression.
	    /// </summary>
	    public Flowable MatchMouseUpDownVbSubDecl(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbSubDeclSymbol)) != null)
		    {
			    return BindMouseUpDownVbSubDecl(RuntimeHelpers.CastAs<Compound>(exp).cdr, cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Requires exactly seven fields and binds them positionally: Modifiers, Type, MethodName,
	    /// Args, Imps, Body, HandlesName. Example: a field list of six or eight items fails with
	    /// the empty stream.
	    /// </summary>
	    public Flowable BindMouseUpDownVbSubDecl(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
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
			    exp = exp.cdr;
			    return cframe;
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Label 7 target, the move counterpart of BindMouseUpDownSubDecl.
	    /// </summary>
	    public Flowable BindMouseMoveSubDecl(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    cframe = cframe.addBinding(new Binding(CommonSymbols.SubDeclSymbol, exp));
		    return cframe;
	    }

	    /// <summary>
	    /// Same VbSubDeclSymbol check as the up/down version.
	    /// </summary>
	    public Flowable MatchMouseMoveVbSubDecl(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbSubDeclSymbol)) != null)
		    {
			    return BindMouseMoveVbSubDecl(RuntimeHelpers.CastAs<Compound>(exp).cdr, cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Same seven positional bindings as BindMouseUpDownVbSubDecl.
	    /// </summary>
	    public Flowable BindMouseMoveVbSubDecl(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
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
			    exp = exp.cdr;
			    return cframe;
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// closureid 3 accepts exactly one argument, the sub declaration.
	    /// </summary>
	    public Flowable MatchMouseMoveSubDeclArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    Frame cframe = PairFrame.nil;
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
		    {
			    return MatchMouseMoveSubDecl(exp.car, cframe, env, globals);
		    }
		    else
		    {
			    return KStream.theEmptyStream;
		    }
	    }

	    /// <summary>
	    /// Move counterpart of MatchMouseUpDownSubDecl, continuing at label 7 with the original
	    /// expression.
	    /// </summary>
	    public Flowable MatchMouseMoveSubDecl(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	    {
		    Flowable spec_op = null;
		    spec_op = MatchMouseMoveVbSubDecl(exp, cframe, env, globals);
		    Flowable _SavedLocal0 = spec_op;
		    VerticalAxisFlowable _SavedLocal1 = this;
		    int _SavedLocal2 = 7;
		    object[] _SavedLocal3 = new object[3];
		    _SavedLocal3[0] = exp;
		    _SavedLocal3[1] = env;
		    _SavedLocal3[2] = globals;
		    return _SavedLocal0.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)_SavedLocal1, _SavedLocal2, _SavedLocal3));
	    }
		/// <summary>
		/// Rebinds the same closureid to a new env. globals is passed as null, which the
		/// constructor does not use.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new VerticalAxisFlowable(closureid, env, null);
		}
	}
}
