/*
 * Translates a parsed VB module into a class-shaped output tree, and supplies the small
 * pattern-matching closures that this translation uses; closureid picks which one apply runs. Id 3
 * runs the whole module translation, id 4 translates one declaration, id 2 pulls out the value of
 * a name attribute, id 1 returns the current module name and id 0 returns an empty-string token.
 * Each successful match yields a Frame of bindings, which is adjoined to the environment before
 * the body looks up variables by name. Lazy continuations come back through call, where a label
 * picks the helper and a captured state array supplies its arguments.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures23  {
	[Serializable]
	public class PatternClosure2 : ClosureAtom  {
		/// <summary>
		/// Runs for closureid 3. The order of steps matters: imports and an optional namespace are
		/// registered first, then a class scope is opened before the module is built. That scope is
		/// closed only after the selective rules have rewritten the result, so everything built in
		/// between sees it. The namespace is added only when the hints query's head is not FALSE.
		/// </summary>
		public Flowable TranslateModule(Environment env, Globals globals) {
			
			// The argument compound is built once and cached in a static VbTokens field by the ??
			// assignment. forceAllSolutions makes the lazy call take effect now rather than when
			// its stream is read.
			env.lookupVariable(KeywordSymbols.AddImport).apply(VbTokens.ReservedCompound3 ?? (VbTokens.ReservedCompound3 = new Compound(VbTokens.SystemName, Compound.nil)), null, globals).forceAllSolutions();
			((env.lookupVariable(KeywordSymbols.IsUserHintsPresent).apply(VbTokens.ReservedCompound2 ?? (VbTokens.ReservedCompound2 = new Compound(VbTokens.NewNamespacesPrefixKeyword, Compound.nil)), null, globals).getHead()) == (Globals.FALSE) ? Globals.TRUE : env.lookupVariable(KeywordSymbols.AddNamespace).apply((VbTokens.VbModuleKeyword).crossCons((env.lookupVariable(KeywordSymbols.CurrentModuleName).crossCons(((Compound.nil).crossCons(Compound.nil))))), null, globals)).forceAllSolutions();
			
			// Opens the class scope that RemoveScope closes below; the two calls must stay paired
			// around BuildModule and ApplyRules.
			MUtils.the_sexecuting(KeywordSymbols.AddScope, env.lookupVariable(KeywordSymbols.ScopeInfoManager)).apply(VbTokens.ReservedCompound1 ?? (VbTokens.ReservedCompound1 = new Compound(VbTokens.ClassKeyword, Compound.nil)), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(KeywordSymbols.FinalResult, (BuildModule(env, globals)))).forceAllSolutions();
			// Replaces FinalResult with the rule-rewritten tree, which is the value
			// TranslateModule returns.
			env.setVariable(KeywordSymbols.FinalResult, MUtils.the_sexecuting(KeywordSymbols.ApplyRules, env.lookupVariable(KeywordSymbols.SelectiveRulesManager)).apply(env.lookupVariable(KeywordSymbols.FinalResult).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			MUtils.the_sexecuting(KeywordSymbols.RemoveScope, env.lookupVariable(KeywordSymbols.ScopeInfoManager)).apply(Compound.nil, null, globals).forceAllSolutions();
			
			return (env.lookupVariable(KeywordSymbols.FinalResult));
		}

		/// <summary>
		/// Selects the branch taken by apply and is kept by getcopy; values 0 to 4 have branches.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only env reaches the base closure.
		/// </summary>
		public PatternClosure2(int cid, Environment env, Globals globals) : base(env) {
			closureid = (cid);
		}

		/// <summary>
		/// Splits the module elements into a stream of alternatives, matches the first one against
		/// the declarations/attributes/options shape, and emits a class for each alternative.
		/// </summary>
		public Flowable BuildModule(Environment env, Globals globals) {
			// The divider result is consed onto nil, so elements holds each alternative as a
			// one-item list, which MatchModuleParts expects.
			Flowable elements = env.lookupVariable(KeywordSymbols.DivideModuleElements).apply((env.lookupVariable(KeywordSymbols.Elements).crossAppend(Compound.nil)), null, globals).crossCons((Compound.nil));
			Flowable parts = MatchModuleParts(((Compound)(elements.getHead())), env, globals);
			// If the first alternative does not have the expected shape, translation stops with
			// OutOfTheLanguageException instead of returning an empty result.
			if ((KStream.theEmptyStream) == (parts)) {
				throw new OutOfTheLanguageException((Flowable)(VbTokens.LetKeyword));
			}

			// With one alternative the frame already matched is reused directly.
			if (elements.isSingletonStream()) {
				return ProcessModuleParts(env.adjoin((Frame)(parts.getHead())), globals);
			} else {
				// With several alternatives, call label 4 rematches and emits each one lazily,
				// using the env and globals captured in the state array.
				Flowable result =
					elements.flatmap
						(new GenericInternalFunction(this, 4, new object[] { env, globals }));

				return result;
			}
		}

		public Flowable ProcessModuleParts(Environment env, Globals globals) {
			return EmitModuleClass(env, globals);
		}

		/// <summary>
		/// Prepares file progress and the class name, then builds the output tree. The rename goes
		/// through two stages: TopLevelRenameIfNecessary on the name read from Attributes, then the
		/// renaming table keyed by the current module name. ModuleModifiers starts as an empty
		/// segment. When the IsNull test on the custom mapping returns FALSE, the double inversion
		/// yields TRUE and ApplyCustomMapping runs; a null mapping skips it.
		/// </summary>
		public Flowable EmitModuleClass(Environment env, Globals globals) {
			
			// Initialises progress with the number of declarations; each declaration processed by
			// a closure with id 4 later calls AdvanceFile once.
			MUtils.the_sexecuting(KeywordSymbols.InitFile, env.lookupVariable(KeywordSymbols.AdvanceControl)).apply(env.lookupVariable(KeywordSymbols.SegmentLength).apply(env.lookupVariable(KeywordSymbols.Declarations).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
			
			((Sexp)env.defineVariable(KeywordSymbols.NewModuleName, env.lookupVariable(KeywordSymbols.TopLevelRenameIfNecessary).apply(env.lookupVariable(KeywordSymbols.GetName).apply(env.lookupVariable(KeywordSymbols.Attributes).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Passes the current module name, the proposed name and the table component to
			// GetRenamedName, whose result replaces NewModuleName.
			env.setVariable(KeywordSymbols.NewModuleName, MUtils.the_sexecuting(KeywordSymbols.GetRenamedName, env.lookupVariable(KeywordSymbols.RenamingTable)).apply(env.lookupVariable(KeywordSymbols.CurrentModuleName).crossCons(env.lookupVariable(KeywordSymbols.NewModuleName).crossCons(MUtils.the_sexecuting(KeywordSymbols.Component, env.lookupVariable(KeywordSymbols.RenamingTable)).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(KeywordSymbols.ModuleModifiers, env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(KeywordSymbols.CustomMappingForModule, env.lookupVariable(KeywordSymbols.CustomMappingsGetInfoForTypeDecl).apply(env.lookupVariable(KeywordSymbols.CurrentModuleName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			(((env.lookupVariable(KeywordSymbols.IsNull).apply(env.lookupVariable(KeywordSymbols.CustomMappingForModule).crossCons(Compound.nil), null, globals).getHead()) != (Globals.FALSE) ? (Globals.FALSE) : (Globals.TRUE)).getHead() == (Globals.FALSE) ? Globals.TRUE : ApplyCustomMapping(env, globals)).forceAllSolutions();
			// Builds Module(Header(Name(current), Include()), options result followed by
			// Class(newName, Extends(), mapped declarations, ActiveX methods, modifiers)). Each
			// declaration is mapped by a fresh closure with id 4.
			return env.lookupVariable(KeywordSymbols.ModuleKeyword).apply(env.lookupVariable(KeywordSymbols.ModuleHeaderKeyword).apply(env.lookupVariable(KeywordSymbols.ModuleNameKeyword).apply(env.lookupVariable(KeywordSymbols.CurrentModuleName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ModuleIncludeKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ArrowRes).apply(env.lookupVariable(KeywordSymbols.PutOptions).apply(env.lookupVariable(KeywordSymbols.Options).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(KeywordSymbols.ClassKeyword).apply(env.lookupVariable(KeywordSymbols.NewModuleName).crossCons(env.lookupVariable(KeywordSymbols.ExtendsKeyword).apply((Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.MapSegment).apply(new PatternClosure2(4, env, globals).crossCons(env.lookupVariable(KeywordSymbols.Declarations).crossCons(Compound.nil)), null, globals)
						.crossAppend(MUtils.the_sexecuting(KeywordSymbols.AddMethodsForModule, env.lookupVariable(KeywordSymbols.ActivexComponentsManager)).apply(Compound.nil, null, globals).crossAppend(env.lookupVariable(KeywordSymbols.ModuleModifiers).crossAppend(Compound.nil))))), null, globals).crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Matches a list of exactly one element and binds it to Stat; for example (s) binds Stat
		/// to s, while () or (s t) give the empty stream.
		/// </summary>
		public Flowable MatchStatementArgs(Compound exp, Environment env, Globals globals) {
			Frame nframe = PairFrame.nil;
			// 1 and only 1
			if ((((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil))) == false) {
				nframe = (Frame)(nframe.addBinding(new Binding(KeywordSymbols.Stat, (exp.car))));
				return nframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessStatementBody(Environment env, Globals globals) {
			return ProcessSingleStatement(env, globals);
		}

		/// <summary>
		/// Stores the translated statement in Result before advancing file progress, so the advance
		/// happens after translation and the stored value is what is returned.
		/// </summary>
		public Flowable ProcessSingleStatement(Environment env, Globals globals) {
			
			env.setVariable(KeywordSymbols.Result, env.lookupVariable(KeywordSymbols.ProcessStatement).apply(env.lookupVariable(KeywordSymbols.Stat).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			
			MUtils.the_sexecuting(KeywordSymbols.AdvanceFile, env.lookupVariable(KeywordSymbols.AdvanceControl)).apply(Compound.nil, null, globals).forceAllSolutions();
			
			
			return (env.lookupVariable(KeywordSymbols.Result));
		}

		/// <summary>
		/// Matches the head of CustomMappingForModule against a two-argument Bag shape. On a match
		/// the custom values are applied; on a mismatch nil is returned and names are left
		/// unchanged.
		/// </summary>
		public Flowable ApplyCustomMapping(Environment env, Globals globals) {
			
			
			Sexp ivarHeadmostExpression = (env.lookupVariable(KeywordSymbols.CustomMappingForModule).getHead());
			
			Flowable result = null;
			Frame nframe = PairFrame.nil;
			// If ((result = <Unificar>(element)) != FAIL)
			if ((result = MatchCustomMapping(ivarHeadmostExpression, nframe, env, globals)) != KStream.theEmptyStream) {
				// The matched frame supplies CmNewClassName and NewVisibility to
				// ApplyCustomMappingValues.
				env = (Environment)env.adjoin((Frame)(result.getHead()));
				return ApplyCustomMappingValues(env, globals);
			} else {
				nframe = PairFrame.nil;
				return (Compound.nil);
			}
		}

		/// <summary>
		/// Always replaces the module name with the mapped class name; modifiers are replaced by a
		/// segment holding the new visibility only when that visibility is not null, otherwise TRUE
		/// is returned.
		/// </summary>
		public Flowable ApplyCustomMappingValues(Environment env, Globals globals) {
			env.setVariable(KeywordSymbols.NewModuleName, env.lookupVariable(KeywordSymbols.CmNewClassName)).forceAllSolutions();
			return ((env.lookupVariable(KeywordSymbols.IsNull).apply(env.lookupVariable(KeywordSymbols.NewVisibility).crossCons(Compound.nil), null, globals).getHead()) != (Globals.FALSE) ? (Globals.FALSE) : (Globals.TRUE)).getHead() == (Globals.FALSE) ? Globals.TRUE : env.setVariable(KeywordSymbols.ModuleModifiers, env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.NewVisibility).crossCons(Compound.nil), null, globals));
		}

		/// <summary>
		/// Succeeds only when the expression has the Bag functor; its arguments, the cdr, are then
		/// matched positionally.
		/// </summary>
		public Flowable MatchCustomMapping(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.Bag)) != null) {
				return MatchCustomMappingArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		} 

		/// <summary>
		/// Binds the first argument to CmNewClassName and the second to NewVisibility; any other
		/// length gives the empty stream.
		/// </summary>
		public Flowable MatchCustomMappingArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// 2 and only 2
			if (exp.Length() == 2) {
				cframe = (Frame)cframe.addBinding(new Binding(KeywordSymbols.CmNewClassName, (exp.car)));
				exp = exp.cdr;
				cframe = (Frame)cframe.addBinding(new Binding(KeywordSymbols.NewVisibility, (exp.car)));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a one-element list whose element is a SegmentAtom; the segment contents must
		/// then match the three-part shape.
		/// </summary>
		public Flowable MatchModuleParts(Compound exp, Environment env, Globals globals) {
			Frame nframe = PairFrame.nil;
			// 1 and only 1
			if ((((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil))) == false) {
				if ((((exp.car)) is SegmentAtom)) {
					Flowable result;
					if ((KStream.theEmptyStream) == ((result = MatchModulePartArgs(((SegmentAtom)exp.car).segmentValue(), nframe, env,
						globals)))) {
						return KStream.theEmptyStream;
					}

					nframe = (Frame)result;
				} else {
					return KStream.theEmptyStream;
				}

				return nframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Binds Declarations, Attributes and Options positionally, in that order, from a list of
		/// exactly three items.
		/// </summary>
		public Flowable MatchModulePartArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// 3 and only 3
			if (exp.Length() == 3) {
				cframe = (Frame)cframe.addBinding(new Binding(KeywordSymbols.Declarations, (exp.car)));
				exp = exp.cdr;
				cframe = (Frame)cframe.addBinding(new Binding(KeywordSymbols.Attributes, (exp.car)));
				exp = exp.cdr;
				cframe = (Frame)cframe.addBinding(new Binding(KeywordSymbols.Options, (exp.car)));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchNameAttribute(Compound exp, Environment env, Globals globals) {
			Frame nframe = PairFrame.nil;
			return MatchNameAttributeFrom(exp, exp, (Frame)nframe, env, (Globals)globals);
		}

		/// <summary>
		/// Segment search: S0 is bound to the prefix skipped so far, and each position is tried for
		/// a name attribute. For (a (attr VB_Name "M") b), position a fails, S0 grows to (a), and
		/// the next position binds Name to "M" and S1 to (b). The first match is returned
		/// interleaved with a promise that resumes the search one step later, so later matches come
		/// lazily.
		/// </summary>
		public Flowable MatchNameAttributeFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			Frame _OldFrame = cframe;
			Flowable nframe = null;
			SegmentAtom IntervalSegment = new SegmentAtom(iseg, exp);
			cframe = (Frame)cframe.addBinding(new Binding(KeywordSymbols.S0Atom, IntervalSegment));
			while (exp != (Compound.nil)) {
				// The promise, call label 2, restarts from exp.cdr with the frame saved before S0
				// was bound, so each later match gets its own prefix segment.
				if ((nframe = MatchNameAttributeAt(exp, (Frame)cframe, env, globals)) != KStream.theEmptyStream) {
					return nframe.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, _OldFrame, env
						, globals }));
				} else {
					exp = exp.cdr;
					// Extends the same prefix segment object that is already bound to S0, so the
					// binding follows the scan.
					IntervalSegment.setEnd(exp);
				}
			}

			// Reached once exp is nil; MatchNameAttributeAt then returns the empty stream.
			return MatchNameAttributeAt(exp, (Frame)cframe, env, globals);
		}

		/// <summary>
		/// Matches the attribute at the current position, then call label 1 binds everything after
		/// it to S1.
		/// </summary>
		public Flowable MatchNameAttributeAt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp) == (Compound.nil)) == false) {
				return MatchAttributeExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindRemainderSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S1 to the whole remainder from exp to the end of the list.
		/// </summary>
		public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = (Frame)cframe.addBinding(new Binding(KeywordSymbols.S1Atom, new SegmentAtom(exp, (Compound.nil))));
		}

		/// <summary>
		/// Only expressions with the VbAttributeMarker functor are considered attributes.
		/// </summary>
		public Flowable MatchAttributeExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.VbAttributeMarker)) != null) {
				return MatchAttributeArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two arguments whose first is equalp to VbNameAttribute; the second
		/// becomes Name.
		/// </summary>
		public Flowable MatchAttributeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// 2 and only 2
			if (exp.Length() == 2) {
				if ((exp.car.equalp(VbTokens.VbNameAttribute)) == false) {
					return KStream.theEmptyStream;
				} else {
					exp = exp.cdr;
					cframe = (Frame)cframe.addBinding(new Binding(KeywordSymbols.Name, (exp.car)));
					exp = exp.cdr;
					return cframe;
				}
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable GetMatchedName(Environment env, Globals globals) {
			return env.lookupVariable(KeywordSymbols.Name);
		}

		/// <summary>
		/// Binds the whole argument list to SAtom, so any list, including an empty one, produces a
		/// frame.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals) {
			Frame nframe = PairFrame.nil;
			return BindArgumentsSegment(exp, exp, (Frame)nframe, env, (Globals)globals);
		}

		public Flowable BindArgumentsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = (Frame)cframe.addBinding(new Binding(KeywordSymbols.SAtom, new SegmentAtom(exp, (Compound.nil))));
		}

		public Flowable GetCurrentModuleName(Environment env, Globals globals) {
			return env.lookupVariable(KeywordSymbols.CurrentModuleName);
		}

		public Flowable GetEmptyString(Environment env, Globals globals) {
			return VbTokens.EmptyString;
		}

		/// <summary>
		/// Resumes deferred work: label 4 emits one module alternative, 3 and 0 read Name or the
		/// module name after adjoining a frame, 2 continues the attribute search, and 1 binds the
		/// remainder.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			
			Flowable result = null;
			switch ((label)) {

				case 4: {
					result = ProcessModuleParts(((Environment)state[0]).adjoin((Frame)(MatchModuleParts((Compound)arg, (Environment)state[0], ((Globals)state[1])).getHead())), ((Globals)state[1]));
					break;
				}

				case 3: {
					// Labels 3 and 0 adjoin to the closure's own env field and pass the result
					// through the static InternalFunction.addjoinresult, which is written just
					// before it is read.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = GetMatchedName((Environment)InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				}

				case 2: {
					result = MatchNameAttributeFrom(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				}

				case 1: {
					result = BindRemainder(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				}

				case 0: {
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = GetCurrentModuleName((Environment)InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Matches args for the branch picked by closureid and runs its body on the adjoined frame;
		/// a branch that fails to match leaves frames empty so the fallback below decides the
		/// result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			
			Flowable __crc_result = null, frames = null;
			switch ((closureid)) {
				case 4: {
					frames = MatchStatementArgs(args, env, globals);
					if (frames != KStream.theEmptyStream) {
						__crc_result = ProcessStatementBody(env.adjoin((Frame)(frames.getHead())), globals);
					}
					break;
				}

				case 3: {
					if (args == Compound.nil) {
						frames = PairFrame.nil;
						__crc_result = TranslateModule(env.adjoin((Frame)(frames.getHead())), globals);
					} else {
						frames = KStream.theEmptyStream;
					}
					break;
				}

				case 2: {
					frames = MatchNameAttribute(args, env, globals);
					if (frames != KStream.theEmptyStream) {
						// When exp is CallXOperator every matching frame is evaluated through
						// flatmap; otherwise only the first frame is used.
						if (((exp) == (KeywordSymbols.CallXOperator)) == false) {
							__crc_result = GetMatchedName(env.adjoin((Frame)(frames.getHead())), globals);
						} else {
							__crc_result = frames.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
				}

				case 1: {
					frames = MatchArguments(args, env, globals);
					if (frames != KStream.theEmptyStream) {
						if (((exp) == (KeywordSymbols.CallXOperator)) == false) {
							__crc_result = GetCurrentModuleName(env.adjoin((Frame)(frames.getHead())), globals);
						} else {
							__crc_result = frames.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					break;
				}

				case 0: {
					if (args == Compound.nil) {
						frames = PairFrame.nil;
						__crc_result = GetEmptyString(env.adjoin((Frame)(frames.getHead())), globals);
					} else {
						frames = KStream.theEmptyStream;
					}
					break;
				}
			}

			// On a failed match the result is the empty stream, unless exp is CallXOperator; then
			// a symbol exp is returned itself and anything else raises OutOfTheLanguageException.
			if ((frames == KStream.theEmptyStream)) {
				if (((exp) == (KeywordSymbols.CallXOperator)) == false) {
					__crc_result = KStream.theEmptyStream;
				} else {
					if (((exp is SymbolAtom)))
						__crc_result = (Flowable)(exp);
					else
						throw new OutOfTheLanguageException((Flowable)(exp));
				}
			}

			return __crc_result;
		}

		/// <summary>
		/// Keeps closureid and binds the copy to the given environment; globals is passed as null
		/// because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new PatternClosure2(closureid, env, null);
		}
	}
}
