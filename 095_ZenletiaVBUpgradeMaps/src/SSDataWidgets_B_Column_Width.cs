/*
 * Rewrites a parsed expression about a grid column width into a new expression tree, trying three
 * structural patterns in turn and returning nil when none fits. apply binds the incoming arguments
 * under ExpressionSymbol, and EvaluateBody reads the head of that binding and runs each matcher
 * chain against it, starting from an empty frame. Each matcher is a chain of small methods. Each
 * method checks one functor or arity and either extends the frame with bindings or returns the
 * empty stream; nested steps resume through call by numbered label. On the first pattern that
 * yields a frame, its bindings are adjoined to the environment and used to build the result.
 */
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.VBUpgrade.Maps;

namespace Zenletia.VBUpgrade.Maps {
	/// <summary>
	/// Instances close over the environment given to the constructor, and apply matches its
	/// arguments in that environment.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_Column_Width : ClosureAtom {

		public SSDataWidgets_B_Column_Width(Environment env):base(env){
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment boundEnv = null;
			// mmpat binds the argument list to ExpressionSymbol in the closure's own environment;
			// from here on EvaluateBody works only on the environment it returns.
			boundEnv = MUtils.mmpat(SymbolCatalog.ExpressionSymbol,args,env);
			return EvaluateBody(boundEnv,globals);
		}

		public Flowable EvaluateBody(Environment env,Globals globals){
		// Only the head of the bound expression is examined; every matcher below receives this
		// same value and starts from the empty frame created next.
		Sexp xvar_ssdatawidgets_b_column_width_ssdatawidgets_b_column_width_268395567_vv0106 = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Frame cframe=PairFrame.nil;
			
			// <flow>
			Flowable stream = null;
		
			// <flowctrl>
stream = MatchHeadEntry(xvar_ssdatawidgets_b_column_width_ssdatawidgets_b_column_width_268395567_vv0106,cframe,env,globals).flatmap(new GenericInternalFunction(this,7,new object[]{env,globals}));
		// </flowctrl>
			if(stream != KStream.theEmptyStream){
				// First pattern: a CompoundAssign whose target is the nested member chain checked
				// by MatchHeadEntry, then filtered by the design-mode check of label 7. Only the
				// head of the stream, the first solution's frame, is adjoined; any later solutions
				// are ignored.
				env = env.adjoin((Frame)stream.getHead());
				return DefineRules(env,globals);
			}
			// </flow>
			
			// <flow>
			 
		// <flowctrl>
stream = MatchAlternativeList(xvar_ssdatawidgets_b_column_width_ssdatawidgets_b_column_width_268395567_vv0106,cframe,env,globals);
		// </flowctrl>
			if(stream != KStream.theEmptyStream){
				// Second pattern: the head itself is a DotAtom with exactly two parts, bound to X
				// and Y.
				env = env.adjoin((Frame)stream.getHead());
				Flowable xat_generatecolumnwidth_ssdatawidgets_b_column_width_268395418_vv0106 = env.lookupVariable(SymbolCatalog.FuncallSymbol);
				Flowable xik_source_ssdatawidgets_b_column_width_268395419_vv0106 = env.lookupVariable(SymbolCatalog.IdSymbol);
				// MappingEntry005 is built on first use and then reused; MappingEntry006 below is
				// cached the same way and shared by all three result builders.
				Flowable xat_twipstopixelsx_ssdatawidgets_b_column_width_vv0106 = xik_source_ssdatawidgets_b_column_width_268395419_vv0106.apply(ConstantValues.MappingEntry005 != null ? ConstantValues.MappingEntry005 : (ConstantValues.MappingEntry005 = new Compound(ConstantValues.TwipsToPixelsXKey, Compound.nil)), null, globals);
				Flowable xat_dot_ssdatawidgets_b_column_width_vv0106 = env.lookupVariable(SymbolCatalog.DotSymbol);
				Flowable xat_calculatecontrolsize_ssdatawidgets_b_column_width_268395428_vv0106 = env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable) Compound.nil), null, globals);
				Flowable xik_source_ssdatawidgets_b_column_width_268395419_vv0106_1 = env.lookupVariable(SymbolCatalog.IdSymbol);
					// Result is Funcall(Id(TwipsToPixelsXKey), Dot(ResArrow(X), Id(WidthKey))): a
					// call whose single argument is the WidthKey member of X's ResArrow form.
					return xat_generatecolumnwidth_ssdatawidgets_b_column_width_268395418_vv0106.apply(xat_twipstopixelsx_ssdatawidgets_b_column_width_vv0106.crossCons(xat_dot_ssdatawidgets_b_column_width_vv0106.apply(xat_calculatecontrolsize_ssdatawidgets_b_column_width_268395428_vv0106.crossCons(xik_source_ssdatawidgets_b_column_width_268395419_vv0106_1.apply(ConstantValues.MappingEntry006 != null ? ConstantValues.MappingEntry006 : (ConstantValues.MappingEntry006 = new Compound(ConstantValues.WidthKey, Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			}
			// </flow>
			
			// <flow>
			 
		// <flowctrl>
stream = MatchOptionalTail(xvar_ssdatawidgets_b_column_width_ssdatawidgets_b_column_width_268395567_vv0106,cframe,env,globals);
		// </flowctrl>
			if(stream != KStream.theEmptyStream){
				// Third pattern: a CompoundAssign whose target is a two-part DotAtom (X, Y), with
				// exactly one value bound to Z. An expression with the first pattern's shape that
				// failed only its design-mode check also lands here, because its target is a
				// two-part DotAtom too; then X is its Call part, Y its final part and Z the
				// assigned value.
				env = env.adjoin((Frame)stream.getHead());
				Flowable xat_generatecolumnwidth_ssdatawidgets_b_column_width_268395394_vv0106_6 = env.lookupVariable(SymbolCatalog.AssignSymbol);
				Flowable xik_source_ssdatawidgets_b_column_width_268395395_vv0106_6 = env.lookupVariable(SymbolCatalog.DotSymbol);
				Flowable xat_calculatecontrolsize_ssdatawidgets_b_column_width_268395396_vv0106_6 = env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable) Compound.nil), null, globals);
				Flowable xik_source_ssdatawidgets_b_column_width_268395397_vv0106_0 = env.lookupVariable(SymbolCatalog.IdSymbol);
				// Result is Assign(Dot(ResArrow(X), Id(WidthKey)), GetTwipsToPixels(Z)). It has
				// the same assignment shape as DefineRules, but it targets X rather than a
				// generated column name and adds no design statements.
				return xat_generatecolumnwidth_ssdatawidgets_b_column_width_268395394_vv0106_6.apply(xik_source_ssdatawidgets_b_column_width_268395395_vv0106_6.apply(xat_calculatecontrolsize_ssdatawidgets_b_column_width_268395396_vv0106_6.crossCons(xik_source_ssdatawidgets_b_column_width_268395397_vv0106_0.apply(ConstantValues.MappingEntry006 != null ? ConstantValues.MappingEntry006 : (ConstantValues.MappingEntry006 = new Compound(ConstantValues.WidthKey, Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetTwipsToPixelsSymbol).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			}
			else{
				// Falling through all three patterns yields Compound.nil, not the empty stream.
				return Compound.nil;
			}
			// </flow>
		}
		
		
		/// <summary>
		/// Entry of the third pattern: the head must be a CompoundAssign functor, whose argument
		/// list goes on to MatchSequenceRest.
		/// </summary>
		public Flowable MatchOptionalTail(Sexp exp,Frame cframe,Environment env,Globals globals){
		 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CompoundAssignSymbol)) != null){
		 return MatchSequenceRest(((Compound)exp).cdr,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// The first argument must match as a two-part DotAtom; label 8 then checks the remaining
		/// arguments against the frame that match produced. An empty argument list fails at once.
		/// </summary>
		public Flowable MatchSequenceRest(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil){
		 return MatchFunctorArguments(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}));
		 }
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		/// <summary>
		/// Succeeds only when exactly one element remains, binding it to Z; zero or two or more
		/// remaining elements fail the match.
		/// </summary>
		public Flowable BindSingleItem(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil && exp.cdr == Compound.nil){
		 cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol,(Flowable) exp.car));
		 return cframe;}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		/// <summary>
		/// exp is replaced by the checked expression, which is then treated as a Compound whose cdr
		/// holds the DotAtom's parts.
		/// </summary>
		public Flowable MatchFunctorArguments(Sexp exp,Frame cframe,Environment env,Globals globals){
		 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)) != null){
		 return BindPairItems(((Compound)exp).cdr,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// Exactly two parts are required: the first binds X, the second Y. Each addBinding result
		/// is reassigned, so the returned frame carries both bindings.
		/// </summary>
		public Flowable BindPairItems(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp.Length() == 2){
		 cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable) exp.car));
		 exp = exp.cdr;cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,(Flowable) exp.car));
		 exp = exp.cdr;return cframe;}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		/// <summary>
		/// Same checks as MatchFunctorArguments, but applied directly to the whole head rather than
		/// to an assignment target.
		/// </summary>
		public Flowable MatchAlternativeList(Sexp exp,Frame cframe,Environment env,Globals globals){
		 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)) != null){
		 return BindAlternativePair(((Compound)exp).cdr,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// Same two-part rule and X/Y bindings as BindPairItems; for example, a three-part DotAtom
		/// fails here and the body moves on to the third pattern.
		/// </summary>
		public Flowable BindAlternativePair(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp.Length() == 2){
		 cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable) exp.car));
		 exp = exp.cdr;cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,(Flowable) exp.car));
		 exp = exp.cdr;return cframe;}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		/// <summary>
		/// Builds the first pattern's result. The three definitions depend on each other in this
		/// order. FinalComponentName is the string form of ResArrow(Component). It feeds
		/// UltraGridColumnName, for example Component text c and Index 2 give c, then
		/// UltraGridColumnKey, then "2". GenerateColumnDesignCode then receives ComponentRef, This,
		/// Component, Index, Value and both names, and its result becomes
		/// AdditionalDesignStatements. forceAllSolutions is called on each defined value before the
		/// next lookup.
		/// </summary>
		public Flowable DefineRules(Environment env,Globals globals){
			((Sexp)env.defineVariable(SymbolCatalog.FinalComponentNameSymbol,env.lookupVariable(SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();((Sexp)env.defineVariable(SymbolCatalog.UltraGridColumnNameSymbol,env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.FinalComponentNameSymbol).crossCons(ConstantValues.UltraGridColumnKey.crossCons(env.lookupVariable(SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil))), null, globals))).forceAllSolutions();((Sexp)env.defineVariable(SymbolCatalog.AdditionalDesignStatementsSymbol,env.lookupVariable(SymbolCatalog.GenerateColumnDesignCodeSymbol).apply(env.lookupVariable(SymbolCatalog.ComponentRefSymbol).crossCons(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(env.lookupVariable(SymbolCatalog.FinalComponentNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.UltraGridColumnNameSymbol).crossCons((Flowable) Compound.nil))))))), null, globals))).forceAllSolutions();
			// Holds SeqSymbol, the outer node of the returned tree.
			Flowable xat_generatecolumnwidth_ssdatawidgets_b_column_width_268395418_vv0106 = env.lookupVariable(SymbolCatalog.SeqSymbol);
			Flowable xat_generatecolumnwidth_ssdatawidgets_b_column_width_268395394_vv0106_6 = env.lookupVariable(SymbolCatalog.AssignSymbol);
			Flowable xik_source_ssdatawidgets_b_column_width_268395395_vv0106_6 = env.lookupVariable(SymbolCatalog.DotSymbol);
			// Assignment target: Dot(ResArrow(This), Id(UltraGridColumnName)), the generated
			// column name read off This.
			Flowable xik_source_ssdatawidgets_b_column_width_268395395_vv0106 = env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(env.lookupVariable(SymbolCatalog.UltraGridColumnNameSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable xik_source_ssdatawidgets_b_column_width_268395397_vv0106_0 = env.lookupVariable(SymbolCatalog.IdSymbol);
			// Result: Seq(Assign(Dot(target, Id(WidthKey)), GetTwipsToPixels(Value)), followed by
			// AdditionalDesignStatements). crossAppend places the design statements' elements
			// after the assignment in the argument list.
			return xat_generatecolumnwidth_ssdatawidgets_b_column_width_268395418_vv0106.apply(xat_generatecolumnwidth_ssdatawidgets_b_column_width_268395394_vv0106_6.apply(xik_source_ssdatawidgets_b_column_width_268395395_vv0106_6.apply(xik_source_ssdatawidgets_b_column_width_268395395_vv0106.crossCons(xik_source_ssdatawidgets_b_column_width_268395397_vv0106_0.apply(ConstantValues.MappingEntry006 != null ? ConstantValues.MappingEntry006 : (ConstantValues.MappingEntry006 = new Compound(ConstantValues.WidthKey, Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetTwipsToPixelsSymbol).apply(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AdditionalDesignStatementsSymbol).crossAppend((Flowable) Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Guard read by label 7: the raw value of IsDesignModeSymbol, which call treats as failing
		/// only when it equals Globals.FALSE or yields nothing.
		/// </summary>
		public Flowable LookupTerminal(Environment env,Globals globals){
			return env.lookupVariable(SymbolCatalog.IsDesignModeSymbol);
		}
		
		
		/// <summary>
		/// Entry of the first pattern; it only forwards to MatchHeadList.
		/// </summary>
		public Flowable MatchHeadEntry(Sexp exp,Frame cframe,Environment env,Globals globals){return MatchHeadList(exp,cframe,env,globals);}

		
		/// <summary>
		/// Outermost level of the first pattern: the head must be a CompoundAssign.
		/// </summary>
		public Flowable MatchHeadList(Sexp exp,Frame cframe,Environment env,Globals globals){
		 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CompoundAssignSymbol)) != null){
		 return MatchHeadRest(((Compound)exp).cdr,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// The assignment's first argument goes through MatchItemList; label 5 then requires
		/// exactly one further argument.
		/// </summary>
		public Flowable MatchHeadRest(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil){
		 return MatchItemList(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));
		 }
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		/// <summary>
		/// Binds the assigned value to ValueSymbol when exactly one element is left.
		/// </summary>
		public Flowable BindItemSingle(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil && exp.cdr == Compound.nil){
		 cframe = cframe.addBinding(new Binding(SymbolCatalog.ValueSymbol,(Flowable) exp.car));
		 return cframe;}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		/// <summary>
		/// The assignment target must be a DotAtom. Its first part goes through MatchTailList, and
		/// label 4 binds its single remaining part.
		/// </summary>
		public Flowable MatchItemList(Sexp exp,Frame cframe,Environment env,Globals globals){
		 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)) != null){
		 return MatchItemRest(((Compound)exp).cdr,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		public Flowable MatchItemRest(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil){
		 return MatchTailList(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
		 }
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		/// <summary>
		/// Binds the target DotAtom's second and final part to WidthSymbol.
		/// </summary>
		public Flowable BindTailSingle(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil && exp.cdr == Compound.nil){
		 cframe = cframe.addBinding(new Binding(SymbolCatalog.WidthSymbol,(Flowable) exp.car));
		 return cframe;}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		/// <summary>
		/// The target's first part must be a Call. Its callee goes through MatchSecondList, and
		/// label 3 requires a single ParamList argument.
		/// </summary>
		public Flowable MatchTailList(Sexp exp,Frame cframe,Environment env,Globals globals){
		 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CallSymbol)) != null){
		 return MatchTailRest(((Compound)exp).cdr,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		public Flowable MatchTailRest(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil){
		 return MatchSecondList(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
		 }
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		/// <summary>
		/// The Call must have exactly one argument after its callee, and that argument must be a
		/// ParamList.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil && exp.cdr == Compound.nil){
		 return MatchFirstList(exp.car,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		public Flowable MatchFirstList(Sexp exp,Frame cframe,Environment env,Globals globals){
		 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ParamListSymbol)) != null){
		 return BindFirstSingle(((Compound)exp).cdr,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// A ParamList with exactly one entry binds it to IndexSymbol, so a call with two
		/// parameters fails the whole first pattern.
		/// </summary>
		public Flowable BindFirstSingle(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil && exp.cdr == Compound.nil){
		 cframe = cframe.addBinding(new Binding(SymbolCatalog.IndexSymbol,(Flowable) exp.car));
		 return cframe;}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		/// <summary>
		/// The callee must be a DotAtom. Its first part goes through MatchKeywordList, and label 2
		/// requires its second part to be the ItemKey identifier.
		/// </summary>
		public Flowable MatchSecondList(Sexp exp,Frame cframe,Environment env,Globals globals){
		 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)) != null){
		 return MatchSecondRest(((Compound)exp).cdr,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		public Flowable MatchSecondRest(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil){
		 return MatchKeywordList(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
		 }
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		/// <summary>
		/// Exactly one part may follow, and it must be an Identifier, which CheckLeadingKeyword
		/// then inspects.
		/// </summary>
		public Flowable MatchLeadingSingle(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil && exp.cdr == Compound.nil){
		 return MatchLeadingList(exp.car,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		public Flowable MatchLeadingList(Sexp exp,Frame cframe,Environment env,Globals globals){
		 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdentifierSymbol)) != null){
		 return CheckLeadingKeyword(((Compound)exp).cdr,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// Accepts an Identifier whose only content equals ItemKey under equalp; the frame passes
		/// through with no new bindings.
		/// </summary>
		public Flowable CheckLeadingKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(ConstantValues.ItemKey)){
		 return cframe;}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		/// <summary>
		/// Another DotAtom: its first part is the root matched by MatchRootExpression, and label 1
		/// requires its second part to be the ColumnsKey identifier.
		/// </summary>
		public Flowable MatchKeywordList(Sexp exp,Frame cframe,Environment env,Globals globals){
		 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)) != null){
		 return MatchKeywordRest(((Compound)exp).cdr,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		public Flowable MatchKeywordRest(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil){
		 return MatchRootExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
		 }
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		public Flowable MatchTrailingSingle(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil && exp.cdr == Compound.nil){
		 return MatchTrailingList(exp.car,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		public Flowable MatchTrailingList(Sexp exp,Frame cframe,Environment env,Globals globals){
		 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdentifierSymbol)) != null){
		 return CheckTrailingKeyword(((Compound)exp).cdr,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// Same test as CheckLeadingKeyword, but the identifier must equal ColumnsKey.
		/// </summary>
		public Flowable CheckTrailingKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(ConstantValues.ColumnsKey)){
		 return cframe;}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		/// <summary>
		/// Matches the root as a two-part DotAtom binding This and Component, then label 0 also
		/// binds the whole root. MatchRootList reassigns only its own parameter, so the exp saved
		/// in the state is the full, unsplit DotAtom.
		/// </summary>
		public Flowable MatchRootExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
		Flowable resultExp=null;
			resultExp = MatchRootList(exp,cframe,env,globals);
			return resultExp.flatmap(new GenericInternalFunction(this,0,new object[]{exp,env,globals}));
		}
		
		
		/// <summary>
		/// Binds the unsplit root to ComponentRefSymbol; this step always succeeds once
		/// MatchRootList has.
		/// </summary>
		public Flowable BindRootItem(Sexp exp,Frame cframe,Environment env,Globals globals){
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ComponentRefSymbol,(Flowable) exp));
			return cframe;
		}
		
		
		public Flowable MatchRootList(Sexp exp,Frame cframe,Environment env,Globals globals){
		 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)) != null){
		 return BindRootPair(((Compound)exp).cdr,cframe,env,globals);}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		/// <summary>
		/// Exactly two parts: the first binds This, the second Component. A three-part root fails
		/// here, and so does the whole first pattern.
		/// </summary>
		public Flowable BindRootPair(Compound exp,Frame cframe,Environment env,Globals globals){
		 if(exp.Length() == 2){cframe = cframe.addBinding(new Binding(SymbolCatalog.ThisSymbol,(Flowable) exp.car));
		 exp = exp.cdr;cframe = cframe.addBinding(new Binding(SymbolCatalog.ComponentSymbol,(Flowable) exp.car));
		 exp = exp.cdr;return cframe;}
		 else{
			 return KStream.theEmptyStream;
		 }
		}
		
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects created above; arg is
		/// the frame, or for label 6 the value, produced by the preceding step. Each label's state
		/// layout must match where it is created. Labels 0 to 5 and 8 expect the remaining list or
		/// expression, then env, then globals. Label 7 expects env and globals, and label 6 expects
		/// the saved frame.
		/// </summary>
		public override Flowable call(int label,object[] state, Sexp arg){
			Flowable resultExp = null;
			switch(label){
			case 8: 
				resultExp = BindSingleItem((Compound)state[0],(Frame) arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 7: 
				
				// <flow>
				Flowable stream = null;
		
				// <flowctrl>
stream = LookupTerminal((((Environment)state[0]).adjoin((Frame)arg)),(Globals)state[1]);
		// </flowctrl>
				if(stream == KStream.theEmptyStream){
					// IsDesignMode yielded no value, so the frame is dropped.
					resultExp = KStream.theEmptyStream;
				}
				else if(stream.isSingletonStream()){
					// A single value other than Globals.FALSE keeps the frame unchanged.
					if(stream != Globals.FALSE){
						return arg;
					}
					resultExp = KStream.theEmptyStream;
				}
				else{
					// Several values: label 6 runs for each, so the frame is emitted once per
					// non-FALSE value and EvaluateBody uses only the first.
					return stream.flatmap(new GenericInternalFunction(this,6,new object[]{arg}));
				}
				// </flow>
				
				break;
			case 6: 
				// Passes the saved frame through unless this value of IsDesignMode is
				// Globals.FALSE.
				if(arg != Globals.FALSE){
					resultExp =(Flowable) state[0];
				}
				else{
					return KStream.theEmptyStream;
				}
				break;
			case 5: 
				resultExp = BindItemSingle((Compound)state[0],(Frame) arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 4: 
				resultExp = BindTailSingle((Compound)state[0],(Frame) arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 3: 
				resultExp = MatchFirstElement((Compound)state[0],(Frame) arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 2: 
				resultExp = MatchLeadingSingle((Compound)state[0],(Frame) arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 1: 
				resultExp = MatchTrailingSingle((Compound)state[0],(Frame) arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 0: 
				resultExp = BindRootItem((Sexp)state[0],(Frame) arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			return resultExp;
		} 	
		}
}
