/*
 * Rewrites one parsed expression shape into a new form and also handles the same shape when it is
 * the first argument of an AmpEquals form. apply binds the incoming arguments under
 * ExpressionSymbol. ExpandMatchedCase then tries the AmpDot-topped pattern first and the
 * AmpEquals-topped one second, extends the environment with the first frame that matches, and
 * expands. Each pattern is matched by a chain of methods. Each method checks one functor, matches
 * the first argument recursively and hands the remaining arguments to a continuation whose integer
 * label is routed back through call. The expansions define intermediate names in the extended
 * environment and read them in later steps; the AmpEquals case defers its final form to ifmethod
 * through ifinternalfunction, and two argument lists are built once and then cached in static
 * fields of UpgradeMappingTable.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Apart from the environment passed to the base constructor, the class declares no fields, so
	/// all working state lives in env, the match frames and the UpgradeMappingTable statics.
	/// </summary>
	[System.Serializable()]
	public class SSDataWidgets_B_CSSButton_Value:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_CSSButton_Value(Environment env):base(env){}
		/// <summary>
		/// mmpat matches the argument list against the ExpressionSymbol pattern in the closure
		/// environment and returns the environment that ExpandMatchedCase reads the expression
		/// from; the exp parameter is not used here.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			return ExpandMatchedCase(Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolAtomCatalog.ExpressionSymbol, args,env),globals);
		}

		/// <summary>
		/// Expands with the first pattern that yields a frame; if neither matches, Compound.nil is
		/// returned.
		/// </summary>
		public Flowable ExpandMatchedCase(Environment env, Globals globals)
		{
			// Only the head of the value bound under ExpressionSymbol is matched; any later
			// elements are ignored.
			Sexp exp2 = env.lookupVariable(SymbolAtomCatalog.ExpressionSymbol).getHead();
			
			Flowable matchResult = null;
			// Both matchers start from the empty frame, so bindings from a failed simple attempt
			// never reach the nested attempt.
			Frame initialFrame = PairFrame.nil;
			
			// Every failing branch written in this class returns the shared KStream.theEmptyStream
			// instance, which is what this reference comparison relies on.
			if((matchResult = MatchSimpleSlotChain(exp2, initialFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution is used; adjoining it makes ThisSymbol, ComponentSymbol,
				// Index and OptionValue visible to lookupVariable during expansion.
				env = env.adjoin((Frame)matchResult.getHead());
				return ExpandSimpleForm(env, globals);
			}
			else if((matchResult = MatchNestedSlotChain(exp2, initialFrame, env, globals)) != KStream.theEmptyStream)
			{
				// This frame also carries ZSymbol, which ExpandNestedForm compares before building
				// its result.
				env = env.adjoin((Frame)matchResult.getHead());
				return ExpandNestedForm(env, globals);
			}
			return Compound.nil;
		}
		
		/// <summary>
		/// Defines ComponentRef, FinalComponentName and ValueListName in that order, each forced
		/// with forceAllSolutions so it is computed before the next step reads it; ValueListName
		/// appends FinalComponentName, so the order matters. Example: with Index bound to n, PlusOp
		/// gives n + m502, NumberToString turns that into text, and the name is FinalComponentName,
		/// then m3814, then that text.
		/// </summary>
		public Flowable ExpandNestedForm(Environment env, Globals globals)
		{
			{((Sexp)env.defineVariable(SymbolAtomCatalog.ComponentRef, env.lookupVariable(SymbolAtomCatalog.AmpDot).apply(env.lookupVariable(SymbolAtomCatalog.ThisSymbol).crossCons(env.lookupVariable(SymbolAtomCatalog.ComponentSymbol).crossCons(Compound.nil)),null,globals))).forceAllSolutions();}
			{((Sexp)env.defineVariable(SymbolAtomCatalog.FinalComponentName, env.lookupVariable(SymbolAtomCatalog.AstToString).apply(env.lookupVariable(SymbolAtomCatalog.ArrowRes).apply(env.lookupVariable(SymbolAtomCatalog.ComponentSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals))).forceAllSolutions();}
			{((Sexp)env.defineVariable(SymbolAtomCatalog.ValueListName, env.lookupVariable(SymbolAtomCatalog.StringAppend).apply(env.lookupVariable(SymbolAtomCatalog.FinalComponentName).crossCons(UpgradeMappingTable.m3814.crossCons(env.lookupVariable(SymbolAtomCatalog.NumberToString).apply(env.lookupVariable(SymbolAtomCatalog.PlusOp).apply(env.lookupVariable(SymbolAtomCatalog.Index).crossCons(UpgradeMappingTable.m502.crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals))).forceAllSolutions();}
			// EqualQuery compares the bound ZSymbol with m462, and its result stream is flatmapped
			// into an ifinternalfunction carrying labels 122 and 121 with this closure, env and
			// globals; ifmethod below handles those two labels and reads ValueListName from this
			// same env.
			return env.lookupVariable(SymbolAtomCatalog.EqualQuery).apply(env.lookupVariable(SymbolAtomCatalog.ZSymbol).crossCons(UpgradeMappingTable.m462.crossCons(Compound.nil)),null,globals).flatmap(new ifinternalfunction(122,121,this,env,globals));
		}

		/// <summary>
		/// Nested pattern: an AmpEquals form whose arguments are the whole simple shape followed by
		/// exactly one more term, bound as ZSymbol. A null from wfeFunctorCheckExpression means the
		/// functor check failed, and the empty stream reports no match.
		/// </summary>
		public Flowable MatchNestedSlotChain(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpEquals)) != null)
			{//![varlist]
				return ScanSlotEightRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first AmpEquals argument, then runs label 8 on each frame that match yields,
		/// passing the remaining arguments, env and globals in the state array; a form with no
		/// arguments fails.
		/// </summary>
		public Flowable ScanSlotEightRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![varlist]
			if(exp != Compound.nil)
			{
				return MatchSlotEightItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The negated test accepts only a one-element list, rejecting both nil and lists with a
		/// second element. That element is bound to ZSymbol, and the returned frame stands as the
		/// single solution.
		/// </summary>
		public Flowable BindSlotEightFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{//!var
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.ZSymbol,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument at level eight must be an AmpDot form; its own arguments are scanned
		/// at level seven.
		/// </summary>
		public Flowable MatchSlotEightItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot)) != null)
			{//![puredata]
				return ScanSlotSevenRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First argument through MatchSlotSevenItem, remaining arguments through label 7, exactly
		/// as at level eight.
		/// </summary>
		public Flowable ScanSlotSevenRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![puredata]
			if(exp != Compound.nil)
			{
				return MatchSlotSevenItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the single trailing argument of the AmpDot form as OptionValue, the same variable
		/// the simple pattern binds at level three.
		/// </summary>
		public Flowable BindSlotSevenFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{//!var
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.OptionValue,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires an AmpCall form; its first argument is matched at level six and the rest is
		/// read by label 6.
		/// </summary>
		public Flowable MatchSlotSevenItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpCall)) != null)
			{//![teta]
				return ScanSlotSixRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 6 runs only after the first AmpCall argument has produced a frame, so the
		/// parameter check always extends that frame.
		/// </summary>
		public Flowable ScanSlotSixRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![teta]
			if(exp != Compound.nil)
			{
				return MatchSlotSixItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The AmpCall must have exactly one argument after its first, and that argument goes on to
		/// the AmpParamList check.
		/// </summary>
		public Flowable ReadSlotSix(Compound exp, Frame cframe, Environment env, Globals globals)
		{//!var
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return CheckSlotSixForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckSlotSixForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpParamList)) != null)
			{//![term]
				return BindSlotSixPattern(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The parameter list must contain exactly one term, which is bound as Index; zero or two
		/// terms fail here.
		/// </summary>
		public Flowable BindSlotSixPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![term]
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.Index,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first AmpCall argument must itself be an AmpDot form, scanned at level five.
		/// </summary>
		public Flowable MatchSlotSixItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot)) != null)
			{//![puredata]
				return ScanSlotFiveRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ScanSlotFiveRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![puredata]
			if(exp != Compound.nil)
			{
				return MatchSlotFiveItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// That AmpDot must have exactly one argument after its first, checked as an AmpId form.
		/// </summary>
		public Flowable ReadSlotFive(Compound exp, Frame cframe, Environment env, Globals globals)
		{//!var
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return CheckSlotFiveForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckSlotFiveForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpId)) != null)
			{//![formula]
				return CheckSlotFiveKeyword(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when the AmpId holds a single argument that is equalp to m1858; the frame
		/// passes through unchanged because nothing is bound.
		/// </summary>
		public Flowable CheckSlotFiveKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![formula]
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(UpgradeMappingTable.m1858)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument of that AmpDot is again an AmpDot form, scanned at level four.
		/// </summary>
		public Flowable MatchSlotFiveItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot)) != null)
			{//![puredata]
				return ScanSlotFourRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ScanSlotFourRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![puredata]
			if(exp != Compound.nil)
			{
				return MatchSlotFourItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReadSlotFour(Compound exp, Frame cframe, Environment env, Globals globals)
		{//!var
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return CheckSlotFourForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckSlotFourForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpId)) != null)
			{//![formula]
				return CheckSlotFourKeyword(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The AmpId must hold exactly one argument equalp to z13857; no binding is added.
		/// </summary>
		public Flowable CheckSlotFourKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![formula]
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(UpgradeMappingTable.z13857)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The innermost form is an AmpDot whose arguments are bound directly.
		/// </summary>
		public Flowable MatchSlotFourItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot)) != null)
			{//![puredata]
				return BindSlotFourPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments and binds them in order as ThisSymbol and
		/// ComponentSymbol; these seed the frame that every outer level extends.
		/// </summary>
		public Flowable BindSlotFourPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{//!two [var, var]
			if((int)exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.ThisSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.ComponentSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds ComponentRef and FinalComponentName as ExpandNestedForm does, plus the same
		/// appended name under ValueListNameGet, then returns DotKeyword applied to an IdKeyword of
		/// that name and an IdKeyword built from z13987.
		/// </summary>
		public Flowable ExpandSimpleForm(Environment env, Globals globals)
		{
			{((Sexp)env.defineVariable(SymbolAtomCatalog.ComponentRef, env.lookupVariable(SymbolAtomCatalog.AmpDot).apply(env.lookupVariable(SymbolAtomCatalog.ThisSymbol).crossCons(env.lookupVariable(SymbolAtomCatalog.ComponentSymbol).crossCons(Compound.nil)),null,globals))).forceAllSolutions();}
			{((Sexp)env.defineVariable(SymbolAtomCatalog.FinalComponentName, env.lookupVariable(SymbolAtomCatalog.AstToString).apply(env.lookupVariable(SymbolAtomCatalog.ArrowRes).apply(env.lookupVariable(SymbolAtomCatalog.ComponentSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals))).forceAllSolutions();}
			{((Sexp)env.defineVariable(SymbolAtomCatalog.ValueListNameGet, env.lookupVariable(SymbolAtomCatalog.StringAppend).apply(env.lookupVariable(SymbolAtomCatalog.FinalComponentName).crossCons(UpgradeMappingTable.m3814.crossCons(env.lookupVariable(SymbolAtomCatalog.NumberToString).apply(env.lookupVariable(SymbolAtomCatalog.PlusOp).apply(env.lookupVariable(SymbolAtomCatalog.Index).crossCons(UpgradeMappingTable.m502.crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals))).forceAllSolutions();}
			Flowable v = env.lookupVariable(SymbolAtomCatalog.DotKeyword);
			// ValueListNameGet must already be defined at this point, which the three forced
			// definitions above ensure.
			Flowable i = env.lookupVariable(SymbolAtomCatalog.IdKeyword).apply(env.lookupVariable(SymbolAtomCatalog.ValueListNameGet).crossCons(Compound.nil),null,globals);

			Flowable u = env.lookupVariable(SymbolAtomCatalog.IdKeyword);
			Compound t;
			// Builds the one-element argument list the first time and stores it in the static
			// field; later calls, including ifmethod label 122, reuse the same Compound instance.
			if(UpgradeMappingTable.m3988 != null)
				t = UpgradeMappingTable.m3988;
			else{
				t = new Compound(UpgradeMappingTable.z13987,Compound.nil);
				UpgradeMappingTable.m3988 = t;}

			// crossCons builds the two-element list (i, u applied to t), ending in Compound.nil,
			// as DotKeyword's arguments.
			return v.apply(i.crossCons(u.apply(t,null,globals).crossCons(Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// Simple pattern, walked outside-in from level three down to zero:
		/// AmpDot(AmpCall(AmpDot(AmpDot(AmpDot(this, component), AmpId z13857), AmpId m1858),
		/// AmpParamList index), optionValue).
		/// </summary>
		public Flowable MatchSimpleSlotChain(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot)) != null)
			{//![puredata]
				return ScanSlotThreeRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First argument through MatchSlotThreeItem, remaining arguments through label 3.
		/// </summary>
		public Flowable ScanSlotThreeRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![puredata]
			if(exp != Compound.nil)
			{
				return MatchSlotThreeItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the single argument after the AmpCall form as OptionValue; nil or a longer list
		/// fails.
		/// </summary>
		public Flowable BindSlotThreeFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{//!var
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.OptionValue,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument of the outer AmpDot must be an AmpCall form, scanned at level two.
		/// </summary>
		public Flowable MatchSlotThreeItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpCall)) != null)
			{//![teta]
				return ScanSlotTwoRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ScanSlotTwoRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![teta]
			if(exp != Compound.nil)
			{
				return MatchSlotTwoItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one argument must follow the first AmpCall argument, and it is checked as an
		/// AmpParamList form.
		/// </summary>
		public Flowable ReadSlotTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{//!var
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return CheckSlotTwoForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckSlotTwoForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpParamList)) != null)
			{//![term]
				return BindSlotTwoPattern(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the single parameter as Index, the value ExpandSimpleForm adds m502 to.
		/// </summary>
		public Flowable BindSlotTwoPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![term]
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.Index,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first AmpCall argument must be an AmpDot form, scanned at level one.
		/// </summary>
		public Flowable MatchSlotTwoItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot)) != null)
			{//![puredata]
				return ScanSlotOneRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same emptiness check as the other scans, written as a negation.
		/// </summary>
		public Flowable ScanSlotOneRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![puredata]
			if(!(exp == Compound.nil))
			{
				return MatchSlotOneItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// That AmpDot must have exactly one argument after its first, checked as an AmpId form.
		/// </summary>
		public Flowable ReadSlotOne(Compound exp, Frame cframe, Environment env, Globals globals)
		{//!var
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return CheckSlotOneForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckSlotOneForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpId)) != null)
			{//![formula]
				return CheckSlotOneKeyword(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches only a single argument equalp to m1858, as at level five.
		/// </summary>
		public Flowable CheckSlotOneKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![formula]
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(UpgradeMappingTable.m1858)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument of that AmpDot is another AmpDot form, scanned at level zero.
		/// </summary>
		public Flowable MatchSlotOneItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot)) != null)
			{//![puredata]
				return ScanSlotZeroRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ScanSlotZeroRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![puredata]
			if(exp != Compound.nil)
			{
				return MatchSlotZeroItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReadSlotZero(Compound exp, Frame cframe, Environment env, Globals globals)
		{//!var
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return CheckSlotZeroForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckSlotZeroForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpId)) != null)
			{//![formula]
				return CheckSlotZeroKeyword(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches only a single argument equalp to z13857, as at level four.
		/// </summary>
		public Flowable CheckSlotZeroKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{//![formula]
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(UpgradeMappingTable.z13857)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSlotZeroItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot)) != null)
			{//![puredata]
				return BindSlotZeroPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Mirrors BindSlotFourPair: exactly two arguments, bound as ThisSymbol then
		/// ComponentSymbol.
		/// </summary>
		public Flowable BindSlotZeroPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{//!two [var, var]
			if((int)exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.ThisSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.ComponentSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction instances created in the scan
		/// methods. arg is the frame produced by matching a form's first argument, and state holds
		/// the remaining arguments, env and globals in that order. Labels 8, 7 and 3 bind a
		/// variable, the other labels read a nested form, and a label outside 0 to 8 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable rete = null;
			switch(label)
			{
				case 8:
					rete=BindSlotEightFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 7:
					rete=BindSlotSevenFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 6:
					rete=ReadSlotSix((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 5:
					rete=ReadSlotFive((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 4:
					rete=ReadSlotFour((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 3:
					rete=BindSlotThreeFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 2:
					rete=ReadSlotTwo((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 1:
					rete=ReadSlotOne((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 0:
					rete=ReadSlotZero((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
			}
			
			return rete;
		}
		
		/// <summary>
		/// Handles the two labels given to ifinternalfunction in ExpandNestedForm, using the
		/// environment that method extended.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable rete = null;
			switch(label)
			{
				// Label 121 yields Globals.TRUE without building any form.
				case 121:
					rete=Globals.TRUE;
					break;
				// Label 122 builds AssignOp(DotKeyword(IdKeyword(ValueListName),
				// IdKeyword(z13987)), IdKeyword(m4014)); ValueListName is already defined because
				// ExpandNestedForm forced it before the test.
				case 122:
					Flowable assignOp = env.lookupVariable(SymbolAtomCatalog.AssignOp);
					Flowable dotKeyword = env.lookupVariable(SymbolAtomCatalog.DotKeyword);
					Flowable listId = env.lookupVariable(SymbolAtomCatalog.IdKeyword).apply(env.lookupVariable(SymbolAtomCatalog.ValueListName).crossCons(Compound.nil),null,globals);
					Flowable memberIdKeyword = env.lookupVariable(SymbolAtomCatalog.IdKeyword);
					// Shares the m3988 cache with ExpandSimpleForm, so whichever method runs first
					// creates the list.
					Compound memberArgs;
					if(UpgradeMappingTable.m3988 != null)
						memberArgs = UpgradeMappingTable.m3988;
					else{
						memberArgs = new Compound(UpgradeMappingTable.z13987,Compound.nil);
						UpgradeMappingTable.m3988 = memberArgs;}
					Flowable target = dotKeyword.apply(listId.crossCons(memberIdKeyword.apply(memberArgs,null,globals).crossCons(Compound.nil)),null,globals);
					Flowable valueIdKeyword = env.lookupVariable(SymbolAtomCatalog.IdKeyword);
					Compound valueArgs;
					// A second argument list, holding only m4014, built once and cached the same
					// way.
					if(UpgradeMappingTable.z14015 != null)
						valueArgs = UpgradeMappingTable.z14015;
					else{
						valueArgs = new Compound(UpgradeMappingTable.m4014,Compound.nil);
						UpgradeMappingTable.z14015 = valueArgs;}
					// The assignment target comes first in the argument list and the value second.
					rete = assignOp.apply(target.crossCons(valueIdKeyword.apply(valueArgs,null,globals).crossCons(Compound.nil)),null,globals);
					break;
			}
			
			return rete;
		}
		
	}//end of ![class]
}//end of %![namespace]
