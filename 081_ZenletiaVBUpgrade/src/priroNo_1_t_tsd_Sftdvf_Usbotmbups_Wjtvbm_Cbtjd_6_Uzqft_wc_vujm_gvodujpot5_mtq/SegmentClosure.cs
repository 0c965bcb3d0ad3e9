/*
 * Two closure classes each match one argument list against a fixed pattern and, on a match, run a
 * short body in the closure's environment extended with the bindings that the match produced. An
 * instance's closureid is set by the constructor and kept by getcopy, and it picks which of four
 * matcher/body pairs apply runs. Every matcher returns either a Frame of bindings, which doubles
 * as a Flowable, or KStream.theEmptyStream, and apply checks for that sentinel to choose between
 * running the body and falling back on its exp argument. When exp is SymbolCatalog.EndMarker, the
 * branches that use flatmap run their body once per result through call, which reaches the same
 * body methods by label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	/// <summary>
	/// For ids 3, 2, 1 and 0, apply pairs MatchFirst with Succeed, EmptyFrame with Fail,
	/// BindElement with ExpandElements, and MatchRest with FailRest; the environment handed to the
	/// constructor goes to the ClosureAtom base and is read as this.env.
	/// </summary>
	[System.Serializable()]
	public class RepeatClosure
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element list; nil, or a list with a second element, yields the empty
		/// stream. For (e), MatchElement checks e starting from the empty PairFrame.nil, so any
		/// bindings come only from this match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pairframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) 
			{
				return this.MatchElement(exp.car, pairframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
		}
		
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression is tried with z149715. A non-null result replaces
		/// exp and is cast to Compound, and its cdr goes on to MatchEnd; null means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149715) ) != null ) 
			{
				return this.MatchEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
		}
		
		/// <summary>
		/// Succeeds only when the remaining list has exactly one element and that element is equalp
		/// to Keywords.m49898. The frame passed in is then returned unchanged as the result, so
		/// this whole pattern adds no bindings. Example: (k), with k equalp to the keyword, returns
		/// cframe, while () or (k x) return the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(Keywords.m49898) ) ) 
			{
				return cframe;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
		}
		
		/// <summary>
		/// Body for id 3; it ignores the adjoined environment and returns Globals.TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Succeed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		/// <summary>
		/// Tests only the list's length, not its element: any one-element list gives the empty
		/// PairFrame.nil, so the Fail body runs with no new bindings and returns Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pairframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) 
			{
				return pairframe;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Fail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// The conditional operator binds more loosely than ||, so the test reads: nil or longer
		/// than one element fails at once, otherwise the single element must pass AMHelper.isType
		/// for m49888. On success the element is bound to z149709 in a fresh frame, and the frame
		/// returned by addBinding is the one kept and returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pairframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil? true : ! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.m49888, exp.car, env, globals) ) ) 
			{
				pairframe = pairframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z149709, exp.car));
				return pairframe;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
		}
		
		/// <summary>
		/// Reads back the element that BindElement bound under z149709 and wraps it as a
		/// one-element list. The closure from MUtils.the_sexecuting(m49784, value of z149785) is
		/// applied to that list, and its result, wrapped again as a one-element list, is passed to
		/// the value of z149867. Both calls pass null as exp, so the result is f(g(x)) with f and g
		/// both looked up in the adjoined environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandElements(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.z149867).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m49784, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.z149709).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same length-only test as EmptyFrame; it feeds FailRest, which returns Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pairframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) 
			{
				return pairframe;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FailRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Continuation that flatmap invokes through GenericInternalFunction; label 0 is the one
		/// built in apply's id 3 branch. Each result arg carries a frame at its head, which is
		/// adjoined to env, and state[0] holds the globals captured when the function was made. Any
		/// other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			var returnValue = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (label)
			{
				case 0:
				{
					// The adjoined environment goes through the static
					// InternalFunction.addjoinresult, which every closure's call writes, and is
					// read back on the next line.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					returnValue=this.Succeed(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
			}
			return returnValue;
		}
		
		/// <summary>
		/// Selects the branch of apply; the constructor sets it and getcopy copies it.
		/// </summary>
		public int closureid = 0;
		
		public RepeatClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// args is the list to match, and exp serves both as a mode and as a fallback value. On a
		/// match, id 3 applies Succeed once to the head frame unless exp is EndMarker, in which
		/// case each result is mapped through call label 0; ids 2, 1 and 0 always use only the head
		/// frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var returnValue = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			var aux = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			var condition1 = default(bool);
			switch (this.closureid)
			{
				case 3:
				{
					aux=this.MatchFirst(args, this.env, globals);
					// The empty stream is the only failure value the matchers return, so any other
					// value means the pattern matched.
					condition1= aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ( condition1 ) 
					{
						if ( exp != SymbolCatalog.EndMarker ) 
						{
							// Only the head of aux is used, cast back to Frame because the
							// matchers return their frame as the Flowable itself.
							returnValue=this.Succeed(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
						}
						else{
							// flatmap passes each result to call with label 0, which adjoins that
							// result's frame and applies Succeed.
							returnValue=aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));}
						
					}
				
					break;
				}
				case 2:
				{
					aux=this.EmptyFrame(args, this.env, globals);
					condition1= aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ( condition1 ) 
					{
						returnValue=this.Fail(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
					}
				
					break;
				}
				case 1:
				{
					aux=this.BindElement(args, this.env, globals);
					condition1= aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ( condition1 ) 
					{
						returnValue=this.ExpandElements(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
					}
				
					break;
				}
				case 0:
				{
					aux=this.MatchRest(args, this.env, globals);
					condition1= aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ( condition1 ) 
					{
						returnValue=this.FailRest(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
					}
				
					break;
				}
			}
			// Checked again after the switch, because a failed match leaves returnValue unset and
			// the fallback below has to supply it.
			condition1= aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ( ! condition1 ) 
			{
				// EndMarker is tested first, so it yields the empty stream, meaning no results,
				// before the symbol test runs. Example: id 2 applied to (a b) fails in EmptyFrame;
				// with exp as EndMarker the result is the empty stream, and with exp as a
				// SymbolAtom s the result is s itself.
				condition1= exp != SymbolCatalog.EndMarker;
				if ( ! condition1 ) 
				{
					returnValue=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else{
					// Negated: condition1 is true for anything that is not a SymbolAtom, so the
					// throw branch handles non-symbol values of exp.
					condition1= ! ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom );
					if ( ! condition1 ) 
					{
						returnValue=exp;
					}
					else{
						// The exception carries exp, the value that was neither EndMarker nor a
						// symbol.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				
				}
			
			}
		
			return returnValue;
		}
		
		/// <summary>
		/// Creates a closure with the same closureid bound to the given environment; globals is
		/// passed as null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RepeatClosure(closureid, env, null);
		}
	}
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	/// <summary>
	/// For ids 3, 2, 1 and 0, apply pairs MatchHead with Succeed, EmptyFrame with Fail, MatchBody
	/// with LookupSegment, and MatchLast with FailLast. Unlike RepeatClosure, both id 3 and id 1
	/// check for EndMarker and use flatmap, with call labels 1 and 0.
	/// </summary>
	[System.Serializable()]
	public class SegmentClosure
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// One-element list only; the element is checked by MatchHeadElement against z149879,
		/// starting from the empty PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pairframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) 
			{
				return this.MatchHeadElement(exp.car, pairframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
		}
		
		/// <summary>
		/// A non-null functor check is cast to Compound, and the elements after its head go on to
		/// MatchTail; null means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149879) ) != null ) 
			{
				return this.MatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
		}
		
		/// <summary>
		/// Passes the same list as both exp and iseg. Any length, nil included, is accepted, so
		/// once the functor check passes, id 3 always matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SegmentKey to a SegmentAtom built from exp and Compound.nil. For a tail (b c) the
		/// atom is built from (b c); for nil it is built from nil and nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentKey, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Succeed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pairframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) 
			{
				return pairframe;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Fail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Same shape as MatchHead, but the element is checked against z149855 and the rest of it
		/// goes to MatchBodyRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pairframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) 
			{
				return this.MatchBodyElement(exp.car, pairframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149855) ) != null ) 
			{
				return this.MatchBodyRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
		}
		
		/// <summary>
		/// Needs at least one element after the functor: the first is bound to z149861 and the rest
		/// goes to BindBodySegment. Example: (a b c) binds z149861 to a and SegmentKey to a
		/// SegmentAtom of (b c); (a) binds a and a SegmentAtom of nil; nil gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z149861, exp.car));
				exp = exp.cdr;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
			return this.BindBodySegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Builds the same kind of binding as BindSegment, on the frame that already holds z149861,
		/// so the returned frame carries both bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentKey, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Body for id 1: it returns the value bound to z149861, the first element after the
		/// matched functor, not the segment stored under SegmentKey.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.z149861);
		}
		
		/// <summary>
		/// Length-only test like EmptyFrame; it feeds FailLast, which returns Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pairframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) 
			{
				return pairframe;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FailLast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Label 0 runs LookupSegment for id 1 and label 1 runs Succeed for id 3; these numbers
		/// must agree with those given to GenericInternalFunction in apply. Any other label returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			var returnValue = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (label)
			{
				case 0:
				{
					// Each flatmapped result's head frame is adjoined to env through the static
					// addjoinresult field, which the next line reads back.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					returnValue=this.LookupSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
				case 1:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					returnValue=this.Succeed(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
			}
			return returnValue;
		}
		
		/// <summary>
		/// Selects the branch of apply; the constructor sets it and getcopy copies it.
		/// </summary>
		public int closureid = 0;
		
		public SegmentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Same dispatch and fallback as RepeatClosure.apply, except that id 1 also splits on
		/// EndMarker.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var returnValue = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			var aux = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			var condition1 = default(bool);
			switch (this.closureid)
			{
				case 3:
				{
					aux=this.MatchHead(args, this.env, globals);
					condition1= aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ( condition1 ) 
					{
						if ( exp != SymbolCatalog.EndMarker ) 
						{
							returnValue=this.Succeed(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
						}
						else{
							returnValue=aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));}
						
					}
				
					break;
				}
				case 2:
				{
					aux=this.EmptyFrame(args, this.env, globals);
					condition1= aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ( condition1 ) 
					{
						returnValue=this.Fail(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
					}
				
					break;
				}
				case 1:
				{
					aux=this.MatchBody(args, this.env, globals);
					condition1= aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ( condition1 ) 
					{
						if ( exp != SymbolCatalog.EndMarker ) 
						{
							// Without EndMarker only the head frame's z149861 value is returned;
							// with EndMarker each result of aux gets its own lookup through call
							// label 0.
							returnValue=this.LookupSegment(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
						}
						else{
							returnValue=aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));}
						
					}
				
					break;
				}
				case 0:
				{
					aux=this.MatchLast(args, this.env, globals);
					condition1= aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ( condition1 ) 
					{
						returnValue=this.FailLast(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
					}
				
					break;
				}
			}
			// Fallback for a failed match: EndMarker gives the empty stream, a SymbolAtom exp is
			// returned as is, and any other exp raises OutOfTheLanguageException.
			condition1= aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ( ! condition1 ) 
			{
				condition1= exp != SymbolCatalog.EndMarker;
				if ( ! condition1 ) 
				{
					returnValue=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else{
					condition1= ! ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom );
					if ( ! condition1 ) 
					{
						returnValue=exp;
					}
					else{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				
				}
			
			}
		
			return returnValue;
		}
		
		/// <summary>
		/// Creates a closure with the same closureid bound to the given environment; globals is
		/// passed as null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SegmentClosure(closureid, env, null);
		}
	}
}
