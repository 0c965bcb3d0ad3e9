/*
 * Two pattern-matching rules over s-expressions, each of which registers itself in the environment
 * under its rule symbol and answers smatch with a stream of binding frames, or the empty stream
 * when the expression does not fit. Both start from the empty frame PairFrame.nil and try
 * alternative shapes in turn. The results are joined with interleave, and later alternatives wait
 * in GenericPromise objects that come back through call with a numeric label. InterleaveMatcher
 * accepts one of three argument-less forms and adds no bindings. SequenceMatcher binds
 * IdNameSymbol for one shape, and ModSymbol and ConditionSymbol for the other.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq
{
	/// <summary>
	/// Matches a form headed by ExitSubKeywordSymbol, ExitFunctionKeywordSymbol or
	/// ReturnKeywordSymbol, each with no arguments. A match returns the incoming frame unchanged,
	/// so the stream only tells whether the expression fits.
	/// </summary>
	[System.Serializable]
	public class InterleaveMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Runs the first alternative now and wraps the other two in a promise with label 1, so
		/// they are computed only when the interleaved stream reaches them. nextframe is the same
		/// frame as cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Frame  nextframe = cframe;
			Flowable  resp = null;
			resp=MatchFirstPattern(exp,cframe,env,globals);
			return resp.interleave(new GenericPromise(this,1,exp,nextframe,env,globals));
		}
		/// <summary>
		/// Continuation dispatcher for promises made in this class; state holds exp, frame, env and
		/// globals in that order, and arg is not read. Label 1 runs the second alternative and
		/// chains the third as label 0, so the alternatives nest as first, then (second, then
		/// third). An unknown label returns null, not the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			switch (label) {
				case 1:
				return RestInterleaved((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,0,(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]));
				
				case 0:
				return MatchForm((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				
			}
			return null;
		}
		/// <summary>
		/// Stores env and globals in the inherited fields, sets type to
		/// ExitSubfuncStatementRuleSymbol and defines this object in env under that same symbol.
		/// </summary>
		public InterleaveMatcher(Environment e,Globals g) {
			this.env=e;
			this.globals=g;
			this.type=SymbolNames.ExitSubfuncStatementRuleSymbol;
			env.defineVariable(SymbolNames.ExitSubfuncStatementRuleSymbol,this);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchFormBody(exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RestInterleaved(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchRestPattern(exp,cframe,env,globals);
		}
		/// <summary>
		/// Entry point: matching starts with no bindings. The env and globals parameters, not the
		/// fields set in the constructor, are the ones passed down.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Sexp exp,Environment env,Globals globals) {
			Flowable  resp = null;
			
			Frame searchframe = PairFrame.nil;
			resp=MatchInterleaved(exp,searchframe,env,globals);
			
			return resp;
		}
		/// <summary>
		/// A null result from wfeFunctorCheckExpression means no match; otherwise the result is
		/// cast to Compound and its cdr is taken as the argument list, which must be empty.
		/// </summary>
		public Flowable MatchFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.ReturnKeywordSymbol))!=null) {
				
				return CheckListEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Success returns the frame itself as the result stream. Any leftover argument, as in a
		/// Return form with one argument, gives the empty stream.
		/// </summary>
		public Flowable CheckListEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				
				return cframe;
				
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same check as MatchFormBody but with ExitFunctionKeywordSymbol; reached only through
		/// label 1 of call.
		/// </summary>
		public Flowable MatchRestPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.ExitFunctionKeywordSymbol))!=null) {
				
				return CheckRestEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckRestEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				
				return cframe;
				
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First alternative, run eagerly from MatchInterleaved; same zero-argument check with
		/// ExitSubKeywordSymbol.
		/// </summary>
		public Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.ExitSubKeywordSymbol))!=null) {
				
				return CheckFirstEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckFirstEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				
				return cframe;
				
			} else {
				return KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Matches either an AssignKeywordSymbol form that binds IdNameSymbol, or an IfKeywordSymbol
	/// form that binds ModSymbol to a leading run of items and ConditionSymbol to the next one,
	/// then requires one trailing SeqKeywordSymbol form. Steps that may yield several frames
	/// continue through flatmap with GenericInternalFunction, and each continuation's state array
	/// must match the slot order read in call.
	/// </summary>
	[System.Serializable]
	public class SequenceMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// The AssignKeywordSymbol alternative runs at once; the IfKeywordSymbol alternative waits
		/// in a promise with label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Frame  nextframe = cframe;
			Flowable  resp = null;
			resp=MatchFirstForm(exp,cframe,env,globals);
			return resp.interleave(new GenericPromise(this,3,exp,nextframe,env,globals));
		}
		/// <summary>
		/// Labels 0 to 2 come from flatmap continuations, where arg is the frame produced by the
		/// previous step; label 3 comes from the promise and reads its frame from state[1]. For
		/// labels 1 and 2 state is [remaining items, segment start, env, globals]; for label 0 it
		/// is [remaining args, env, globals], so env and globals sit one slot earlier.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			switch (label) {
				case 3:
				return MatchSequenceTail((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				
				case 2:
				return MatchSequenceLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				case 1:
				return MatchFixedLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				
				case 0:
				return MatchPairForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				
			}
			return null;
		}
		/// <summary>
		/// Registers under GlobalVarCleaningStatementRuleSymbol, the same symbol CheckFixedType
		/// tests items against, so items inside the trailing SeqKeywordSymbol form are checked
		/// against this rule's type.
		/// </summary>
		public SequenceMatcher(Environment e,Globals g) {
			this.env=e;
			this.globals=g;
			this.type=SymbolNames.GlobalVarCleaningStatementRuleSymbol;
			env.defineVariable(SymbolNames.GlobalVarCleaningStatementRuleSymbol,this);
		}
		/// <summary>
		/// Same entry pattern as InterleaveMatcher: start from an empty frame and pass down the
		/// given env and globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Sexp exp,Environment env,Globals globals) {
			Flowable  resp = null;
			
			Frame searchframe = PairFrame.nil;
			resp=MatchSequence(exp,searchframe,env,globals);
			
			return resp;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchSequenceForm(exp,cframe,env,globals);
		}
		/// <summary>
		/// Second alternative: an IfKeywordSymbol form whose whole argument list goes to
		/// MatchSequenceItems.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.IfKeywordSymbol))!=null) {
				
				return MatchSequenceItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSequenceLoop(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Walks items while each passes CheckSegmentType, binds ModSymbol to a SegmentAtom
		/// spanning them, then hands the rest to MatchSequenceEnd. An empty run is allowed.
		/// Consumption is greedy with no retry, so an item meant for ConditionSymbol that also
		/// passes the check is taken into the run. Example: args (m1 m2 c (Seq s1)) with m1 and m2
		/// passing give a segment from m1 up to c, ConditionSymbol bound to c, and s1 checked by
		/// MatchFixedLoop.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable  maybeframe = null;
			Frame  nextframe = cframe;
			// iseg marks where the run begins and stays fixed; the end starts at exp and is moved
			// with setEnd on this same object after each consumed item.
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			// The binding goes on cframe, and MatchSequenceEnd continues from cframe, not
			// nextframe. CheckSegmentType returns the frame it is given, so nextframe gains no
			// bindings.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ModSymbol,segment));
			while(exp!=Compound.nil) {
				if ((maybeframe=CheckSegmentType(exp.car,nextframe,env,globals))!=KStream.theEmptyStream) {
					exp=exp.cdr;
					if (maybeframe.isSingletonStream()) {
						nextframe=((Frame)maybeframe.getHead());
					} else {
						// When a check yields more than one frame, each frame resumes through
						// label 2 with the remaining items and the same start iseg, which builds a
						// new segment and ModSymbol binding from that point.
						return maybeframe.flatmap(new GenericInternalFunction(this,2,exp,iseg,env,globals));
					}
				} else {
					// The first item that fails the check ends the run, and that item is the one
					// bound to ConditionSymbol.
					return MatchSequenceEnd(exp,cframe,env,globals);
				}
				segment.setEnd(exp);
			}
			// Reached when every item passed as a modifier; MatchSequenceEnd then sees nil and
			// returns the empty stream.
			return MatchSequenceEnd(exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.ModifierRuleSymbol,exp,env,globals)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two items must remain: the first is bound to ConditionSymbol and the second must
		/// be a SeqKeywordSymbol form. One item, or three or more, give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ConditionSymbol,exp.car));
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchSingleItem(exp.car,cframe,env,globals);
				
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The trailing SeqKeywordSymbol form; every one of its arguments must pass CheckFixedType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.SeqKeywordSymbol))!=null) {
				
				return MatchFixedItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixedItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchFixedLoop(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same loop as MatchSequenceLoop but with no segment binding. On success it returns cframe
		/// as given, once every item has passed CheckFixedType. An empty list matches, and
		/// multi-frame results resume through label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixedLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable  maybeframe = null;
			Frame  nextframe = cframe;
			while(exp!=Compound.nil) {
				if ((maybeframe=CheckFixedType(exp.car,nextframe,env,globals))!=KStream.theEmptyStream) {
					exp=exp.cdr;
					if (maybeframe.isSingletonStream()) {
						nextframe=((Frame)maybeframe.getHead());
					} else {
						return maybeframe.flatmap(new GenericInternalFunction(this,1,exp,iseg,env,globals));
					}
				} else {
					// A failing item leaves exp non-nil, so CheckFixedEnd gives the empty stream;
					// one bad item rejects the whole form.
					return CheckFixedEnd(exp,cframe,env,globals);
				}
			}
			return CheckFixedEnd(exp,cframe,env,globals);
		}
		/// <summary>
		/// Passing items add no bindings; the frame is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFixedType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.GlobalVarCleaningStatementRuleSymbol,exp,env,globals)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFixedEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First alternative: an AssignKeywordSymbol form with exactly two arguments, an
		/// IdKeywordSymbol form of one argument followed by an argument-less NothingKeywordSymbol
		/// form. Example: (Assign (Id x) (Nothing)) yields a frame with IdNameSymbol bound to x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.AssignKeywordSymbol))!=null) {
				
				return MatchFirstItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty argument list gives the empty stream. The first argument is matched eagerly,
		/// and each frame it yields goes through label 0 to MatchPairForm with the remaining
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchBindForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The condition holds only for a list of exactly one item; nil, or two or more items, give
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchPairItem(exp.car,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// That single item must be a NothingKeywordSymbol form with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.NothingKeywordSymbol))!=null) {
				
				return MatchPairEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				
				return cframe;
				
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An IdKeywordSymbol form whose argument list is checked and bound by BindPairVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.IdKeywordSymbol))!=null) {
				
				return BindPairVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument is required. That argument is bound to IdNameSymbol whatever its
		/// shape, and the extended frame is the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.IdNameSymbol,exp.car));
				
				return cframe;
				
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
