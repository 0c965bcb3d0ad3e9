/*
 * Rewrites matched expression forms into new expression trees by running one of four
 * match-and-expand routines, chosen by the closure id fixed at construction. apply checks the
 * shape of the argument list, binds the single argument into a frame adjoined to the captured
 * environment, and passes that environment to an expand routine. A shape mismatch falls back to
 * returning the expression, the empty stream, or an exception. The nested matchers each return
 * either a frame of bindings or the empty stream, and matches that can yield several results
 * continue through flatmap, which calls back into call with a label and saved state. Id 0 builds
 * an id-1 closure and passes it on, so id 1 later reads the Exp binding from the environment it
 * captured.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq
{
	/// <summary>
	/// class ExpansionClosure
	/// </summary>
	[Serializable]
	public class ExpansionClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the apply branch: 0, 1, 2 or 3, and getcopy carries it into copies. Any other
		/// value matches no case, so stream stays null, the fallback is skipped and apply returns
		/// null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// ExpansionClosure constructor
		/// </summary>
		public ExpansionClosure(int cid,Environment env, Globals globals):base(env)
		{
			// globals is not stored; only the id and, through the base constructor, the
			// environment are kept.
			closureid = cid;
		}

		/// <summary>
		/// ExpansionClosure function
		/// </summary>
		public override Flowable apply
			(Compound args, Flowable exp, Globals globals)
			{
				#region Code-Before-Call
				// stream holds the frame produced by the argument check. It becomes the empty
				// stream when the arguments have the wrong shape, and that is what triggers the
				// fallback region below.
				Flowable retValue=null ,stream=null;
				bool _x1;
				switch (closureid)
				{
				// Id 1 takes no arguments: an empty list sets stream to an empty frame, which is
				// not the empty stream, so the fallback is skipped. The Exp binding that
				// ExpandSecondClause reads comes from the environment captured when
				// ExpandFirstClause built this closure.
				case 1:
					_x1 = (args == Compound.nil);
					if (_x1)
					{
						stream = PairFrame.nil;
						retValue = ExpandSecondClause(env.adjoin((Frame)stream.getHead()),globals);
					}
					else
					{
						stream = KStream.theEmptyStream;
					}
				break;

				// Ids 3, 2 and 0 accept exactly one argument. For example, args (a) yields a frame
				// with a bound, while () or (a b) give the empty stream, so no expansion runs and
				// the fallback decides the result.
				case 3:
					stream = ParseSingleBinding(args,env,globals);
					_x1 = (stream == KStream.theEmptyStream);
					if(!_x1)
						retValue = ExpandSingle(env.adjoin((Frame)stream.getHead()),globals);
				break;
				case 2:
					stream=ParseSingleVariable(args,env,globals);
					_x1 = (stream==KStream.theEmptyStream);
					if (!_x1)
					{
					retValue = ExpandFromFrame(env.adjoin((Frame)stream.getHead()),globals);
					}
				break;
				case 0:
					stream = BindMatchedVariable(args,env,globals);
					_x1=(stream ==KStream.theEmptyStream );
					if(!_x1)
					{
						retValue=ExpandFirstClause(env.adjoin((Frame)stream.getHead()),globals);
					}	
				break;
				}
			 
				#endregion
				
				#region Code-After-Call 
				// Fallback for a shape mismatch. The CallXOperator symbol yields the empty stream,
				// any other symbol is returned unchanged, and any non-symbol expression raises
				// OutOfTheLanguageException.
				_x1 = (stream == KStream.theEmptyStream) ;
				if (_x1)
				{
					_x1 = (exp == UpgradeSymbols.CallXOperator) ;
					if(_x1)
					{
						retValue = KStream.theEmptyStream ;
					}
					else
					{
						_x1 = (exp is SymbolAtom);
						if(_x1)
						{
							retValue=exp;
						}
						else
						{
							throw new OutOfTheLanguageException(exp);
						}
					}
				}
				#endregion
				return retValue;
			}

			/// <summary>
			/// ExpansionClosure function
			/// </summary>
			public override ClosureAtom getcopy(Environment env)
			{
				// Only the id and the new environment matter here; the constructor does not use
				// globals.
				return new ExpansionClosure(closureid, env, null);
			}

			/// <summary>
			/// Continuation entry used by GenericInternalFunction during flatmap. label picks the
			/// step, state holds the values saved when the function was created, and arg is the
			/// next stream item. Label 2 finishes MatchTemplateTail, label 1 finishes
			/// MatchTemplateList and label 0 filters ApplyMatchResult values; any other label
			/// returns null.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				switch (label)
				{
				case 2:
					result = BindRestPattern((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 1:
					result = MatchPatternFirst((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 0:
					// Label 0 drops a FALSE design-mode value and otherwise yields the saved match
					// frame, so the frame is kept once for each non-FALSE item.
					if (arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					result = (Flowable)state[0];
				break;
				}
				return result;
			}

			public Flowable ParseSingleBinding(Compound exp, Environment env, Globals globals)
			{
				// Succeeds only for a one-element argument list and binds Expression to that
				// element. ParseSingleVariable applies the identical test for id 2.
				var _x1 = (exp == Compound.nil || exp.cdr != Compound.nil );
				Frame frame = PairFrame.nil;

				if(!_x1)
				{
					frame=frame.addBinding(new Binding(UpgradeSymbols.Expression,(Flowable)exp.car));
					return frame;
				}
				return  KStream.theEmptyStream;//else
			}

			public Flowable ExpandSingle(Environment env, Globals globals)
			{
				return ExpandWithMatch(env, globals);
			}

			public Flowable ExpandWithMatch(Environment env, Globals globals)
			{
				// getHead takes the first item of the value bound to Expression, which is the
				// single argument accepted by apply.
				Sexp expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
				// Matches a DotRef form with exactly two operands. With no match, the expansion
				// result is the empty list rather than the empty stream, so apply returns it as
				// is.
				Flowable matched = MatchCallArguments(expression, PairFrame.nil, env, globals);
				if (matched == KStream.theEmptyStream)
				{
					return Compound.nil;
				}
				env = env.adjoin((Frame)matched.getHead());
				Flowable funcall = env.lookupVariable(UpgradeSymbols.FuncallOp);
				Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
				// The one-element argument list is built once and cached in a static slot, then
				// reused by later expansions. The other CompoundSlot fields below follow the same
				// pattern.
				Compound twipsArgs = VbMemberAtoms.CompoundSlot047 ?? (VbMemberAtoms.CompoundSlot047 = new Compound(VbMemberAtoms.TwipsPerPixelXName, Compound.nil));
				// crossCons prepends to a list, so x.crossCons(Compound.nil) is the list (x). The
				// result is FuncallOp applied to a one-item list holding IdOp applied to
				// (TwipsPerPixelXName).
				return funcall.apply(idOp.apply(twipsArgs, null, globals).crossCons(Compound.nil), null, globals);
			}

			public Flowable MatchCallArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null result from the functor check counts as no match; otherwise the cdr of
				// the returned compound is the operand list.
				exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef);
				if (exp == null)
				{
					return KStream.theEmptyStream;
				}
				return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
			}

			public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// For example, operands (a b) bind SymbolX to a and SymbolY to b; one or three
				// operands fail.
				if (exp.Length() != 2)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable)exp.car));
				return cframe;
			}

			public Flowable ParseSingleVariable(Compound exp, Environment env, Globals globals)
			{
				var _x1 = (exp == Compound.nil || exp.cdr != Compound.nil );
				Frame frame = PairFrame.nil;

				if(!_x1)
				{
					frame=frame.addBinding(new Binding(UpgradeSymbols.Expression,(Flowable)exp.car));
					return frame;
				}
				return  KStream.theEmptyStream;//else
			}

			public Flowable ExpandFromFrame(Environment env, Globals globals)
			{
				return ExpandCondition(env, globals);
			}

			public Flowable ExpandCondition(Environment env, Globals globals)
			{
				Sexp expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
				Frame frame = PairFrame.nil;

				// Tries three patterns in order and expands the first that matches. The first is a
				// DotRef whose second operand is IdRef of MousePointerName, expanded as a read.
				Flowable matched = MatchOptionalTerm(expression, frame, env, globals);
				if (matched != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)matched.getHead());
					// If IsAFormQuery, applied to the current module name, returns anything but
					// FALSE, the result is DotOp over ThisExpr and IdOp of CursorName; otherwise
					// it is IdOp of CursorCurrentValue.
					if (env.lookupVariable(UpgradeSymbols.IsAFormQuery).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
					{
						Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
						Flowable thisExpr = env.lookupVariable(UpgradeSymbols.ThisExpr).apply(Compound.nil, null, globals);
						Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
						Compound cursorArgs = VbMemberAtoms.CompoundSlot051 ?? (VbMemberAtoms.CompoundSlot051 = new Compound(VbMemberAtoms.CursorName, Compound.nil));
						return dotOp.apply(thisExpr.crossCons(idOp.apply(cursorArgs, null, globals).crossCons(Compound.nil)), null, globals);
					}
					Flowable currentIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
					Compound currentArgs = VbMemberAtoms.CompoundSlot052 ?? (VbMemberAtoms.CompoundSlot052 = new Compound(VbMemberAtoms.CursorCurrentValue, Compound.nil));
					return currentIdOp.apply(currentArgs, null, globals);
				}

				// The second pattern is AmpAssignOp whose target is any two-operand DotRef and
				// whose single value equals ZeroValue, accepted only when IsDesignMode is not
				// FALSE; it expands to a NopOp call. It must run before the third pattern, because
				// an assignment of ZeroValue to MousePointer matches both and would otherwise
				// never reach this branch.
				matched = MatchTemplateBody(expression, frame, env, globals);
				if (matched != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)matched.getHead());
					return env.lookupVariable(UpgradeSymbols.NopOp).apply(Compound.nil, null, globals);
				}

				// The third pattern is AmpAssignOp to a DotRef ending in IdRef of
				// MousePointerName, with exactly one value bound to SymbolY. If none of the three
				// patterns match, the result is the empty list.
				matched = MatchTemplateOperator(expression, frame, env, globals);
				if (matched == KStream.theEmptyStream)
				{
					return Compound.nil;
				}
				env = env.adjoin((Frame)matched.getHead());
				Flowable assignOp = env.lookupVariable(UpgradeSymbols.AssignOp);
				Flowable target;
				// The assignment target is chosen by the same IsAFormQuery test used for the first
				// pattern.
				if (env.lookupVariable(UpgradeSymbols.IsAFormQuery).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
					Flowable thisExpr = env.lookupVariable(UpgradeSymbols.ThisExpr).apply(Compound.nil, null, globals);
					Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
					Compound cursorArgs = VbMemberAtoms.CompoundSlot051 ?? (VbMemberAtoms.CompoundSlot051 = new Compound(VbMemberAtoms.CursorName, Compound.nil));
					target = dotOp.apply(thisExpr.crossCons(idOp.apply(cursorArgs, null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					Flowable currentIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
					Compound currentArgs = VbMemberAtoms.CompoundSlot052 ?? (VbMemberAtoms.CompoundSlot052 = new Compound(VbMemberAtoms.CursorCurrentValue, Compound.nil));
					target = currentIdOp.apply(currentArgs, null, globals);
				}
				Flowable forceType = env.lookupVariable(UpgradeSymbols.ForceType);
				Flowable typeDot = env.lookupVariable(UpgradeSymbols.TypeDot);
				Flowable vbrunRef = env.lookupVariable(UpgradeSymbols.IdRef);
				Compound vbrunArgs = VbMemberAtoms.CompoundSlot050 ?? (VbMemberAtoms.CompoundSlot050 = new Compound(VbMemberAtoms.VbrunName, Compound.nil));
				Flowable vbrun = vbrunRef.apply(vbrunArgs, null, globals);
				Flowable constantsRef = env.lookupVariable(UpgradeSymbols.IdRef);
				Compound constantsArgs = VbMemberAtoms.CompoundSlot049 ?? (VbMemberAtoms.CompoundSlot049 = new Compound(VbMemberAtoms.MousePointerConstantsName, Compound.nil));
				// The value is SymbolY wrapped by ForceType, with the type given by TypeDot over
				// IdRef of VbrunName and IdRef of MousePointerConstantsName. The final result is
				// AssignOp(target, value).
				Flowable pointerType = typeDot.apply(vbrun.crossCons(constantsRef.apply(constantsArgs, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable value = forceType.apply(pointerType.crossCons(env.lookupVariable(UpgradeSymbols.SymbolY).crossCons(Compound.nil)), null, globals);
				return assignOp.apply(target.crossCons(value.crossCons(Compound.nil)), null, globals);
			}

			public Flowable MatchTemplateOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpAssignOp);
				if (exp == null)
				{
					return KStream.theEmptyStream;
				}
				return MatchTemplateTail(((Compound)exp).cdr, cframe, env, globals);
			}

			public Flowable MatchTemplateTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				Flowable heads = MatchHeadPattern(exp.car, cframe, env, globals);
				// Each frame from the head match continues through call with label 2, which binds
				// the remaining operands via BindRestPattern, taking env and globals from the
				// saved state.
				return heads.flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}

			public Flowable BindRestPattern(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Requires exactly one remaining operand; for example, rest (v) binds SymbolY to
				// v.
				if (exp == Compound.nil || exp.cdr != Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable)exp.car));
				return cframe;
			}

			public Flowable MatchHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef);
				if (exp == null)
				{
					return KStream.theEmptyStream;
				}
				return MatchPatternPair(((Compound)exp).cdr, cframe, env, globals);
			}

			public Flowable MatchPatternPair(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
				exp = exp.cdr;
				// After the first operand is bound, exactly one more must follow, so the DotRef
				// has two operands in total.
				if (exp == Compound.nil || exp.cdr != Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				return MatchPatternRest(exp.car, cframe, env, globals);
			}

			public Flowable MatchPatternRest(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdRef);
				if (exp == null)
				{
					return KStream.theEmptyStream;
				}
				return MatchLiteralEnd(((Compound)exp).cdr, cframe, env, globals);
			}

			public Flowable MatchLiteralEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Succeeds only when IdRef has a single operand equal to MousePointerName.
				// MatchEllipsisEnd applies the identical test.
				if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbMemberAtoms.MousePointerName))
				{
					return KStream.theEmptyStream;
				}
				return cframe; //else
			}

			public Flowable MatchTemplateBody(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpAssignOp);
				if (exp == null)
				{
					return KStream.theEmptyStream;
				}
				return MatchTemplateList(((Compound)exp).cdr, cframe, env, globals);
			}

			public Flowable MatchTemplateList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				Flowable heads = MatchPatternTerm(exp.car, cframe, env, globals);
				// Each frame continues through call with label 1, which passes the remaining
				// operands to MatchPatternFirst.
				return heads.flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}

			public Flowable MatchPatternFirst(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil || exp.cdr != Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				// The single value must equal ZeroValue before the design-mode check runs.
				return ApplyMatchResult(CheckLiteralKeyword(exp.car, cframe, env, globals), env, globals);
			}

			/// <summary>
			/// Filters a match frame by the IsDesignMode value looked up in the environment
			/// extended with that frame. A single value keeps the frame unless it is FALSE. A
			/// multi-item stream is flatmapped through call label 0, which keeps the frame once per
			/// non-FALSE item. An empty lookup or an empty match gives the empty stream.
			/// </summary>
			public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
			{

				var _x1 = (matchresult == KStream.theEmptyStream);
				if(!_x1)
				{
					Flowable matchbranch = KStream.theEmptyStream;
					var _x1p1= LookupResultVariable(env.adjoin((Frame)matchresult),globals);
					_x1 = (_x1p1 == KStream.theEmptyStream);
					if(!_x1)
						{
							_x1 = _x1p1.isSingletonStream();
							if(_x1)
							{
								_x1 = (_x1p1 == Globals.FALSE);
								if(!_x1)
								{
									matchbranch= matchresult;
								}
								else
								{
									matchbranch = KStream.theEmptyStream;
								}
							}
							else
							{
								matchbranch = _x1p1.flatmap(new GenericInternalFunction(this,0,new object[]{matchresult}));
							}
					    }
					else
					{
						matchbranch = KStream.theEmptyStream;
					}

					return matchbranch;
				}
				return KStream.theEmptyStream;//else
			}

			public Flowable LookupResultVariable(Environment env, Globals globals)
			{
				return env.lookupVariable(UpgradeSymbols.IsDesignMode);
			}

			public Flowable CheckLiteralKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// equalp compares by value, and any other expression fails the match.
				if(!exp.equalp(VbMemberAtoms.ZeroValue))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}

			public Flowable MatchPatternTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef);
				if (exp == null)
				{
					return KStream.theEmptyStream;
				}
				return MatchTwoTerms(((Compound)exp).cdr, cframe, env, globals);
			}

			public Flowable MatchTwoTerms(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Same two-operand binding as BindTwoArguments, used here for the target of the
				// zero assignment.
				if (exp.Length() != 2)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable)exp.car));
				return cframe;
			}

			public Flowable MatchOptionalTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef);
				if (exp == null)
				{
					return KStream.theEmptyStream;
				}
				return MatchOptionalPair(((Compound)exp).cdr, cframe, env, globals);
			}

			public Flowable MatchOptionalPair(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
				exp = exp.cdr;
				if (exp == Compound.nil || exp.cdr != Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				return MatchOptionalRest(exp.car, cframe, env, globals);
			}

			public Flowable MatchOptionalRest(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdRef);
				if (exp == null)
				{
					return KStream.theEmptyStream;
				}
				return MatchEllipsisEnd(((Compound)exp).cdr, cframe, env, globals);
			}

			public Flowable MatchEllipsisEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbMemberAtoms.MousePointerName))
				{
					return KStream.theEmptyStream;
				}
				return cframe; //else
			}

			public Flowable BindMatchedVariable(Compound exp, Environment env, Globals globals)
			{
				{
					// Works like ParseSingleBinding but binds Exp, the name that ExpandFirstClause
					// and ExpandSecondClause read.
					var _x1 = (exp == Compound.nil || exp.cdr != Compound.nil );
					Frame frame = PairFrame.nil;

					if(!_x1)
					{
						frame=frame.addBinding(new Binding(UpgradeSymbols.Exp,(Flowable)exp.car));
						return frame;
					}
					return  KStream.theEmptyStream;//else
				}
			}

			public Flowable ExpandFirstClause(Environment env, Globals globals)
			{
				// Calls LogWasNotUpgradedMsg with FontsName, the bound expression and a new id-1
				// closure over this environment. That closure carries the Exp binding, so
				// ExpandSecondClause can read it when the closure is applied with no arguments.
				return env.lookupVariable(UpgradeSymbols.LogWasNotUpgradedMsg).apply(
						VbMemberAtoms.FontsName.crossCons(
							env.lookupVariable(UpgradeSymbols.Exp).crossCons(new ExpansionClosure(1,env,globals).crossCons(Compound.nil))
							),null,globals);
			}

			public Flowable ExpandSecondClause(Environment env, Globals globals)
			{
				// Applies ResArrow to the bound expression and to the result of calling WithoutMap
				// with no arguments.
				return env.lookupVariable(UpgradeSymbols.ResArrow).apply(
					env.lookupVariable(UpgradeSymbols.Exp).crossCons(env.lookupVariable(UpgradeSymbols.WithoutMap).apply(Compound.nil, null,globals).crossCons(Compound.nil))
					,null,globals);
			}
	}
}
