/*
 * Implements a pattern-matching closure with three clauses, chosen by closureid, each matching a
 * call's argument list against a shape, binding segment variables in a frame and running a body in
 * the closure environment extended by that frame. Matching walks the list in nested conjunction
 * loops that yield a frame, KStream.theEmptyStream on failure, or a stream of several frames. In
 * that last case the loop resumes through flatmap with a GenericInternalFunction whose label and
 * state array come back through call. When no clause matches, apply returns an empty stream under
 * the Callx operator, returns a symbol expression unchanged, or throws.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using UpgradeSymbolTable = Zenletia.VBUpgrade.Namespaces.UpgradeSymbolTable;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq {
	using SymbolCatalog = global::SymbolCatalog;


	/// <summary>
	/// An instance holds only its clause number and the inherited environment; getcopy rebinds the
	/// same clause to another environment.
	/// </summary>
	[System.Serializable]


	public class QueryClosure2 : ClosureAtom
	{



	/// <summary>
	/// The globals argument is not stored, which is why getcopy can pass null for it.
	/// </summary>
	public QueryClosure2(int cid, Environment env, Globals globals) : base(env) {
		closureid = cid; 
	}




	/// <summary>
	/// Picks the clause run by apply: 2 matches option forms then non-Imports elements, 1 matches a
	/// single segment starting with a string, 0 matches a single empty segment.
	/// </summary>
	public int closureid = 0;

		/// <summary>
		/// Outside the Callx operator only the first matching frame is used; under it every
		/// matching frame is mapped through call, with label 6 or 1, and the results are merged by
		/// flatmap.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable retval = null; Flowable ev1 = null;
			switch (closureid) {
				case 2: 
					ev1 = Evaluate(args,env,globals);
					if (!(ev1 == KStream.theEmptyStream)) {
						if (!(exp == SymbolCatalog.CallxOperatorSymbol)) {
							retval = ApplyRuleSet(env.adjoin((Frame)ev1.getHead()),globals);
						}
						else {
							retval = ev1.flatmap(new GenericInternalFunction(this, 6, globals));
						}
					}
				break;
				case 1: 
					ev1 = EvaluateSingle(args,env,globals);
					if (!(ev1 == KStream.theEmptyStream)) {
						if (!(exp == SymbolCatalog.CallxOperatorSymbol)) {
							retval = BuildQueryList(env.adjoin((Frame)ev1.getHead()),globals);
						}
						else {
							retval = ev1.flatmap(new GenericInternalFunction(this, 1, globals));
						}
					}
				break;
				case 0: 
					ev1 = CheckEmptySegment(args,env,globals);
					if (!(ev1 == KStream.theEmptyStream)) {
						retval = ApplyEmpty(env.adjoin((Frame)ev1.getHead()),globals);
					}
				break;
			}
			// A failed match is not an error for a bare symbol, which is returned as is; any other
			// expression outside the Callx operator is treated as outside the handled language.
			if (ev1 == KStream.theEmptyStream) {
				if (exp == SymbolCatalog.CallxOperatorSymbol) {
					retval = KStream.theEmptyStream;
				}
				else {
					if (exp is SymbolAtom) {
						retval = exp;
					}
					else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}

		public override ClosureAtom getcopy(Environment env) { return new QueryClosure2(closureid,env,null); }

		/// <summary>
		/// Resumes a matching step for flatmap; state holds the arguments captured when the
		/// GenericInternalFunction was built, in the same order. Labels 6 and 1 carry globals only,
		/// labels 2 to 5 carry remaining list, segment start, environment and globals, and label 0
		/// carries rest list, environment and globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable retval = null;
			switch (label) {
				case 6:
					// InternalFunction.addjoinresult is a static field shared by all closures; it
					// is written and read back at once, so the environment passed on is the one
					// built here.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = ApplyRuleSet(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
				case 5:
					retval = ConjoinFromSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 4:
					retval = ConjoinTailSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 3:
					retval = ConjoinAfterHead((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 2:
					retval = ConjoinAfterType((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = BuildQueryList(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
				case 0:
					retval = BindAll((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			return retval;
		}
		





		/// <summary>
		/// Clause 2 starts from the empty frame, with the Options segment beginning at the whole
		/// argument list.
		/// </summary>
		public Flowable Evaluate(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ConjoinFromSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// The SegmentAtom is bound before the loop and stretched in place by setEnd, so Options
		/// ends just before the first element that is not an option form. For (o1 o2 x), with o1
		/// and o2 options, Options covers (o1 o2) and x starts the Elements phase. Label 5 rebuilds
		/// the segment from iseg to the current position after a multi-frame goal. The Elements
		/// phase gets cframe, the frame holding Options, not the goal frames.
		/// </summary>
		public Flowable ConjoinFromSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable retval = null; Frame haux = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding( new Binding(SymbolCatalog.OptionsSymbol, seg)
			);
			for (; exp != Compound.nil; ) {
				retval = EvaluateGoal(exp.car,haux,env,globals);
				if (!(retval == KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (retval.isSingletonStream()) {
						haux = (Frame) retval.getHead();
					} else {
						return retval.flatmap(new GenericInternalFunction(this, 5, exp, iseg, env, globals));
					}
				} else { return ConjoinGoals(exp,cframe,env,globals); }
				// Segment delimiter uncover.
				seg.setEnd(exp);
			}
			// Reached when every element was an option form, so the Elements phase gets an empty
			// list.
			return ConjoinGoals(exp,cframe,env,globals);
		}
		
		public Flowable EvaluateGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			return TryExpression(exp,cframe,env,globals);
		}
		
		public Flowable ConjoinGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ConjoinTailSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Same segment-growing loop as ConjoinFromSegment, binding Elements to the run of elements
		/// that pass RequireSuccess.
		/// </summary>
		public Flowable ConjoinTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable retval = null; Frame haux = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding( new Binding(SymbolCatalog.ElementsSymbol, seg)
			);
			for (; exp != Compound.nil; ) {
				retval = RequireSuccess(exp.car,haux,env,globals);
				if (!(retval == KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (retval.isSingletonStream()) {
						haux = (Frame) retval.getHead();
					} else {
						return retval.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals));
					}
				} else { return RequireEnd(exp,cframe,env,globals); }
				// Segment delimiter uncover.
				seg.setEnd(exp);
			}
			return RequireEnd(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Negated test: it keeps the frame only when TryGoal finds no match, so an Imports form
		/// ends the Elements run.
		/// </summary>
		public Flowable RequireSuccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(TryGoal(exp,cframe,env,globals) == KStream.theEmptyStream)) { return KStream.theEmptyStream; }
			return cframe;
			
		}
		
		/// <summary>
		/// Fails unless the list is used up, so a single Imports form anywhere after the options
		/// makes clause 2 fail.
		/// </summary>
		public Flowable RequireEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) { 
				return cframe;
			} 
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// A null from wfeCheckExpression fails the goal; otherwise the checked expression is
		/// handled as a compound.
		/// </summary>
		public Flowable TryGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
						
				return MatchHead((Compound) exp,cframe,env,globals);
			
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Accepts a non-empty list headed by the Imports symbol, either bare or as the inner
		/// expression of a typed expression. For (Imports a b) the tail (a b) goes to
		/// ConjoinAfterHead, while an empty list fails.
		/// </summary>
		public Flowable MatchHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool wfeTest = (exp == Compound.nil);
			if (!wfeTest) {
				wfeTest = exp.car.equalp( SymbolCatalog.ImportsSymbol ) 		|| (exp.car.typedExpressionp()					&& exp.car.getExpression().equalp( SymbolCatalog.ImportsSymbol )) 		;
				if (!wfeTest) { return KStream.theEmptyStream; }
				exp = exp.cdr;
			} else { return KStream.theEmptyStream; }
			return ConjoinAfterHead(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// PassThrough returns the frame unchanged, so this loop puts no condition on the items
		/// after the head.
		/// </summary>
		public Flowable ConjoinAfterHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable retval = null; Frame haux = cframe;
			for (; exp != Compound.nil; ) {
				retval = PassThrough(exp.car,haux,env,globals);
				if (!(retval == KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (retval.isSingletonStream()) {
						haux = (Frame) retval.getHead();
					} else {
						return retval.flatmap(new GenericInternalFunction(this, 3, exp, iseg, env, globals));
					}
				} else { return RequireEndOfList(exp,cframe,env,globals); }
			}
			return RequireEndOfList(exp,cframe,env,globals);
		}
		
		public Flowable PassThrough(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable RequireEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) { 
				return cframe;
			} 
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Option test used by the Options phase, with the same expression check as TryGoal.
		/// </summary>
		public Flowable TryExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
						
				return MatchType((Compound) exp,cframe,env,globals);
			
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// An option form is a non-empty list whose head AMHelper.isType reports as the
		/// FileOptionFunctor type in this environment; its tail is accepted by ConjoinAfterType
		/// without checks.
		/// </summary>
		public Flowable MatchType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool wfeTest = (exp == Compound.nil);
			if (!wfeTest) {
				wfeTest = AMHelper.isType(SymbolCatalog.FileOptionFunctorSymbol,exp.car,env,globals);
				if (!wfeTest) { return KStream.theEmptyStream; }
				exp = exp.cdr;
			} else { return KStream.theEmptyStream; }
			return ConjoinAfterType(exp,exp,cframe,env,globals);
		}
		
		public Flowable ConjoinAfterType(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable retval = null; Frame haux = cframe;
			for (; exp != Compound.nil; ) {
				retval = PassFrame(exp.car,haux,env,globals);
				if (!(retval == KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (retval.isSingletonStream()) {
						haux = (Frame) retval.getHead();
					} else {
						return retval.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
					}
				} else { return RequireEndOfTypes(exp,cframe,env,globals); }
			}
			return RequireEndOfTypes(exp,cframe,env,globals);
		}
		
		public Flowable PassFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable RequireEndOfTypes(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) { 
				return cframe;
			} 
			return KStream.theEmptyStream;
			
		}

		/// <summary>
		/// Body of clause 2. It first stores back into ActivexImports the result of SegmentSort
		/// applied to ActivexImports and StringCiLessEqual, forcing all solutions before storing.
		/// It then applies Unit to Options, the GenWfcImports result and Elements, combined in that
		/// order.
		/// </summary>
		public Flowable ApplyRuleSet(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.ActivexImportsSymbol,( 		env.lookupVariable(SymbolCatalog.SegmentSortSymbol)) 		.apply(env.lookupVariable(SymbolCatalog.ActivexImportsSymbol).crossCons(		env.lookupVariable(SymbolCatalog.StringCiLessEqualSymbol).crossCons( 		Compound.nil 		) 		) 		,null,globals 		) 		).forceAllSolutions();
			// The argument list for GenWfcImports, a single element that is nil, is built once and
			// cached in UpgradeSymbolTable.CompoundSlotOne by ??=, so later calls reuse the same
			// object.
			return  		env.lookupVariable(SymbolCatalog.UnitSymbol).apply( 		env.lookupVariable(SymbolCatalog.OptionsSymbol).crossAppend( 			env.lookupVariable(SymbolCatalog.GenWfcImportsSymbol).apply(UpgradeSymbolTable.CompoundSlotOne 			?? (UpgradeSymbolTable.CompoundSlotOne = 				new Compound( 				Compound.nil 				,Compound.nil 				) 				) 			,null,globals 			).crossAppend( 			env.lookupVariable(SymbolCatalog.ElementsSymbol).crossAppend( 			Compound.nil 			) 			) 		) 		,null,globals 		);
		}
		
		/// <summary>
		/// Clause 1 needs exactly one argument: an empty list or a list with a second element
		/// fails.
		/// </summary>
		public Flowable EvaluateSingle(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return EvaluateSegmentAtom(exp.car,cframe,env,globals);
			} else { return KStream.theEmptyStream; }
		}
		
		public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom) { 
				return EvaluateCompound(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			} 
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty segment value fails. Otherwise Str is bound first, and flatmap with label 0
		/// passes each frame to BindAll with the list after the string. With the segment value
		/// ("ab" x y), Str holds the characters of "ab" and Rest holds (x y).
		/// </summary>
		public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return EvaluateStringAtom(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr,env,globals));
			} else { return KStream.theEmptyStream; }
		}
		
		public Flowable BindAll(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Rest covers the whole list from exp to its end, because the segment's end is nil.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, new SegmentAtom(exp,Compound.nil)));
			
		}
		
		/// <summary>
		/// A first element that is not a StringAtom fails clause 1.
		/// </summary>
		public Flowable EvaluateStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom) { 
				return BindChars(((StringAtom) exp).toCharList(),cframe,env,globals);
			} 
			return KStream.theEmptyStream;
		}
		
		public Flowable BindChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindStringSegment(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindStringSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.StrSymbol, new SegmentAtom(exp,Compound.nil)));
			
		}

		/// <summary>
		/// Body of clause 1: SegmentReverse is applied to Str and String to that result,
		/// ReverseStrings is applied to Rest, and Segment receives the String result followed by
		/// the ReverseStrings result.
		/// </summary>
		public Flowable BuildQueryList(Environment env, Globals globals)
		{
			return 		env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentReverseSymbol).apply(env.lookupVariable(SymbolCatalog.StrSymbol).crossCons(		Compound.nil 		) 		,null,globals 		) 		.crossAppend( 		Compound.nil 		) 		,null,globals 		).crossCons(		env.lookupVariable(SymbolCatalog.ReverseStringsSymbol).apply(env.lookupVariable(SymbolCatalog.RestSymbol).crossCons( 		Compound.nil 		) 		,null,globals 		) 		.crossAppend( 		Compound.nil 		) 		) 		,null,globals 		);
		}
		
		/// <summary>
		/// Clause 0 gives the empty frame only for exactly one argument that is an empty
		/// SegmentAtom; any other input fails.
		/// </summary>
		public Flowable CheckEmptySegment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty())		) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Body of clause 0: Segment is applied to the empty argument list.
		/// </summary>
		public Flowable ApplyEmpty(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil,null,globals); }

	}
}
