/*
 * Implements four Kablok rules as one closure, where closureid picks the rule that apply runs. The
 * rules are: report a value that is not a VB type as an unexpected intrinsic; build a property
 * reference from a CallAmp form; build a tilde-joined property id; and decide whether a reference
 * names an ActiveX or interface member. Each rule first pattern-matches its argument list into a
 * Frame of symbol bindings, yielding KStream.theEmptyStream on a mismatch, then runs its body in
 * env adjoined with that frame. Matchers that may yield several frames defer their remaining work
 * to GenericInternalFunction or GenericPromise with an integer label and a state array, and call
 * dispatches each label back to the right method. Label numbers and state order must therefore
 * stay in step on both sides.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using System;
using Zenletia.VBUpgrade.Reports;
using Zenletia.VBUpgrade;
namespace Zenletia.VBUpgrade.Closures26{
	/// <summary>
	/// Serializable closure; closureid selects the rule, and env, from the ClosureAtom base, is the
	/// environment every rule body extends.
	/// </summary>
	[Serializable]
	public class LogicClosure:ClosureAtom
	{
		#region Local Methods
		
		/// <summary>
		/// Rule 3's argument pattern succeeds only for a list of exactly one element, which it
		/// binds to AnyOtherThing in a fresh frame. An empty list or two or more elements yields
		/// the empty stream.
		/// </summary>
		public Flowable MatchAnyOtherThingArg(Compound exp, Environment env, Globals globals)
		{
			Frame tb_pframe_29 = PairFrame.nil;
			//H1H: Checks cases of return stream empty
			if ( ( exp == Compound.nil || exp.cdr != Compound.nil ) )
			{
				return KStream.theEmptyStream;
			}
			tb_pframe_29 = tb_pframe_29.addBinding(new Binding(WellKnownSymbols.AnyOtherThingSymbol, (Flowable) exp.car));
			return tb_pframe_29;
		}
		
		/// <summary>
		/// Rule 3 body. p_rif4 is the negation of the VB-type test, so the report is made only when
		/// the bound value is not a VB type. A non-VB-type value calls ReportErrorToConsole with
		/// (UnexpectedIntrinsicMessage value), while a VB type takes the TRUE branch and does
		/// nothing. The method returns FALSE in both cases.
		/// </summary>
		public Flowable ReportUnexpectedIntrinsic(Environment env, Globals globals)
		{
			Flowable p_rif5 = IsAnyOtherThingVbType(env, globals);
			Flowable p_rif4 = null;
			if ( p_rif5.getHead() != Globals.FALSE )
			{
				p_rif4 = Globals.FALSE;
			}
			else
			{
				p_rif4 = Globals.TRUE;
			}
			( p_rif4.getHead() == Globals.FALSE ? (Flowable) Globals.TRUE : env.lookupVariable(WellKnownSymbols.ReportErrorToConsoleSymbol).apply(((Sexp) VbUpgradeNameAtoms.UnexpectedIntrinsicMessage).crossCons(env.lookupVariable(WellKnownSymbols.AnyOtherThingSymbol).crossCons((Flowable) Compound.nil)), (Flowable) null, globals) ).forceAllSolutions();
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Reads the AnyOtherThing binding from env, so it must run after the rule-3 frame is
		/// adjoined. It answers TRUE exactly when MatchVbType accepts that value.
		/// </summary>
		public Flowable IsAnyOtherThingVbType(Environment env, Globals globals)
		{
			Sexp p_rif4 = env.lookupVariable(WellKnownSymbols.AnyOtherThingSymbol).getHead();
			Flowable p_rnbf1 = null;
			if ( ( p_rnbf1 = MatchVbType(p_rif4, PairFrame.nil, env, globals) ) != KStream.theEmptyStream )
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// A type test written as a matcher: it returns the incoming frame unchanged when AMHelper
		/// reports expr as of the VbType type, otherwise the empty stream.
		/// </summary>
		public Flowable MatchVbType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if ( !AMHelper.isType(WellKnownSymbols.VbTypeSymbol, expr, env, globals) )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Rule 2's argument pattern expects (form propertyPartId), where form is a CallAmp
		/// expression. The first element goes through MatchCallAmpPattern. Each resulting frame is
		/// then passed through label 7 to MatchPropertyPartIdArg with the remaining arguments,
		/// which adds the PropertyPartId binding. An empty argument list fails at once.
		/// </summary>
		public Flowable MatchCallAmpArgs(Compound exp, Environment env, Globals globals)
		{
			Frame tb_pframe_31 = PairFrame.nil;
			//H1H: Checks cases of return stream empty
			if ( exp == Compound.nil )
			{
				return KStream.theEmptyStream;
			}
			Flowable p_rnbf2 = MatchCallAmpPattern(exp.car, tb_pframe_31, env, globals);
			// The state order {rest of args, env, globals} must match what case 7 of call reads.
			return p_rnbf2.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 7, new object[] { exp.cdr, env, globals }));
		}
		
		/// <summary>
		/// Requires exactly one remaining element and binds it to PropertyPartId on top of the
		/// frame produced by the CallAmp match; zero or several elements fail.
		/// </summary>
		public Flowable MatchPropertyPartIdArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			//H1H: Checks cases of return stream empty
			if ( exp == Compound.nil || exp.cdr != Compound.nil )
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.PropertyPartIdSymbol, (Flowable) exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only an expression headed by CallAmpSymbol, and continues with its arguments,
		/// that is, the expression without the functor.
		/// </summary>
		public Flowable MatchCallAmpPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp p_rif6 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.CallAmpSymbol);
			if ( p_rif6 != null )
			{
				return MatchCallAmpParts(((Compound) p_rif6).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first argument to Ref and everything after it to Rest; a CallAmp with no
		/// arguments fails. For (CallAmp r a b), Ref is r and Rest covers (a b).
		/// </summary>
		public Flowable MatchCallAmpParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			//H1H: Checks cases of return stream empty
			if ( exp == Compound.nil )
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.RefSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rest is a SegmentAtom running from exp to the end of the list, so it captures all
		/// remaining elements, including none.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Rule 2 body: calls the function bound to GetPropertyRef with (Ref PropertyPartId), both
		/// read from the adjoined environment.
		/// </summary>
		public Flowable GetPropertyRef(Environment env, Globals globals)
		{
			Flowable p_rif11 = env.lookupVariable(WellKnownSymbols.GetPropertyRefSymbol);
			return p_rif11.apply(env.lookupVariable(WellKnownSymbols.RefSymbol).crossCons(env.lookupVariable(WellKnownSymbols.PropertyPartIdSymbol).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Rule 1's argument pattern takes exactly two arguments, bound in order to Ref and
		/// PropertyPartId. Any other count yields the empty stream before the list is read.
		/// </summary>
		public Flowable MatchRefAndPropertyPartIdArgs(Compound exp, Environment env, Globals globals)
		{
			Frame tb_pframe_32 = PairFrame.nil;
			//H1H: Checks cases of return stream empty
			if ( exp.Length() != 2 )
			{
				return KStream.theEmptyStream;
			}
			tb_pframe_32 = tb_pframe_32.addBinding(new Binding(WellKnownSymbols.RefSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			tb_pframe_32 = tb_pframe_32.addBinding(new Binding(WellKnownSymbols.PropertyPartIdSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			return tb_pframe_32;
		}
		
		public Flowable BuildPropertyIdBody(Environment env, Globals globals)
		{
			return BuildPropertyId(env, globals);
		}
		
		/// <summary>
		/// Builds a property id from the shape of Ref. For (IdAmp n) it returns IdAmp applied to
		/// StringAppend(n, TildeString, PropertyPartId). For (DotAmp left (IdAmp n)) it wraps that
		/// same new IdAmp as DotAmp(left, ...). Any other shape yields IdAmp applied to a
		/// one-element list holding NotResolvedPropMarker. Each try starts from a fresh empty
		/// frame, and env is extended only on a match, so the DotAmp try sees no bindings from the
		/// failed IdAmp try.
		/// </summary>
		public Flowable BuildPropertyId(Environment env, Globals globals)
		{
			Sexp p_rif10 = env.lookupVariable(WellKnownSymbols.RefSymbol).getHead();
			Flowable p_rnbf9 = null;
			Frame tb_pframe_35 = PairFrame.nil;
			bool p_non_if32 = (p_rnbf9 = MatchIdAmpPattern(p_rif10, tb_pframe_35, env, globals)) == KStream.theEmptyStream;
			//H1H: Checks cases of return stream empty
			if ( p_non_if32 == false )
			{
				// Only the first frame is used; Name now resolves to n for the call that follows.
				env = env.adjoin((Frame) p_rnbf9.getHead());
				return env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(((Sexp) VbUpgradeNameAtoms.TildeString).crossCons(env.lookupVariable(WellKnownSymbols.PropertyPartIdSymbol).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			}
			p_non_if32 = (p_rnbf9 = MatchDotAmpPattern(p_rif10, tb_pframe_35, env, globals)) == KStream.theEmptyStream;
			//H1H: Checks cases of return stream empty
			if ( p_non_if32 == false )
			{
				env = env.adjoin((Frame) p_rnbf9.getHead());
				return env.lookupVariable(WellKnownSymbols.DotAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.LeftSideSymbol).crossCons(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(((Sexp) VbUpgradeNameAtoms.TildeString).crossCons(env.lookupVariable(WellKnownSymbols.PropertyPartIdSymbol).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			}
			// Fallback case: adjoining the empty frame adds no bindings.
			p_rnbf9 = PairFrame.nil;
			env = env.adjoin((Frame) p_rnbf9.getHead());
			Flowable p_rif9 = env.lookupVariable(WellKnownSymbols.IdAmpSymbol);
			Compound p_rnbf10 = null;
			// The one-element argument list is built once and stored in
			// VbUpgradeNameAtoms.CachedCompound60, so later calls reuse the same Compound
			// instance.
			if ( VbUpgradeNameAtoms.CachedCompound60 != null )
			{
				p_rnbf10 = VbUpgradeNameAtoms.CachedCompound60;
			}
			else
			{
				p_rnbf10 = new Compound((Sexp) VbUpgradeNameAtoms.NotResolvedPropMarker, (Compound) Compound.nil);
				VbUpgradeNameAtoms.CachedCompound60 = p_rnbf10;
			}
			return p_rif9.apply(p_rnbf10, (Flowable) null, globals);
		}
		
		/// <summary>
		/// Accepts (DotAmp left inner) and continues with the arguments that follow the functor.
		/// </summary>
		public Flowable MatchDotAmpPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp p_rif12 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.DotAmpSymbol);
			if ( p_rif12 != null )
			{
				return MatchDotAmpParts(((Compound) p_rif12).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first argument to LeftSide, then requires exactly one more argument, which
		/// must match (IdAmp name). Fewer or more arguments fail.
		/// </summary>
		public Flowable MatchDotAmpParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			//H1H: Checks cases of return stream empty
			bool p_non_if33 = exp == Compound.nil;
			if ( p_non_if33 == false )
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.LeftSideSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			p_non_if33 = exp == Compound.nil || exp.cdr != Compound.nil;
			//H1H: Checks cases of return stream empty
			if ( p_non_if33 == false )
			{
				return MatchInnerIdAmpPattern(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same check as MatchIdAmpPattern, applied to the IdAmp nested inside a DotAmp.
		/// </summary>
		public Flowable MatchInnerIdAmpPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp p_rif8 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.IdAmpSymbol);
			if ( p_rif8 != null )
			{
				return MatchInnerIdAmpName(((Compound) p_rif8).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the single IdAmp argument to Name; zero arguments, or more than one, fail.
		/// </summary>
		public Flowable MatchInnerIdAmpName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			//H1H: Checks cases of return stream empty
			bool p_non_if34 = exp == Compound.nil || exp.cdr != Compound.nil;
			if ( p_non_if34 == false )
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches when Ref has the form (IdAmp name), and binds Name through MatchIdAmpName.
		/// </summary>
		public Flowable MatchIdAmpPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp p_rif7 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.IdAmpSymbol);
			if ( p_rif7 != null )
			{
				return MatchIdAmpName(((Compound) p_rif7).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchIdAmpName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			//H1H: Checks cases of return stream empty
			bool p_non_if35 = exp == Compound.nil || exp.cdr != Compound.nil;
			if ( p_non_if35 == false )
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 0's argument pattern takes exactly one argument and binds it to Ref.
		/// </summary>
		public Flowable MatchRefArg(Compound exp, Environment env, Globals globals)
		{
			Frame tb_pframe_36 = PairFrame.nil;
			//H1H: Checks cases of return stream empty
			bool p_non_if36 = exp == Compound.nil || exp.cdr != Compound.nil;
			if ( p_non_if36 == false )
			{
				tb_pframe_36 = tb_pframe_36.addBinding(new Binding(WellKnownSymbols.RefSymbol, (Flowable) exp.car));
				return tb_pframe_36;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 0 body. It applies IsToActiveX to Ref and, through label 6, feeds each answer to
		/// CheckInterfaceMemberIfNotActiveX. A non-FALSE ActiveX answer is returned as is, and only
		/// FALSE leads on to the interface-member test.
		/// </summary>
		public Flowable IsActiveXOrInterfaceMember(Environment env, Globals globals)
		{
			Flowable p_rnbf11 = env.lookupVariable(WellKnownSymbols.IsToActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.RefSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			return p_rnbf11.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 6, new object[] { env, globals }));
		}
		
		/// <summary>
		/// arg must be a constant: a symbolic value throws UnknownErrorException. A non-FALSE value
		/// passes through. FALSE starts IsInterfaceMemberName, whose results go through label 5 to
		/// PassCondition.
		/// </summary>
		public Flowable CheckInterfaceMemberIfNotActiveX(Sexp arg, Environment env, Globals globals)
		{
			bool p_non_if37 = !arg.symbolicP();
			if ( p_non_if37 == false )
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			p_non_if37 = arg != Globals.FALSE;
			if ( p_non_if37 == false )
			{
				Flowable p_rnbf12 = IsInterfaceMemberName(env, globals);
				return p_rnbf12.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 5, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Asks the GetCompleteName operation of the SymbolTable value for Ref's complete name,
		/// takes its first solution, and splits it with MatchQualifiedNameString. If the name is
		/// not a string of the form class.interface_member, the answer is FALSE. Otherwise the
		/// first split's ClassChars, InterfaceChars and MemberChars are adjoined to env for
		/// CheckInterfaceMember.
		/// </summary>
		public Flowable IsInterfaceMemberName(Environment env, Globals globals)
		{
			Sexp p_rif14 = MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.RefSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead();
			Flowable p_rnbf13 = null;
			Frame tb_pframe_37 = PairFrame.nil;
			bool p_non_if38 = (p_rnbf13 = MatchQualifiedNameString(p_rif14, tb_pframe_37, env, globals)) == KStream.theEmptyStream;
			//H1H: Checks cases of return stream empty
			if ( p_non_if38 == false )
			{
				env = env.adjoin((Frame) p_rnbf13.getHead());
				return CheckInterfaceMember(env, globals);
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Returns TRUE only when all of these tests hold, checked in this order. First,
		/// InterfacesManager.IsClassWithInterface accepts InterfaceType's Name. Second,
		/// InterfacesManager.IsInterfaceImplementedByClass accepts the class string and
		/// InterfaceType's complete name. Third, IsToActiveX accepts InterfaceType. Fourth,
		/// GetDotType for (InterfaceType, IdAmp(member string), FALSE) is not equal to the
		/// UnresolvedType value. The first test that fails makes the result FALSE.
		/// </summary>
		public Flowable CheckInterfaceMember(Environment env, Globals globals)
		{
			// Builds InterfaceType by applying TypeAmp to String of the InterfaceChars characters,
			// and defines it in env before the next line's tests read it back.
			Flowable p_rif23 = env.lookupVariable(WellKnownSymbols.TypeAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.InterfaceCharsSymbol).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			((Sexp) env.defineVariable(WellKnownSymbols.InterfaceTypeSymbol, p_rif23)).forceAllSolutions();
			return ( MUtils.the_sexecuting(WellKnownSymbols.IsClassWithInterfaceSymbol, env.lookupVariable(WellKnownSymbols.InterfacesManagerSymbol)).apply(MUtils.the_sexecuting(WellKnownSymbols.NameSymbol, env.lookupVariable(WellKnownSymbols.InterfaceTypeSymbol)).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE ? ( MUtils.the_sexecuting(WellKnownSymbols.IsInterfaceImplementedByClassSymbol, env.lookupVariable(WellKnownSymbols.InterfacesManagerSymbol)).apply(env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.ClassCharsSymbol).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.InterfaceTypeSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE ? ( env.lookupVariable(WellKnownSymbols.IsToActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.InterfaceTypeSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE ? ( env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(MUtils.the_sexecuting(WellKnownSymbols.GetDotTypeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.InterfaceTypeSymbol).crossCons(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.MemberCharsSymbol).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(((Sexp) Globals.FALSE).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(WellKnownSymbols.UnresolvedTypeSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE) : Globals.FALSE) : Globals.FALSE) : Globals.FALSE);
		}
		
		/// <summary>
		/// Only a StringAtom can match. Its characters are turned into a list and matched as
		/// class.interface_member.
		/// </summary>
		public Flowable MatchQualifiedNameString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			//H1H: Checks cases of return stream empty
			if ( exp is StringAtom )
			{
				return MatchQualifiedNameChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchQualifiedNameChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchClassChars(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Enumerates the class part lazily. ClassChars is a segment from iseg up to exp, widened
		/// by one character each loop turn with setEnd. At each position MatchDotThenInterface is
		/// tried. On the first success its frames are interleaved with a label-4 promise that
		/// resumes this search one character later, so every dot can serve as the class boundary.
		/// Example: for A.B.C_D, the split at the first dot fails because B is followed by a dot;
		/// the second gives class A.B, interface C and member D.
		/// </summary>
		public Flowable MatchClassChars(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Saved before the ClassChars binding, so a resumed search binds ClassChars again in a
			// fresh frame.
			Frame p_rif16 = cframe;
			Flowable p_rnbf15 = null;
			SegmentAtom p_rnbf16 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.ClassCharsSymbol, (Flowable) p_rnbf16));
			while ( exp != Compound.nil )
			{
				if ( ( p_rnbf15 = MatchDotThenInterface(exp, cframe, env, globals) ) != KStream.theEmptyStream )
				{
					return p_rnbf15.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 4, new object[] { exp, iseg, p_rif16, env, globals }));
				}
				exp = exp.cdr;
				// The same SegmentAtom object is bound in cframe, so extending its end here widens
				// the ClassChars value already bound.
				p_rnbf16.setEnd(exp);
			}
			// At the end of the list the dot test fails, so this yields the empty stream.
			return MatchDotThenInterface(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Consumes one dot and starts the interface segment right after it; if the head is not a
		/// dot, there is no match.
		/// </summary>
		public Flowable MatchDotThenInterface(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool p_non_if39 = exp == Compound.nil || !exp.car.equalp((Sexp) VbUpgradeNameAtoms.DotChar);
			//H1H: Checks cases of return stream empty
			if ( p_non_if39 == false )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchInterfaceChars(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Collects characters into InterfaceChars up to the first dot or underscore, then requires
		/// an underscore and the member part. The per-character tests use p_rif18, the frame
		/// without the InterfaceChars binding. A test that yields several frames continues through
		/// label 3 for each one. Reaching the end with no separator fails, since
		/// MatchUnderscoreThenMember needs an underscore.
		/// </summary>
		public Flowable MatchInterfaceChars(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable p_rnbf17 = null;
			Frame p_rif18 = cframe;
			SegmentAtom p_rnbf18 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.InterfaceCharsSymbol, (Flowable) p_rnbf18));
			while ( exp != Compound.nil )
			{
				if ( ( p_rnbf17 = MatchInterfaceChar(exp.car, p_rif18, env, globals) ) == KStream.theEmptyStream )
				{
					return MatchUnderscoreThenMember(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if ( p_rnbf17.isSingletonStream() )
				{
					p_rif18 = ((Frame) p_rnbf17.getHead());
				}
				else
				{
					return p_rnbf17.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 3, new object[] { exp, iseg, env, globals }));
				}
				p_rnbf18.setEnd(exp);
			}
			return MatchUnderscoreThenMember(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A character belongs to the interface name unless IsSeparatorInInterface finds it to be
		/// an underscore or a dot.
		/// </summary>
		public Flowable MatchInterfaceChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			//H1H: Checks cases of return stream empty
			if ( IsSeparatorInInterface(exp, cframe, env, globals) != KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Consumes one underscore and starts the member segment right after it.
		/// </summary>
		public Flowable MatchUnderscoreThenMember(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool p_non_if40 = exp == Compound.nil || !exp.car.equalp((Sexp) VbUpgradeNameAtoms.UnderscoreChar);
			//H1H: Checks cases of return stream empty
			if ( p_non_if40 == false )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchMemberChars(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Collects MemberChars in the same way as the interface part. A separator stops the loop,
		/// and MatchEndOfChars then fails unless the list is exhausted, so the member part can hold
		/// neither a dot nor an underscore.
		/// </summary>
		public Flowable MatchMemberChars(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable p_rnbf19 = null;
			Frame p_rif20 = cframe;
			SegmentAtom p_rnbf20 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.MemberCharsSymbol, (Flowable) p_rnbf20));
			while ( exp != Compound.nil )
			{
				if ( ( p_rnbf19 = MatchMemberChar(exp.car, p_rif20, env, globals) ) == KStream.theEmptyStream )
				{
					return MatchEndOfChars(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if ( p_rnbf19.isSingletonStream() )
				{
					p_rif20 = ((Frame) p_rnbf19.getHead());
				}
				else
				{
					return p_rnbf19.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 2, new object[] { exp, iseg, env, globals }));
				}
				p_rnbf20.setEnd(exp);
			}
			return MatchEndOfChars(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The inverse of the separator test: a separator yields the empty stream, and any other
		/// character keeps the frame.
		/// </summary>
		public Flowable MatchMemberChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			//H1H: Checks cases of return stream empty
			bool p_non_if41 = IsSeparatorInMember(exp, cframe, env, globals) == KStream.theEmptyStream;
			if ( p_non_if41 == false )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when no characters remain.
		/// </summary>
		public Flowable MatchEndOfChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			//H1H: Checks cases of return stream empty
			if ( exp == Compound.nil )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tries the underscore test and interleaves it with a label-1 promise for the dot test, so
		/// either character counts as a separator.
		/// </summary>
		public Flowable IsSeparatorInMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame p_rif22 = cframe;
			Flowable p_rnbf21 = null;
			p_rnbf21 = IsUnderscoreInMember(exp, cframe, env, globals);
			return p_rnbf21.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 1, new object[] { exp, p_rif22, env, globals }));
		}
		
		public Flowable IsDotInMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			//H1H: Checks cases of return stream empty
			if ( exp.equalp((Sexp) VbUpgradeNameAtoms.DotChar) == false )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable IsUnderscoreInMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			//H1H: Checks cases of return stream empty
			if ( exp.equalp((Sexp) VbUpgradeNameAtoms.UnderscoreChar) == false )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// The same separator test for interface characters, with the dot test deferred through
		/// label 0.
		/// </summary>
		public Flowable IsSeparatorInInterface(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame p_rif24 = cframe;
			Flowable p_rnbf22 = null;
			p_rnbf22 = IsUnderscoreInInterface(exp, cframe, env, globals);
			return p_rnbf22.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 0, new object[] { exp, p_rif24, env, globals }));
		}
		
		public Flowable IsDotInInterface(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			//H1H: Checks cases of return stream empty
			if ( exp.equalp((Sexp) VbUpgradeNameAtoms.DotChar) == false )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable IsUnderscoreInInterface(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			//H1H: Checks cases of return stream empty
			if ( exp.equalp((Sexp) VbUpgradeNameAtoms.UnderscoreChar) == false )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Continuation for the interface-member result: a symbolic value throws
		/// UnknownErrorException, FALSE stays FALSE, and any other value is returned unchanged.
		/// </summary>
		public Flowable PassCondition(Sexp arg, Environment env, Globals globals)
		{
			bool p_non_if42 = !arg.symbolicP();
			if ( p_non_if42 == false )
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			p_non_if42 = arg != Globals.FALSE;
			if ( p_non_if42 == false )
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		#endregion
		
		
		#region Public Methods
		
		/// <summary>
		/// Resumes deferred work by label. state holds the values its creator packed, in the order
		/// each case reads them, and arg is the frame or value produced by the stream being
		/// flatmapped. Labels 0, 1 and 4 ignore arg; label 4 restarts MatchClassChars one character
		/// past state[0].
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable p_result = null;
			switch (label)
			{
				case 8:
					// Label 8 adjoins the frame to the closure's own env, keeps the result in the
					// static InternalFunction.addjoinresult, and passes that to GetPropertyRef.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					p_result = GetPropertyRef(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 7:
					p_result = MatchPropertyPartIdArg((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					p_result = CheckInterfaceMemberIfNotActiveX(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 5:
					p_result = PassCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 4:
					p_result = MatchClassChars(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 3:
					p_result = MatchInterfaceChars((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 2:
					p_result = MatchMemberChars((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 1:
					p_result = IsDotInMember((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 0:
					p_result = IsDotInInterface((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
			}
			return p_result;
		}
		
		/// <summary>
		/// The copy keeps closureid, so it runs the same rule, but over the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new LogicClosure(closureid, env, null);
		}
		#endregion
		
		
		#region Constructors and Destructors
		/// <summary>
		/// Chooses the rule that apply runs: 0 is the ActiveX or interface-member test, 1 the
		/// property id, 2 the property reference, and 3 the unexpected-intrinsic report.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only cid and env are stored; the globals argument is not kept.
		/// </summary>
		public LogicClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid=cid;
		}
		#endregion
		
		
		#region Public Methods
		
		/// <summary>
		/// Runs the rule selected by closureid: it matches args into a frame and, on success,
		/// evaluates the body in env adjoined with the first frame. exp is the caller's operator.
		/// On a mismatch, a CallXOperatorSymbol caller gets the empty stream, any other symbol gets
		/// itself back, and a non-symbol throws OutOfTheLanguageException. A closureid outside 0 to
		/// 3 matches no case and leaves both locals null, so apply returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable p_rif58 = null;
			Flowable p_rnbf50 = null;
			switch (closureid)
			{
				case 3:
					p_rnbf50 = MatchAnyOtherThingArg(args, env, globals);
					if ( p_rnbf50 != KStream.theEmptyStream )
					{
						p_rif58 = ReportUnexpectedIntrinsic(env.adjoin((Frame) p_rnbf50.getHead()), globals);
					}
					break;
				case 2:
					p_rnbf50 = MatchCallAmpArgs(args, env, globals);
					if ( p_rnbf50 != KStream.theEmptyStream )
					{
						// Outside a CallXOperator call only the first matching frame is used;
						// inside one, label 8 evaluates the body for every frame.
						if ( exp != WellKnownSymbols.CallXOperatorSymbol )
						{
							p_rif58 = GetPropertyRef(env.adjoin((Frame) p_rnbf50.getHead()), globals);
						}
						else
						{
							Flowable p_rnbf51 = p_rnbf50;
							p_rif58 = p_rnbf51.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 8, new object[] { globals }));
						}
					}
					break;
				case 1:
					p_rnbf50 = MatchRefAndPropertyPartIdArgs(args, env, globals);
					if ( p_rnbf50 != KStream.theEmptyStream )
					{
						p_rif58 = BuildPropertyIdBody(env.adjoin((Frame) p_rnbf50.getHead()), globals);
					}
					break;
				case 0:
					p_rnbf50 = MatchRefArg(args, env, globals);
					if ( p_rnbf50 != KStream.theEmptyStream )
					{
						p_rif58 = IsActiveXOrInterfaceMember(env.adjoin((Frame) p_rnbf50.getHead()), globals);
					}
					break;
			}
			//H1H: Checks cases of return stream empty
			if ( p_rnbf50 == KStream.theEmptyStream )
			{
				if ( exp == WellKnownSymbols.CallXOperatorSymbol )
				{
					return KStream.theEmptyStream;
				}
				if ( exp is SymbolAtom )
				{
					return exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return p_rif58;
		}
		#endregion
	}
}
