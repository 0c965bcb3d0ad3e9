/*
 * Implements a closure whose behaviour is chosen by closureid. It matches the argument list
 * against a fixed shape and then evaluates against variables in the closure's environment. apply
 * starts a matcher chain, and each matcher step yields either a frame of bindings or
 * KStream.theEmptyStream on mismatch. Multi-step matches chain through flatmap with a
 * GenericInternalFunction, whose label and state array come back into call, which runs the next
 * step. On success the matched frame is adjoined to the captured env and the body looks up or
 * defines variables there. On failure the argument exp decides between an empty stream, returning
 * exp itself, or an OutOfTheLanguageException.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_fyq_svmft_mtq
{
	[System.Serializable()]
	public class RuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the case of apply: 0, 1, 2 or 3. Any other value matches no case, so frames
		/// stays null, the empty-stream fallback is skipped and apply returns null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Captures env through the base class; apply and call later adjoin match frames onto that
		/// env.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Matcher for closure id 3, expecting args of the form (head rest...). The head must pass
		/// CheckFunctor. Each frame it yields then goes through call label 2 to BindFirstArgument
		/// with the rest of the list, so a full match binds both Symbols.m33678 and Symbols.m33706.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from an empty frame, and each successful step adds one binding to
			// it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			;
			;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  )
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable headStream=CheckFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car, rFrame, env, globals);
				RuleClosure self=this;
				// The state order [rest, env, globals] must match the indexes that call reads
				// under label 2.
				return headStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,2,new object[] { exp.cdr,	env,	globals }));
			}
			else
			{
				// An empty argument list fails the match, and apply then falls back on exp.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		} //end method rs

		/// <summary>
		/// Needs exactly one remaining argument. It adds a binding of Symbols.m33706 to that
		/// argument on top of the head's frame, and the frame itself is returned as the result
		/// stream. Zero arguments, or two or more, give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			;
			;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m33706, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		} //end method rs

		/// <summary>
		/// wfeFunctorCheckExpression is checked against Symbols.m33712 and returns null on
		/// mismatch. A non-null result replaces exp and is treated as a Compound whose cdr must
		/// hold the single argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			;
			;
			;
			if((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m33712)) != null)
			{
				return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		} //end method rs

		/// <summary>
		/// Binds Symbols.m33678 only when the list has exactly one element. For example, (a) binds
		/// a, while () or (a b) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			;
			;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m33678, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		} //end method rs

		/// <summary>
		/// Called with an env that has the matched frame adjoined, so it sees the Symbols.m33706
		/// binding made by BindFirstArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.m33706);

		} //end method rs

		/// <summary>
		/// Matcher for closure id 1, accepting exactly one argument, which ExpandSexp then matches
		/// starting from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			;
			;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ExpandSexp(exp.car, rFrame, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		} //end method rs

		/// <summary>
		/// Every frame from CheckExpression is passed through call label 0, which also binds
		/// Symbols.z133695. CheckExpression reassigns only its own parameter, so the exp captured
		/// in the state array is still the unconverted argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkedStream=null;;
			;
			;
			checkedStream=CheckExpression(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=checkedStream;
			RuleClosure self=this;
			// The state order [exp, env, globals] must match the indexes that call reads under
			// label 0.
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,0,new object[] { exp,	env,	globals }));

		} //end method rs

		/// <summary>
		/// Binds the whole matched expression so later steps can refer to it as well as to its
		/// parts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z133695, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;

		} //end method rs

		/// <summary>
		/// wfeCheckExpression returns null for a rejected expression. Otherwise its result is
		/// treated as a Compound and split into first element and rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			;
			;
			;
			if((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindFirstAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		} //end method rs

		/// <summary>
		/// Binds Symbols.m33688 to the first element and passes the remainder on. For example, (a b
		/// c) binds a and leaves (b c) for BindSegment. An empty compound gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			;
			;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m33688, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// The list is advanced before BindSegment, so a one-element list hands on nil as
				// the segment.
				exp=exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return BindSegment(exp, exp, cframe, env, globals);

		} //end method rs

		/// <summary>
		/// Has no failure case: it always adds a binding of Symbols.z133687 to a SegmentAtom built
		/// from the remaining list with nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			;
			;
			;
			;
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z133687, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		} //end method rs

		/// <summary>
		/// Runs in two dependent steps. First, the value of Symbols.z133683 is applied to the list
		/// (a new id-2 RuleClosure on this env, the value of Symbols.z133687), and the result is
		/// defined as Symbols.m33682. Second, the value of Symbols.z133677 is applied to (value of
		/// Symbols.m33688, env.optimize()), and that result is applied to Symbols.m33682's value
		/// via crossAppend; this is defined as Symbols.m33676. Each step calls forceAllSolutions on
		/// what defineVariable returns. The second step reads Symbols.m33682, so the order cannot
		/// be swapped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRewriteRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(Symbols.m33682, env.lookupVariable(Symbols.z133683).apply(new RuleClosure(2,	env,	globals).crossCons(env.lookupVariable(Symbols.z133687).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(Symbols.m33676, env.lookupVariable(Symbols.z133677).apply(env.lookupVariable(Symbols.m33688).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.m33682).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// Returns the value just defined under Symbols.m33676.
			return env.lookupVariable(Symbols.m33676);

		} //end method rs

		/// <summary>
		/// Matcher for closure id 2, such as the closures that ApplyRewriteRules creates. Exactly
		/// one argument is bound to Symbols.m33678 in a fresh frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			;
			;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				rFrame=rFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m33678, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return rFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		} //end method rs

		/// <summary>
		/// Applies the value of Symbols.z133673 to a one-element list holding the value bound to
		/// Symbols.m33678.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.z133673).apply(env.lookupVariable(Symbols.m33678).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);

		} //end method rs

		/// <summary>
		/// Matcher for closure id 0, with the same one-argument rule and the same Symbols.m33678
		/// binding as BindSingleFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			;
			;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				rFrame=rFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m33678, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return rFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		} //end method rs

		/// <summary>
		/// Like the second step of ApplyRewriteRules, but it uses Symbols.m33678 as the first
		/// argument and makes no second application. The value of Symbols.z133677 is applied to
		/// (bound argument, env.optimize()), defined as Symbols.m33676, forced and returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(Symbols.m33676, env.lookupVariable(Symbols.z133677).apply(env.lookupVariable(Symbols.m33678).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
			return env.lookupVariable(Symbols.m33676);

		} //end method rs

		/// <summary>
		/// Continuation dispatcher for flatmap. Labels 0 and 2 receive a frame as arg and state
		/// [exp, env, globals]. Labels 1 and 3 receive an arg whose head is a frame and state
		/// [globals], and adjoin it onto this closure's own env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch(label)
			{
				case 3:
				    ;
				    // The adjoined environment is stored in the static
				    // InternalFunction.addjoinresult, a single field shared by every user of that
				    // class, and is read straight back on the next line.
				    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				    result=LookupFirstVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				    break;
				// Second step of the id-3 match. arg is a frame that already holds the head's
				// Symbols.m33678 binding.
				case 2:
				    ;
				    result=BindFirstArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				    break;
				case 1:
				    ;
				    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				    result=ApplyRewriteRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				    break;
				// Second step of the id-1 match, which adds the whole-expression binding to each
				// frame from CheckExpression.
				case 0:
				    ;
				    result=BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				    break;
			}
			// A label other than 0 to 3 leaves result null.
			return result;

		} //end method rs


		/// <summary>
		/// args is the argument list to match. exp both selects first-match or all-matches mode and
		/// serves as the fallback value when matching fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames=null;
			switch(closureid)
			{
				case 2:
				    ;
				    ;
				    ;
				    frames=BindSingleFrame(args, env, globals);
				    // Only the first frame's head is used, adjoined to the captured env.
				    if(!(frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				    {
				    	result=ApplyCrossCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
				    }

				    break;
				case 3:
				    ;
				    ;
				    ;
				    frames=ExpandCompound(args, env, globals);
				    if(!(frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				    {
				    	// When exp is not Symbols.m33700, only the first matching frame is
				    	// evaluated. When it is, every frame is mapped through call label 3, so
				    	// each match contributes its own result.
				    	if(!(exp == Symbols.m33700))
				    	{
				    		result=LookupFirstVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
				    	}
				    	else
				    	{
				    		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=frames;
				    		RuleClosure self=this;
				    		result=stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,3,new object[] { globals }));
				    	}

				    }

				    break;
				case 1:
				    ;
				    ;
				    ;
				    frames=ExpandFirstArgument(args, env, globals);
				    if(!(frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				    {
				    	// Same choice as in case 3, but each frame continues through call label 1
				    	// into ApplyRewriteRules.
				    	if(!(exp == Symbols.m33700))
				    	{
				    		result=ApplyRewriteRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
				    	}
				    	else
				    	{
				    		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=frames;
				    		RuleClosure self=this;
				    		result=stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,1,new object[] { globals }));
				    	}

				    }

				    break;
				case 0:
				    ;
				    ;
				    ;
				    frames=BindHead(args, env, globals);
				    if(!(frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				    {
				    	result=ApplyFirstRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
				    }

				    break;
			}

			// Fallback when matching fails. If exp is Symbols.m33700, the result is an empty
			// stream. If exp is any other symbol atom, it is returned unchanged. Any other exp
			// throws OutOfTheLanguageException.
			if(frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == Symbols.m33700)
				{
					result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result=exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}


			}

			return result;

		} //end method rs


		/// <summary>
		/// Rebinds the copy to the given env while keeping closureid, so the copy follows the same
		/// apply case. globals is passed as null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure(closureid, env,	null);

		} //end method rs

	} //end class

} //end namespace
