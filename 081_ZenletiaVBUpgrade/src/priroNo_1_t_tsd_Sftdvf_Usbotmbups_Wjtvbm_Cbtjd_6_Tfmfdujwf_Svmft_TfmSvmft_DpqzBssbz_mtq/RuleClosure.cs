/*
 * Implements four rewrite rules over s-expression argument lists as one closure type, with
 * closureid choosing which rule apply runs. Each rule first matches args into a stream of binding
 * frames. A frame starts at PairFrame.nil and gains bindings through addBinding, from functor
 * checks by WfeHelper.wfeFunctorCheckExpression and from SegmentAtoms covering the elements before
 * and after each nested match. apply then adjoins a frame to the closure's env and builds the
 * rewritten expression by looking up the bound names and applying them. call is the one
 * continuation dispatcher: each GenericInternalFunction or GenericPromise made here carries this
 * object, an integer label and a state array whose layout must match the case for that label.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DpqzBssbz_mtq
{ 
	/// <summary>
	/// Instances differ only by closureid and the env given to the base ClosureAtom. getcopy keeps
	/// the id and swaps the env, so a copy runs the same rule against another environment.
	/// </summary>
	[System.Serializable]
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for rule 3. It accepts only a two-element argument list and binds the first
		/// element to Keywords.m194072 and the second to Keywords.z1194075 in a new frame, returned
		/// as a Flowable. Any other length, including an empty list, gives KStream.theEmptyStream,
		/// which apply treats as no match. For args (a b) the frame holds m194072=a and z1194075=b.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m194072,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1194075,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Result builder for rule 3. It applies the value of m194068 to a two-element list ordered
		/// z1194075 then m194072, so args (a b) matched by BuildFrame become a call on (b a). env
		/// must be the closure's env adjoined with BuildFrame's frame, as apply passes it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallWithArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Keywords.m194068).apply(env.lookupVariable(Keywords.z1194075).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Keywords.m194072).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Matcher for rule 2. It needs a non-empty args list whose first element passes
		/// AMHelper.isType against Keywords.m194088, followed by exactly one more element. That
		/// element goes through ResolveExpression, and each resulting frame is filtered by call
		/// label 11, which evaluates the condition in env adjoined with that frame. A failed type
		/// check, an empty list, or zero or several trailing elements all give theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The nil check must come before exp.car is read; an empty list takes the else branch
			// and returns theEmptyStream.
			bool sTemp0 = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!sTemp0)
			{
				sTemp0 = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Keywords.m194088, exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
				if (!sTemp0)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// Step past the type-checked element, so exp now holds only the remaining
				// arguments.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// True when nothing or more than one element remains. For example, (t x) passes with
			// exp = (x), while (t) and (t x y) are rejected.
			sTemp0 = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||  (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!sTemp0)
			{
				// Matching starts from an empty frame; CheckFunctor adds the binding for the
				// trailing element.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param_Flat = ResolveExpression(exp.car,frame,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals);
				RuleClosure envAux = this;
				int flatClosureId = 11;
				// state is {env, globals} in that order because case 11 of call reads state[0] as
				// the Environment and state[1] as Globals.
				return param_Flat.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(envAux,flatClosureId,new object[] {env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pass-through to EvaluateCondition, reached from call label 11 with env already adjoined
		/// with a candidate frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateCondition(env,globals);
		}
		
		/// <summary>
		/// Pass-through to CheckFunctor that keeps the caller's frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckFunctor(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Looks up z1194075 and applies the_sexecuting(m194306, value of z1194307) to it. If the
		/// head of that result is Globals.FALSE, the chosen stream is Globals.TRUE. Otherwise it is
		/// the_sexecuting(m194302, value of z1194303) applied to (Atoms.m194304 Atoms.z1194305
		/// value). The chosen stream is only forced with forceAllSolutions.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(((object)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.m194306, env.lookupVariable(Keywords.z1194307)).apply(env.lookupVariable(Keywords.z1194075).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.m194302, env.lookupVariable(Keywords.z1194303)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Atoms.m194304).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Atoms.z1194305).crossCons(env.lookupVariable(Keywords.z1194075).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals))).forceAllSolutions();
			// The returned value does not depend on either branch above; case 11 of call always
			// receives Globals.FALSE from here.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression receives the expression and Keywords.m194054. A null result
		/// means no match and gives theEmptyStream. Otherwise the returned expression is treated as
		/// a Compound and everything after its car goes to AddSingleBinding.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned inside the condition, so the cast below works on the value the
			// check returned, not on the input.
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m194054)) != null)
			{
				return AddSingleBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when exp holds exactly one element, which it binds to Keywords.z1194075 on
		/// top of cframe. Nil or a longer list gives theEmptyStream. For exp = (v) the result is
		/// cframe plus z1194075=v.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1194075,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Result builder for rule 2. It ignores env and globals and returns Compound.nil, so a
		/// matched rule-2 input rewrites to the empty list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Matcher for rule 1. args.car must pass the functor check for Keywords.m194234, and some
		/// element of the returned compound's cdr must pass the check for Keywords.z1194109. Each
		/// such position gives a frame, and label 8 then binds args.cdr to m194236. Trace: if the
		/// first check yields cdr (p1 (G i1 i2) s1) and the second, at (G i1 i2), yields cdr (i1
		/// i2), the frame holds m194106=(p1), z1194235=(i1 i2), m194096=(s1) and m194236=the rest
		/// of args.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A nil args list cannot supply args.car, so it gives theEmptyStream.
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param_Flat = ResolveSegmentExpression(exp.car,frame,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals);
				RuleClosure envAux = this;
				int flatClosureId = 8;
				// state is {args.cdr, env, globals}, matching case 8's reads of state[0], state[1]
				// and state[2]; the frame itself arrives as arg.
				return param_Flat.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(envAux,flatClosureId,new object[] {exp.cdr,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 8 continuation; it passes the same list as both exp and iseg to BindSegment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds Keywords.m194236 to a SegmentAtom from exp up to Compound.nil; iseg is not read.
		/// It always returns a frame, even for a nil exp, so rule 1 accepts an args list with
		/// nothing after its first element.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m194236,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
		}
		
		/// <summary>
		/// Functor check with Keywords.m194234 on the first argument. On success its cdr is scanned
		/// by ProcessSegments; otherwise the result is theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m194234)) != null)
			{
				return ProcessSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the scan with the segment start (iseg) and the scan position both at the head of
		/// the list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveSegments(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Scans the list for positions where ProcessRest succeeds. seg runs from iseg to the
		/// current position and is bound to Keywords.m194106 before the loop; each position that
		/// fails advances its end with setEnd. At the first position that yields frames, those
		/// frames are interleaved with a GenericPromise labelled 7, which resumes the scan one
		/// element further on, so later matching positions also contribute frames.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// _tempCframe keeps the frame without the m194106 binding. The resumed scan in label 7
			// starts from it and adds a fresh segment instead of layering a second m194106 binding
			// over this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _tempCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp2;
			// The segment starts empty: iseg and exp are the same list on the first call from
			// ProcessSegments.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m194106,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) seg));
			while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The result is compared by reference with KStream.theEmptyStream; a position
				// counts as a match only when ProcessRest returns some other stream.
				if ((object)(exp2 = ProcessRest(exp,cframe,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable param_Interleave = exp2;
					RuleClosure envAux = this;
					int interleaveClosureId = 7;
					// state must stay in the order {exp, iseg, _tempCframe, env, globals}: case 7
					// takes state[0].cdr as the next position and state[1] to state[4] as the
					// remaining arguments.
					return param_Interleave.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(envAux,interleaveClosureId,new object[] {exp,iseg,_tempCframe,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals}));
				}
				exp = exp.cdr;
				// For the list (a (G x) b) with no match at a, the segment now ends at ((G x) b),
				// so only a lies between iseg and the position tried next.
				seg.setEnd(exp);
			}
			// exp is nil here, so this call returns theEmptyStream: no remaining position matched.
			return ProcessRest(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Tries the element at exp. ResolveValueExpression must produce frames for exp.car, and
		/// label 6 then binds the elements after it (exp.cdr) to Keywords.m194096. A nil exp gives
		/// theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param_Flat = ResolveValueExpression(exp.car,cframe,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals);
				RuleClosure envAux = this;
				int flatClosureId = 6;
				return param_Flat.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(envAux,flatClosureId,new object[] {exp.cdr,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 6 continuation; it passes the same list as exp and iseg to BindValueSegment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindValueSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds Keywords.m194096 to a SegmentAtom from exp up to Compound.nil; iseg is unused. A
		/// frame is always returned, so an empty suffix is allowed.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValueSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m194096,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
		}
		
		/// <summary>
		/// Functor check with Keywords.z1194109 on a single list element. On success its cdr goes
		/// to ProcessValueSegments; otherwise the result is theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveValueExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z1194109)) != null)
			{
				return ProcessValueSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes the list as both exp and iseg to BindValueSegmentEnd.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessValueSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindValueSegmentEnd(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds Keywords.z1194235 to a SegmentAtom from exp up to Compound.nil, capturing every
		/// element after the matched item's car, including none.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValueSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1194235,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
		}
		
		/// <summary>
		/// Result builder for rule 1, run in env adjoined with a ProcessSequence frame. Reading
		/// inside out: the z1194109 value is applied to the z1194235 segment, consed onto the
		/// m194236 segment, and m194068 is applied to that list. The result is consed onto the
		/// m194096 segment, the m194106 segment goes in front, and the m194234 value is applied to
		/// the whole. With prefix (p1), suffix (s1) and rest (r1), the outer argument list is (p1 X
		/// s1).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Keywords.m194234).apply(env.lookupVariable(Keywords.m194106).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Keywords.m194068).apply(env.lookupVariable(Keywords.z1194109).apply(env.lookupVariable(Keywords.z1194235).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Keywords.m194236).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Keywords.m194096).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),null,globals);
		}
		
		/// <summary>
		/// Matcher for rule 0, one level deeper than ProcessSequence. args.car must pass the check
		/// for z1194109, some element of its cdr must pass the check for m194234, and some element
		/// of that one's cdr must pass the check for z1194109 again. Each combination of positions
		/// yields a frame with outer prefix and suffix (z1194233, z1194237), middle prefix and
		/// suffix (m194106, m194096), inner elements (z1194235), and, through label 4, args.cdr
		/// bound to m194236.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param_Flat = ResolveClause(exp.car,frame,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals);
				RuleClosure envAux = this;
				int flatClosureId = 4;
				// state[0] is args.cdr, which case 4 binds through StartClauses.
				return param_Flat.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(envAux,flatClosureId,new object[] {exp.cdr,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 4 continuation; it forwards the same list twice to BindClause.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindClause(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds Keywords.m194236 to the segment from exp to Compound.nil, as BindSegment does for
		/// rule 1; it always returns a frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m194236,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
		}
		
		/// <summary>
		/// Outer functor check with Keywords.z1194109 on args.car. On success its cdr is scanned by
		/// InterleaveClauses.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z1194109)) != null)
			{
				return StartClauseInterleave(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the outer scan with iseg and the position at the same list head.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartClauseInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveClauses(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Same scan as InterleaveSegments, with the growing prefix segment bound to
		/// Keywords.z1194233. Each position is tried with ProcessClauseRest, and later positions
		/// resume through label 3 from _tempCframe, which lacks the prefix binding.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _tempCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp2;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1194233,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) seg));
			while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((object)(exp2 = ProcessClauseRest(exp,cframe,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable param_Interleave = exp2;
					RuleClosure envAux = this;
					int interleaveClosureId = 3;
					return param_Interleave.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(envAux,interleaveClosureId,new object[] {exp,iseg,_tempCframe,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals}));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// exp is nil here, so this returns theEmptyStream.
			return ProcessClauseRest(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Tries the element at exp with ResolveClauseExpression, whose frames already carry the
		/// outer prefix from cframe. Label 2 then binds the elements after it to Keywords.z1194237.
		/// A nil exp gives theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param_Flat = ResolveClauseExpression(exp.car,cframe,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals);
				RuleClosure envAux = this;
				int flatClosureId = 2;
				return param_Flat.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(envAux,flatClosureId,new object[] {exp.cdr,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 2 continuation, forwarding to BindClauseSegment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartClauseSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindClauseSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds Keywords.z1194237 to the segment from exp to Compound.nil; an empty outer suffix
		/// still gives a frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1194237,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
		}
		
		/// <summary>
		/// Middle-level functor check with Keywords.m194234. On success its cdr is scanned by
		/// InterleaveClauseSegments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveClauseExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m194234)) != null)
			{
				return ProcessClauseSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the middle scan with iseg and the position at the same list head.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauseSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveClauseSegments(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Inner scan of the middle item's elements, like InterleaveSegments: the prefix is bound
		/// to Keywords.m194106, each position is tried with ProcessClauseTail, and later positions
		/// resume through label 1. Since cframe already carries the outer bindings, every frame
		/// produced here carries them too.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveClauseSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _tempCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp2;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m194106,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) seg));
			while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((object)(exp2 = ProcessClauseTail(exp,cframe,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable param_Interleave = exp2;
					RuleClosure envAux = this;
					int interleaveClosureId = 1;
					return param_Interleave.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(envAux,interleaveClosureId,new object[] {exp,iseg,_tempCframe,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals}));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// exp is nil here, so this returns theEmptyStream.
			return ProcessClauseTail(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Tries the element at exp with ResolveTail; label 0 then binds the elements after it to
		/// Keywords.m194096.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param_Flat = ResolveTail(exp.car,cframe,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals);
				RuleClosure envAux = this;
				int flatClosureId = 0;
				return param_Flat.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(envAux,flatClosureId,new object[] {exp.cdr,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 0 continuation, forwarding to BindTail.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTail(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds Keywords.m194096 to the segment from exp to Compound.nil, the elements after the
		/// innermost match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m194096,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
		}
		
		/// <summary>
		/// Innermost functor check with Keywords.z1194109. On success the cdr goes to
		/// ProcessTailSegments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z1194109)) != null)
			{
				return ProcessTailSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes the list as both exp and iseg to BindTailSegment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTailSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTailSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds Keywords.z1194235 to the innermost item's elements after its car.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1194235,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
		}
		
		/// <summary>
		/// Result builder for rule 0. Its middle part is the same expression ComposeResult builds,
		/// with the m194234 value applied to the m194106 prefix, the rewritten inner call and the
		/// m194096 suffix. That result is consed onto the z1194237 segment, the z1194233 segment
		/// goes in front, and the z1194109 value is applied to the list, so the outer prefix and
		/// suffix stay around the rewritten middle item.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Keywords.z1194109).apply(env.lookupVariable(Keywords.z1194233).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Keywords.m194234).apply(env.lookupVariable(Keywords.m194106).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Keywords.m194068).apply(env.lookupVariable(Keywords.z1194109).apply(env.lookupVariable(Keywords.z1194235).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Keywords.m194236).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Keywords.m194096).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Keywords.z1194237).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),null,globals);
		}
		
		/// <summary>
		/// Continuation dispatcher: label is the id given when the GenericInternalFunction or
		/// GenericPromise was created, and state is the array stored with it. For flatmap labels,
		/// arg is the current element, which is a frame except under label 10, where it is a
		/// condition value. For the promise labels 7, 3 and 1, arg is not read. Unknown labels
		/// return null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp_cond;
			switch (label) {
				// Labels 12, 9 and 5 build rule results for every frame. The frame is
				// arg.getHead(), adjoined to this closure's own env rather than one from state;
				// state[0] is Globals. The adjoined environment passes through the static
				// InternalFunction.addjoinresult before use.
				case 12:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ReturnNil(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 11:
					// Runs the rule-2 condition in state[0] adjoined with the frame arg. An empty
					// result drops the frame, and a singleton keeps the frame unless it is
					// Globals.FALSE. Any other stream is filtered element by element through label
					// 10, with the frame in state.
					exp_cond = EvaluateRest(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					if ((object)exp_cond == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (exp_cond.isSingletonStream())
					{
						if ((object)exp_cond != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							// Returning arg puts the frame itself, not the condition value, into
							// the output stream.
							return arg;
						}
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable param_Flat = exp_cond;
						RuleClosure envAux = this;
						int flatClosureId = 10;
						return param_Flat.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(envAux,flatClosureId,new object[] {arg}));
					}
					break;
				case 10:
					// A FALSE element yields nothing; any other element is replaced by the frame
					// stored in state[0], so each non-FALSE element emits the frame once.
					if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					break;
				case 9:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ComposeResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 8:
					// Labels 8, 6, 4, 2 and 0 receive a frame as arg and the remaining list in
					// state[0], and add the suffix or rest binding for their level.
					result = StartSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 7:
					// Labels 7, 3 and 1 resume a scan one element past the position saved in
					// state[0], starting from the frame saved before the prefix binding.
					result = InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 6:
					result = StartInterleave((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 5:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ComposeSegments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 4:
					result = StartClauses((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 3:
					result = InterleaveClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 2:
					result = StartClauseSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 1:
					result = InterleaveClauseSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 0:
					result = StartTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				default:
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Chooses the rule apply runs: 3, 2, 1 or 0. Any other value leaves exp_rule null, so
		/// apply returns null.
		/// </summary>
		public  int closureid;
		
		/// <summary>
		/// Only env is passed to the base ClosureAtom; globals is not stored, which is why getcopy
		/// can pass null.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid on args. For rules 0 to 2, a match builds one result
		/// from the first frame's head, unless exp is Keywords.m194046; then every frame is mapped
		/// through call label 5, 12 or 9 with state {globals}. Rule 3 always uses the first frame.
		/// When matching fails, exp decides the outcome below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp_rule = null;
			bool sTemp0;
			switch (closureid) {
				case 3:
						// BuildFrame returns a frame or theEmptyStream; only a non-empty result
						// reaches CallWithArgs, and exp is not consulted here.
						exp_rule = BuildFrame(args,env,globals);
						if ((object)exp_rule != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
						{
							result = CallWithArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exp_rule.getHead()),globals);
						}
						break;
					case 2:
						exp_rule = MatchPattern(args,env,globals);
						if ((object)exp_rule != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
						{
							// Any exp other than Keywords.m194046 builds a single result from the
							// first frame.
							sTemp0 = (object)exp == (object) Keywords.m194046;
							if (!sTemp0)
							{
								result = ReturnNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exp_rule.getHead()),globals);
							}
							else
							{
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable param_Flat = exp_rule;
								RuleClosure envAux = this;
								int flatClosureId = 12;
								result = param_Flat.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(envAux,flatClosureId,new object[] {globals}));
							}
						}
						break;
					case 1:
						exp_rule = ProcessSequence(args,env,globals);
						if ((object)exp_rule != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
						{
							sTemp0 = (object)exp == (object) Keywords.m194046;
							if (!sTemp0)
							{
								result = ComposeResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exp_rule.getHead()),globals);
							}
							else
							{
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable param_Flat = exp_rule;
								RuleClosure envAux = this;
								int flatClosureId = 9;
								result = param_Flat.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(envAux,flatClosureId,new object[] {globals}));
							}
						}
						break;
					case 0:
						exp_rule = ProcessClauses(args,env,globals);
						if ((object)exp_rule != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
						{
							sTemp0 = (object)exp == (object) Keywords.m194046;
							if (!sTemp0)
							{
								result = ComposeSegments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exp_rule.getHead()),globals);
							}
							else
							{
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable param_Flat = exp_rule;
								RuleClosure envAux = this;
								int flatClosureId = 5;
								result = param_Flat.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(envAux,flatClosureId,new object[] {globals}));
							}
						}
						break;
					default:
						break;
						
				}
				
				// On no match: exp = Keywords.m194046 gives theEmptyStream, a SymbolAtom exp is
				// returned unchanged, and anything else raises OutOfTheLanguageException with exp.
				// A null exp_rule, from an unknown closureid, skips this block.
				sTemp0 = (object)exp_rule == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (sTemp0)
				{
					sTemp0 = (object)exp == (object) Keywords.m194046;
					if (sTemp0)
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						sTemp0 =  exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
						if (sTemp0)
						{
							result = exp;
						}
						else
						{
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				return result;
			
		}
		
		/// <summary>
		/// Makes a RuleClosure with the same closureid bound to the given env; globals is null
		/// because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure(closureid,env,null);
		}
	}
}
