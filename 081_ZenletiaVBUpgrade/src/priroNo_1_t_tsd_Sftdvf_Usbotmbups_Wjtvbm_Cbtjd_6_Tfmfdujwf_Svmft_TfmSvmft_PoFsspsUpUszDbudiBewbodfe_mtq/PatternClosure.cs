/*
 * Matches one of four argument shapes, chosen by closureid, and rewrites it into a generated form.
 * apply runs one Match*Args method, which builds a Frame of bindings (Stat, MStat, Decl,
 * Condition, TypeName, DoCondFunctor, ExtraParams) either directly or through flatmap and
 * interleave continuations. Those continuations return into call with a numeric label and a state
 * array that carries the unmatched tail, the environment and the globals. Each Build*Result method
 * then reads the bound values from an environment that has the frame adjoined and passes them to
 * functions looked up there. With CallXOperator as exp, every frame is built as a stream;
 * otherwise only the first frame is built, and a failed match returns a symbol exp unchanged or
 * throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq
{
	[System.Serializable]
	public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Picks the pattern apply runs: 0 is the condition pattern, 1 the statement pattern, 2 the
		/// multiline pattern and 3 the declaration pattern. getcopy passes the same id to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// env is handed to the base class. globals is not read here, which is why getcopy can pass
		/// null for it.
		/// </summary>
		public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
			base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Declaration pattern. MatchDefFunctor must accept the first argument, which binds Decl;
		/// each resulting frame continues at label 7 in MatchDeclarationRest with the remaining
		/// arguments, which binds ExtraParams. Empty args give the empty stream. Example: args (D x
		/// y), where D passes the def check, gives Decl = D's elements after its first one and
		/// ExtraParams = (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclarationArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from an empty frame; each later step extends the frame it receives,
			// not this variable.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = MatchDefFunctor(exp.car,aframe,env,globals);
				PatternClosure closure = this;
				int label = 7;
				// call reads the state array back in the order (tail, env, globals) as state[0..2]
				// for label 7; the frame from MatchDefFunctor arrives as call's arg.
				object[] state = new object[]{exp.cdr,env,globals};
				return head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts any remainder, including an empty one, so a declaration can fail only on its
		/// first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclarationRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindDeclarationExtraParams(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds ExtraParams to a SegmentAtom over the whole remainder, so that
		/// BuildDeclarationResult can append its elements after the generated form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclarationExtraParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.ExtraParams, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// wfeFunctorCheckExpression is given DefKeyword and returns null on rejection, which gives
		/// the empty stream. A non-null result is cast to Compound, and its cdr (every element
		/// after the first) goes to MatchDeclList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,OnErrorSymbols.DefKeyword)) != null)
			{
				return MatchDeclList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindDecl(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Decl holds all operands as one segment with nothing required after it, so a list of any
		/// length, even an empty one, succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDecl(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Decl, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// env has the matched frame adjoined, so it supplies Decl and ExtraParams as well as the
		/// generator functions. The result is GenerateResumeNextStat applied to one DefList form
		/// followed by the ExtraParams elements. That DefList form has two arguments: an empty
		/// Segment form and a Segment holding one Def form whose arguments are the Decl elements.
		/// Example: Decl = (a b) and ExtraParams = (x) give
		/// GenerateResumeNextStat(DefList(Segment(), Segment(Def(a b))), x).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDeclarationResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(env.lookupVariable(OnErrorSymbols.DefListKeyword).apply(env.lookupVariable(OnErrorSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(OnErrorSymbols.Segment).apply(env.lookupVariable(OnErrorSymbols.DefKeyword).apply(env.lookupVariable(OnErrorSymbols.Decl).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Multiline pattern. The first argument must pass AMHelper.isType for
		/// MultilineStatementRule and is bound as MStat, and the rest becomes ExtraParams. Empty
		/// args, or a first argument that fails the type test, give the empty stream. No
		/// continuations are used, so at most one frame results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultilineArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(OnErrorSymbols.MultilineStatementRule,exp.car,env,globals))
				{
					aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.MStat, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// Steps past MStat so that only the arguments after it go into ExtraParams.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindMultilineExtraParams(exp, exp, aframe, env, globals);
		}
		/// <summary>
		/// Binds ExtraParams the same way as the declaration binder does; the tail may be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMultilineExtraParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.ExtraParams, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Passes MStat followed by the ExtraParams elements to GenerateResumeNextMultipleStat.
		/// Example: args (m p q) give GenerateResumeNextMultipleStat(m, p, q).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMultilineResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OnErrorSymbols.GenerateResumeNextMultipleStat).apply(env.lookupVariable(OnErrorSymbols.MStat).crossCons(env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Statement pattern. The first argument is taken as Stat with no type check, and the rest
		/// becomes ExtraParams, so only empty args fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Stat, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindStatementExtraParams(exp, exp, aframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatementExtraParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.ExtraParams, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Chooses between two outputs by applying IsEmptySegment to ExtraParams. When the head of
		/// that result is Globals.FALSE, GetResumeNextCall receives the ExtraParams elements
		/// followed by GenerateLinqDelegate(Stat). Any other head builds a Try form whose body is
		/// Seq(Stat) and whose Catches form holds a single Catch with an empty Seq. Example: args
		/// (s) leave ExtraParams empty and take the Try branch unless IsEmptySegment returns FALSE
		/// for that.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildStatementResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(env.lookupVariable(OnErrorSymbols.ExtraParams).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(OnErrorSymbols.GetResumeNextCall).apply(env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend(env.lookupVariable(OnErrorSymbols.GenerateLinqDelegate).apply(env.lookupVariable(OnErrorSymbols.Stat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals):env.lookupVariable(OnErrorSymbols.TryKeyword).apply(env.lookupVariable(OnErrorSymbols.SeqKeyword).apply(env.lookupVariable(OnErrorSymbols.Stat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(OnErrorSymbols.CatchesKeyword).apply(env.lookupVariable(OnErrorSymbols.CatchKeyword).apply(env.lookupVariable(OnErrorSymbols.SeqKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Condition pattern. The first argument must be a form holding a DoWhile or DoUntil
		/// keyword and exactly one condition; through label 3, exactly one type name must follow
		/// it. Example: args ((DoWhile c) T) give DoCondFunctor = DoWhile, Condition = c and
		/// TypeName = T, while ((DoWhile c) T U) fails in MatchTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = MatchConditionExpression(exp.car,aframe,env,globals);
				PatternClosure closure = this;
				int label = 3;
				object[] state = new object[]{exp.cdr,env,globals};
				return head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one element: an empty list, or a list with a second element, gives the
		/// empty stream. The extended frame is returned directly as the Flowable result, and
		/// callers later read it back through getHead().
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.TypeName, exp.car));
				return cframe;
			}
		}
		/// <summary>
		/// wfeCheckExpression returns null for anything it rejects; otherwise its result is cast to
		/// Compound and matched element by element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchConditionParts((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first element goes to MatchDoFunctor, and each frame it yields continues at label 2,
		/// where MatchCondition checks the remaining elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = MatchDoFunctor(exp.car,cframe,env,globals);
				PatternClosure closure = this;
				int label = 2;
				object[] state = new object[]{exp.cdr,env,globals};
				return head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Follows the same exactly-one rule as MatchTypeName: (DoWhile c) passes, while (DoWhile)
		/// and (DoWhile c d) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCondition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Condition, exp.car));
				return cframe;
			}
		}
		/// <summary>
		/// Matches the keyword first and only then, through label 1, binds the keyword expression
		/// itself as DoCondFunctor, so the binding exists only in frames where a keyword matched.
		/// The state keeps the original exp, including any typed-expression wrapper.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable self1 = null;
			
			self1 = MatchDoKeyword(exp,cframe,env,globals);
			
			return self1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp,env,globals}));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDoCondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.DoCondFunctor, exp));
			return cframe;
		}
		/// <summary>
		/// Tries DoWhile at once and DoUntil lazily through a GenericPromise with label 0, then
		/// interleaves the two result streams. aframe holds the incoming frame for the deferred
		/// branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = cframe;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable self2 = null;
			
			self2 = MatchDoWhile(exp,cframe,env,globals);
			
			return self2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp,aframe,env,globals}));
		}
		/// <summary>
		/// Accepts the keyword either bare or as the expression inside a typed expression. On
		/// success it returns the frame unchanged, because the binding is added later by
		/// BindDoCondFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoUntil(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(OnErrorSymbols.DoUntilKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(OnErrorSymbols.DoUntilKeyword)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Runs the same test as MatchDoUntil, against DoWhileKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoWhile(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(OnErrorSymbols.DoWhileKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(OnErrorSymbols.DoWhileKeyword)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Evaluates DoCondFunctor with Eval against env.optimize(), then applies the result of
		/// that call to a single argument: GenerateResumeNextExpr applied to Condition and
		/// TypeName. Example: with DoCondFunctor = DoWhile, the generated expression goes to
		/// whatever DoWhile evaluates to in this environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConditionResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OnErrorSymbols.Eval).apply(env.lookupVariable(OnErrorSymbols.DoCondFunctor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).apply(env.lookupVariable(OnErrorSymbols.GenerateResumeNextExpr).apply(env.lookupVariable(OnErrorSymbols.Condition).crossCons(env.lookupVariable(OnErrorSymbols.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
		/// <summary>
		/// Dispatches the continuations created by flatmap and the promise. arg carries the frame
		/// produced by the previous step, except for label 0, whose frame is in state. state holds
		/// what was captured when the continuation was made, in the order each case reads it.
		/// Labels 2, 3 and 7 continue matching, 1 binds, 0 runs the deferred DoUntil branch, and 4,
		/// 5, 6 and 8 build results in streaming mode.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable self0 = null;
			switch(label) {
				case 7: 
					self0 = MatchDeclarationRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					
				case 8: 
				{
				// arg.getHead() gives the matched frame. It is adjoined to the closure's
				// environment and stored in InternalFunction.addjoinresult before the build;
				// state[0] is the globals captured by apply.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				self0 = BuildDeclarationResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				
				}break;
				
				case 2: 
					self0 = MatchCondition((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					
				case 3: 
					self0 = MatchTypeName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					
				case 4: 
				{
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				self0 = BuildConditionResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				
				}break;
				
				case 5: 
				{
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				self0 = BuildStatementResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				
				}break;
				
				case 6: 
				{
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				self0 = BuildMultilineResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				
				}break;
				
				case 0: 
					// This deferred branch runs MatchDoUntil only when the interleave pulls from
					// it, using the frame saved in state[1].
					self0 = MatchDoUntil((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
					
				case 1: 
					self0 = BindDoCondFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					
			}
			return self0;
		}
		/// <summary>
		/// args are the operands to match, and exp serves as both a mode flag and a fallback. When
		/// exp equals CallXOperator, every frame is built as a stream and a failed match gives the
		/// empty stream. Any other value builds only the first frame; on failure a SymbolAtom exp
		/// is returned as it is, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable self0 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			
			switch(closureid)
			{
				case 0: 
					
					matched = MatchConditionArgs(args,env,globals);
					if (matched!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp!=OnErrorSymbols.CallXOperator)
						{
							// In non-streaming mode only the head frame is used, so further
							// frames, such as those from interleaved keyword matches, are not
							// built.
							self0 = BuildConditionResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()),globals);
						}
						else
						{
							PatternClosure closure = this;
							// Label 4 builds the condition result for each matched frame. state
							// carries only globals, because the environment comes from the
							// closure.
							self0 = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, 4, new object[]{globals}));
						}
					}
					break;
					
				case 2: 
					
					matched = MatchMultilineArgs(args,env,globals);
					if (matched!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp!=OnErrorSymbols.CallXOperator)
						{
							self0 = BuildMultilineResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()),globals);
						}
						else
						{
							PatternClosure closure = this;
							self0 = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, 6, new object[]{globals}));
						}
					}
					break;
					
				case 1: 
					
					matched = MatchStatementArgs(args,env,globals);
					if (matched!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp!=OnErrorSymbols.CallXOperator)
						{
							self0 = BuildStatementResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()),globals);
						}
						else
						{
							PatternClosure closure = this;
							self0 = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, 5, new object[]{globals}));
						}
					}
					break;
					
				case 3: 
					matched = MatchDeclarationArgs(args,env,globals);
					if (matched!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp!=OnErrorSymbols.CallXOperator)
						{
							self0 = BuildDeclarationResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()),globals);
						}
						else
						{
							PatternClosure closure = this;
							self0 = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, 8, new object[]{globals}));
						}
					}
					break;
					
			}
			// The comparison is by reference to the shared theEmptyStream, so only a matcher that
			// returned that object counts as a failure here.
			if (matched==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp==OnErrorSymbols.CallXOperator)
				{
					self0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						self0 = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return self0;
		}
		/// <summary>
		/// Keeps closureid so that the copy runs the same pattern in the new environment; null
		/// globals is passed because the constructor does not read it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
			return new PatternClosure(closureid,env,null);
		}
	}
}
