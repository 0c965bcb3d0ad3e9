/*
 * Rewrites an argument list according to one of four fixed patterns, chosen by closureid in apply.
 * Each pattern first runs a chain of matcher methods that walk the list. A chain returns a stream
 * of frames binding symbols such as XSymbol, or the empty stream on any mismatch. On a match the
 * frame is adjoined to the closure's environment, and a builder method either returns a bound
 * value or assembles a new form from functions it looks up. Steps that continue after a sub-match
 * use flatmap with a GenericInternalFunction, whose integer label routes back into call;
 * ClauseMatcher does the same for pattern 3.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
		[System.Serializable]
		public class SpecialFormClosure3 : ClosureAtom 
		{
			/// <summary>
			/// Stores the pattern selector only; the globals argument is not kept, which is why
			/// getcopy can pass null for it.
			/// </summary>
			public SpecialFormClosure3(int closureid_par, Environment env, Globals globals) : base(env)
			{
			closureid = closureid_par;
			}
			/// <summary>
			/// Selects the branch in apply: 3, 2, 1 and 0 each have one, and getcopy carries the
			/// value over to every copy.
			/// </summary>
			public int closureid = 0;
			/// <summary>
			/// When exp is CallXOperatorSymbol, the builder runs once per matched frame via
			/// flatmap, so every alternative match adds results; otherwise only the head frame is
			/// used. On a failed match, a CallXOperatorSymbol call yields the empty stream, a
			/// symbol exp is returned unchanged, and any other exp raises
			/// OutOfTheLanguageException.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
			Flowable flowres = null;
			Flowable iter = null;
			if(closureid==3)
			{ 
				iter = MatchBindings(args, this.env, globals);
				// theEmptyStream is compared by reference, so matcher methods must return that
				// exact instance to signal failure.
				if(!(iter == KStream.theEmptyStream)) 
				{
					if(!(exp == RuleSymbols.CallXOperatorSymbol))
					flowres = BuildLetBody(this.env.adjoin((Frame)iter.getHead()), globals);
					else
					{flowres = iter.flatmap(new GenericInternalFunction(this,6,new object[] { globals }));
					}
				}
			}
			else
			if(closureid==2)
			{ 
				iter = BindFirstArgument(args, this.env, globals);
				if(!(iter == KStream.theEmptyStream)) 
				{
				flowres = ReturnBoundValue(this.env.adjoin((Frame)iter.getHead()), globals);
				}
			
			}
			else
			if(closureid==1)
			{ 
				iter = EvalArgumentList(args, this.env, globals);
				if(!(iter == KStream.theEmptyStream)) 
				{
					if(!(exp == RuleSymbols.CallXOperatorSymbol))
					flowres = ReturnSecondValue(this.env.adjoin((Frame)iter.getHead()), globals);
					else
					{flowres = iter.flatmap(new GenericInternalFunction(this,5,new object[] { globals }));
					}
				}
			}
			else
			if(closureid==0)
			{ 
				iter = ExpandThreeArguments(args, this.env, globals);
				if(!(iter == KStream.theEmptyStream)) 
				{
					if(!(exp == RuleSymbols.CallXOperatorSymbol))
					flowres = BuildQuoteCall(this.env.adjoin((Frame)iter.getHead()), globals);
					else
					{flowres = iter.flatmap(new GenericInternalFunction(this,2,new object[] { globals }));
					}
				}
			}
			if(iter == KStream.theEmptyStream)
			{
				if(exp == RuleSymbols.CallXOperatorSymbol)
				{
				flowres=KStream.theEmptyStream;}
				else
				if(exp is SymbolAtom)
				flowres=exp;
				else 
				throw new OutOfTheLanguageException(exp);
			}
			return flowres;		
			}
			/// <summary>
			/// Rebinds the same pattern to another environment; globals is dropped because the
			/// constructor ignores it.
			/// </summary>
			public override ClosureAtom getcopy(Environment env)
			{
			return new SpecialFormClosure3(closureid,env, null);
			}
			/// <summary>
			/// Continuation for GenericInternalFunction. Labels 6, 5 and 2 finish a
			/// CallXOperatorSymbol apply for patterns 3, 1 and 0 on one frame. Labels 4, 3, 1 and 0
			/// resume matching, with state holding the unmatched rest of the list, the environment
			/// and globals in that order. An unknown label returns null.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
			Flowable flowres = null;
			switch(label)
			{
			case 6:
				// The adjoined environment also lands in the static
				// InternalFunction.addjoinresult, which each call of label 6, 5 or 2 overwrites.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				flowres = BuildLetBody(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 5:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				flowres = ReturnSecondValue(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 4:
				flowres = BindTwoArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 3:
				flowres = BindPairArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 2:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				flowres = BuildQuoteCall(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 1:
				flowres = BindThreeArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 0:
				flowres = BindLetArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return flowres;
			}
			/// <summary>
			/// Accepts exactly one argument: nil, or a list with a second element, gives the empty
			/// stream. The single form is matched by ClauseMatcher through MatchSchArgs, and each
			/// result is flatmapped through SchMatcherInternalFunction keyed on SchSymbol;
			/// BuildLetBody receives the resulting frames.
			/// </summary>
			public Flowable MatchBindings(Compound args, Environment env, Globals globals)
			{
			Frame cframe = PairFrame.nil;

			if(!(args == Compound.nil || args.cdr != Compound.nil))
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList(new ClauseMatcher(env), null), args.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSymbol, new SchMatcherFuncList(new ClauseMatcher(env), null), args.car, env));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			/// <summary>
			/// Nests calls to looked-up functions: ConvertAlignmentSymbol applied to a CaretSymbol
			/// call on the pair (SchSymbol value, FuncallSymbol call). That funcall's list is a
			/// DotKeywordSymbol call on (helper, id form of ToHorizontal), followed by the XSymbol
			/// value.
			/// </summary>
			public Flowable BuildLetBody(Environment env, Globals globals)
			{
				Flowable convertAlignment = env.lookupVariable(RuleSymbols.ConvertAlignmentSymbol);
				Flowable caret = env.lookupVariable(RuleSymbols.CaretSymbol);
				Flowable sch = env.lookupVariable(RuleSymbols.SchSymbol);
				Flowable funcall = env.lookupVariable(RuleSymbols.FuncallSymbol);
				Flowable dotKeyword = env.lookupVariable(RuleSymbols.DotKeywordSymbol);
				// classRef comes from running GetClassRefSymbol on the HelpersSymbol value; it is
				// then applied to a one-element list holding TextAlignmentHelper.
				Flowable classRef = MUtils.the_sexecuting(RuleSymbols.GetClassRefSymbol, env.lookupVariable(RuleSymbols.HelpersSymbol));
				// CompoundRule4 and CompoundRule3 are static caches built on first use and then
				// shared by all instances.
				if(VbConstantMappings.CompoundRule4 == null)
				VbConstantMappings.CompoundRule4 = new Compound(VbConstantMappings.TextAlignmentHelper, Compound.nil);
				Flowable helper = classRef.apply(VbConstantMappings.CompoundRule4, null, globals);
				Flowable idKeyword = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
				if(VbConstantMappings.CompoundRule3 == null)
				VbConstantMappings.CompoundRule3 = new Compound(VbConstantMappings.ToHorizontal, Compound.nil);
				return convertAlignment.apply(caret.apply(sch.crossCons(funcall.apply(dotKeyword.apply(helper.crossCons(idKeyword.apply(VbConstantMappings.CompoundRule3, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			/// <summary>
			/// Pattern 2 matcher: with exactly one argument, the frame binding XSymbol to it is
			/// returned directly as the match result.
			/// </summary>
			public Flowable BindFirstArgument(Compound args, Environment env, Globals globals)
			{
			Frame cframe = PairFrame.nil;

			if(!(args == Compound.nil || args.cdr != Compound.nil))
			{
			     cframe=cframe.addBinding(new Binding(RuleSymbols.XSymbol, args.car));
				 return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			public Flowable ReturnBoundValue(Environment env, Globals globals)
			{
				return env.lookupVariable(RuleSymbols.XSymbol);
			}
			/// <summary>
			/// The first argument is tested by ParseHead, and each resulting frame continues at
			/// call label 4 with the remaining arguments.
			/// </summary>
			public Flowable EvalArgumentList(Compound exp, Environment env, Globals globals)
			{
			Frame cframe = PairFrame.nil;

			if(!(exp == Compound.nil))
			{
				Flowable iter = ParseHead(exp.car, cframe, env, globals);
				return (iter.flatmap(new GenericInternalFunction(this,4, new object[] { exp.cdr, env, globals })));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			/// <summary>
			/// Binds BSymbol to the first remaining argument and ASymbol to the second; either one
			/// missing fails the match.
			/// </summary>
			public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			bool flag = exp == Compound.nil;
			if(!flag)
			{
			 cframe=cframe.addBinding(new Binding(RuleSymbols.BSymbol, exp.car));
			 exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			flag = exp == Compound.nil;
			if(!flag)
			{
			    cframe= cframe.addBinding(new Binding(RuleSymbols.ASymbol, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}

			// Fails when nothing remains or more than one item follows, so pattern 1 takes exactly
			// four arguments.
			flag = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if(!flag)
			{
				return ParseBodyForm(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			/// <summary>
			/// A null result from wfeFunctorCheckExpression counts as a mismatch; otherwise the cdr
			/// of its result is matched as the funcall's list.
			/// </summary>
			public Flowable ParseBodyForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallSymbol);
			if(exp != null){
			 return ParseBodyList(((Compound)exp).cdr, cframe, env, globals);
			 }
			return KStream.theEmptyStream;
			}
			/// <summary>
			/// The list's first item must be the id form; frames from that test resume at call
			/// label 3 with the rest.
			/// </summary>
			public Flowable ParseBodyList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			if(!(exp == Compound.nil))
			{
				Flowable iter = ParseHeadForm(exp.car, cframe, env, globals);
				return (iter.flatmap(new GenericInternalFunction(this,3, new object[] { exp.cdr, env, globals })));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			/// <summary>
			/// Requires exactly three items. The first must be equalp to the ASymbol value and the
			/// second to the BSymbol value; the third becomes XSymbol. With A=q and B=p, (q p 7)
			/// binds XSymbol to 7, while (p q 7) fails.
			/// </summary>
			public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			if(exp.Length() == 3)
			{
				// getBinding relies on BindTwoArguments having bound both symbols in this same
				// frame before label 3 is reached.
				if(!cframe.getBinding(RuleSymbols.ASymbol).firstValue().equalp(exp.car))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if(!cframe.getBinding(RuleSymbols.BSymbol).firstValue().equalp(exp.car))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			     cframe=cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
				exp = exp.cdr;
			return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			/// <summary>
			/// Same id-form test as ParseHead, applied to the first item inside pattern 1's funcall
			/// list.
			/// </summary>
			public Flowable ParseHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeywordSymbol);
			if(exp != null){
			 return CheckEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			 }
			return KStream.theEmptyStream;
			}
			/// <summary>
			/// Accepts only a one-element list whose element is equalp to AlignmentConversion.
			/// CheckTailEmpty, CheckLetTail, CheckLetValue and ClauseMatcher.MatchEmpty apply the
			/// identical test.
			/// </summary>
			public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.AlignmentConversion)))
			{
			 return cframe;
			 } 
			return KStream.theEmptyStream;
			}
			/// <summary>
			/// Checks that pattern 1's first top-level argument is an IdKeywordSymbol form.
			/// </summary>
			public Flowable ParseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeywordSymbol);
			if(exp != null){
			 return CheckTailEmpty(((Compound)exp).cdr, cframe, env, globals);
			 }
			return KStream.theEmptyStream;
			}
			public Flowable CheckTailEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.AlignmentConversion)))
			{
			 return cframe;
			 } 
			return KStream.theEmptyStream;
			}
			/// <summary>
			/// Returns the XSymbol value unchanged, as ReturnBoundValue does; this method serves
			/// pattern 1.
			/// </summary>
			public Flowable ReturnSecondValue(Environment env, Globals globals)
			{
				return env.lookupVariable(RuleSymbols.XSymbol);
			}
			/// <summary>
			/// Pattern 0 entry: the first argument must be the id form, and each resulting frame
			/// continues at call label 1.
			/// </summary>
			public Flowable ExpandThreeArguments(Compound exp, Environment env, Globals globals)
			{
			Frame cframe = PairFrame.nil;

			if(!(exp == Compound.nil))
			{
				Flowable iter = ParseLetValue(exp.car, cframe, env, globals);
				return (iter.flatmap(new GenericInternalFunction(this,1, new object[] { exp.cdr, env, globals })));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			/// <summary>
			/// Binds CSymbol and DSymbol to the next two arguments. Exactly one further argument
			/// must remain and is parsed by ParseThirdForm, for four in all.
			/// </summary>
			public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			bool flag = exp == Compound.nil;
			if(!flag)
			{
			 cframe=cframe.addBinding(new Binding(RuleSymbols.CSymbol, exp.car));
			 exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			flag = exp == Compound.nil;
			if(!flag)
			{
			    cframe= cframe.addBinding(new Binding(RuleSymbols.DSymbol, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}

			flag = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if(!flag)
			{
				return ParseThirdForm(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			/// <summary>
			/// Requires a FuncallSymbol form; ParseThirdList then checks that its list starts with
			/// the id form.
			/// </summary>
			public Flowable ParseThirdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallSymbol);
			if(exp != null){
			 return ParseThirdList(((Compound)exp).cdr, cframe, env, globals);
			 }
			return KStream.theEmptyStream;
			}
			/// <summary>
			/// After the id form, the remaining funcall items continue at call label 0.
			/// </summary>
			public Flowable ParseThirdList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			if(!(exp == Compound.nil))
			{
				Flowable iter = ParseLetHead(exp.car, cframe, env, globals);
				return (iter.flatmap(new GenericInternalFunction(this,0, new object[] { exp.cdr, env, globals })));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			/// <summary>
			/// Binds the three remaining items positionally to ASymbol, BSymbol and XSymbol without
			/// comparing them to earlier bindings, unlike BindPairArguments; any other length
			/// fails.
			/// </summary>
			public Flowable BindLetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			if(exp.Length() == 3)
			{
			     cframe=cframe.addBinding(new Binding(RuleSymbols.ASymbol, exp.car));
				exp = exp.cdr;
			     cframe=cframe.addBinding(new Binding(RuleSymbols.BSymbol, exp.car));
				exp = exp.cdr;
			     cframe=cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
				exp = exp.cdr;
			return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			public Flowable ParseLetHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeywordSymbol);
			if(exp != null){
			 return CheckLetTail(((Compound)exp).cdr, cframe, env, globals);
			 }
			return KStream.theEmptyStream;
			}
			public Flowable CheckLetTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.AlignmentConversion)))
			{
			 return cframe;
			 } 
			return KStream.theEmptyStream;
			}
			public Flowable ParseLetValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeywordSymbol);
			if(exp != null){
			 return CheckLetValue(((Compound)exp).cdr, cframe, env, globals);
			 }
			return KStream.theEmptyStream;
			}
			public Flowable CheckLetValue(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.AlignmentConversion)))
			{
			 return cframe;
			 } 
			return KStream.theEmptyStream;
			}
			/// <summary>
			/// Calls the FuncallSymbol function on the list: id form of AlignmentConversion, then
			/// the ASymbol, DSymbol and XSymbol values. With D=d and funcall items (a b x), the
			/// list is (id-form a d x).
			/// </summary>
			public Flowable BuildQuoteCall(Environment env, Globals globals)
			{
				Flowable funcall = env.lookupVariable(RuleSymbols.FuncallSymbol);
				Flowable idKeyword = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
				// CompoundRule7 is a static cache, created once and then shared by all instances.
				if(VbConstantMappings.CompoundRule7 == null)
				VbConstantMappings.CompoundRule7 = new Compound(VbConstantMappings.AlignmentConversion, Compound.nil);
				return funcall.apply(idKeyword.apply(VbConstantMappings.CompoundRule7, null, globals).crossCons(env.lookupVariable(RuleSymbols.ASymbol).crossCons(env.lookupVariable(RuleSymbols.DSymbol).crossCons(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil)))), null, globals);
			}

			/// <summary>
			/// Matcher passed to MatchSchArgs for pattern 3. It accepts a FuncallSymbol form whose
			/// list is the id form of AlignmentConversion followed by three items. The middle item
			/// must be equalp to Horizontal, and XSymbol is bound to the last.
			/// </summary>
			[System.Serializable]
			public class ClauseMatcher : SchMatcherFunc
			{
				private Environment env = null;
				public ClauseMatcher(Environment e)
				{
				env = e;
				}
				public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallSymbol);
				if(exp != null){
				 return MatchList(((Compound)exp).cdr, cframe, env, globals);
				 }
				return KStream.theEmptyStream;
				}
				/// <summary>
				/// Frames from MatchItem resume at this class's own call, label 0, with the rest of
				/// the list.
				/// </summary>
				public Flowable MatchList(Compound exp, Frame cframe, Environment env, Globals globals)
				{
				if(!(exp == Compound.nil))
				{
					Flowable iter = MatchItem(exp.car, cframe, env, globals);
					return (iter.flatmap(new GenericInternalFunction(this,0, new object[] { exp.cdr, env, globals })));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// Exactly three items; the first is skipped unchecked. (k Horizontal 9) binds
				/// XSymbol to 9, while (k other 9) fails.
				/// </summary>
				public Flowable MatchPair(Compound exp, Frame cframe, Environment env, Globals globals)
				{
				if(exp.Length() == 3)
				{
					exp = exp.cdr;
					if(!exp.car.equalp(VbConstantMappings.Horizontal))
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
				     cframe=cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
					exp = exp.cdr;
				return cframe;
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeywordSymbol);
				if(exp != null){
				 return MatchEmpty(((Compound)exp).cdr, cframe, env, globals);
				 }
				return KStream.theEmptyStream;
				}
				public Flowable MatchEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
				{
				if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.AlignmentConversion)))
				{
				 return cframe;
				 } 
				return KStream.theEmptyStream;
				}
				/// <summary>
				/// Only label 0 is handled; any other label returns null.
				/// </summary>
				public override Flowable call(int label, object[] state, Sexp arg)
				{
				Flowable flowres = null;
				if(label == 0)
				{
					flowres = MatchPair((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				}
				return flowres;
				}
				/// <summary>
				/// Override of SchMatcherFunc.match; matching starts at MatchExpression with the
				/// supplied frame.
				/// </summary>
				public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				return MatchExpression(exp, cframe, env, globals);
				}
			}
		}
}
