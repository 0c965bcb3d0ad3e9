/*
 * Implements the compiled match closures for four entries. apply picks an entry by closureid, runs
 * a chain of matcher methods over the argument list to build a binding Frame (theEmptyStream means
 * failure), then evaluates that entry's body in this.env extended with the frame. The matchers
 * pass a frame along a pipeline of greedy loops. Each loop consumes the longest run of list
 * elements fitting one element pattern, then hands the rest, without backtracking, to the next
 * stage. When a step yields several frames, the rest of the work is packed into a
 * GenericInternalFunction or GenericPromise holding a label and a state array, and call later
 * resumes the right method from that label. SegmentAtom values are bound into a frame first and
 * widened with setEnd afterwards, so the bound value follows how far a loop got.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
	/// <summary>
	/// Closure whose behaviour is chosen by closureid; env, inherited from ClosureAtom, is the
	/// closure environment that every entry body runs in, extended with the frame the matcher
	/// built.
	/// </summary>
	[Serializable]
	public class MatchClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Selects the entry apply runs: 0 accepts only an empty argument list, 1 and 3 bind the
		/// whole argument list as one segment, and 2 runs the full element pipeline. Any other
		/// value leaves both testres and result null, so apply returns null. getcopy carries it
		/// over unchanged.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only cid is kept and env goes to the base class; globals is not stored, so getcopy can
		/// pass null here.
		/// </summary>
		public MatchClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// args is the argument list to match. exp selects the mode: when it is
		/// VbSymbolAtoms.CallXOperator, every frame the matcher yields is run through the body and
		/// the results are flattened; otherwise only the first frame is used. The failure handling
		/// after the switch also depends on exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// testres holds the matcher's frame stream and doubles as the failure flag tested
			// after the switch, so each case must leave it as theEmptyStream when matching fails.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable testres = null;
			switch (closureid)
			{
				
				case 3: 
					// StartSegmentMatch always returns a frame, so this entry always reaches its
					// body, and that body ignores the frame and yields Compound.nil.
					testres = StartSegmentMatch(args, env, globals);
					if (testres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != VbSymbolAtoms.CallXOperator)
						{
							// Single-result mode: only the first frame is adjoined to the closure
							// environment before the body runs.
							result = EmptyResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) testres.getHead()), globals);
						}
						else
						{
							// Label 9 makes call adjoin each frame in turn and run EmptyResult,
							// which is the branch above applied to every frame.
							result = testres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{globals}));
						}
					}
					
					break;
				
				case 2: 
					// Succeeds only when args is a one-element list whose single item passes the
					// whole pipeline that starts at MatchFunctorBody.
					testres = MatchFirstElement(args, env, globals);
					if (testres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != VbSymbolAtoms.CallXOperator)
						{
							// RunBoundMatch reads VarName and TypeSymbol, which the pipeline bound
							// in this head frame.
							result = RunBoundMatch(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) testres.getHead()), globals);
						}
						else
						{
							// Label 8 runs RunBoundMatch once per frame and flattens the results.
							result = testres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{globals}));
						}
					}
					
					break;
				
				case 1: 
					// Binds RestSymbol to the whole argument list in the same way as entry 3; its
					// body EmptyMatch also returns Compound.nil.
					testres = StartMatch(args, env, globals);
					if (testres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != VbSymbolAtoms.CallXOperator)
						{
							result = EmptyMatch(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) testres.getHead()), globals);
						}
						else
						{
							// Label 0 runs EmptyMatch once per frame.
							result = testres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					
					break;
				
				case 0: 
					// No bindings are made here, so PairFrame.nil serves both as the success frame
					// and as a testres value that is not theEmptyStream.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						testres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// SucceedMatch ignores the environment and returns BlankPlaceholderAtom;
						// this entry never flatmaps, so CallXOperator mode also gets this single
						// value.
						result = SucceedMatch(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) testres.getHead()), globals);
					}
					else
					{
						// Marks failure for the check below; a non-empty args list is the only way
						// entry 0 fails.
						testres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					break;
				}

			// Failure path. In CallXOperator mode an empty stream simply means no match; otherwise
			// a SymbolAtom exp is handed back unchanged and any other exp raises
			// OutOfTheLanguageException.
			if (testres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				//transition failed, try with exp... try to unwind
				if (exp == VbSymbolAtoms.CallXOperator)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					//check if atom
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						return exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			else
			{
				// Reached only when the matcher produced frames, so the case has already set
				// result.
				return result;
			}
		}
		
		/// <summary>
		/// Entry 3 starts from an empty frame; see BindRemainingSegment for the single binding
		/// made.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; // varable declasration 
			return BindRemainingSegment(exp,exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds RestSymbol to a SegmentAtom running from the start of exp to Compound.nil, that
		/// is, the whole list, and returns the extended frame as a one-frame result. iseg and env
		/// are not read. For args (a b) the segment covers a and b; for an empty list it covers
		/// nothing and still succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Body of entry 3: returns Compound.nil whatever the bindings are.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Requires exactly one argument: an empty list, or one with two or more items, fails at
		/// once. For args (p) the item p goes to MatchFunctorBody; for (p q) the result is
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; // varable declasration 
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFunctorBody(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression checks exp against DimArrayMarker; a non-null return
		/// is cast to Compound and its cdr, the parts after its head, becomes the list that the
		/// four loop stages consume. A null return fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.DimArrayMarker)) != null))
			{
				return MatchListTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First loop stage. exp is passed twice so that the loop's iseg records where this stage
		/// began.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSequenceLoop(exp,exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedily consumes leading elements that pass MatchElementExpr, which accepts
		/// RenamesToMarker forms, threading the frame through cframe2. It stops at the first
		/// element that fails and passes the remaining list to MatchRestElements; the frame handed
		/// on there is the incoming cframe, not cframe2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cval = null;
			// cframe2 accumulates bindings across iterations, so a later element is matched
			// against what earlier elements bound; cframe stays as received.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2=cframe; // autosubstituted from cframe
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((cval = MatchElementExpr(exp.car, cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// With one frame the loop carries on. With several, each frame resumes this
					// loop through label 7, with exp already advanced past the matched element,
					// and the flattened results are returned.
					if (cval.isSingletonStream())
					{
						cframe2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cval.getHead();
					}
					else
					{
						return cval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
					// The first element that does not match ends this stage; it and everything
					// after it go to the next stage.
					return MatchRestElements(exp, cframe, env, globals);
				}
			}
			// Reached when every element matched, so the next stage sees an empty list.
			return MatchRestElements(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Element test of the first stage; see MatchSingleton.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSingleton(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Second stage, started with the list left over by MatchSequenceLoop.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentLoop(exp,exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Second greedy stage over NewVarMarker forms that have nothing after their head (see
		/// MatchAtomPattern and MatchEndOfList). Label 6 resumes it once per frame when a match
		/// yields several; like the first stage, it hands the rest to MatchTrailingItems with the
		/// incoming cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cval = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2=cframe; // autosubstituted from cframe
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((cval = MatchItemExpr(exp.car, cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (cval.isSingletonStream())
					{
						cframe2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cval.getHead();
					}
					else
					{
						return cval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
					return MatchTrailingItems(exp, cframe, env, globals);
				}
			}
			return MatchTrailingItems(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Element test of the second stage.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAtomPattern(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Third stage, started with the list left over by MatchSegmentLoop.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchGroupLoop(exp,exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Third greedy stage over RedimMarker forms. Because cframe2 is threaded, MatchPredicate
		/// binds FSymbol from the first such form and rejects any later one whose argument differs:
		/// for three forms with arguments a, a and b, the loop takes two elements and stops at the
		/// third.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cval = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2=cframe; // autosubstituted from cframe
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((cval = MatchGroupItem(exp.car, cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (cval.isSingletonStream())
					{
						cframe2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cval.getHead();
					}
					else
					{
						// Label 5 resumes this loop once per frame.
						return cval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
					return MatchGroupTail(exp, cframe, env, globals);
				}
			}
			return MatchGroupTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Element test of the third stage.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchCompoundPattern(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Fourth stage; exp is passed twice so the segment it binds starts where this stage
		/// starts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentGroupLoop(exp,exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Fourth stage: collects the run of elements for which AMHelper.isType holds with VbType,
		/// and binds TypeSymbol to a SegmentAtom over exactly that run before handing the rest to
		/// MatchAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentGroupLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cval = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2=cframe; // autosubstituted from cframe
			// On the first call iseg and exp are the same list, so the segment starts empty. On a
			// label 4 resume iseg is the stage start and exp the current position, so the new
			// segment already covers what was consumed.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg_end = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding goes into cframe before the loop, so the setEnd calls below widen the
			// value it holds; cframe, not cframe2, is what MatchAlternatives receives.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) iseg_end));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// CheckTypeMatch runs against cframe2, which does not carry the TypeSymbol
				// binding.
				if ((cval = CheckTypeMatch(exp.car, cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (cval.isSingletonStream())
					{
						cframe2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cval.getHead();
					}
					else
					{
						// Returns before setEnd; each resumed call builds its own segment from
						// iseg and the advanced exp.
						return cval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{exp,iseg,env,globals}));
					}
					// Moves the end to the next unconsumed element. For remaining (t1 t2 x) with
					// t1 and t2 accepted, the segment ends at x and covers t1 and t2.
					iseg_end.setEnd(exp);
				}
				else
				{
					return MatchAlternatives(exp, cframe, env, globals);
				}
			}
			// If every remaining element passed the type test, exp is nil here and
			// MatchAlternatives fails, because it needs one more element.
			return MatchAlternatives(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Pure test: returns cframe unchanged when isType accepts exp and theEmptyStream
		/// otherwise; it adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbType, exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end if
			else
				return cframe;
		}
		
		/// <summary>
		/// Needs at least one element after the type run. It binds VarName to that element, keeps
		/// the frame only if the test in ApplyMatchResult accepts it, and then, through label 3,
		/// binds Idx to everything after it. For remaining (x y z) this gives VarName x and Idx
		/// covering y and z; for an empty list it fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ApplyMatchResult(BindSingleValue(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final binding step, reached through label 3 with the elements after VarName's element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSplicedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentAny(exp,exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Idx to a segment from exp to the end of the list and always succeeds, even for an
		/// empty exp; iseg and env are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAny(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Idx, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Guards a candidate frame. The frame is adjoined to env, ProcessMatchResults evaluates
		/// the test there, and the original frame comes back when the test value is anything other
		/// than Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
				// The test runs in an environment extended with the candidate frame so that
				// VarName resolves to the element just bound.
				results = ProcessMatchResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if (results == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A single value is compared directly with Globals.FALSE. Several values are
					// filtered one by one through label 2, and each non-FALSE value yields
					// matchresult again.
					if (results.isSingletonStream())
					{
						if (results != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							results = matchresult;
						}
						else
						{
							results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						results = results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{matchresult}));
					}
				}
				return results;
			}
		}
		
		/// <summary>
		/// Applies the function bound to IsString in env to a one-element argument list built from
		/// VarName's value; crossCons with Compound.nil builds that list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.IsString).apply(env.lookupVariable(VbSymbolAtoms.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds VarName to exp without any check; the returned frame becomes the candidate that
		/// ApplyMatchResult tests.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.VarName, exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts a RedimMarker form through the functor check and passes the parts after its head
		/// to MatchPredicate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.RedimMarker)) != null))
			{
				return MatchPredicate(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one argument. The first time through, FSymbol is bound to it; when
		/// FSymbol is already bound, the argument must be equalp to the bound value or the match
		/// fails, which keeps every RedimMarker form in a run on the same argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A null value means FSymbol is not yet bound in this frame.
				if (cframe.getValue(VbSymbolAtoms.FSymbol) != null)
				{
					if (!cframe.getBinding(VbSymbolAtoms.FSymbol).firstValue().equalp(exp.car))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
					}
				}
				else
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.FSymbol, exp.car));
					exp = exp.cdr;
				}
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a NewVarMarker form only when nothing follows its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.NewVarMarker)) != null))
			{
				return MatchEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a RenamesToMarker form and matches its arguments in MatchVariableBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.RenamesToMarker)) != null))
			{
				return MatchVariableBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first RenamesToMarker form in a run binds SSymbol to its argument list; later ones,
		/// whose frame already carries that binding, must repeat the list exactly, which
		/// CheckSegmentRepeat checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (cframe.getValue(VbSymbolAtoms.SSymbol) != null)
			{
				return CheckSegmentRepeat(exp, cframe, env, globals);
			}
			else
			{
				return MatchSegmentVariable(exp,exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Binds SSymbol to a segment of the argument list that has to reach the list's end. The
		/// segment starts empty at iseg and is widened with setEnd as exp advances. MatchEmptyTail
		/// accepts only an exhausted list, so the frame returned binds a segment ending at
		/// Compound.nil: for arguments (a b), SSymbol covers a and b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame without the SSymbol binding, so that a label 1 resume can add a
			// fresh segment of its own.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe; // something to do local version of cframe
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cval = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg_end = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.SSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) iseg_end));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((cval = MatchEmptyTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable final_cval = cval;
					// On success the other segment lengths are deferred: the promise re-enters
					// through label 1, and interleave merges those results lazily with cval.
					return final_cval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,new object[]{exp,iseg,cframe2,env,globals}));
				}
				exp = exp.cdr;
				// Widens the bound segment by one element; the frame already holds this same
				// SegmentAtom.
				iseg_end.setEnd(exp);
			}
			return MatchEmptyTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares exp element by element, using equalp, with the segment bound to SSymbol,
		/// walking from its start up to its end cell. A shorter exp or any differing element fails,
		/// and MatchRestEnd then requires that exp has no extra elements. With SSymbol covering (a
		/// b), (a b) matches while (a) and (a b c) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentRepeat(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound seg_pos_aux;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound seg_end = null; // declaration initialization
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp seg = cframe.getBinding(VbSymbolAtoms.SSymbol).firstValue();
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg_sa;
			if (seg is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				seg_sa = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) seg;
				seg_end = seg_sa.getEnd();
				seg_pos_aux = seg_sa.getStart();
			}
			else
			{
				// A value under SSymbol that is not a SegmentAtom raises an exception instead of
				// counting as a failed match.
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// seg_end is a list cell compared by reference, so the cursor stops on reaching that
			// same cell; for a segment ending at Compound.nil that is the end of the list.
			while (seg_pos_aux != seg_end)
			{
				if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(seg_pos_aux.car))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				seg_pos_aux = seg_pos_aux.cdr;
				exp = exp.cdr;
			}
			return MatchRestEnd(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of entry 2. It calls the function bound to GetIdInfo with VarName's value and
		/// FALSE, passes that result to the function bound to IsNull, and when the head of the
		/// outcome is Globals.FALSE it returns Globals.TRUE at once. Otherwise it calls the
		/// NotifyVariable operation that MUtils.the_sexecuting gets for the SymbolTable value,
		/// giving it IdMarker applied to VarName and the value ResolveMatchEnv derives from
		/// TypeSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBoundMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (env.lookupVariable(VbSymbolAtoms.IsNull).apply(env.lookupVariable(VbSymbolAtoms.GetIdInfo).apply(env.lookupVariable(VbSymbolAtoms.VarName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				// ResolveMatchEnv runs only on this branch, so its exception for a type run of two
				// or more elements can arise only here.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.NotifyVariable, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.IdMarker).apply(env.lookupVariable(VbSymbolAtoms.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(ResolveMatchEnv(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// Reduces the TypeSymbol segment to one value. An empty run calls the zero-argument
		/// function bound to VariantMarker, a run of exactly one element yields that element
		/// through TSymbol, and any longer run throws OutOfTheLanguageException with MatchCaseAtom.
		/// For the run (t1) the result is t1; for (t1 t2) it throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the bound SegmentAtom itself out of the lookup result.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(VbSymbolAtoms.TypeSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cval = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; // varable declasration 
			if ((cval = CheckEmptySegment(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The empty-segment check adds no bindings, so this adjoins an empty frame before
				// the VariantMarker call.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cval.getHead());
				return env.lookupVariable(VbSymbolAtoms.VariantMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else
			{
				if ((cval = BindMatchValue(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cval.getHead());
					return env.lookupVariable(VbSymbolAtoms.TSymbol);
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VisualBasicTokens.MatchCaseAtom);
				}
			}
		}
		
		/// <summary>
		/// Accepts only a SegmentAtom whose segmentValue is a one-element list and binds TSymbol to
		/// that element; any other value fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cval;
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				if ((cval = BindSingleMatch((expr as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom).segmentValue(), cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cval;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only for a one-element list, binding TSymbol to its item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.TSymbol, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds, with cframe unchanged, only for an empty SegmentAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && (expr as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom).isEmpty())
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry 1 starts from an empty frame and makes the same RestSymbol binding as entry 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindStartSegment(exp,exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds RestSymbol to a segment covering all of exp and always succeeds; iseg and env are
		/// not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStartSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Body of entry 1: returns Compound.nil whatever the bindings are.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Body of entry 0: returns BlankPlaceholderAtom and reads nothing from env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SucceedMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VisualBasicTokens.BlankPlaceholderAtom;
		}
		
		/// <summary>
		/// Continuation dispatcher for the labels this class creates. state holds the values
		/// captured when the continuation was built, in the order used at its creation, and arg is
		/// the frame or value fed in by flatmap. An unlisted label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 9:
					// Labels 9, 8 and 0 extend this closure's env, not a captured environment,
					// with the frame at the head of arg. The result passes through the static
					// InternalFunction.addjoinresult, which is read straight after it is written.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = EmptyResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 8:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = RunBoundMatch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 7:
					// Loop resumes for labels 7 to 4: state[0] is the list already advanced past
					// the element whose match gave several frames, state[1] the stage start, and
					// arg one of those frames.
					result = MatchSequenceLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 6:
					result = MatchSegmentLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 5:
					result = MatchGroupLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 4:
					result = MatchSegmentGroupLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 3:
					// state[0] is the list after VarName's element and arg is a frame approved by
					// ApplyMatchResult; Idx is bound over that rest.
					result = BindSplicedSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 2:
					// Filter step for ApplyMatchResult: state[0] is the candidate frame, and it
					// comes back only when this test value is not FALSE.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 1:
					// Deferred alternative of MatchSegmentVariable: it restarts one element
					// further along, from state[2], the frame before SSymbol was bound, so the new
					// segment starts at the same iseg and ends one element later.
					result = MatchSegmentVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 0:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = EmptyMatch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Builds a closure with the same entry id over another environment; closureid is the only
		/// field this class declares, so nothing else is copied.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new MatchClosure2(closureid, env, null);
		}
	}
}
