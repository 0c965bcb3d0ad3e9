/*
 * Implements a closure for a rule language whose constructor-chosen closureid selects one of four
 * entry points in apply, all driven by custom method mappings looked up by a complete name. Entry
 * 3 takes a name and a sub declaration, and returns the declaration unchanged, a logged removal,
 * or the declaration rebuilt with a mapped name, type and visibility. Entry 2 reads a reference's
 * mapping, returns its target name and reports badly shaped entries. Entry 1 returns the raw
 * mapping or a logged removal, and entry 0 filters a name through a string test before fetching
 * declaration info for its mapping keys. Each entry binds its arguments into a frame, adjoins that
 * frame to the closure's environment, and then reads and writes named variables there, so argument
 * binding always precedes evaluation.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq
{
/// <summary>
/// Argument parsing and body evaluation are split into separate methods so that apply can test for
/// a failed binding, shown by the empty stream, before running any body.
/// </summary>
[System.Serializable]
    public class CustomMappingClosure : ClosureAtom 
    {
            /// <summary>
            /// Needs exactly two arguments: for (n d) it binds CompleteName to n and Result to d.
            /// Any other count returns the empty stream, which makes apply fall back to its failure
            /// handling.
            /// </summary>
            public Flowable BindArguments (Compound exp,Environment env,Globals globals)
        {
            Frame iframe = PairFrame.nil;
            if ((exp.Length() == 2)) {
                				iframe = iframe.addBinding(new Binding(CustomMappingSymbols.CompleteName,(Flowable)(exp.car)));
				exp = (Compound)(exp.cdr);
				iframe = iframe.addBinding(new Binding(CustomMappingSymbols.Result,(Flowable)(exp.car)));
				exp = (Compound)(exp.cdr);
 
				return iframe;
            }
			
			return KStream.theEmptyStream;
        }
        /// <summary>
        /// The mapping starts as nil and is fetched only when custom maps are enabled, so a
        /// disabled setting or a null mapping returns Result untouched. A mapping whose new method
        /// name equals the delete atom yields LogAndGetEwi's result instead of a declaration; any
        /// other mapping goes on to MatchSubject.
        /// </summary>
        public Flowable EvaluateBody (Environment env,Globals globals)
        {
            env.defineVariable(CustomMappingSymbols.CustomMapping,(Flowable) Compound.nil).forceAllSolutions();
			((env.lookupVariable(CustomMappingSymbols.IsCustomMapsEnabledVar).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(CustomMappingSymbols.CustomMapping,(Flowable) env.lookupVariable(CustomMappingSymbols.GetInfoForMethodDeclaration).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable) Compound.nil),null,globals))).forceAllSolutions();
			return ((env.lookupVariable(CustomMappingSymbols.NullQuery).apply(env.lookupVariable(CustomMappingSymbols.CustomMapping).crossCons((Flowable) Compound.nil),null,globals)).getHead() == Globals.FALSE) ? (((env.lookupVariable(CustomMappingSymbols.EqualQuery).apply(MUtils.the_sexecuting(CustomMappingSymbols.NewMethodName,env.lookupVariable(CustomMappingSymbols.CustomMapping)).crossCons(SyntaxAtoms.DeleteDeclAtom.crossCons((Flowable) Compound.nil)),null,globals)).getHead() == Globals.FALSE) ? MatchSubject(env,globals) : env.lookupVariable(CustomMappingSymbols.LogAndGetEwi).apply(env.lookupVariable(CustomMappingSymbols.LogCustomMappingMethodDeclRemoved).crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable) Compound.nil)),null,globals)) : env.lookupVariable(CustomMappingSymbols.Result);
        }
        /// <summary>
        /// Tries the VB sub declaration matcher first, and on a match goes on to EvaluateResult
        /// with the old modifiers, type, name and rest bound. When Result has any other shape, it
        /// is bound as OtherSymbol and returned as it is.
        /// </summary>
        public Flowable MatchSubject (Environment env,Globals globals)
        {
            Sexp expr = env.lookupVariable(CustomMappingSymbols.Result).getHead();
            Flowable res = null;
			Frame cframe = PairFrame.nil;
			if((res = new MatchSchArgs().apply(new SchMatcherFuncList(new VbSubDeclMatcher(env),null),expr,cframe,env,globals).flatmap(new SchMatcherInternalFunction(CustomMappingSymbols.Sch,new SchMatcherFuncList(new VbSubDeclMatcher(env),null),expr,env))) != KStream.theEmptyStream) {
				env = env.adjoin(res.getHead()); 
				return EvaluateResult(env,globals); 
			}
			if((res = AddResultBinding(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin(res.getHead()); 
				return env.lookupVariable(CustomMappingSymbols.OtherSymbol); 
			}
			throw new OutOfTheLanguageException(SyntaxAtoms.MatchCaseAtom); 
        }
        /// <summary>
        /// Binds the whole expression as OtherSymbol, which makes this the catch-all case after the
        /// declaration pattern.
        /// </summary>
        public Flowable AddResultBinding (Sexp expr,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(CustomMappingSymbols.OtherSymbol,(Flowable)expr));
			return cframe; 
        }
        /// <summary>
        /// NewType takes the mapped target type unless EmptySegmentQuery reports it empty, in which
        /// case OldType is kept. Modifiers default to the old ones and are replaced only when the
        /// mapped visibility is neither null nor empty. The rebuilt declaration keeps the matcher's
        /// slot order of modifiers, type, new method name and then the rest, and is wrapped by
        /// CaretOperator with Sch. OldName is dropped in favour of the mapped name.
        /// </summary>
        public Flowable EvaluateResult (Environment env,Globals globals)
        {
            env.defineVariable(CustomMappingSymbols.NewType,(Flowable) ((env.lookupVariable(CustomMappingSymbols.EmptySegmentQuery).apply(MUtils.the_sexecuting(CustomMappingSymbols.NewTargetType,env.lookupVariable(CustomMappingSymbols.CustomMapping)).crossCons((Flowable) Compound.nil),null,globals).getHead() == Globals.FALSE) ? MUtils.the_sexecuting(CustomMappingSymbols.NewTargetType,env.lookupVariable(CustomMappingSymbols.CustomMapping)) : env.lookupVariable(CustomMappingSymbols.OldType))).forceAllSolutions();
			env.defineVariable(CustomMappingSymbols.NewModifiers,(Flowable) env.lookupVariable(CustomMappingSymbols.OldModifiers)).forceAllSolutions();
			// ModifiersChanged must be reset before the visibility test because the
			// SetCustomMapModifiers call further down reads it.
			env.defineVariable(CustomMappingSymbols.ModifiersChanged,(Flowable) Globals.FALSE).forceAllSolutions();
			((((env.lookupVariable(CustomMappingSymbols.NullQuery).apply(MUtils.the_sexecuting(CustomMappingSymbols.NewVisibility,env.lookupVariable(CustomMappingSymbols.CustomMapping)).crossCons((Flowable) Compound.nil),null,globals)).getHead() != Globals.FALSE ? (Flowable) Globals.FALSE : (Flowable) Globals.TRUE).getHead() != Globals.FALSE ? ((env.lookupVariable(CustomMappingSymbols.EmptySegmentQuery).apply(MUtils.the_sexecuting(CustomMappingSymbols.NewVisibility,env.lookupVariable(CustomMappingSymbols.CustomMapping)).crossCons((Flowable) Compound.nil),null,globals)).getHead() != Globals.FALSE ? (Flowable) Globals.FALSE : (Flowable) Globals.TRUE) : (Flowable) Globals.FALSE).getHead() == Globals.FALSE ? (Flowable) Globals.TRUE : ApplyNewVisibility(env,globals)).forceAllSolutions();
			env.defineVariable(CustomMappingSymbols.ResSymbol,(Flowable) env.lookupVariable(CustomMappingSymbols.CaretOperator).apply(env.lookupVariable(CustomMappingSymbols.Sch).crossCons(env.lookupVariable(CustomMappingSymbols.VbSubDeclKeyword).apply(env.lookupVariable(CustomMappingSymbols.NewModifiers).crossCons(env.lookupVariable(CustomMappingSymbols.NewType).crossCons(MUtils.the_sexecuting(CustomMappingSymbols.NewMethodName,env.lookupVariable(CustomMappingSymbols.CustomMapping)).crossCons(env.lookupVariable(CustomMappingSymbols.RestVbSubDecl).crossAppend((Flowable) Compound.nil)))),null,globals).crossCons((Flowable) Compound.nil)),null,globals)).forceAllSolutions();
			((env.lookupVariable(CustomMappingSymbols.ModifiersChanged)).getHead() != Globals.FALSE ? MUtils.the_sexecuting(CustomMappingSymbols.SetCustomMapModifiers,env.lookupVariable(CustomMappingSymbols.ResSymbol)).apply(SyntaxAtoms.PendingCompoundSecond ?? (SyntaxAtoms.PendingCompoundSecond = new Compound(Globals.TRUE,(Compound) Compound.nil)),null,globals) : (Flowable) Globals.TRUE).forceAllSolutions();
			return env.lookupVariable(CustomMappingSymbols.ResSymbol);
        }
        /// <summary>
        /// Writes both variables EvaluateResult depends on: the mapped visibility replaces
        /// NewModifiers, and the flag records that the result needs SetCustomMapModifiers.
        /// </summary>
        public Flowable ApplyNewVisibility (Environment env,Globals globals)
        {
            env.setVariable(CustomMappingSymbols.NewModifiers,(Flowable) MUtils.the_sexecuting(CustomMappingSymbols.NewVisibility,env.lookupVariable(CustomMappingSymbols.CustomMapping))).forceAllSolutions();
			return env.setVariable(CustomMappingSymbols.ModifiersChanged,(Flowable) Globals.TRUE);
        }
        /// <summary>
        /// Accepts exactly one argument: nil (no arguments) or a list whose cdr is not nil gives
        /// the empty stream, while (n) binds CompleteName to n.
        /// </summary>
        public Flowable ParseSingleArgument (Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.CompleteName,(Flowable)(exp.car)));
				 
				return cframe;
            }
			
			return KStream.theEmptyStream;
        }
        public Flowable RunMatch (Environment env,Globals globals)
        {
            return (Flowable)RunSequenceMatch(env,globals);
        }
        /// <summary>
        /// The mapping for the reference is tried against four shapes in order: nil gives nil, (Bag
        /// member ()) gives nil, (Bag member X) gives X, and anything else is reported through
        /// EmitOutput, which also gives nil. The empty-target form is tested before the general
        /// member form, so a nil target never goes through the TargetName binding.
        /// </summary>
        public Flowable RunSequenceMatch (Environment env,Globals globals)
        {
            Sexp cexp = env.lookupVariable(CustomMappingSymbols.InvokeGetMapForReference).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable) Compound.nil),null,globals).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			if((res = MatchEmptyList(cexp,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
				return Compound.nil; 
			}
			if((res = MatchSecondElement(cexp,cframe,env,globals)) != KStream.theEmptyStream) {
				return Compound.nil; 
			}
			if((res = MatchFirstElement(cexp,cframe,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin(res.getHead()); 
				return env.lookupVariable(CustomMappingSymbols.TargetName); 
			}
			if((res = AddResultFrame(cexp,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin(res.getHead()); 
				return EmitOutput(env,globals); 
			}
			throw new OutOfTheLanguageException(SyntaxAtoms.MatchCaseAtom); 
        }
        /// <summary>
        /// Passes the PropertyWrongMapFileAtom marker, the complete name and the unmatched mapping
        /// to ReportErrorToConsole, then returns nil so the caller treats the reference as having
        /// no mapping.
        /// </summary>
        public Flowable EmitOutput (Environment env,Globals globals)
        {
            env.lookupVariable(CustomMappingSymbols.ReportErrorToConsole).apply(SyntaxAtoms.PropertyWrongMapFileAtom.crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(env.lookupVariable(CustomMappingSymbols.OtherSymbol).crossCons((Flowable) Compound.nil))),null,globals).forceAllSolutions();
			return Compound.nil;
        }
        /// <summary>
        /// Binds the unmatched mapping as OtherSymbol so that EmitOutput can include it in the
        /// error report.
        /// </summary>
        public Flowable AddResultFrame (Sexp expr,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(CustomMappingSymbols.OtherSymbol,(Flowable)expr));
			return cframe; 
        }
        /// <summary>
        /// wfeFunctorCheckExpression gives null unless the expression has the Bag functor; its cdr
        /// holds the Bag's arguments.
        /// </summary>
        public Flowable MatchFirstElement (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,CustomMappingSymbols.Bag)) != null) {
                return MatchTail(((Compound)exp).cdr,cframe,env,globals); 
            }
			return KStream.theEmptyStream; 
        }
        /// <summary>
        /// The tail must hold exactly two items with the member atom first; the second item,
        /// whatever it is, becomes TargetName.
        /// </summary>
        public Flowable MatchTail (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp.Length() == 2)) {
                				if(!(exp.car.equalp(SyntaxAtoms.MemberAtom))) {
					return KStream.theEmptyStream; 
				}
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetName,(Flowable)(exp.car)));
				exp = (Compound)(exp.cdr);
 
				return cframe;
            }
			
			return KStream.theEmptyStream;
        }
        /// <summary>
        /// Shares the Bag functor check with MatchFirstElement but passes the tail to the stricter
        /// empty-target test.
        /// </summary>
        public Flowable MatchSecondElement (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,CustomMappingSymbols.Bag)) != null) {
                return MatchEmptyTail(((Compound)exp).cdr,cframe,env,globals); 
            }
			return KStream.theEmptyStream; 
        }
        /// <summary>
        /// Matches only (member ()), meaning a target of nil, and binds nothing, so the caller
        /// returns nil directly.
        /// </summary>
        public Flowable MatchEmptyTail (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp.Length() == 2)) {
                				if(!(exp.car.equalp(SyntaxAtoms.MemberAtom))) {
					return KStream.theEmptyStream; 
				}
				exp = (Compound)(exp.cdr);
				if((exp.car != Compound.nil)) {
					return KStream.theEmptyStream; 
				}
				exp = (Compound)(exp.cdr);
 
				return cframe;
            }
			
			return KStream.theEmptyStream;
        }
        /// <summary>
        /// The frame is returned unchanged only for nil; for any other value the empty stream is
        /// returned.
        /// </summary>
        public Flowable MatchEmptyList (Sexp expr,Frame cframe,Environment env,Globals globals)
        {
            if((expr != Compound.nil)) {
                return KStream.theEmptyStream; 
            }
			return cframe; 
        }
        /// <summary>
        /// Uses the same single-argument rule as ParseSingleArgument: exactly one argument, which
        /// is bound to CompleteName.
        /// </summary>
        public Flowable ParseRestArgs (Compound exp,Environment env,Globals globals)
        {
            Frame iframe = PairFrame.nil;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                				iframe = iframe.addBinding(new Binding(CustomMappingSymbols.CompleteName,(Flowable)(exp.car)));
				 
				return iframe;
            }
			
			return KStream.theEmptyStream;
        }
        /// <summary>
        /// Fetches and tests the mapping in the same way as EvaluateBody, but returns the mapping
        /// itself instead of a rewritten declaration. A delete mapping returns the logged EWI
        /// wrapped by Segment, and a missing or disabled mapping returns nil.
        /// </summary>
        public Flowable SetupEnvironment (Environment env,Globals globals)
        {
            env.defineVariable(CustomMappingSymbols.CustomMapping,(Flowable) Compound.nil).forceAllSolutions();
			((env.lookupVariable(CustomMappingSymbols.IsCustomMapsEnabledVar).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(CustomMappingSymbols.CustomMapping,(Flowable) env.lookupVariable(CustomMappingSymbols.GetInfoForMethodDeclaration).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable) Compound.nil),null,globals))).forceAllSolutions();
			return ((env.lookupVariable(CustomMappingSymbols.NullQuery).apply(env.lookupVariable(CustomMappingSymbols.CustomMapping).crossCons((Flowable) Compound.nil),null,globals)).getHead() == Globals.FALSE) ? (((env.lookupVariable(CustomMappingSymbols.EqualQuery).apply(MUtils.the_sexecuting(CustomMappingSymbols.NewMethodName,env.lookupVariable(CustomMappingSymbols.CustomMapping)).crossCons(SyntaxAtoms.DeleteDeclAtom.crossCons((Flowable) Compound.nil)),null,globals)).getHead() == Globals.FALSE) ? (Flowable) env.lookupVariable(CustomMappingSymbols.CustomMapping) : env.lookupVariable(CustomMappingSymbols.Segment).apply(env.lookupVariable(CustomMappingSymbols.LogAndGetEwi).apply(env.lookupVariable(CustomMappingSymbols.LogCustomMappingMethodDeclRemoved).crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable) Compound.nil)),null,globals).crossCons((Flowable) Compound.nil),null,globals)) : (Flowable) Compound.nil;
        }
        /// <summary>
        /// A single argument is bound as CompleteName and then has to pass the StringQuery check in
        /// ProcessMatchResult. Any other argument count gives the empty stream.
        /// </summary>
        public Flowable MatchAll (Compound exp,Environment env,Globals globals)
        {
            Frame iframe = PairFrame.nil;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return ProcessMatchResult(AddPatternBinding(exp.car,iframe,env,globals),env,globals); 
            }
			
			return KStream.theEmptyStream;
        }
        /// <summary>
        /// A single solution keeps the frame unless it is FALSE. Several solutions are each mapped
        /// through call label 0, which yields the frame for each non-FALSE value and the empty
        /// stream for each FALSE one, so the frame may repeat once for each true solution.
        /// </summary>
        public Flowable ProcessMatchResult (Flowable matchresult,Environment env,Globals globals)
        {
            if((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream; 
            }
			Flowable res = null;
			res = ApplyMatchRule(env.adjoin(matchresult),globals);
			if((res == KStream.theEmptyStream)) {
				res = KStream.theEmptyStream; 
			}
			 else {
				if((res.isSingletonStream() == true)) {
					if(!(res == Globals.FALSE)) {
						res = matchresult; 
					}
					 else {
						res = KStream.theEmptyStream; 
					}
				}
				 else {
					res = res.flatmap(new GenericInternalFunction(this, 0,matchresult)); 
				}
			}
			return res; 
        }
        public Flowable ApplyMatchRule (Environment env,Globals globals)
        {
            return env.lookupVariable(CustomMappingSymbols.StringQuery).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable) Compound.nil),null,globals);
        }
        /// <summary>
        /// Holds the argument under CompleteName in a fresh frame so ApplyMatchRule and BuildResult
        /// can look it up.
        /// </summary>
        public Flowable AddPatternBinding (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(CustomMappingSymbols.CompleteName,(Flowable)exp));
			return cframe; 
        }
        /// <summary>
        /// The keys list from GetCustomMapKeys is spliced in as the argument list of
        /// GetInfoForMethodDeclaration, rather than passed as a single argument.
        /// </summary>
        public Flowable BuildResult (Environment env,Globals globals)
        {
            return (Flowable)env.lookupVariable(CustomMappingSymbols.GetInfoForMethodDeclaration).apply(env.lookupVariable(CustomMappingSymbols.GetCustomMapKeys).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable) Compound.nil),null,globals).crossAppend((Flowable) Compound.nil),null,globals);
        }

        /// <summary>
        /// Continuation for the flatmaps. Label 0 keeps the frame stored in state[0] for every
        /// non-FALSE solution. Label 1 adjoins each frame to the closure's own environment and runs
        /// BuildResult with the globals stored in state[0].
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg){
            Flowable res = null;
            switch(label)
            {

            case 1: InternalFunction.addjoinresult = env.adjoin(arg.getHead()); res = BuildResult(InternalFunction.addjoinresult,(Globals)state[0]); break;

            case 0: if((arg != Globals.FALSE)) {
                 res = (Flowable)state[0]; 
            }
			else {
				return KStream.theEmptyStream; 
			}break;
            }
            return res;
        }
		/// <summary>
		/// Chooses which of the four entry points apply runs. No other value matches a case, so for
		/// any other id cres and result stay null and null is returned.
		/// </summary>
		public int closureid = 0;
         public CustomMappingClosure (int cid, Environment env, Globals globals):base(env) {
			closureid = (int)cid;
		}
        
         /// <summary>
         /// When exp is CallXOperator, entry 0 defers BuildResult per frame through a flatmap, and
         /// a failed binding gives the empty stream so the caller can try other alternatives.
         /// Otherwise a failed binding returns exp if it is a symbol and throws
         /// OutOfTheLanguageException for any other expression.
         /// </summary>
         public override Flowable apply (Compound args,Flowable exp,Globals globals)
        {
			Flowable result = null;
			Flowable cres = null;

			switch(closureid) {
				case 3:
					cres = BindArguments(args,env,globals);
					if(cres != KStream.theEmptyStream)
					{
						result = EvaluateBody(env.adjoin(cres.getHead()),globals);
				 
					}
				break;

				case 2:
					cres = ParseSingleArgument(args,env,globals);
					if(cres != KStream.theEmptyStream)
					{
						result = RunMatch(env.adjoin(cres.getHead()),globals);
				 
					}
				break;

				case 1:
					cres = ParseRestArgs(args,env,globals);
					if(cres != KStream.theEmptyStream)
					{
						result = SetupEnvironment(env.adjoin(cres.getHead()),globals);
				 
					}
				break;

				case 0:
					cres = MatchAll(args,env,globals);
					if(cres != KStream.theEmptyStream)
					{
						if(exp != CustomMappingSymbols.CallXOperator)
						result = BuildResult(env.adjoin(cres.getHead()),globals);
						else
							{
								result = cres.flatmap(new GenericInternalFunction(this,1,globals));
							}
				 
					}
				break;

			}
			
			if(cres == KStream.theEmptyStream)
			{

				if(exp == CustomMappingSymbols.CallXOperator)
				{
				return KStream.theEmptyStream;
				}
				else
				{
					//failure is in trying to match the expression

					if(exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
         }
         
         /// <summary>
         /// Makes a new closure with the same entry point bound to the given environment; the
         /// constructor ignores globals, so null is passed.
         /// </summary>
         public override ClosureAtom getcopy (Environment env)
        {
			return new CustomMappingClosure(closureid,env,null); 
            
        }
        
            
            /// <summary>
            /// Matches (VbSubDeclKeyword modifiers type name rest...) and binds the first three
            /// arguments and the remaining tail. The env field is stored, but matching uses the env
            /// passed in.
            /// </summary>
            [System.Serializable]
            public class VbSubDeclMatcher : SchMatcherFunc
            {
                private Environment env = null;
                public VbSubDeclMatcher(Environment e){env=e;}
                public Flowable MatchExpression (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,CustomMappingSymbols.VbSubDeclKeyword)) != null) {
                return MatchSegmentBody(((Compound)exp).cdr,cframe,env,globals); 
            }
			return KStream.theEmptyStream; 
        }
        /// <summary>
        /// Fewer than three arguments fail. For (m t n p1 p2) it binds OldModifiers=m, OldType=t,
        /// OldName=n, and the rest (p1 p2) goes to BindSegment.
        /// </summary>
        public Flowable MatchSegmentBody (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.OldModifiers,(Flowable)(exp.car)));
				exp = (Compound)(exp.cdr);
            }
			else {
				return KStream.theEmptyStream; 
			}
			if((exp != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.OldType,(Flowable)(exp.car)));
				exp = (Compound)(exp.cdr);
            }
			else {
				return KStream.theEmptyStream; 
			}
			if((exp != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.OldName,(Flowable)(exp.car)));
				exp = (Compound)(exp.cdr);
            }
			else {
				return KStream.theEmptyStream; 
			}
			return BindSegment(exp,exp,cframe,env,globals); 
        }
        /// <summary>
        /// Wraps the remaining tail, possibly nil, in a SegmentAtom so EvaluateResult can splice it
        /// back after the new name; iseg is not used.
        /// </summary>
        public Flowable BindSegment (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(CustomMappingSymbols.RestVbSubDecl,(Flowable)(new SegmentAtom(exp,Compound.nil))));
        }
                 public override Flowable match (Sexp exp,Frame cframe,Environment env,Globals globals)
                {
                    return MatchExpression(exp,cframe,env,globals);
                }
            }
    }
}
