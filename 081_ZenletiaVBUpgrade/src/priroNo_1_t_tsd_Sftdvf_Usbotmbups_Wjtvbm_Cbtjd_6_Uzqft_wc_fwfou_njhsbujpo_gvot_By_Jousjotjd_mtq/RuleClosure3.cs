/*
 * A closure holding four rewrite rules, chosen by closureid, that the Kablok evaluator applies to
 * an argument list. Each rule matches the arguments by shape into a Frame of bindings or the empty
 * stream, adjoins the first frame to the captured environment, and builds a new expression from
 * operators looked up there. Rules 3 and 1 take a seven-field VbSubDecl, rewrite its Body or
 * HandlesName and wrap it in a ChangeRubyEventParamsToWfcEvents call; rule 2 turns a two-VbArg
 * segment into Def forms; rule 0 defines ColArgs. Stream continuations come back through call,
 * keyed by the label each GenericInternalFunction or GenericPromise is given.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	[System.Serializable]
	public class RuleClosure3 : ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply runs and is carried over by getcopy; apply and call handle
		/// only the values 0 to 3.
		/// </summary>
		public int closureid = 0;
	    /// <summary>
	    /// globals is not stored; only the id and, through the base constructor, env are kept.
	    /// </summary>
	    public RuleClosure3(int cid, Environment env, Globals globals) : base(env)
	    {
	    	this.closureid = cid;
	    }
	    
	    /// <summary>
	    /// Runs the rule chosen by closureid on args. exp says how the result is wanted:
	    /// CallXOperator asks for every solution as a stream, while anything else gets one
	    /// rewritten expression built from the first matching frame.
	    /// </summary>
	    public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;			
			Flowable rightArg = null;			
			switch(closureid)
			{
				case 3:
				{
				// Matches only a one-element args whose element is a VbSubDecl form with exactly
				// seven fields.
				rightArg = SolveSingle(args,env,globals);
				if (rightArg != KStream.theEmptyStream)
				{					
					// Without CallXOperator only the first matching frame is rewritten; with it,
					// every frame is rewritten through call label 3.
					if (exp != SymbolRegistry.CallXOperator)
					{
					result = BuildAppendRelation(env.adjoin((Frame)rightArg.getHead()),globals);	
					}
					else
					{
					result = rightArg.flatmap(new GenericInternalFunction(this,3,new object[] { globals }));					
					}					
				}
				break;
				}
				case 2:
				{
				// Needs exactly two args; once they match, the result is the same whatever exp is.
				rightArg = BindPairFields(args,env,globals);
				if (rightArg != KStream.theEmptyStream)
				{
					result = SolveBody(env.adjoin((Frame)rightArg.getHead()),globals);
				}
				break;
				}
				case 1:
				{
				// Same shape test as rule 3, but the rewrite changes HandlesName rather than Body.
				rightArg = SolveSevenFields(args,env,globals);
				if (rightArg != KStream.theEmptyStream)
				{					
					if (exp != SymbolRegistry.CallXOperator)
					{
					result = BuildReverseRelation(env.adjoin((Frame)rightArg.getHead()),globals);	
					}
					else
					{
					result = rightArg.flatmap(new GenericInternalFunction(this,1,new object[] { globals }));					
					}					
				}
				break;
				}
				case 0:
				{
				// Any one-element args matches, binding its element to Exp.
				rightArg = BindSingleVariable(args,env,globals);
				if (rightArg != KStream.theEmptyStream)
				{
					result = DefineRelation(env.adjoin((Frame)rightArg.getHead()),globals);
				}
				break;
				}

			}
			
			// No rule matched: a CallXOperator caller gets no solutions, a bare symbol comes back
			// unchanged, and any other expression raises OutOfTheLanguageException.
			if (rightArg == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperator)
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
		/// The copy keeps the rule id but captures the given environment; passing null globals
		/// loses nothing because the constructor never reads it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure3(this.closureid,env,null);
		}
		
		/// <summary>
		/// Continuation entry for the flatmap and interleave callbacks built in this class; label
		/// is the number given to GenericInternalFunction or GenericPromise, and state holds the
		/// values captured there, in the same order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 3:
				// Each solution frame from apply's flatmap is adjoined to the captured env, and
				// the result is also stored in the shared static InternalFunction.addjoinresult
				// before the rewrite is built.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildAppendRelation(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
				case 2:
				// Continuation of MatchSegmentItems: arg is the frame from the first segment item,
				// and state[0] is the rest of the items, which must be exactly one more VbArg.
				result = MatchFunctorTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 1:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildReverseRelation(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
				case 0:
				// Backtracking step of ConsumeSegment: retries one element further along, starting
				// from the frame saved before Componentname was bound, so each later marker gives
				// another solution.
				result = ConsumeSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			}
			return result;
		}
		
		//Abstraction
		public Flowable SolveSingle(Compound exp,Environment env,Globals globals)	
		{

			// The test below holds only for a list of exactly one element; empty or longer args
			// give the empty stream.
			Frame frame = PairFrame.nil;

			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
			return MatchHead(exp.car,frame,env,globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		//Match
		public Flowable MatchHead(Sexp exp, Frame cframe,Environment env,Globals globals)
		{
			// A non-null result is a compound whose cdr holds the fields after the VbSubDecl head.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolRegistry.VbSubDecl)) != null)
			{
			return BindSevenFields(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the seven fields by position as Modifiers, Type, MethodName, Args, Imps, Body,
		/// HandlesName, and returns the extended frame itself as the one solution; any other length
		/// fails. Both rewrite methods rebuild the VbSubDecl in this same order.
		/// </summary>
		public Flowable BindSevenFields(Compound exp, Frame cframe,Environment env,Globals globals)
		{
			if (exp.Length() == 7)
			{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Type,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Args,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Body,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 3 rewrite: replaces Body first, then returns Seq over two items, the LogAndGetEwi
		/// call on LogmMmaskValidationErrorParams and a ChangeRubyEventParamsToWfcEvents call on a
		/// Segment of two new VbArg nodes and the rebuilt VbSubDecl.
		/// </summary>
		public Flowable BuildAppendRelation(Environment env,Globals globals)
		{
			// Body becomes Seq over the RubyEventMaskedBoxValidationErrorParameterCorrection call
			// on (ListItemC, Args) followed by the old Body's items. forceAllSolutions makes the
			// assignment happen now, so the VbSubDecl built below reads the new Body.
			env.setVariable(SymbolRegistry.Body,env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventMaskedBoxValidationErrorParameterCorrection).apply(((Sexp)SymbolAtomTable.ListItemC).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons((Flowable)Compound.nil)),null,globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend((Flowable)Compound.nil)),null,globals)).forceAllSolutions();
		
			Flowable seq = env.lookupVariable(SymbolRegistry.Seq);
			Flowable loggedEwi = env.lookupVariable(SymbolRegistry.LogAndGetEwi).apply(env.lookupVariable(SymbolRegistry.LogmMmaskValidationErrorParams).crossCons((Flowable)Compound.nil),null,globals);
			Flowable changeParams = env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents);
			Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
			Flowable firstVbArg = env.lookupVariable(SymbolRegistry.VbArg);
			BooleanAtom firstFlag = Globals.FALSE;
			Flowable firstConstructor = env.lookupVariable(SymbolRegistry.Constructor);
			Compound firstList;
			// The one-element list is built on first use and cached in a static SymbolAtomTable
			// field, so later calls reuse the same Compound.
			if (SymbolAtomTable.CachedListA != null) firstList = SymbolAtomTable.CachedListA; else {
				firstList = new Compound((Sexp)SymbolAtomTable.ListItemA,(Compound)Compound.nil);
				SymbolAtomTable.CachedListA = firstList;
			}
			// First new node: VbArg(FALSE, Constructor(ListItemA), NilOperand).
			Flowable firstArg = firstVbArg.apply(((Sexp)firstFlag).crossCons(firstConstructor.apply(firstList,null,globals).crossCons(((Sexp)SymbolAtomTable.NilOperand).crossCons((Flowable)Compound.nil))),null,globals);
			Flowable secondVbArg = env.lookupVariable(SymbolRegistry.VbArg);
			BooleanAtom secondFlag = Globals.FALSE;
			Flowable secondConstructor = env.lookupVariable(SymbolRegistry.Constructor);
			Compound secondList;
			if (SymbolAtomTable.CachedValidationList != null) secondList = SymbolAtomTable.CachedValidationList; else {
				secondList = new Compound((Sexp)SymbolAtomTable.ValidationListItem,(Compound)Compound.nil);
				SymbolAtomTable.CachedValidationList = secondList;
			}
			// The second node is VbArg(FALSE, Constructor(ValidationListItem), ListItemC).
			return seq.apply(loggedEwi.crossCons(changeParams.apply(segment.apply(firstArg.crossCons(secondVbArg.apply(((Sexp)secondFlag).crossCons(secondConstructor.apply(secondList,null,globals).crossCons(((Sexp)SymbolAtomTable.ListItemC).crossCons((Flowable)Compound.nil))),null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons((Flowable)Compound.nil))))))),null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// Rule 2 match: the first arg is bound to EventParamName and the second to Args; any other
		/// length gives the empty stream.
		/// </summary>
		public Flowable BindPairFields(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
			frame = frame.addBinding(new Binding(SymbolRegistry.EventParamName, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolRegistry.Args, (Flowable)exp.car));
			exp = exp.cdr;
			return frame;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		public Flowable SolveBody(Environment env,Globals globals)
		{
			return ProcessSegment(env,globals);
		}
		
		/// <summary>
		/// Expects Args to hold a segment of exactly two VbArg nodes. On a match it returns a
		/// Segment of two Defs: InvalidTextVariable, taken from the first node, defined as a new
		/// Object, and StartPositionVariable, taken from the second node, defined as an Integer set
		/// to Dot(Id(EventParamName), Id(IdListItem)). Otherwise it returns an empty Segment call.
		/// </summary>
		public Flowable ProcessSegment(Environment env,Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.Args).getHead();
			Flowable flowable = null;
			Frame cframe = PairFrame.nil;
			if ((flowable = MatchSegment(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
			// Only the first matching frame is used.
			env = env.adjoin((Frame)flowable.getHead());
			Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
			Flowable invalidTextDef = env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.InvalidTextVariable).crossCons(env.lookupVariable(SymbolRegistry.Object).apply((Compound)Compound.nil,null,globals).crossCons((Flowable)Compound.nil)),null,globals);
			Flowable def = env.lookupVariable(SymbolRegistry.Def);
			Flowable startPosition = env.lookupVariable(SymbolRegistry.StartPositionVariable);
			Flowable integer = env.lookupVariable(SymbolRegistry.Integer).apply((Compound)Compound.nil,null,globals);
			Flowable dot = env.lookupVariable(SymbolRegistry.DotKeyword);
			Flowable paramId = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons((Flowable)Compound.nil),null,globals);
			Flowable id = env.lookupVariable(SymbolRegistry.IdKeyword);
			Compound idList;
			if (SymbolAtomTable.CachedIdList != null) idList = SymbolAtomTable.CachedIdList; else {
				idList = new Compound((Sexp)SymbolAtomTable.IdListItem,(Compound)Compound.nil);
				SymbolAtomTable.CachedIdList = idList;
			}
			return segment.apply(invalidTextDef.crossCons(def.apply(startPosition.crossCons(integer.crossCons(dot.apply(paramId.crossCons(id.apply(idList,null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil))),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
			}
			else
			{
			flowable = PairFrame.nil;
			env = env.adjoin((Frame)flowable.getHead());
			return env.lookupVariable(SymbolRegistry.Segment).apply((Compound)Compound.nil,null,globals);
			}	
		}
		
		/// <summary>
		/// Only a SegmentAtom matches; its items are then matched as a list.
		/// </summary>
		public Flowable MatchSegment(Sexp exp, Frame cframe,Environment env,Globals globals)
		{
			if (exp is SegmentAtom)
			{
			return MatchSegmentItems(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first item must be a VbArg with three fields, and for each frame that gives, call
		/// label 2 matches the rest against exactly one more VbArg. Example: two VbArg nodes give
		/// one frame binding F1, Type1, InvalidTextVariable, F2, Type2 and StartPositionVariable;
		/// an empty segment, one node or three nodes give none.
		/// </summary>
		public Flowable MatchSegmentItems(Compound exp, Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
			Flowable flowable = MatchFunctorHead(exp.car,cframe,env,globals);
			return flowable.flatmap(new GenericInternalFunction(this,2,new object[] { exp.cdr, env, globals }));
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFunctorTail(Compound exp, Frame cframe,Environment env,Globals globals)
		{
			// Succeeds only when exactly one item remains.
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
			return MatchFunctorItem(exp.car,cframe,env,globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		//Match
		public Flowable MatchFunctorItem(Sexp exp, Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolRegistry.VbArg)) != null)
			{
			return BindThreeFields(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the second node's fields as F2, Type2 and StartPositionVariable, names distinct
		/// from BindThreeFieldsList's so both nodes share one frame.
		/// </summary>
		public Flowable BindThreeFields(Compound exp, Frame cframe,Environment env,Globals globals)
		{
			if (exp.Length() == 3)
			{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.F2, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Type2, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.StartPositionVariable, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		//Match
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolRegistry.VbArg)) != null)
			{
			return BindThreeFieldsList(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first node's three fields as F1, Type1 and InvalidTextVariable.
		/// </summary>
		public Flowable BindThreeFieldsList(Compound exp, Frame cframe,Environment env,Globals globals)
		{
			if (exp.Length() == 3)
			{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.InvalidTextVariable, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		//Abstraction
		public Flowable SolveSevenFields(Compound exp,Environment env,Globals globals)	
		{
			// Rule 1 shape test, the same as SolveSingle: one-element args holding a seven-field
			// VbSubDecl.
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
			return MatchSevenHead(exp.car,frame,env,globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		//Match
		public Flowable MatchSevenHead(Sexp exp, Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolRegistry.VbSubDecl)) != null)
			{
			return BindSevenFieldsList(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same binding order as BindSevenFields, which BuildReverseRelation depends on when it
		/// rebuilds the VbSubDecl.
		/// </summary>
		public Flowable BindSevenFieldsList(Compound exp, Frame cframe,Environment env,Globals globals)
		{
			if (exp.Length() == 7)
			{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Type,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Args,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Body,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 1 rewrite: replaces HandlesName through ResolveSegment, forced so the VbSubDecl
		/// below reads the new value, then returns Seq over one ChangeRubyEventParamsToWfcEvents
		/// call. Unlike BuildAppendRelation there is no logging item and the second node uses
		/// ListItemB.
		/// </summary>
		public Flowable BuildReverseRelation(Environment env,Globals globals)
		{
			env.setVariable(SymbolRegistry.HandlesName,ResolveSegment(env,globals)).forceAllSolutions();

			Flowable seq = env.lookupVariable(SymbolRegistry.Seq);
			Flowable changeParams = env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents);
			Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
			Flowable firstVbArg = env.lookupVariable(SymbolRegistry.VbArg);
			BooleanAtom firstFlag = Globals.FALSE;
			Flowable firstConstructor = env.lookupVariable(SymbolRegistry.Constructor);
			Compound firstList;
			if (SymbolAtomTable.CachedListA != null) firstList = SymbolAtomTable.CachedListA; else {
				firstList = new Compound((Sexp)SymbolAtomTable.ListItemA,(Compound)Compound.nil);
				SymbolAtomTable.CachedListA = firstList;
			}
			Flowable firstArg = firstVbArg.apply(((Sexp)firstFlag).crossCons(firstConstructor.apply(firstList,null,globals).crossCons(((Sexp)SymbolAtomTable.NilOperand).crossCons((Flowable)Compound.nil))),null,globals);
			Flowable secondVbArg = env.lookupVariable(SymbolRegistry.VbArg);
			BooleanAtom secondFlag = Globals.FALSE;
			Flowable secondConstructor = env.lookupVariable(SymbolRegistry.Constructor);
			Compound secondList;
			if (SymbolAtomTable.CachedListB != null) secondList = SymbolAtomTable.CachedListB; else {
				secondList = new Compound((Sexp)SymbolAtomTable.ListItemB,(Compound)Compound.nil);
				SymbolAtomTable.CachedListB = secondList;
			}
			return seq.apply(changeParams.apply(segment.apply(firstArg.crossCons(secondVbArg.apply(((Sexp)secondFlag).crossCons(secondConstructor.apply(secondList,null,globals).crossCons(((Sexp)SymbolAtomTable.ListItemC).crossCons((Flowable)Compound.nil))),null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons((Flowable)Compound.nil))))))),null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil),null,globals);
		}
		
		/// <summary>
		/// When HandlesName is a HandlesKeyword form around one string containing SegmentMarker,
		/// the result is a new HandlesKeyword over StringAppend of StringName(characters before the
		/// marker) and HandlesSuffix. Otherwise HandlesName is returned as it was.
		/// </summary>
		public Flowable ResolveSegment(Environment env,Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.HandlesName).getHead();
			Flowable flowable = null;
			Frame cframe = PairFrame.nil;
			if ((flowable = MatchResolvedHead(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
			// Only the first solution is taken, which is the split at the leftmost marker, since
			// ConsumeSegment scans from the left.
			env = env.adjoin((Frame)flowable.getHead());
			return env.lookupVariable(SymbolRegistry.HandlesKeyword).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.StringName).apply(env.lookupVariable(SymbolRegistry.Componentname).crossAppend((Flowable)Compound.nil),null,globals).crossCons(((Sexp)SymbolAtomTable.HandlesSuffix).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil),null,globals);
			}
			else
			{
			flowable = PairFrame.nil;
			env = env.adjoin((Frame)flowable.getHead());
			return env.lookupVariable(SymbolRegistry.HandlesName);
			}
		}
		
		//Match
		public Flowable MatchResolvedHead(Sexp exp, Frame cframe,Environment env,Globals globals)
		{
			// Needs a HandlesKeyword form with exactly one argument, and MatchStringChars then
			// requires it to be a StringAtom.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolRegistry.HandlesKeyword)) != null)
			{
			return MatchResolvedItem(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchResolvedItem(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
			return MatchStringChars(exp.car,cframe,env,globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchStringChars(Sexp exp, Frame cframe,Environment env,Globals globals)
		{
			if (exp is StringAtom)
			{
			return MatchCharList(((StringAtom)exp).toCharList(),cframe,env,globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The whole character list is both where Componentname starts and the first position
		/// tried.
		/// </summary>
		public Flowable MatchCharList(Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return ConsumeSegment(iseg,iseg,cframe,env,globals);
		}	
		
		/// <summary>
		/// Scans left to right for SegmentMarker, binding Componentname to the part before it and
		/// Eventname to the part after it. Example: for characters a b M c with M the marker, the
		/// scan stops at M with Componentname = a b and Eventname = c; the retry from c finds no
		/// further marker. With no marker at all the result is empty.
		/// </summary>
		public Flowable ConsumeSegment(Compound exp, Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Kept without the Componentname binding, so a retry can bind it afresh.
			Frame frame = cframe;
			Flowable flowable = null;
			SegmentAtom node = new SegmentAtom(iseg, exp);
			// node is shared with this binding, so each setEnd below also moves the end of the
			// bound Componentname.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Componentname, (Flowable)node));
			while (exp != Compound.nil)
			{
				if ((flowable = SkipLeadingMarker(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
				// Returns the first split at once and leaves the search for later markers to call
				// label 0.
				return flowable.interleave(new GenericPromise(this,0,new object[] { exp, iseg, frame, env, globals }));
				}
			
				exp = exp.cdr;
				node.setEnd(exp);
			}
			// exp is nil here, so this always yields the empty stream.
			return SkipLeadingMarker(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Matches only a non-empty exp whose first element equals SegmentMarker; the marker is
		/// dropped before the remainder is bound.
		/// </summary>
		public Flowable SkipLeadingMarker(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp == Compound.nil || !exp.car.equalp((Sexp)SymbolAtomTable.SegmentMarker)) == false)
			{
			exp = exp.cdr;
			}
			else
			{
			return KStream.theEmptyStream;
			}
			return BindRemainder(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds Eventname to a segment running from exp to the end of the list; iseg is not read.
		/// </summary>
		public Flowable BindRemainder(Compound exp, Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Eventname, (Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
		}
		
		public Flowable BindSingleVariable(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
			frame = frame.addBinding(new Binding(SymbolRegistry.Exp, (Flowable)exp.car));
			return frame;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Defines ColArgs in the captured environment as New(Constructor(ColArgsListItem),
		/// Param()), forcing it, then returns ChangeCalleventparams applied to Exp and ColArgs.
		/// </summary>
		public Flowable DefineRelation(Environment env,Globals globals)
		{
			Environment environment = env;
			SymbolAtom colArgs = SymbolRegistry.ColArgs;
			Flowable newKeyword = env.lookupVariable(SymbolRegistry.NewKeyword);
			Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor);
			Compound colArgsList;
			if (SymbolAtomTable.CachedColArgsList != null) colArgsList = SymbolAtomTable.CachedColArgsList; else {
				colArgsList = new Compound((Sexp)SymbolAtomTable.ColArgsListItem,(Compound)Compound.nil);
				SymbolAtomTable.CachedColArgsList = colArgsList;
			}
			((Sexp)environment.defineVariable(colArgs,newKeyword.apply(constructor.apply(colArgsList,null,globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Compound)Compound.nil,null,globals).crossCons((Flowable)Compound.nil)),null,globals))).forceAllSolutions();
			// ColArgs is read back only after the forced definition above, so this call receives
			// the new value.
			return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.ColArgs).crossCons((Flowable)Compound.nil)),null,globals);
		}
	}
}
