/*
 * Implements a closure whose integer id picks one of five bodies. apply first binds the argument
 * list to a fixed set of symbols in a new frame, and only when the count matches does it run the
 * body in the captured environment extended with that frame. Bodies 4 and 2 then take a list
 * stored in one argument as a SegmentAtom, try fixed-length patterns in order, and evaluate a call
 * expression for the first pattern that binds. Body 2 also defines a variable holding a fresh id-3
 * closure over its own environment, so a later call with no arguments reaches its six bindings
 * through AssertAndCheck. Bodies 0 and 1 evaluate nested applications built from one or two
 * arguments, with every function looked up in the environment and every argument list built with
 * crossCons.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {	using System;	using Zenletia.Kablok.Runtime.evaluator.environments;	using Zenletia.Kablok.Runtime.evaluator.streams;	using Zenletia.Kablok.Runtime.evaluator;	using CS=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;	using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// The environment given to the constructor goes to the ClosureAtom base, and every body reads
	/// its variables through env. A copy made by getcopy therefore runs the same body against
	/// whichever environment it was given.
	/// </summary>
	[Serializable]public class RuleClosure3:ClosureAtom
	{
		/// <summary>
		/// Succeeds only for exactly three arguments, binding them in order to m49676, m52286 and
		/// z151267 in a frame grown from PairFrame.nil. For (a b c), m49676=a, m52286=b and
		/// z151267=c. Any other count returns theEmptyStream, which apply treats as an arity
		/// mismatch.
		/// </summary>
		public Flowable BindThreeItems(Compound exp,Environment env,Globals globals){
			Frame firstframe = PairFrame.nil;
			if(exp.Length()==3){
				firstframe = firstframe.addBinding(new Binding(SymbolCatalog.m49676,(Flowable)exp.car));
				exp = exp.cdr;
				firstframe = firstframe.addBinding(new Binding(SymbolCatalog.m52286,(Flowable)exp.car));
				exp = exp.cdr;
				firstframe = firstframe.addBinding(new Binding(SymbolCatalog.z151267,(Flowable)exp.car));
				exp = exp.cdr;
				return (Flowable)firstframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of id 4; env already holds the three argument bindings made by BindThreeItems.
		/// </summary>
		public Flowable EvaluateRule(Environment env,Globals globals){
			return (SolveAlternatives(env,globals));
		}
		/// <summary>
		/// Reads the third argument and tries patterns for exactly five, four, three, two and one
		/// segment items. The lengths exclude each other, so at most one alternative binds and the
		/// order only sets which is tested first. An empty segment, one longer than five, or a
		/// value that is not a SegmentAtom matches none and reaches the throw.
		/// </summary>
		public Flowable SolveAlternatives(Environment env,Globals globals){
			Sexp _Exp;
			Flowable _Res;
			// getHead takes the first value of the variable's stream, and the patterns below need
			// that value to be a SegmentAtom.
			_Exp = env.lookupVariable(SymbolCatalog.z151267).getHead();
			if((_Res=MatchQuintSegment(_Exp,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				// Adjoining the match frame brings the item bindings into scope for the lookups
				// below, while the argument bindings are still read from env.
				env = env.adjoin((Frame)_Res.getHead());
				// Calls z152261 with a six-element list. The first element is z149927 applied to
				// m49928 of the first argument and to m49916 of a cached one-keyword compound. The
				// rest are m49928 of the second argument and of the segment items in positions two
				// to five. The ?? assignment builds that keyword compound once, stores it in
				// Keywords.z152297, and reuses it on later calls and in the other branches.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(CS.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152297 ?? (Keywords.z152297 = new Compound((Sexp)Keywords.m52296,CS.nil)),null,globals).crossCons(CS.nil)),null,globals).crossCons(
					(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(CS.nil),null,globals)).crossCons(
						(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(CS.nil),null,globals)).crossCons(
							(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152255).crossCons(CS.nil),null,globals)).crossCons(
								(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons(CS.nil),null,globals)).crossCons(
									(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152871).crossCons(CS.nil),null,globals)).crossCons(
										CS.nil
									)
								)
							)
						)
					)
				),null,globals);
			}
			else if((_Res=MatchQuadSegment(_Exp,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)_Res.getHead());
				// Same shape as the five-item branch but ending after the fourth segment item
				// (m52870), so z152261 receives five elements.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(CS.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152297 ?? (Keywords.z152297 = new Compound((Sexp)Keywords.m52296,CS.nil)),null,globals).crossCons(CS.nil)),null,globals).crossCons((env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(CS.nil),null,globals)).crossCons((env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(CS.nil),null,globals)).crossCons((env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152255).crossCons(CS.nil),null,globals)).crossCons((env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons(CS.nil),null,globals)).crossCons(CS.nil))))),null,globals);
			}
			else if((_Res=MatchTripleSegment(_Exp,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)_Res.getHead());
				// Three items: the list stops after z152255, giving four elements.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(CS.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152297 ?? (Keywords.z152297 = new Compound((Sexp)Keywords.m52296,CS.nil)),null,globals).crossCons(CS.nil)),null,globals).crossCons((env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(CS.nil),null,globals)).crossCons((env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(CS.nil),null,globals)).crossCons((env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152255).crossCons(CS.nil),null,globals)).crossCons(CS.nil)))),null,globals);
			}
			else if((_Res=MatchPairSegment(_Exp,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env = env.adjoin((Frame)_Res.getHead());
				// Two items: after m52276 the last element is m49928 of z152087, which this match
				// does not bind, so it resolves from the enclosing environment.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(CS.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152297 ?? (Keywords.z152297 = new Compound((Sexp)Keywords.m52296,CS.nil)),null,globals).crossCons(CS.nil)),null,globals).crossCons((env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(CS.nil),null,globals)).crossCons((env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(CS.nil),null,globals)).crossCons((env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152087).crossCons(CS.nil),null,globals)).crossCons(CS.nil)))),null,globals);
			}
			else if((_Res=MatchLoneSegment(_Exp,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env = env.adjoin((Frame)_Res.getHead());
				// One item: only the two arguments and z152087 reach z152261, so the list has
				// three elements.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(CS.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152297 ?? (Keywords.z152297 = new Compound((Sexp)Keywords.m52296,CS.nil)),null,globals).crossCons(CS.nil)),null,globals).crossCons((env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(CS.nil),null,globals)).crossCons((env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152087).crossCons(CS.nil),null,globals)).crossCons(CS.nil))),null,globals);
			}
			else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);
		}
		
		/// <summary>
		/// Each Match*Segment method uses the same gate. expr must be a SegmentAtom, its
		/// segmentValue list goes to the matching Bind method, and theEmptyStream from either step
		/// means no match. On success the extended frame is returned as the Flowable.
		/// </summary>
		public Flowable MatchLoneSegment(Sexp expr,Frame cframe,Environment env,Globals globals){
			Flowable newframe;
			if(expr is SegmentAtom){
				if((newframe=BindLoneElement(((SegmentAtom)expr).segmentValue(),cframe,env,globals))!=KStream.theEmptyStream)
					cframe=(Frame)newframe;
				else
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable BindLoneElement(Compound exp,Frame cframe,Environment env,Globals globals){
			// True only for a one-element list: (a) passes because it is non-nil with a nil cdr,
			// while () and (a b) both fail.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811,(Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchPairSegment(Sexp expr,Frame cframe,Environment env,Globals globals){
			Flowable newframe;
			if(expr is SegmentAtom){
				if((newframe=BindPairItems(((SegmentAtom)expr).segmentValue(),cframe,env,globals))!=KStream.theEmptyStream)
					cframe=(Frame)newframe;
				else
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Exactly two items: the first is bound to z152811 and the second to m52276. Each
		/// addBinding result is assigned back, so the returned frame holds both bindings.
		/// </summary>
		public Flowable BindPairItems(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp.Length()==2){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchTripleSegment(Sexp expr,Frame cframe,Environment env,Globals globals){
			Flowable newframe;
			if(expr is SegmentAtom){
				if((newframe=BindTripleItems(((SegmentAtom)expr).segmentValue(),cframe,env,globals))!=KStream.theEmptyStream)
					cframe=(Frame)newframe;
				else
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// For (x y z): z152811=x, m52276=y and z152255=z. Any other length gives theEmptyStream.
		/// </summary>
		public Flowable BindTripleItems(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp.Length()==3){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchQuadSegment(Sexp expr,Frame cframe,Environment env,Globals globals){
			Flowable newframe;
			if(expr is SegmentAtom){
				if((newframe=BindQuadItems(((SegmentAtom)expr).segmentValue(),cframe,env,globals))!=KStream.theEmptyStream)
					cframe=(Frame)newframe;
				else
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Extends the triple bindings with the fourth item in m52870.
		/// </summary>
		public Flowable BindQuadItems(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp.Length()==4){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52870,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchQuintSegment(Sexp expr,Frame cframe,Environment env,Globals globals){
			Flowable newframe;
			if(expr is SegmentAtom){
				if((newframe=BindQuintItems(((SegmentAtom)expr).segmentValue(),cframe,env,globals))!=KStream.theEmptyStream)
					cframe=(Frame)newframe;
				else
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Adds z152871 for a fifth item. The position symbols are shared by all these Bind
		/// methods, so the same name means the same position in every branch of SolveAlternatives.
		/// </summary>
		public Flowable BindQuintItems(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp.Length()==5){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52870,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152871,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Arity check for id 2: exactly six arguments, bound in order to z152795, m52286, m52810,
		/// z152803, m52800 and z152849. m52286 is also the second-argument name in BindThreeItems,
		/// but the two frames are built separately.
		/// </summary>
		public Flowable BindSixItems(Compound exp,Environment env,Globals globals){
			Frame firstframe = PairFrame.nil;
			if(exp.Length()==6){
				firstframe = firstframe.addBinding(new Binding(SymbolCatalog.z152795,(Flowable)exp.car));
				exp = exp.cdr;
				firstframe = firstframe.addBinding(new Binding(SymbolCatalog.m52286,(Flowable)exp.car));
				exp = exp.cdr;
				firstframe = firstframe.addBinding(new Binding(SymbolCatalog.m52810,(Flowable)exp.car));
				exp = exp.cdr;
				firstframe = firstframe.addBinding(new Binding(SymbolCatalog.z152803,(Flowable)exp.car));
				exp = exp.cdr;
				firstframe = firstframe.addBinding(new Binding(SymbolCatalog.m52800,(Flowable)exp.car));
				exp = exp.cdr;
				firstframe = firstframe.addBinding(new Binding(SymbolCatalog.z152849,(Flowable)exp.car));
				exp = exp.cdr;
				return (Flowable)firstframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines z152843 as a new id-3 closure over this env, which at this point holds the six
		/// argument bindings. AssertAndCheck later reads z152795, m52286 and z152849 through that
		/// captured env. forceAllSolutions drives the returned value fully before RunQuery looks
		/// z152843 up.
		/// </summary>
		public Flowable InstallAndRun(Environment env,Globals globals){
			((Sexp)env.defineVariable(SymbolCatalog.z152843,new RuleClosure3(3,env,globals))).forceAllSolutions();
			return (RunQuery(env,globals));
		}
		/// <summary>
		/// Destructures the third argument, m52810. Order matters here: MatchSegmentItems accepts
		/// any non-empty segment, so it is tried last, after the separate bodies for exactly one
		/// and exactly two items. For (a b c), the first two fail and the third binds z152811=a and
		/// SegmentKey to a segment of (b c). An empty segment or a non-segment value throws.
		/// </summary>
		public Flowable RunQuery(Environment env,Globals globals){
			Sexp _Exp;
			Flowable _Res;
			// Only the last alternative is passed this variable; it equals PairFrame.nil, the
			// literal the other alternatives receive.
			Frame cframe=PairFrame.nil;
			_Exp = env.lookupVariable(SymbolCatalog.m52810).getHead();
			if((_Res=MatchLoneItemSegment(_Exp,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env = env.adjoin((Frame)_Res.getHead());
				// Passes z152261 a list of three elements: z152791 applied to four of the six
				// arguments; the result of calling z152843 with no arguments, which runs
				// AssertAndCheck; and m49928 of z152087.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z152791).apply(env.lookupVariable(SymbolCatalog.z152795).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z152803).crossCons(env.lookupVariable(SymbolCatalog.m52800).crossCons(CS.nil)))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z152843).apply(CS.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152087).crossCons(CS.nil),null,globals).crossCons(CS.nil))),null,globals);
			}
			else if((_Res=MatchSecondPairSegment(_Exp,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env = env.adjoin((Frame)_Res.getHead());
				// Like the one-item case, with z152781 applied to the second item m52276 inserted
				// before the m49928 element.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z152791).apply(env.lookupVariable(SymbolCatalog.z152795).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z152803).crossCons(env.lookupVariable(SymbolCatalog.m52800).crossCons(CS.nil)))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z152843).apply(CS.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.z152781).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(CS.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152087).crossCons(CS.nil),null,globals).crossCons(CS.nil)))),null,globals);
			}
			else if((_Res=MatchSegmentItems(_Exp,cframe,env,globals))!=KStream.theEmptyStream){
				env = env.adjoin((Frame)_Res.getHead());
				// Here m49928 is applied to the remaining-items segment and its result is joined
				// through crossAppend with CS.nil, where the other branches use crossCons.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z152791).apply(env.lookupVariable(SymbolCatalog.z152795).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z152803).crossCons(env.lookupVariable(SymbolCatalog.m52800).crossCons(CS.nil)))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z152843).apply(CS.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.SegmentKey).crossCons(CS.nil),null,globals).crossAppend(CS.nil))),null,globals);
			}
			else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);
		}
		/// <summary>
		/// Entry for the open-ended pattern; unlike the fixed-length gates, it returns whatever
		/// MatchItemsThenSegment returns.
		/// </summary>
		public Flowable MatchSegmentItems(Sexp exp,Frame cframe,Environment env,Globals globals){
			if(exp is SegmentAtom){
				return MatchItemsThenSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one item: the head goes to z152811 and the rest, possibly empty, is
		/// handed on. An empty list () returns theEmptyStream.
		/// </summary>
		public Flowable MatchItemsThenSegment(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRemainingSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Wraps the remaining list in a new SegmentAtom with Compound.nil as its second argument
		/// and binds it to SegmentKey, so RunQuery reads the tail as one segment value. This step
		/// never fails.
		/// </summary>
		public Flowable BindRemainingSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentKey,(Flowable)(new SegmentAtom(exp,Compound.nil))));
			return cframe;
		}
		public Flowable MatchSecondPairSegment(Sexp expr,Frame cframe,Environment env,Globals globals){
			Flowable newframe;
			if(expr is SegmentAtom){
				if((newframe=BindSecondPairItems(((SegmentAtom)expr).segmentValue(),cframe,env,globals))!=KStream.theEmptyStream)
					cframe=(Frame)newframe;
				else
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same two-item binding as BindPairItems, used by RunQuery's second alternative.
		/// </summary>
		public Flowable BindSecondPairItems(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp.Length()==2){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchLoneItemSegment(Sexp expr,Frame cframe,Environment env,Globals globals){
			Flowable newframe;
			if(expr is SegmentAtom){
				if((newframe=BindLoneItem(((SegmentAtom)expr).segmentValue(),cframe,env,globals))!=KStream.theEmptyStream)
					cframe=(Frame)newframe;
				else
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same one-element test as BindLoneElement. () and lists of two or more return
		/// theEmptyStream and are left to the later alternatives.
		/// </summary>
		public Flowable BindLoneItem(Compound exp,Frame cframe,Environment env,Globals globals){
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811,(Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of id 3, run with the env captured in InstallAndRun. It defines z152845 as z149927
		/// applied to two values: m49934 of a nested expression, and m49916 of the cached z152847
		/// keyword compound. The nested expression calls z152261 on z149927 of m49928(z152795) and
		/// a keyword compound, on z152781(m52286) and on Globals.TRUE, paired with Keywords.m52098.
		/// The definition is forced before the test below runs.
		/// </summary>
		public Flowable AssertAndCheck(Environment env,Globals globals){
			((Sexp)env.defineVariable(SymbolCatalog.z152845,env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49934).apply(env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152795).crossCons(CS.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152797 ?? (Keywords.z152797 = new Compound((Sexp)Keywords.m52796,CS.nil)),null,globals).crossCons(CS.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z152781).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(CS.nil),null,globals).crossCons(((Sexp)Globals.TRUE).crossCons(CS.nil))),null,globals).crossCons(((Sexp)Keywords.m52098).crossCons(CS.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152847 ?? (Keywords.z152847 = new Compound((Sexp)Keywords.m52846,CS.nil)),null,globals).crossCons(CS.nil)),null,globals))).forceAllSolutions();
			// The sixth argument z152849 picks the function. When its head is the Globals.FALSE
			// object, z152299 gets z152845 and Keywords.z152139. Any other value, not only TRUE,
			// sends the same two arguments to m52848.
			if(env.lookupVariable(SymbolCatalog.z152849).getHead()==Globals.FALSE)
				return env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z152845).crossCons(((Sexp)Keywords.z152139).crossCons(CS.nil)),null,globals);
			else
				return env.lookupVariable(SymbolCatalog.m52848).apply(env.lookupVariable(SymbolCatalog.z152845).crossCons(((Sexp)Keywords.z152139).crossCons(CS.nil)),null,globals);
		}
		/// <summary>
		/// Arity check for id 1: exactly two arguments, bound to m52834 and m52838.
		/// </summary>
		public Flowable BindTwoArgs(Compound exp,Environment env,Globals globals){
			Frame firstframe = PairFrame.nil;
			if(exp.Length()==2){
				firstframe = firstframe.addBinding(new Binding(SymbolCatalog.m52834,(Flowable)exp.car));
				exp = exp.cdr;
				firstframe = firstframe.addBinding(new Binding(SymbolCatalog.m52838,(Flowable)exp.car));
				exp = exp.cdr;
				return (Flowable)firstframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies z149699 to a two-element list, one element per argument. Each element is m52298
		/// of z152299 applied to two values: z149937 of (m49938 called with no arguments, z151857
		/// of the argument), and Keywords.z152139. m52834 feeds the first element and m52838 the
		/// second, and m49938 is called once for each.
		/// </summary>
		public Flowable BuildConjunctionQuery(Environment env,Globals globals){
			return env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply(CS.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.z151857).apply(env.lookupVariable(SymbolCatalog.m52834).crossCons(CS.nil),null,globals).crossCons(CS.nil)),null,globals).crossCons(((Sexp)Keywords.z152139).crossCons(CS.nil)),null,globals).crossCons(CS.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply(CS.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.z151857).apply(env.lookupVariable(SymbolCatalog.m52838).crossCons(CS.nil),null,globals).crossCons(CS.nil)),null,globals).crossCons(((Sexp)Keywords.z152139).crossCons(CS.nil)),null,globals).crossCons(CS.nil),null,globals).crossCons(CS.nil)),null,globals);
		}
		/// <summary>
		/// Exactly one argument, bound to m52834, the same name BindTwoArgs uses for its first
		/// argument, so BuildSimpleQuery can share the element shape.
		/// </summary>
		public Flowable BindOneArg(Compound exp,Environment env,Globals globals){
			Frame firstframe = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
				firstframe = firstframe.addBinding(new Binding(SymbolCatalog.m52834,(Flowable)exp.car));
				return (Flowable)firstframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same as BuildConjunctionQuery with only the m52834 element, so z149699 receives a
		/// one-element list.
		/// </summary>
		public Flowable BuildSimpleQuery(Environment env,Globals globals){
			return env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply(CS.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.z151857).apply(env.lookupVariable(SymbolCatalog.m52834).crossCons(CS.nil),null,globals).crossCons(CS.nil)),null,globals).crossCons(((Sexp)Keywords.z152139).crossCons(CS.nil)),null,globals).crossCons(CS.nil),null,globals).crossCons(CS.nil),null,globals);
		}
		/// <summary>
		/// The constructor does not read globals; env goes to the ClosureAtom base and cid picks
		/// the body in apply.
		/// </summary>
		public RuleClosure3(int cid,Environment env,Globals globals):base(env){
			closureid = cid;
		}
		/// <summary>
		/// The constructor sets this after the initializer runs, so 0 holds only until then. Ids 0
		/// to 4 have bodies; any other id matches no case in apply, which leaves nframe and cframe
		/// null and makes apply return null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Binds args for the body chosen by closureid and runs that body in env adjoined with the
		/// new frame, where env is the one captured at construction. theEmptyStream from binding
		/// marks an arity mismatch and sends control to the fallback below.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals){
			Flowable cframe = null;
			Flowable nframe = null;
			switch(closureid){
				case 3:
					// Id 3 accepts only an empty argument list; any argument makes the call a
					// mismatch.
					if(args == Compound.nil){
						nframe = PairFrame.nil;
						cframe = AssertAndCheck(env.adjoin((Frame)nframe.getHead()),globals);
					}else{
						nframe = KStream.theEmptyStream;
					}
					break;
				case 4:
					nframe = BindThreeItems(args,env,globals);
					if(nframe != KStream.theEmptyStream){
						cframe = EvaluateRule(env.adjoin((Frame) nframe.getHead()),globals);
					}
					break;
				case 2:
					nframe = BindSixItems(args,env,globals);
					if(nframe != KStream.theEmptyStream){
						cframe = InstallAndRun(env.adjoin((Frame) nframe.getHead()),globals);
					}
					break;
				case 1:
					nframe = BindTwoArgs(args,env,globals);
					if(nframe != KStream.theEmptyStream){
						cframe = BuildConjunctionQuery(env.adjoin((Frame) nframe.getHead()),globals);
					}
					break;
				case 0:
					nframe = BindOneArg(args,env,globals);
					if(nframe !=KStream.theEmptyStream){
						cframe = BuildSimpleQuery(env.adjoin((Frame) nframe.getHead()),globals);
					}
					break;
			}
			// On a mismatch the exp argument decides the result. EndMarker yields theEmptyStream,
			// any SymbolAtom is returned unchanged, and anything else throws with exp as the
			// payload.
			if(nframe == KStream.theEmptyStream){
				if(exp == SymbolCatalog.EndMarker){
					cframe = KStream.theEmptyStream;
				}else if(exp is SymbolAtom){
					cframe = exp;
				}else{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return cframe;
		}
		/// <summary>
		/// Makes a closure with the same id over the given env; passing null for globals has no
		/// effect because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new RuleClosure3(closureid,env,null);
		}
	}
}
