/*
 * Implements a rule closure whose apply method runs one of four behaviours, chosen by closureid.
 * Each behaviour first matches its argument list against a pattern and builds a Frame of bindings.
 * It then adjoins that frame to the captured environment and runs a body that looks up the bound
 * symbols and applies the functions found there. A matcher reports failure with
 * KStream.theEmptyStream and success by returning the frame itself. Multi-step matchers chain
 * through flatmap with GenericInternalFunction continuations that call back into call with a label
 * and saved state. When nothing matches, apply returns the empty stream, returns exp itself or
 * throws, and ExpandRule shares two lazily filled lists in MigrationConstants across all
 * instances.
 */
using System;
using SymbolNames = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbdspt_mtq.SymbolNames;
namespace Zenletia.VBUpgrade.SyntaxRules
{
	/// <summary>
	/// closureid is a public field, so the chosen behaviour is kept when an instance is serialized.
	/// </summary>
	[Serializable]
	public class SyntaxRuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry match for kind 3. The negated test passes only when exp is non-empty and its cdr
		/// is nil. For example, (x) binds m225584 to x in a fresh frame, while () or (x y) return
		/// the empty stream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.m225584, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for kind 3, run after apply has adjoined the frame from BindSingleVariable; it only
		/// forwards to ExpandRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandRule(env,globals);
		}
		/// <summary>
		/// Matches the value bound to m225584 against the nested pattern that starts at
		/// MatchFunctorForm, then builds the result from the new bindings. For source (m225600
		/// (z1225589 a b) (z1225595 c d) e f), the match binds z1225551=a, m225586=b, z1225591=c
		/// and m225592=d, and binds z1225597 to the segment (e f).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes only the first value of the lookup, so later values of m225584 are not
			// matched here.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp source=env.lookupVariable(SymbolNames.m225584).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first match frame is used: the head of aux is adjoined to env, so the bound
			// symbols are visible to every lookup below.
			if(!((aux=MatchFunctorForm(source,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeprim1=env.lookupVariable(SymbolNames.z1225601);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeprim2=env.lookupVariable(SymbolNames.m225602);
				// nodeprim3 applies the function bound to z1225603 to a one-element argument list
				// holding the value of z1225551. nodeprim6 and nodeprim7 below do the same for
				// z1225591 and m225592.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeprim3=env.lookupVariable(SymbolNames.z1225603).apply(env.lookupVariable(SymbolNames.z1225551).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeprim4=env.lookupVariable(SymbolNames.m225604);
				if(MigrationConstants.m225606 == null)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound value=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1225605, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					MigrationConstants.m225606= value;
				}
				// nodeprim5 applies the m225602 function to two arguments: nodeprim3, and the
				// m225604 function applied to the cached list.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeprim5=nodeprim2.apply(nodeprim3.crossCons(nodeprim4.apply(MigrationConstants.m225606,null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeprim6=env.lookupVariable(SymbolNames.z1225603).apply(env.lookupVariable(SymbolNames.z1225591).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeprim7=env.lookupVariable(SymbolNames.z1225603).apply(env.lookupVariable(SymbolNames.m225592).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeprim8=env.lookupVariable(SymbolNames.m225604);
				// Same lazy fill as above, for m225608 built around z1225607.
				if(MigrationConstants.m225608 == null)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound value1=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.z1225607, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					MigrationConstants.m225608= value1;
				}
				// The result applies the z1225601 function to four arguments in this order:
				// nodeprim5, nodeprim6, nodeprim7, and the m225604 function applied to the m225608
				// list.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeprim9=nodeprim1.apply(nodeprim5.crossCons(nodeprim6.crossCons(nodeprim7.crossCons(nodeprim8.apply(MigrationConstants.m225608,null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
				return nodeprim9;
			}
			else
			{
				// A failed pattern match returns the empty list Compound.nil, not the empty
				// stream. So once BindSingleVariable has succeeded, the no-match fallback in apply
				// does not run for kind 3.
				aux=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// First level of the kind-3 pattern: the expression must be a compound headed by m225600.
		/// The helper's non-null result is used as a Compound, and its cdr (the arguments without
		/// the functor) goes to MatchRestSequence; null means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.m225600))!=null)
			{
				return MatchRestSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument with MatchPairForm, then continues through call label 3
		/// (MatchSequenceTail) with the remaining arguments, once for each frame produced. The rest
		/// list, env and globals are saved in that order because call reads them by index, and the
		/// frame reaches the continuation as arg. An empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable contnodeprim3=MatchPairForm(exp.car, cframe, env, globals);
				SyntaxRuleClosure contaux0=this;
				// Label 3 must agree with the case in call that dispatches to MatchSequenceTail.
				int contauxid0=3;
				object[] contauxstates0= new object[3];
				contauxstates0[0]=exp.cdr;
				contauxstates0[1]=env;
				contauxstates0[2]=globals;
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface contaux1=contaux0;
				int contaux2=contauxid0;
				object[] contaux3=contauxstates0;
				Zenletia.Kablok.Runtime.utils.GenericInternalFunction contauxter0=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contaux1, contaux2, contaux3);
				// If MatchPairForm returned the empty stream, the continuation has no frame to run
				// on and the match stays empty.
				return contnodeprim3.flatmap(contauxter0);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second step of the sequence: the next argument must satisfy MatchHeadForm. Each
		/// resulting frame goes through call label 2 to MatchWholeSegment with the arguments still
		/// left. With no second argument the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable contnodeprim0=MatchHeadForm(exp.car, cframe, env, globals);
				SyntaxRuleClosure contaux4=this;
				int contauxid1=2;
				object[] contauxstates1= new object[3];
				contauxstates1[0]=exp.cdr;
				contauxstates1[1]=env;
				contauxstates1[2]=globals;
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface contaux5=contaux4;
				int contaux6=contauxid1;
				object[] contaux7=contauxstates1;
				Zenletia.Kablok.Runtime.utils.GenericInternalFunction contauxter1=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contaux5, contaux6, contaux7);
				return contnodeprim0.flatmap(contauxter1);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Last step of the kind-3 pattern: whatever arguments remain, none included, are accepted,
		/// so this step does not fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z1225597 to a SegmentAtom running from exp to the end of the list, on top of the
		/// incoming frame. For remaining arguments (e f), the binding holds the segment (e f).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1225597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts only a compound headed by z1225595 and passes its arguments to
		/// MatchTwoElementForm; anything else yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.z1225595))!=null)
			{
				return MatchTwoElementForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments. For example, (c d) binds z1225591=c and m225592=d, added
		/// to the incoming frame so the bindings from earlier steps stay; one or three arguments
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoElementForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1225591, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.m225592, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape as MatchHeadForm but for the functor z1225589, delegating to MatchPairBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.z1225589))!=null)
			{
				return MatchPairBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments and binds z1225551 to the first and m225586 to the
		/// second. These are the first bindings of the kind-3 pattern, made on the empty frame that
		/// ExpandRule passes in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1225551, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.m225586, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry match for kind 1: the argument list must hold exactly one element, by the same
		/// test as BindSingleVariable. MatchElement then breaks that element down, starting from an
		/// empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchElement(exp.car,cframe,env,globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Breaks the element down with CheckElement, then adds a binding of the whole element to
		/// each resulting frame through call label 0. exp, env and globals are saved in that order,
		/// so BindElement receives the original element rather than its parts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable projection=null;
			projection=CheckElement(exp,cframe,env,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable contnodeprim1=projection;
			SyntaxRuleClosure contaux8=this;
			int contauxid2=0;
			object[] contauxstates2= new object[3];
			contauxstates2[0]=exp;
			contauxstates2[1]=env;
			contauxstates2[2]=globals;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface contaux9=contaux8;
			int contaux10=contauxid2;
			object[] contaux11=contauxstates2;
			Zenletia.Kablok.Runtime.utils.GenericInternalFunction contauxter2=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contaux9, contaux10, contaux11);
			return contnodeprim1.flatmap(contauxter2);
		}
		/// <summary>
		/// Binds m225568 to the element as a whole. For element (h t1 t2), the final frame holds
		/// z1225561=h, m225560=(t1 t2) and m225568=(h t1 t2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.m225568, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Accepts the element only if wfeCheckExpression returns non-null. That result is then
		/// used as a Compound whose items MatchListBody binds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
			{
				return MatchListBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp),cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first item to z1225561 and the rest to a segment. An empty list fails, so the
		/// element must have at least one item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1225561, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m225560 to a SegmentAtom over the items after the first; since any tail is
		/// accepted, including an empty one, this step always succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.m225560, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body for kind 1, run with the match frame adjoined. It defines z1225555 by applying the
		/// m225556 function to a new kind-2 closure and the m225560 segment. It then defines
		/// z1225549 by applying the result of m225550 (called with z1225561 and env.optimize()) to
		/// the value of z1225555. forceAllSolutions runs on each defined value before the next step
		/// looks it up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The kind-2 closure captures this env, so when ApplyTemplateTail runs it sees the
			// bindings of this match as well as the z1225551 it binds itself.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp nodeprim10=env.defineVariable(SymbolNames.z1225555, env.lookupVariable(SymbolNames.m225556).apply(new SyntaxRuleClosure(2, env, globals).crossCons(env.lookupVariable(SymbolNames.m225560).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
			nodeprim10.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp nodeprim11=env.defineVariable(SymbolNames.z1225549, env.lookupVariable(SymbolNames.m225550).apply(env.lookupVariable(SymbolNames.z1225561).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).apply(env.lookupVariable(SymbolNames.z1225555).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals));
			nodeprim11.forceAllSolutions();
			// The result is read back through the variable, not taken from the define call.
			return env.lookupVariable(SymbolNames.z1225549);
		}
		/// <summary>
		/// Entry match for kind 2: exactly one argument, bound to z1225551 in a fresh frame; any
		/// other count yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1225551, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for kind 2. It applies the function bound to m225546 to a one-element list holding
		/// the argument, in the environment of the ExpandTemplate call that created the closure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTemplateTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeprim12=env.lookupVariable(SymbolNames.m225546);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeprim13=env.lookupVariable(SymbolNames.z1225551);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nodeprim14=nodeprim13.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			return nodeprim12.apply(nodeprim14,null,globals);
		}
		/// <summary>
		/// Entry match for kind 0, with the same test and binding as MatchFirstArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgumentPlain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1225551, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for kind 0. It defines z1225549 as the m225550 function applied to the bound
		/// z1225551 and env.optimize(), then forces it and returns the value looked up again. This
		/// is the second step of ExpandTemplate without the extra application to z1225555.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSimpleTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp nodeprim15=env.defineVariable(SymbolNames.z1225549, env.lookupVariable(SymbolNames.m225550).apply(env.lookupVariable(SymbolNames.z1225551).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
			nodeprim15.forceAllSolutions();
			return env.lookupVariable(SymbolNames.z1225549);
		}
		/// <summary>
		/// Continuation dispatcher reached through GenericInternalFunction: label selects the step,
		/// and state holds the values saved when the continuation was built. For labels 3, 2 and 0,
		/// state is [expression, env, globals] and arg is the frame from the previous step; label 1
		/// saves only [globals]. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch(label)
			{
				case 3:
					result=MatchSequenceTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 2:
					result=MatchWholeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 1:
					// Label 1 adjoins the frame to this closure's own env rather than one taken
					// from state. It passes the result through the static
					// InternalFunction.addjoinresult, which every caller shares and which is read
					// straight after being set.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result=ExpandTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 0:
					result=BindElement((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				default:
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects which behaviour apply runs (0 to 3); getcopy carries it over to the copy.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Only env reaches the base ClosureAtom; globals is not stored.
		/// </summary>
		public SyntaxRuleClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Each kind runs its entry match on args. Unless that match returns the empty stream,
		/// apply adjoins the first frame to env and runs the body for that kind. exp is compared by
		/// reference with z1225573, and that decides both how kind 1 goes through its frames and
		/// what happens when nothing matches.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable vnodes=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable voutap=null;
			if(closureid==2)
			{
				// Kind 2 is the closure that ExpandTemplate builds.
				voutap=MatchFirstArgument(args, env, globals);
				if(voutap!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					vnodes=ApplyTemplateTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)voutap.getHead()), globals);
				}
			} /* CASE 2 */
			else
			{
				if(closureid==3)
				{
					voutap=BindSingleVariable(args, env, globals);
					if(voutap!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						vnodes=ExpandSingleMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)voutap.getHead()), globals);
					}
				} /* CASE 3 */
				else
				{
					if(closureid==1)
					{
						voutap=MatchTopElement(args, env, globals);
						if(voutap!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							// When exp is not z1225573, only the first frame is expanded. When it
							// is, flatmap expands every frame through call label 1.
							if(exp!=SymbolNames.z1225573)
							{
								vnodes=ExpandTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)voutap.getHead()), globals);
							}
							else
							{
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable contnodeprim16=voutap;
								SyntaxRuleClosure contaux12=this;
								int contauxid3=1;
								object[] contauxstates3= new object[1];
								contauxstates3[0]=globals;
								Zenletia.Kablok.Runtime.utils.DelayedCallInterface contaux13=contaux12;
								int contaux14=contauxid3;
								object[] contaux15=contauxstates3;
								Zenletia.Kablok.Runtime.utils.GenericInternalFunction contauxter3=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contaux13, contaux14, contaux15);
								vnodes=contnodeprim16.flatmap(contauxter3);
							}
						}
					}
					else
					{
						if(closureid==0)
						{
							voutap=MatchFirstArgumentPlain(args, env, globals);
							if(voutap!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
							{
								vnodes=ExpandSimpleTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)voutap.getHead()), globals);
							}
						} /* CASE 0 */
					}
				}
			}
			// No match: with exp equal to z1225573 the result is the empty stream, a SymbolAtom
			// exp is returned unchanged, and anything else raises OutOfTheLanguageException
			// carrying exp.
			if(voutap==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp==SymbolNames.z1225573)
				{
					vnodes=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						vnodes=exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return vnodes;
		}
		/// <summary>
		/// Makes a closure of the same kind bound to the given env; null is passed for globals,
		/// which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SyntaxRuleClosure(closureid, env, null);		}
	}
}
						

 // End of namespace
