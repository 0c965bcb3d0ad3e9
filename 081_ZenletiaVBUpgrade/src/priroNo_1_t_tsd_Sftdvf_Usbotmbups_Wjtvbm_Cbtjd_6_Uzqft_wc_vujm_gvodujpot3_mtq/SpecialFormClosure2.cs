/*
 * Works out the coordinate scale mode of a VB property access, and looks up per-type exceptions to
 * it, as pattern-matched special forms of a rule evaluator. apply picks a form by closureid (0 to
 * 3), matches the argument list into a binding Frame, adjoins that frame to the closure's
 * environment and runs the body against it. Matching yields streams of frames:
 * KStream.theEmptyStream means no match, flatmap feeds each frame into the next matching step, and
 * interleave merges one alternative with a lazily started one. Those later steps come back through
 * call, which dispatches on the numeric label stored in each GenericInternalFunction or
 * GenericPromise built here, so every label must stay paired with the method and the state layout
 * its case unpacks. Bodies pass values to one another through environment variables such as
 * ObjExp, ObjType, ObjTypeName, ObjName and Prop, so the order in which they are defined matters.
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
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq
{
	/// <summary>
	/// Closure atom whose closureid chooses the form that apply runs; the same instance also serves
	/// as the target of every continuation label it creates.
	/// </summary>
	[System.Serializable]
	public class SpecialFormClosure2 : ClosureAtom
	{
		/// <summary>
		/// Chooses the branch in apply: 0 forwards the inner expression of a ParenKeyword form to
		/// GetScaleMode, 1 tests for a feature exception, 2 reads an exception value, and 3
		/// computes the scale mode of a property access.
		/// </summary>
		public int closureid;
		/// <summary>
		/// The globals argument is not kept; only the id and the environment handed to the base
		/// class are stored.
		/// </summary>
		public SpecialFormClosure2(int cid, Environment env, Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Continuation dispatcher. label is the number given to a GenericInternalFunction or
		/// GenericPromise in this class, and state is the object array packed at that point, read
		/// back in the same order. arg is the previous step's output: a frame for most labels, a
		/// stream whose head is the frame for labels 0 and 24, and a truth value for labels 15 and
		/// 16. Promise labels ignore arg and start a deferred alternative.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				// Labels 0 and 24 come from apply's CallXOperator path. Each frame of the bound
				// stream is adjoined to the closure environment and evaluated, so every match
				// produces results, not just the first one.
				case ((((0))))://0
					InternalFunction.addjoinresult = this.env.adjoin((Frame) (object) arg.getHead());
					result = CallGetScaleMode(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				// Labels 1 and 4 run after a table entry matched; state[0] holds the list after
				// that entry, which becomes the Rest2 segment.
				case ((((1))))://1
					result = StartFeatureRestSegment((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Labels 2 and 5 are the deferred halves of the segment scans. state[0] is the
				// position whose entry already matched, so its cdr resumes the scan one entry
				// later, with the frame saved before Rest1 was bound.
				case ((((2))))://2
					result = ScanFeatureExceptionSegment((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				// Labels 3 and 6 run once the key pair has bound TypeCompleteNameAlt and Prop;
				// state[0] is the rest of the outer pair, which must be one segment of entries.
				case ((((3))))://3
					result = BindFeatureExceptionList((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case ((((4))))://4
					result = StartValueRestSegment((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case ((((5))))://5
					result = ScanValueExceptionSegment((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case ((((6))))://6
					result = BindValueExceptionList((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Labels 7, 8 and 9 check the property part after the Me, With-Me or UserControl
				// object part matched, and bind Prop.
				case ((((7))))://7
					result = BindMeDotPropertyRest((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case ((((8))))://8
					result = BindWithMePropertyRest((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case ((((9))))://9
					result = BindUserControlPropertyRest((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Labels 10, 11, 21 and 22 supply the later alternatives of MatchMeProperty and
				// MatchPropertyAlternatives. Labels 11 and 22 interleave their own match with a
				// promise for the next one, so each chain covers three shapes.
				case ((((10))))://10
					result = MatchUserControlPropertyAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case ((((11))))://11
					result = MatchWithMePropertyAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 10, new object[]{state[0], state[1], state[2], state[3]}));
					break;
				
				// Labels 12 and 13 finish the Me-control shape: 12 binds Ctrl and 13 binds Prop.
				case ((((12))))://12
					result = BindMeControlRest((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case ((((13))))://13
					result = BindMeControlPropertyRest((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Labels 14, 17, 18 and 19 continue the keyword chains. Label 19 tries Top and
				// defers Width (18), which defers Height (17); label 14 tries ScaleHeight after
				// ScaleWidth.
				case ((((14))))://14
					result = MatchScaleHeight((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				// Labels 15 and 16 get a truth value, not a frame, from the form-type test in
				// EvaluateScaleModeOnForm.
				case ((((15))))://15
					result = CheckEqualsCurrentModule(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case ((((16))))://16
					result = OrEqualsCurrentModule(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case ((((17))))://17
					result = MatchHeight((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case ((((18))))://18
					result = MatchWidth((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 17, new object[]{state[0], state[1], state[2], state[3]}));
					break;
				
				case ((((19))))://19
					result = MatchTop((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 18, new object[]{state[0], state[1], state[2], state[3]}));
					break;
				
				// Label 20 matches the property identifier after a With-joker object was bound as
				// Obj.
				case ((((20))))://20
					result = BindWithPropertyRest((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case ((((21))))://21
					result = MatchPlainPropertyAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case ((((22))))://22
					result = MatchObjPropertyAccessAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 21, new object[]{state[0], state[1], state[2], state[3]}));
					break;
				
				// Label 23 adds the whole argument expression as Exp to each frame that
				// MatchPropertyAlternatives produced.
				case ((((23))))://23
					result = BindExp((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case ((((24))))://24
					InternalFunction.addjoinresult = this.env.adjoin((Frame) (object) arg.getHead());
					result = EvaluateScaleMode(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Makes a closure of the same form bound to another environment; the constructor drops
		/// globals, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpecialFormClosure2(this.closureid, env, null);
		}
		
		/// <summary>
		/// args is the argument list. exp decides how many matches are used and what a failed match
		/// returns. For ids 0 and 3, exp equal to CallXOperator evaluates every matching frame
		/// through flatmap; on all other paths only the head frame is adjoined and any later
		/// alternatives are left unread. When nothing matches, CallXOperator gives the empty
		/// stream, a SymbolAtom exp is returned as it is, and any other exp raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable boundFrame = null;
			switch(this.closureid)
			{
				
				case ((((0))))://0
					// The argument must be one (ParenKeyword expr) form; the inner expression is
					// bound as Expr.
					boundFrame = BindParenArgs(args, this.env, globals);
					if (boundFrame != KStream.theEmptyStream)
					{
						if ((object) exp != SymbolNames.CallXOperator)
						{
							result = CallGetScaleMode(env.adjoin((Frame) (object) boundFrame.getHead()), globals);
						}
						else
						{
							// state holds only globals; label 0 adjoins each frame in turn and
							// calls CallGetScaleMode.
							result = boundFrame.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
				
				case ((((1))))://1
					// Needs exactly two arguments, bound as ObjType then Prop.
					boundFrame = BindFeatureArgs(args, this.env, globals);
					if (boundFrame != KStream.theEmptyStream)
					{
						// The body looks up exception entries for the type and property and, on a
						// hit, calls the entry's stored predicate.
						result = EvaluateFeaturePredicate(env.adjoin((Frame) (object) boundFrame.getHead()), globals);
					}
					break;
				
				case ((((2))))://2
					// Same two-argument binding as id 1, but the body returns the stored exception
					// value instead of calling a predicate.
					boundFrame = BindObtainValueArgs(args, this.env, globals);
					if (boundFrame != KStream.theEmptyStream)
					{
						result = ObtainValueFromExceptions(env.adjoin((Frame) (object) boundFrame.getHead()), globals);
					}
					break;
				
				case ((((3))))://3
					// The single argument must be a property access in one of the three shapes
					// that MatchPropertyExpression accepts.
					boundFrame = BindScaleModeArgs(args, this.env, globals);
					if (boundFrame != KStream.theEmptyStream)
					{
						if ((object) exp != SymbolNames.CallXOperator)
						{
							result = EvaluateScaleMode(env.adjoin((Frame) (object) boundFrame.getHead()), globals);
						}
						else
						{
							// Label 24 evaluates EvaluateScaleMode once for each matching frame.
							result = boundFrame.flatmap(new GenericInternalFunction(this, 24, new object[]{globals}));
						}
					}
					break;
				}
			// boundFrame is compared with the empty stream, so only a failed match replaces result
			// here; a successful case keeps the value set in the switch.
			if (boundFrame == KStream.theEmptyStream)
			{
				if ((object) exp == SymbolNames.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Accepts exactly one argument; zero or more than one argument gives the empty stream,
		/// which apply handles as a failed match.
		/// </summary>
		public Flowable BindScaleModeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchPropertyExpression(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Every frame from the three shapes also gets Exp bound to the whole argument, so later
		/// steps can read both its parts and the original expression.
		/// </summary>
		public Flowable MatchPropertyExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchPropertyAlternatives(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 23, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Always succeeds. It adds one binding and returns the extended frame, which is used
		/// directly as the match result.
		/// </summary>
		public Flowable BindExp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.Exp, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Shapes in order: (Dot (WithJoker obj) (Id prop)) first, then (Dot obj (Id prop)) through
		/// label 22, then (Id prop) through label 21. A With-joker access also fits the second
		/// shape, with Obj bound to the whole joker form, so it can produce two frames. The joker
		/// shape is tried first.
		/// </summary>
		public Flowable MatchPropertyAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			Flowable result = null;
			result = MatchWithPropertyAccess(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 22, new object[]{exp, _cframe, env, globals}));
		}
		
		public Flowable MatchPlainPropertyAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPlainProperty(exp, cframe, env, globals);
		}
		
		public Flowable MatchObjPropertyAccessAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchObjPropertyAccess(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only an IdMarker form, where a non-null check result is a compound whose cdr
		/// holds the arguments.
		/// </summary>
		public Flowable MatchPlainProperty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null)
			{
				return BindPlainProperty(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument, bound as Prop. This shape binds no Obj, so (Id Top) gives just
		/// Prop=Top.
		/// </summary>
		public Flowable BindPlainProperty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe.addBinding(new Binding(SymbolNames.Prop, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same DotMarker test as MatchWithPropertyAccess, but the object part may be of any form.
		/// </summary>
		public Flowable MatchObjPropertyAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null)
			{
				return BindObjPropertyAccess(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly two arguments. The first, of any form, becomes Obj, and the second must be
		/// (Id prop). For example, (Dot a (Id Top)) binds Obj=a and Prop=Top, while (Dot a) fails
		/// after Obj is bound because nothing follows it.
		/// </summary>
		public Flowable BindObjPropertyAccess(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Obj, (Flowable)exp.car));
			exp = exp.cdr;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchObjPropertyId(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The identifier after the object must be an IdMarker form with one argument.
		/// </summary>
		public Flowable MatchObjPropertyId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null)
			{
				return BindObjPropertyId(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindObjPropertyId(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe.addBinding(new Binding(SymbolNames.Prop, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry of the With-joker shape: the outer form must be a DotMarker form.
		/// </summary>
		public Flowable MatchWithPropertyAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null)
			{
				return BindWithPropertyAccess(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be a With-joker form. The remaining arguments go through label
		/// 20, which requires exactly one (Id prop).
		/// </summary>
		public Flowable BindWithPropertyAccess(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchWithJokerObj(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Fails unless exactly one argument is left after the object part.
		/// </summary>
		public Flowable BindWithPropertyRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchWithPropertyId(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchWithPropertyId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null)
			{
				return BindWithPropertyId(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindWithPropertyId(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe.addBinding(new Binding(SymbolNames.Prop, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchWithJokerObj(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.WithJokerMarker)) != null)
			{
				return BindWithJokerObj(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// (WithJoker x) with exactly one argument binds Obj to x, the object behind the joker.
		/// </summary>
		public Flowable BindWithJokerObj(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe.addBinding(new Binding(SymbolNames.Obj, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// ObjExp is defined and its stream forced before IsControlOnFormPredicate reads it back
		/// from the environment. Any result other than Globals.FALSE counts as true, here and in
		/// the rest of the class. Objects that fail the test get CoordUnknown.
		/// </summary>
		public Flowable EvaluateScaleMode(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.ObjExp, GetObjExpression(env, globals)).forceAllSolutions();
			if (env.lookupVariable(SymbolNames.IsControlOnFormPredicate).apply(env.lookupVariable(SymbolNames.ObjExp).crossCons((Flowable) Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				return EvaluateScaleModeOnForm(env, globals);
			}
			return env.lookupVariable(SymbolNames.CoordUnknown);
		}
		
		public Flowable EvaluateScaleModeOnForm(Environment env, Globals globals)
		{
			// ObjType comes from the symbol table's GetType for ObjExp. It must be defined before
			// GetObjTypeName, which reads it.
			env.defineVariable(SymbolNames.ObjType, MUtils.the_sexecuting(SymbolNames.GetType, env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.ObjExp).crossCons((Flowable) Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.ObjTypeName, GetObjTypeName(env, globals)).forceAllSolutions();
			Flowable objName;
			// For a member of the current module, ObjName is CurrentModuleName, DotAtom and the
			// IdName of ObjExp joined by StringAppend. Other objects use the formatted text of
			// ObjExp from FormatExpression's GetExpr.
			if (env.lookupVariable(SymbolNames.IsCurrentModuleMemberPredicate).apply(env.lookupVariable(SymbolNames.ObjExp).crossCons(env.lookupVariable(SymbolNames.ObjTypeName).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				objName = env.defineVariable(SymbolNames.ObjName, env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(((Sexp) VbUpgradeAtoms.DotAtom).crossCons(MUtils.the_sexecuting(SymbolNames.IdName, env.lookupVariable(SymbolNames.ObjExp)).crossCons((Flowable) Compound.nil))), null, globals));
			}
			else
			{
				objName = env.defineVariable(SymbolNames.ObjName, MUtils.the_sexecuting(SymbolNames.GetExpr, env.lookupVariable(SymbolNames.FormatExpression)).apply(env.lookupVariable(SymbolNames.ObjExp).crossCons((Flowable) Compound.nil), null, globals));
			}
			objName.forceAllSolutions();
			// Per-type exceptions are checked first and take precedence over every rule below.
			if (env.lookupVariable(SymbolNames.SpecialExceptionsOnGetScaleModePredicate).apply(env.lookupVariable(SymbolNames.ObjType).crossCons(env.lookupVariable(SymbolNames.Prop).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				return env.lookupVariable(SymbolNames.ObtainValueFromSpecialExceptions).apply(env.lookupVariable(SymbolNames.ObjType).crossCons(env.lookupVariable(SymbolNames.Prop).crossCons((Flowable) Compound.nil)), null, globals);
			}
			// Left, Top, Width and Height follow the container's scale. A form, or the current
			// module's own type, gives CoordTwip, and any other object takes the scale mode of its
			// parent, found by ObjName.
			if (IsPositionProperty(env, globals).getHead() != Globals.FALSE)
			{
				// Label 16 turns this into "extends VbForm, or ObjTypeName equals
				// CurrentModuleName". A true first test passes through unchanged, and a FALSE one
				// is replaced by the equality test, which label 15 hands back as FALSE or its
				// value.
				Flowable isForm = MUtils.the_sexecuting(SymbolNames.TypeExtendsPredicate, env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.ObjTypeName).crossCons(((Sexp) VbUpgradeAtoms.VbFormAtom).crossCons((Flowable) Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 16, new object[]{env, globals}));
				if (isForm.getHead() == Globals.FALSE)
				{
					return env.lookupVariable(SymbolNames.GetScaleModeParent).apply(env.lookupVariable(SymbolNames.ObjName).crossCons((Flowable) Compound.nil), null, globals);
				}
				return env.lookupVariable(SymbolNames.CoordTwip);
			}
			// Properties other than ScaleWidth and ScaleHeight have no known scale mode and give
			// CoordUnknown.
			if (IsScaleSizeProperty(env, globals).getHead() == Globals.FALSE)
			{
				if (Globals.TRUE.getHead() == Globals.FALSE)
				{
					return Globals.FALSE;
				}
				return env.lookupVariable(SymbolNames.CoordUnknown);
			}
			// For ScaleWidth and ScaleHeight, a type extending the MDI form type gives CoordTwip,
			// and any other type reads its design-time ScaleMode.
			if (MUtils.the_sexecuting(SymbolNames.TypeExtendsPredicate, env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.ObjTypeName).crossCons(((Sexp) VbUpgradeAtoms.VbMdiFormTypeAtom).crossCons((Flowable) Compound.nil)), null, globals).getHead() == Globals.FALSE)
			{
				return GetDesignScaleMode(env, globals);
			}
			return env.lookupVariable(SymbolNames.CoordTwip);
		}
		
		/// <summary>
		/// Matches the head of Prop against Left, Top, Width and Height in that order. Only whether
		/// some keyword matched matters, so the result is Globals.TRUE or Globals.FALSE.
		/// </summary>
		public Flowable IsPositionProperty(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolNames.Prop).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = MatchPositionProperty(exp, cframe, env, globals);
			if (result != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// MatchLeft runs at once; the other keywords run through promise labels 19, 18 and 17, and
		/// each one matches with equalp and no binding.
		/// </summary>
		public Flowable MatchPositionProperty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			Flowable result = null;
			result = MatchLeft(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 19, new object[]{exp, _cframe, env, globals}));
		}
		
		/// <summary>
		/// Compares with equalp against the atom. A match returns the frame unchanged and adds no
		/// binding.
		/// </summary>
		public Flowable MatchHeight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) VbUpgradeAtoms.HeightAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchWidth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) VbUpgradeAtoms.WidthAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchTop(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) VbUpgradeAtoms.TopAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) VbUpgradeAtoms.LeftAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// arg is the result of the VbForm test. A symbolic, unevaluated result cannot decide the
		/// branch and raises UnknownErrorException. FALSE falls back to comparing ObjTypeName with
		/// CurrentModuleName through EqualPredicate, and any other value is returned as the true
		/// answer.
		/// </summary>
		public Flowable OrEqualsCurrentModule(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.ObjTypeName).crossCons(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Flowable) Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 15, new object[]{env, globals}));
			}
			return arg;
		}
		
		/// <summary>
		/// Applies the same symbolic check to the equality result and passes the value through, so
		/// the combined test is FALSE only when both tests are FALSE.
		/// </summary>
		public Flowable CheckEqualsCurrentModule(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}
		
		/// <summary>
		/// Same approach as IsPositionProperty, for ScaleWidth and then ScaleHeight (through label
		/// 14).
		/// </summary>
		public Flowable IsScaleSizeProperty(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolNames.Prop).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = MatchScaleSizeProperty(exp, cframe, env, globals);
			if (result != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		
		public Flowable MatchScaleSizeProperty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			Flowable result = null;
			result = MatchScaleWidth(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 14, new object[]{exp, _cframe, env, globals}));
		}
		
		public Flowable MatchScaleHeight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) VbUpgradeAtoms.ScaleHeightAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchScaleWidth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) VbUpgradeAtoms.ScaleWidthAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reads the ScaleModeAtom design property of ObjName through GetObjDesignProp. An empty
		/// list means CoordTwip; any other value is bound as Result and returned as it is.
		/// </summary>
		public Flowable GetDesignScaleMode(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolNames.GetObjDesignProp).apply(env.lookupVariable(SymbolNames.ObjName).crossCons(((Sexp) VbUpgradeAtoms.ScaleModeAtom).crossCons((Flowable) Compound.nil)), null, globals).getHead();
			Flowable result = null;
			if ((result = MatchNilScaleMode(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) result.getHead());
				return env.lookupVariable(SymbolNames.CoordTwip);
			}
			if ((result = BindScaleModeResult(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) result.getHead());
				return env.lookupVariable(SymbolNames.Result);
			}
			throw new OutOfTheLanguageException((Flowable) VbUpgradeAtoms.MatchCaseAtom);
		}
		
		/// <summary>
		/// Matches any value and binds it as Result.
		/// </summary>
		public Flowable BindScaleModeResult(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.Result, (Flowable)expr));
			return cframe;
		}
		
		/// <summary>
		/// Only Compound.nil matches; any other value, an atom included, gives the empty stream.
		/// </summary>
		public Flowable MatchNilScaleMode(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// An ObjType of the form (TypeMarker name) with one argument gives name. Any other shape,
		/// or a marker with zero or several arguments, gives EmptyStringAtom.
		/// </summary>
		public Flowable GetObjTypeName(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolNames.ObjType).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = MatchTypeMarker(exp, cframe, env, globals);
			if (result != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) result.getHead());
				return env.lookupVariable(SymbolNames.NameType);
			}
			return VbUpgradeAtoms.EmptyStringAtom;
		}
		
		public Flowable MatchTypeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.TypeMarker)) != null)
			{
				return BindNameType(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindNameType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe.addBinding(new Binding(SymbolNames.NameType, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Turns the matched Exp into the expression for the object whose scale applies. The cases
		/// are tried in order: a plain (Id x); a property of Me, With-Me or UserControl, which
		/// becomes (Id CurrentModuleName); a property of a control of Me, which becomes (Dot (Id
		/// CurrentModuleName) ctrl); and otherwise the Obj bound when the argument was matched.
		/// </summary>
		public Flowable GetObjExpression(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolNames.Exp).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((result = MatchIdExpression(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) result.getHead());
				// For (Id x), Exp passes through PropCompleteDotName, FormatExpression's GetExpr,
				// GetLeftSide and then the symbol table's CompleteNameToDot, innermost first.
				return MUtils.the_sexecuting(SymbolNames.CompleteNameToDot, env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.GetLeftSide).apply(MUtils.the_sexecuting(SymbolNames.GetExpr, env.lookupVariable(SymbolNames.FormatExpression)).apply(env.lookupVariable(SymbolNames.PropCompleteDotName).apply(env.lookupVariable(SymbolNames.Exp).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals);
			}
			if ((result = MatchMeProperty(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) result.getHead());
				// IdMarker and DotMarker are looked up as functions and applied to build new
				// expressions, not used as patterns.
				return env.lookupVariable(SymbolNames.IdMarker).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Flowable) Compound.nil), null, globals);
			}
			if ((result = MatchMeControlProperty(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) result.getHead());
				return env.lookupVariable(SymbolNames.DotMarker).apply(env.lookupVariable(SymbolNames.IdMarker).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.Ctrl).crossCons((Flowable) Compound.nil)), null, globals);
			}
			// No shape matched. An empty frame is adjoined, so Obj resolves from the bindings that
			// apply adjoined after MatchPropertyExpression.
			result = PairFrame.nil;
			env = env.adjoin((Frame) (object) result.getHead());
			return env.lookupVariable(SymbolNames.Obj);
		}
		
		/// <summary>
		/// Shape (Dot (Dot (Me) ctrl) prop). The outer first argument goes to MatchMeControl, and
		/// the rest goes through label 13, which binds Prop.
		/// </summary>
		public Flowable MatchMeControlProperty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null)
			{
				return BindMeControlProperty(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Fails on a dot form with no arguments; otherwise each frame from the inner match
		/// continues with the remaining arguments.
		/// </summary>
		public Flowable BindMeControlProperty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchMeControl(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindMeControlPropertyRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe.addBinding(new Binding(SymbolNames.Prop, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchMeControl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null)
			{
				return BindMeControl(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The inner dot's first argument must be (Me); the rest goes through label 12, which
		/// requires exactly one control and binds it as Ctrl.
		/// </summary>
		public Flowable BindMeControl(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchMeControlMarker(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindMeControlRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe.addBinding(new Binding(SymbolNames.Ctrl, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchMeControlMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.MeMarker)) != null)
			{
				return MatchEmptyMeControlArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// (Me) must have no arguments, so (Me x) fails.
		/// </summary>
		public Flowable MatchEmptyMeControlArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Three alternatives in this order: (Dot (Me) prop); (Dot (WithJoker (Me)) prop) through
		/// label 11; and (Dot (Id UserControlAttribute) prop) through label 10. Each one binds
		/// Prop.
		/// </summary>
		public Flowable MatchMeProperty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			Flowable result = null;
			result = MatchMeDotProperty(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 11, new object[]{exp, _cframe, env, globals}));
		}
		
		public Flowable MatchUserControlPropertyAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchUserControlProperty(exp, cframe, env, globals);
		}
		
		public Flowable MatchWithMePropertyAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchWithMeProperty(exp, cframe, env, globals);
		}
		
		public Flowable MatchUserControlProperty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null)
			{
				return BindUserControlProperty(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The object part must be the UserControl identifier; the remaining arguments go through
		/// label 9.
		/// </summary>
		public Flowable BindUserControlProperty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchUserControlId(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindUserControlPropertyRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe.addBinding(new Binding(SymbolNames.Prop, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchUserControlId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null)
			{
				return MatchUserControlName(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches only a single argument that is equalp to UserControlAttributeAtom, and adds no
		/// binding.
		/// </summary>
		public Flowable MatchUserControlName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) VbUpgradeAtoms.UserControlAttributeAtom))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchWithMeProperty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null)
			{
				return BindWithMeProperty(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The object part must be a With-joker around Me; the remaining arguments go through label
		/// 8.
		/// </summary>
		public Flowable BindWithMeProperty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchWithJokerMe(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindWithMePropertyRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe.addBinding(new Binding(SymbolNames.Prop, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchWithJokerMe(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.WithJokerMarker)) != null)
			{
				return BindWithJokerMe(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The joker must wrap exactly one argument, and that argument must be (Me) with no
		/// arguments.
		/// </summary>
		public Flowable BindWithJokerMe(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchWithMeMarker(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchWithMeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.MeMarker)) != null)
			{
				return MatchEmptyWithMeArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchEmptyWithMeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchMeDotProperty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null)
			{
				return BindMeDotProperty(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The object part must be a bare (Me); the remaining arguments go through label 7, which
		/// binds the single property as Prop.
		/// </summary>
		public Flowable BindMeDotProperty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchMeMarker(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindMeDotPropertyRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe.addBinding(new Binding(SymbolNames.Prop, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchMeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.MeMarker)) != null)
			{
				return MatchEmptyMeArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchEmptyMeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null)
			{
				return BindIdExpression(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument, bound as X.
		/// </summary>
		public Flowable BindIdExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe.addBinding(new Binding(SymbolNames.X, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two arguments, bound as ObjType then Prop; Length() == 2 rejects one or three
		/// arguments.
		/// </summary>
		public Flowable BindObtainValueArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.ObjType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.Prop, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// TypeCompleteNameAlt, the symbol table's complete name for ObjType, is defined first,
		/// because table entries are compared against it.
		/// </summary>
		public Flowable ObtainValueFromExceptions(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.TypeCompleteNameAlt, MUtils.the_sexecuting(SymbolNames.GetCompleteName, env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.ObjType).crossCons((Flowable) Compound.nil), null, globals)).forceAllSolutions();
			return LookupExceptionValue(env, globals);
		}
		
		/// <summary>
		/// Builds (EPair (EPair name prop) table), with table taken from
		/// SpecialExceptionsOnGetScaleMode, and pattern-matches the result. The inner pair binds
		/// the key, and the table must be a SegmentAtom holding an entry (EPair name prop value
		/// extra) with the same name and prop. The first matching entry's value is returned; no
		/// match gives CoordUnknown.
		/// </summary>
		public Flowable LookupExceptionValue(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolNames.EPair).apply(env.lookupVariable(SymbolNames.EPair).apply(env.lookupVariable(SymbolNames.TypeCompleteNameAlt).crossCons(env.lookupVariable(SymbolNames.Prop).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolNames.SpecialExceptionsOnGetScaleMode).crossCons((Flowable) Compound.nil)), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = MatchExceptionValuePair(exp, cframe, env, globals);
			if (result != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) result.getHead());
				return env.lookupVariable(SymbolNames.ScaleModeValue);
			}
			result = PairFrame.nil;
			env = env.adjoin((Frame) (object) result.getHead());
			return env.lookupVariable(SymbolNames.CoordUnknown);
		}
		
		public Flowable MatchExceptionValuePair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.EPair)) != null)
			{
				return BindExceptionValuePair(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The key pair binds TypeCompleteNameAlt and Prop, and label 6 then requires exactly one
		/// further argument, the entry segment.
		/// </summary>
		public Flowable BindExceptionValuePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchValueKeyPair(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindValueExceptionList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchValueExceptionSegment(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The entry list must arrive as a SegmentAtom; its segmentValue is scanned from the start.
		/// </summary>
		public Flowable MatchValueExceptionSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp is SegmentAtom))
			{
				return KStream.theEmptyStream;
			}
			return StartValueExceptionSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
		}
		
		public Flowable StartValueExceptionSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanValueExceptionSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each position of the list. Rest1 is one SegmentAtom spanning iseg up to the
		/// current position, widened by setEnd as the scan moves. For entries [A, B, C] where only
		/// B matches: at A, Rest1 is empty and A fails; the scan moves to B and Rest1 covers A; B
		/// matches and label 4 binds Rest2 to [C]. The label 5 promise later resumes at C with the
		/// frame from before Rest1 was bound.
		/// </summary>
		public Flowable ScanValueExceptionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			Flowable result = null;
			SegmentAtom _scc = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.Rest1, (Flowable)_scc));
			while (exp != Compound.nil)
			{
				if ((result = MatchValueExceptionEntry(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 5, new object[]{exp, iseg, _cframe, env, globals}));
				}
				exp = exp.cdr;
				_scc.setEnd(exp);
			}
			// The loop has exhausted the list here, so exp is Compound.nil and this call returns
			// the empty stream.
			return MatchValueExceptionEntry(exp, cframe, env, globals);
		}
		
		public Flowable MatchValueExceptionEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each frame from the entry match goes through label 4, which binds the tail after
				// this entry as Rest2.
				return MatchValueEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable StartValueRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindValueRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rest2 covers the entries after the matched one, from exp to the end of the list.
		/// </summary>
		public Flowable BindValueRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolNames.Rest2, (Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		public Flowable MatchValueEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.EPair)) != null)
			{
				return BindValueEntry(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An entry needs exactly four arguments. The first must equal the bound
		/// TypeCompleteNameAlt and the second the bound Prop; the third becomes ScaleModeValue and
		/// the fourth is not read. For example, with T and Top bound, (EPair T Top v f) binds
		/// ScaleModeValue=v.
		/// </summary>
		public Flowable BindValueEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 4)
			{
				return KStream.theEmptyStream;
			}
			// getBinding reads the key that BindValueKeyPair put into this same frame, so the key
			// pair must match before any entry is tried.
			if (!cframe.getBinding(SymbolNames.TypeCompleteNameAlt).firstValue().equalp(exp.car))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!cframe.getBinding(SymbolNames.Prop).firstValue().equalp(exp.car))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			return cframe.addBinding(new Binding(SymbolNames.ScaleModeValue, (Flowable)exp.car));
		}
		
		public Flowable MatchValueKeyPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.EPair)) != null)
			{
				return BindValueKeyPair(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two arguments, bound as TypeCompleteNameAlt then Prop; these become the key each
		/// entry is compared with.
		/// </summary>
		public Flowable BindValueKeyPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.TypeCompleteNameAlt, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.Prop, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two arguments, bound as ObjType then Prop, as in BindObtainValueArgs.
		/// </summary>
		public Flowable BindFeatureArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.ObjType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.Prop, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateFeaturePredicate(Environment env, Globals globals)
		{
			// TypeCompleteNameAlt must be defined before the lookup, which compares entries
			// against it.
			env.defineVariable(SymbolNames.TypeCompleteNameAlt, MUtils.the_sexecuting(SymbolNames.GetCompleteName, env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.ObjType).crossCons((Flowable) Compound.nil), null, globals)).forceAllSolutions();
			return LookupExceptionFeature(env, globals);
		}
		
		/// <summary>
		/// Same table lookup as LookupExceptionValue, but a matching entry's fourth element is
		/// bound as FeatureOnFunctionPredicate and called with no arguments, and its result is the
		/// answer. No match gives Globals.FALSE.
		/// </summary>
		public Flowable LookupExceptionFeature(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolNames.EPair).apply(env.lookupVariable(SymbolNames.EPair).apply(env.lookupVariable(SymbolNames.TypeCompleteNameAlt).crossCons(env.lookupVariable(SymbolNames.Prop).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolNames.SpecialExceptionsOnGetScaleMode).crossCons((Flowable) Compound.nil)), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = MatchExceptionFeaturePair(exp, cframe, env, globals);
			if (result != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) result.getHead());
				if (Globals.TRUE.getHead() == Globals.FALSE)
				{
					return Globals.FALSE;
				}
				return env.lookupVariable(SymbolNames.FeatureOnFunctionPredicate).apply((Compound) Compound.nil, null, globals);
			}
			return Globals.FALSE;
		}
		
		public Flowable MatchExceptionFeaturePair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.EPair)) != null)
			{
				return BindExceptionFeaturePair(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// After the key pair matches, label 3 requires exactly one further argument, the segment
		/// of entries.
		/// </summary>
		public Flowable BindExceptionFeaturePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFeatureKeyPair(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindFeatureExceptionList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchFeatureExceptionSegment(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only a SegmentAtom is accepted; its segmentValue is scanned from its first entry.
		/// </summary>
		public Flowable MatchFeatureExceptionSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp is SegmentAtom))
			{
				return KStream.theEmptyStream;
			}
			return StartFeatureExceptionSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
		}
		
		public Flowable StartFeatureExceptionSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanFeatureExceptionSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as ScanValueExceptionSegment: Rest1 grows through setEnd as positions fail, a
		/// hit goes through label 1 to bind Rest2, and promise label 2 resumes one entry later.
		/// </summary>
		public Flowable ScanFeatureExceptionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			Flowable result = null;
			SegmentAtom _scc = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.Rest1, (Flowable)_scc));
			while (exp != Compound.nil)
			{
				if ((result = MatchFeatureExceptionEntry(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 2, new object[]{exp, iseg, _cframe, env, globals}));
				}
				exp = exp.cdr;
				_scc.setEnd(exp);
			}
			return MatchFeatureExceptionEntry(exp, cframe, env, globals);
		}
		
		public Flowable MatchFeatureExceptionEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFeatureEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable StartFeatureRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFeatureRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindFeatureRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolNames.Rest2, (Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		public Flowable MatchFeatureEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.EPair)) != null)
			{
				return BindFeatureEntry(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same key checks as BindValueEntry. The two cdr steps skip the third element, so the
		/// fourth element is bound as FeatureOnFunctionPredicate; for example, (EPair T Top v f)
		/// binds f.
		/// </summary>
		public Flowable BindFeatureEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 4)
			{
				return KStream.theEmptyStream;
			}
			if (!cframe.getBinding(SymbolNames.TypeCompleteNameAlt).firstValue().equalp(exp.car))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!cframe.getBinding(SymbolNames.Prop).firstValue().equalp(exp.car))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			exp = exp.cdr;
			return cframe.addBinding(new Binding(SymbolNames.FeatureOnFunctionPredicate, (Flowable)exp.car));
		}
		
		public Flowable MatchFeatureKeyPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.EPair)) != null)
			{
				return BindFeatureKeyPair(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindFeatureKeyPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.TypeCompleteNameAlt, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.Prop, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument, which must be a ParenKeyword form.
		/// </summary>
		public Flowable BindParenArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchParenExpression(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchParenExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ParenKeyword)) != null)
			{
				return BindParenExpr(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The parenthesized form must hold exactly one expression, bound as Expr.
		/// </summary>
		public Flowable BindParenExpr(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe.addBinding(new Binding(SymbolNames.Expr, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Removes the parentheses by applying the GetScaleMode variable to the inner Expr alone.
		/// </summary>
		public Flowable CallGetScaleMode(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.GetScaleMode).apply(env.lookupVariable(SymbolNames.Expr).crossCons((Flowable) Compound.nil), null, globals);
		}
	}
}
