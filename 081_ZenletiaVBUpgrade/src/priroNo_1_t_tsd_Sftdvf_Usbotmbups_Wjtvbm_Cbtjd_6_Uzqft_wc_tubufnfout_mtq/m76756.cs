/*
 * Implements a pattern property that matches an expression either as a bare ObjectMarker form or
 * as a type form whose reduced type passes a series of name and symbol-table checks. Each matcher
 * returns KStream.theEmptyStream for failure or the frame of bindings for success. Alternative
 * patterns are combined with interleave over lazily evaluated promises. Continuations and
 * condition steps are dispatched by integer label through call, so the labels given to
 * GenericPromise and GenericInternalFunction must stay in step with the switch cases. The type
 * path binds TypeSymbol and reduces it with ReduceTypeDots; it then accepts the control-type form
 * directly, or a named type form filtered by NameCondition.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
	/// <summary>
	/// The constructor registers the instance in the environment, and smatch runs the matching; env
	/// and globals are inherited fields set by the constructor.
	/// </summary>
	[System.Serializable()]
	public class m76756 : Property
	{
		/// <summary>
		/// Tries the ObjectMarker form first. The type form is wrapped in promise label 11, so it
		/// is evaluated only when interleave needs more results. The frame is captured into the
		/// promise state, so both alternatives start from the same frame.
		/// </summary>
		public Flowable MatchObjectOrType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_frame = cframe;
			Flowable acase = null;
			acase = MatchObjectMarker(exp, cframe, env, globals);
			return acase.interleave(new GenericPromise(this,11,new object[]{exp,cframe_frame,env,globals}));
		}
		
		/// <summary>
		/// Binds the whole expression to TypeSymbol, then keeps that frame only if the reduced type
		/// condition holds.
		/// </summary>
		public Flowable MatchTypeCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return
				FilterTypeCondition(BindTypeSymbol(exp, cframe, env, globals), env, globals);
		}
		
		/// <summary>
		/// Filter step: an empty match fails at once. A single non-FALSE condition value yields the
		/// original frame, and a single FALSE yields failure. A multi-valued result is flatmapped
		/// through label 10, which keeps the frame once for each non-FALSE value.
		/// </summary>
		public Flowable FilterTypeCondition(Flowable matchresult, Environment env, Globals globals)
		{
			bool ifexp_2_1_2_0 = true;
			
			if(ifexp_2_1_2_0)ifexp_2_1_2_0=!(matchresult==KStream.theEmptyStream);
			
			if(!ifexp_2_1_2_0)return KStream.theEmptyStream;
			
			Flowable result;
			
			// The condition runs in env extended by the match frame, so the TypeSymbol binding is
			// visible to it. The cast relies on the non-empty match being the Frame that
			// BindTypeSymbol returns.
			result=TypeCondition(env.adjoin((Frame)matchresult), globals);
			
			bool ifexp_2_2_2_0 = result!=KStream.theEmptyStream;
			if(!ifexp_2_2_2_0)result=KStream.theEmptyStream;else
			{
				ifexp_2_2_2_0 = result.isSingletonStream();
				if(ifexp_2_2_2_0){
					ifexp_2_2_2_0 = result!=Globals.FALSE;
					if(ifexp_2_2_2_0)result=matchresult;
					else
					result=KStream.theEmptyStream;
				}else
				
				result=result.flatmap(new GenericInternalFunction(this, 10, new object[]{matchresult}));
			}
			return result;
		}
		
		public Flowable TypeCondition(Environment env, Globals globals)
		{
			return
				ReducedTypeMatches(env, globals);
		}
		
		public Flowable BindTypeSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame newcframe;
			
			newcframe=cframe.addBinding(new Binding(MigrationSymbols.TypeSymbol, exp));
			return newcframe;
		}
		
		/// <summary>
		/// Calls the ReduceTypeDots function with a one-element argument list holding the bound
		/// TypeSymbol value, and uses only the head of its result. That value is matched from an
		/// empty frame, and any match at all gives TRUE, so bindings made inside MatchReducedType
		/// do not reach the caller.
		/// </summary>
		public Flowable ReducedTypeMatches(Environment env, Globals globals)
		{
			Sexp Result;
			
			Result=env.lookupVariable(MigrationSymbols.ReduceTypeDots).apply(env.lookupVariable(MigrationSymbols.TypeSymbol).crossCons(Compound.nil),null,globals).getHead();
			
			Flowable matches;
			
			matches=MatchReducedType(Result, PairFrame.nil, env, globals);
			
			bool ifexp_0_5_1 = matches!=KStream.theEmptyStream;
			if(ifexp_0_5_1)return Globals.TRUE;
			
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts the control-type form first; the named-type form under label 9 is evaluated
		/// lazily as the second alternative.
		/// </summary>
		public Flowable MatchReducedType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_frame = cframe;
			Flowable acase = null;
			acase = MatchControlType(exp, cframe, env, globals);
			return acase.interleave(new GenericPromise(this,9,new object[]{exp,cframe_frame,env,globals}));
		}
		
		public Flowable MatchNamedTypeCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return
				MatchNamedType(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp is not a TypeMarker form; otherwise the
		/// cdr of the returned compound is the argument list.
		/// </summary>
		public Flowable MatchNamedType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp=WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeMarker);
			
			bool ifexp_0_1_4_0 = exp!=null;
			if(ifexp_0_1_4_0)return MatchNamedTypeArguments(((Compound)exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A named type needs at least one argument, and an empty argument list fails. The first
		/// argument is bound to Name and filtered by NameCondition. Label 8 then binds the
		/// remaining arguments, possibly none, to Rest in each surviving frame.
		/// </summary>
		public Flowable MatchNamedTypeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool ifexp_0_3_0 = exp!=Compound.nil;
			if(ifexp_0_3_0)return FilterNameCondition(BindName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRestArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return
				BindRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest is bound to a segment running from exp to the end of the list.
			cframe=cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Same filter shape as FilterTypeCondition, but it evaluates NameCondition and uses label
		/// 7 for multi-valued results. The env here already adjoins the TypeSymbol frame, so after
		/// the Name frame is added, TypeSymbol stays visible to the symbol-table lookups.
		/// </summary>
		public Flowable FilterNameCondition(Flowable matchresult, Environment env, Globals globals)
		{
			bool ifexp_6_1_2_0 = true;
			
			if(ifexp_6_1_2_0)ifexp_6_1_2_0=!(matchresult==KStream.theEmptyStream);
			
			if(!ifexp_6_1_2_0)return KStream.theEmptyStream;
			
			Flowable result;
			
			result=NameCondition(env.adjoin((Frame)matchresult), globals);
			
			bool ifexp_6_2_2_0 = result!=KStream.theEmptyStream;
			if(!ifexp_6_2_2_0)result=KStream.theEmptyStream;else
			{
				ifexp_6_2_2_0 = result.isSingletonStream();
				if(ifexp_6_2_2_0){
					ifexp_6_2_2_0 = result!=Globals.FALSE;
					if(ifexp_6_2_2_0)result=matchresult;
					else
					result=KStream.theEmptyStream;
				}else
				
				result=result.flatmap(new GenericInternalFunction(this, 7, new object[]{matchresult}));
			}
			return result;
		}
		
		/// <summary>
		/// The result is FALSE when the picture gate below fails or when the symbol-table type is
		/// recognised by MatchSymbolType; otherwise it is TRUE.
		/// </summary>
		public Flowable NameCondition(Environment env, Globals globals)
		{
			Flowable bcase = null;
			// The Equal call against PictureTypeName is chained through label 5, which also tries
			// PictureIconTypeName when the first test is FALSE. The head is therefore non-FALSE
			// when Name equals either one, and bcase is the negation of that.
			bool ifexp_7_3_1_0 = (env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(SexpressionAtoms.PictureTypeName.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals})).getHead())==Globals.FALSE?true:false;
			
			if(ifexp_7_3_1_0)bcase = Globals.TRUE;
			else
			bcase = Globals.FALSE;
			
			// Label 6 passes a TRUE bcase straight through. When bcase is FALSE, it gives FALSE
			// only if the complete name of TypeSymbol equals StdolePictureType or
			// StdolePictureIconType. Example: a Name equal to PictureTypeName with complete name
			// StdolePictureType makes NameCondition return FALSE here.
			bool ifexp_7_3_1_4_0 = ((bcase).flatmap(new GenericInternalFunction(this, 6, new object[]{env, globals}))).getHead()!=Globals.FALSE;
			if(!ifexp_7_3_1_4_0)return Globals.FALSE;
			
			Flowable dcase = null;
			// Inverts the symbol-type check: a type recognised by MatchSymbolType rejects the
			// name, and any other type accepts it.
			bool ifexp_7_3_1_4_1_0 = (SymbolTypeMatches(env, globals).getHead())!=Globals.FALSE?true:false;
			
			if(ifexp_7_3_1_4_1_0)dcase = Globals.FALSE;
			else
			dcase = Globals.TRUE;
			return dcase;
		}
		
		public Flowable BindName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(MigrationSymbols.Name, exp));
			return cframe;
		}
		
		/// <summary>
		/// Second half of an OR over Name. A non-FALSE first comparison is returned as is, and a
		/// FALSE one triggers the comparison with PictureIconTypeName. A symbolic argument throws,
		/// because the condition must reduce to a constant.
		/// </summary>
		public Flowable CheckPictureIconName(Sexp arg, Environment env, Globals globals)
		{
			bool ifexp_3_0_2_0 = true;
			
			if(ifexp_3_0_2_0)ifexp_3_0_2_0=!(arg.symbolicP());
			
			if(!ifexp_3_0_2_0)throw new UnknownErrorException("Condition not reducible to constant");
			
			bool ifexp_3_1_2_0 = arg==Globals.FALSE;
			if(ifexp_3_1_2_0)return env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(SexpressionAtoms.PictureIconTypeName.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this, 4, new object[]{env, globals}));
			
			return arg;
		}
		
		/// <summary>
		/// Last step of the Name comparison chain: it returns the constant it receives and throws
		/// on symbolic values.
		/// </summary>
		public Flowable ReturnPictureIconNameResult(Sexp arg, Environment env, Globals globals)
		{
			bool ifexp_4_0_2_0 = true;
			
			if(ifexp_4_0_2_0)ifexp_4_0_2_0=!(arg.symbolicP());
			
			if(!ifexp_4_0_2_0)throw new UnknownErrorException("Condition not reducible to constant");
			
			bool ifexp_4_1_2_0 = arg==Globals.FALSE;
			if(ifexp_4_1_2_0)return Globals.FALSE;
			
			return arg;
		}
		
		/// <summary>
		/// Receives bcase; a non-FALSE value means Name matched neither picture name, and it is
		/// passed on. For FALSE, the complete name of TypeSymbol is compared with
		/// StdolePictureType, falling through label 2 to StdolePictureIconType. add is the negation
		/// of that OR, and label 3 returns it.
		/// </summary>
		public Flowable CheckStdolePicture(Sexp arg, Environment env, Globals globals)
		{
			bool ifexp_6_0_2_0 = true;
			
			if(ifexp_6_0_2_0)ifexp_6_0_2_0=!(arg.symbolicP());
			
			if(!ifexp_6_0_2_0)throw new UnknownErrorException("Condition not reducible to constant");
			
			bool ifexp_6_1_2_0 = arg==Globals.FALSE;
			if(!ifexp_6_1_2_0)return arg;
			
			Flowable add = null;
			// the_sexecuting runs GetCompleteName against the SymbolTableSymbol value, applied to
			// a one-element list holding the TypeSymbol value; only the head of the chained
			// comparison is examined.
			bool ifexp_6_1_2_2_0_0 = (env.lookupVariable(MigrationSymbols.EqualSymbol).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.TypeSymbol).crossCons(Compound.nil),null,globals).crossCons(SexpressionAtoms.StdolePictureType.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals})).getHead())==Globals.FALSE?true:false;
			
			if(ifexp_6_1_2_2_0_0)add = Globals.TRUE;
			else
			add = Globals.FALSE;
			
			Flowable ccase = null;
			ccase = (add).flatmap(new GenericInternalFunction(this, 3, new object[]{env, globals}));
			return ccase;
		}
		
		/// <summary>
		/// Same OR pattern as CheckPictureIconName, but it compares the complete name with
		/// StdolePictureIconType and finishes through label 1.
		/// </summary>
		public Flowable CheckStdolePictureIcon(Sexp arg, Environment env, Globals globals)
		{
			bool ifexp_3_0_2_0 = true;
			
			if(ifexp_3_0_2_0)ifexp_3_0_2_0=!(arg.symbolicP());
			
			if(!ifexp_3_0_2_0)throw new UnknownErrorException("Condition not reducible to constant");
			
			bool ifexp_3_1_2_0 = arg==Globals.FALSE;
			if(ifexp_3_1_2_0)
			{
				Flowable afcase = env.lookupVariable(MigrationSymbols.EqualSymbol).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.TypeSymbol).crossCons(Compound.nil),null,globals).crossCons(SexpressionAtoms.StdolePictureIconType.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this, 1, new object[]{env, globals}));
				return afcase;
			}
			
			return arg;
		}
		
		/// <summary>
		/// Last step of the complete-name chain; returns the constant it receives and throws on
		/// symbolic values.
		/// </summary>
		public Flowable ReturnStdolePictureIconResult(Sexp arg, Environment env, Globals globals)
		{
			bool ifexp_1_0_2_0 = true;
			
			if(ifexp_1_0_2_0)ifexp_1_0_2_0=!(arg.symbolicP());
			
			if(!ifexp_1_0_2_0)throw new UnknownErrorException("Condition not reducible to constant");
			
			bool ifexp_1_1_2_0 = arg==Globals.FALSE;
			if(ifexp_1_1_2_0)return Globals.FALSE;
			
			return arg;
		}
		
		/// <summary>
		/// Returns the negated complete-name result that CheckStdolePicture computed into add,
		/// throwing on symbolic values.
		/// </summary>
		public Flowable ReturnStdolePictureResult(Sexp arg, Environment env, Globals globals)
		{
			bool ifexp_5_0_2_0 = true;
			
			if(ifexp_5_0_2_0)ifexp_5_0_2_0=!(arg.symbolicP());
			
			if(!ifexp_5_0_2_0)throw new UnknownErrorException("Condition not reducible to constant");
			
			bool ifexp_5_1_2_0 = arg==Globals.FALSE;
			if(ifexp_5_1_2_0)return Globals.FALSE;
			
			return arg;
		}
		
		/// <summary>
		/// Works like ReducedTypeMatches, but the value matched is the head of GetType from the
		/// symbol table for the TypeSymbol value. Any match from the MultipleHashtableSlot or
		/// TypeDefinitionSlot forms gives TRUE.
		/// </summary>
		public Flowable SymbolTypeMatches(Environment env, Globals globals)
		{
			Sexp Result;
			
			Result=MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.TypeSymbol).crossCons(Compound.nil),null,globals).getHead();
			
			Flowable matches;
			
			matches=MatchSymbolType(Result, PairFrame.nil, env, globals);
			
			bool ifexp_6_5_1 = matches!=KStream.theEmptyStream;
			if(ifexp_6_5_1)return Globals.TRUE;
			
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Tries the MultipleHashtableSlot form first, and the TypeDefinitionSlot form under label
		/// 0 lazily as the alternative.
		/// </summary>
		public Flowable MatchSymbolType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_frame = cframe;
			Flowable acase = null;
			acase = MatchMultipleHashtable(exp, cframe, env, globals);
			return acase.interleave(new GenericPromise(this,0,new object[]{exp,cframe_frame,env,globals}));
		}
		
		public Flowable MatchTypeDefinitionCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return
				MatchTypeDefinition(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts a TypeDefinitionSlot form with any arguments, including none, and binds them all
		/// to Content.
		/// </summary>
		public Flowable MatchTypeDefinition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp=WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeDefinitionSlot);
			
			bool ifexp_6_1_4_0 = exp!=null;
			if(ifexp_6_1_4_0)return MatchContentArguments(((Compound)exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchContentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return
				BindContent(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindContent(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(MigrationSymbols.Content, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable MatchMultipleHashtable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp=WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.MultipleHashtableSlot);
			
			bool ifexp_1_1_4_0 = exp!=null;
			if(ifexp_1_1_4_0)return MatchMultipleHashtableArguments(((Compound)exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchMultipleHashtableArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool ifexp_5_0_2_0 = true;
			
			// The guard is true unless the argument list is exactly one element equalp to FALSE,
			// so only that shape returns the frame. For example, (MultipleHashtableSlot FALSE)
			// matches, while an empty list or (MultipleHashtableSlot FALSE x) fails.
			if(ifexp_5_0_2_0)ifexp_5_0_2_0=(exp==Compound.nil)||(exp.cdr!=Compound.nil)||!(exp.car.equalp(Globals.FALSE));
			
			if(!ifexp_5_0_2_0)return cframe;
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchControlType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp=WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeMarker);
			
			bool ifexp_0_1_2_0 = exp!=null;
			if(ifexp_0_1_2_0)return MatchControlTypeArguments(((Compound)exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchControlTypeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool ifexp_0_2_2_0 = true;
			
			// Same guard shape: only a single argument equalp to ControlTypeName returns the
			// frame, and no bindings are added.
			if(ifexp_0_2_2_0)ifexp_0_2_2_0=(exp==Compound.nil)||(exp.cdr!=Compound.nil)||!(exp.car.equalp(SexpressionAtoms.ControlTypeName));
			
			if(!ifexp_0_2_2_0)return cframe;
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchObjectMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp=WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ObjectMarker);
			
			bool ifexp_2_1_4_0 = exp!=null;
			if(ifexp_2_1_4_0)return MatchObjectMarkerArguments(((Compound)exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchObjectMarkerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// ObjectMarker matches only with no arguments; a form with one or more arguments
			// yields the empty stream.
			bool ifexp_2_0_0 = exp==Compound.nil;
			if(ifexp_2_0_0)return cframe;
			
			return KStream.theEmptyStream;
		}

		#region Type body virtual executors
		/// <summary>
		/// Dispatcher for promises and continuations. state holds the values captured when the
		/// label was created, and arg is the element supplied by flatmap. The promise labels 11, 9
		/// and 0 read only state, and an unrecognised label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch(label){
			case 11: 
				return MatchTypeCase(
					(Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
			case 10: 
				bool ifexp_2_2_2_0_1_2_0 = true;
				
				// Continuation for FilterTypeCondition: a FALSE condition value is dropped, and
				// any other value yields the captured match frame.
				if(ifexp_2_2_2_0_1_2_0)ifexp_2_2_2_0_1_2_0=!((((arg==Globals.FALSE))));
				
				if(!ifexp_2_2_2_0_1_2_0){return KStream.theEmptyStream;}
				
				Flowable acase = null;
				
				acase = (Flowable)state[0];
				
				return acase;
			case 9: 
				return MatchNamedTypeCase(
					(Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
			// arg is a frame that passed NameCondition, and the remaining arguments captured in
			// state are bound to Rest in it.
			case 8: 
				return MatchRestArguments(
					(Compound)state[0],
					(Frame)((object)arg),
					(Environment)state[1],
					(Globals)state[2]);
			case 7: 
				bool ifexp_6_2_2_0_1_2_0 = true;
				
				// Continuation for FilterNameCondition, with the same rule: drop FALSE, otherwise
				// yield the captured frame.
				if(ifexp_6_2_2_0_1_2_0)ifexp_6_2_2_0_1_2_0=!((((arg==Globals.FALSE))));
				
				if(!ifexp_6_2_2_0_1_2_0){return KStream.theEmptyStream;}
				
				Flowable bcase = null;
				
				bcase = (Flowable)state[0];
				
				return bcase;
			// Labels 6 down to 1 continue the NameCondition comparison chains, using the env and
			// globals captured when each continuation was created.
			case 6: 
				return CheckStdolePicture(
					arg,
					(Environment)state[0],
					(Globals)state[1]);
			case 5: 
				return CheckPictureIconName(
					arg,
					(Environment)state[0],
					(Globals)state[1]);
			case 4: 
				return ReturnPictureIconNameResult(
					arg,
					(Environment)state[0],
					(Globals)state[1]);
			case 3: 
				return ReturnStdolePictureResult(
					arg,
					(Environment)state[0],
					(Globals)state[1]);
			case 2: 
				return CheckStdolePictureIcon(
					arg,
					(Environment)state[0],
					(Globals)state[1]);
			case 1: 
				return ReturnStdolePictureIconResult(
					arg,
					(Environment)state[0],
					(Globals)state[1]);
			case 0: 
				return MatchTypeDefinitionCase(
					(Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
			}
			return null;
		}
		#endregion

		public m76756(Environment e, Globals g):base(){
			this.env = (Environment)e;
			this.globals = (Globals)g;
			type=MigrationSymbols.VbAssignmentLateBindingType;
			
			// Defines this instance in the given environment under the same symbol as its type, so
			// constructing it also registers it there.
			this.env.defineVariable(MigrationSymbols.VbAssignmentLateBindingType, this);
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			// Matching starts from the empty PairFrame, and the result is the stream of frames
			// produced by MatchObjectOrType.
			Frame cframe = PairFrame.nil;
			result = MatchObjectOrType(
				(Sexp)exp,
				(Frame)cframe,
				(Environment)env,
				(Globals)globals);
			return result;
		}
	}
}
