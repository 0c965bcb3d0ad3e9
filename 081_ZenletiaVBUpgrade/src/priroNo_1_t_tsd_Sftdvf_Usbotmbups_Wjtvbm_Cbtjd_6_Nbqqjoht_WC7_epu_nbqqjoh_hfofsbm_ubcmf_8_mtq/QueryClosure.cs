/*
 * Applies a single argument expression to one of four rule sets chosen by closureid: the argument
 * is bound as LispSymbols.Expression in a new frame, adjoined to the closure's environment,
 * matched against fixed nested forms of functor symbols such as DotAmp, AssignAmp and IdAmp, and
 * turned into a result by applying procedures looked up in that environment. Matchers thread a
 * Frame of bindings (X, Y, Name, S1) and return either the frame or KStream.theEmptyStream.
 * Multi-step matches continue through flatmap, interleave and numbered continuations dispatched by
 * call. CachedLists entries are built on first use and shared by several methods.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{	
	/********************************************
	*	Clasa auxiliara closure, dependenta		*
	* 	 de un scop de evaluare (environment)		*
	*********************************************/
	[System.Serializable()]
	public class QueryClosure : ClosureAtom 
	{
		/// <summary>
		/// Selects the entry path in apply: 3, 2, 1 and 0 each have a case. Any other value leaves
		/// apply's check null, so neither a match nor the fallback runs and apply returns null.
		/// getcopy carries the value over unchanged.
		/// </summary>
		public int closureid =0; /*urmareste care anume closure este pornita*/
		
		/*constructor*/
		public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			// Only the id is stored here; the environment goes to the ClosureAtom base and the
			// globals parameter is not read, which is why getcopy can pass null for it.
			this.closureid = cid;
		}
		
		/*override la apply si getcopy*/
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// rez stays null unless a case or the fallback below assigns it.
			Flowable rez = null;
			Flowable check = null;
			// Every case keeps the same order: bind the argument list to a one-binding frame, and
			// only if that succeeded adjoin the frame to env and run the matching query. The env
			// field itself is never reassigned, so no argument binding is kept between calls.
			switch (this.closureid)
			{
				case 3 :
				{
					// Example: args = (r) has one element, so check is a frame binding Expression
					// to r; args = () or (r s) gives the empty stream and control goes to the
					// fallback below.
					check = BindSingleArgument(args, env, globals);
					if(check != KStream.theEmptyStream) 
					{	
						// The Run methods return Compound.nil, not the empty stream, when r fits
						// neither pattern, so the fallback is reached only for a wrong argument
						// count.
						rez = RunQuery(env.adjoin((Frame) check.getHead()), globals);
					}
					break;
				}
				case 2 :
				{
					// Same single-argument binding as case 3; the rule is then tried as a
					// two-argument DotAmp form and as a chained AssignAmp form with its own IdAmp
					// constant.
					check = BindPrefixArg(args, env, globals);
					
					if(check != KStream.theEmptyStream)
					{	
						rez = RunPrefixQuery(env.adjoin((Frame) check.getHead()), globals);	
					}
					break;
				}
				case 1 :
				{
					// Same binding; the rule is then tried as a two-argument DotAmp form and as a
					// nested AssignAmp form.
					check = BindAlternateArg(args, env, globals);
					
					if(check != KStream.theEmptyStream) 
					{	
						rez = RunAlternate(env.adjoin((Frame) check.getHead()), globals);	
					}	
					break;
				}
				case 0 :
				{
					// Same binding; the rule is then tried as a two-argument DotAmp form and as an
					// AssignAmp form that binds X, Name and Y.
					check = BindAlternateHead(args, env, globals);
					
					if(check != KStream.theEmptyStream) 
					{	
						rez = RunAlternateTwo(env.adjoin((Frame) check.getHead()), globals);	
					}

					break;
				}
			}

			// Reached only when argument binding failed. The form being evaluated decides the
			// outcome: the CallXOperator symbol yields an empty stream, any other symbol is
			// returned as is, and anything else is rejected with OutOfTheLanguageException.
			if(check == KStream.theEmptyStream)
			{	
				if(exp == LispSymbols.CallXOperator)
				{
					rez = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					rez = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}	
			
			return rez;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid and binds the supplied environment; passing null globals
			// has no effect because the constructor does not read that parameter.
			return new QueryClosure(this.closureid, env, null);            
		}

		/// <summary>
		/// Accepts exactly one argument: exp must be non-nil with a nil cdr. That argument is bound
		/// to LispSymbols.Expression in a frame started from PairFrame.nil, and the frame is
		/// returned as the Flowable whose head apply casts back to Frame. BindPrefixArg,
		/// BindAlternateArg and BindAlternateHead repeat this same check and binding.
		/// </summary>
		public Flowable BindSingleArgument (Compound exp,  Environment env,  Globals globals) 
		{
			 Frame newFrame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				newFrame = newFrame.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				return newFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Path for closureid 3; it adds nothing beyond EvaluateQuery.
		/// </summary>
		public Flowable RunQuery (Environment env,  Globals globals) 
		{
			return EvaluateQuery(env, globals);
		}
		
		/// <summary>
		/// Reads the bound rule back from the environment and tries two shapes in order, each from
		/// an empty frame: MatchPrefix for (DotAmp X (IdAmp c)) and MatchHead for (AssignAmp
		/// (DotAmp X (IdAmp c)) Y), with c equalp to CachedLists.z1233031. The head functors
		/// differ, so at most one of them can succeed. The winning frame is adjoined so X and Y can
		/// be looked up.
		/// </summary>
		public Flowable EvaluateQuery (Environment env,  Globals globals) 
		{
			Sexp rule = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable check = null;
			Frame emptyF = PairFrame.nil;
			// The assignment inside the condition keeps the matcher's result in check so the
			// branch can take its head as the frame.
			if(!((check = MatchPrefix(rule, emptyF, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) check.getHead());
				// Applies the env-bound DotKeyword procedure to a two-element list: ResArrow
				// applied to (X), and IdKeyword applied to a one-element cached list. That list is
				// built on the first call and stored in CachedLists, so later calls reuse the same
				// Compound.
				return
						env.lookupVariable(LispSymbols.DotKeyword).apply(
							env.lookupVariable(LispSymbols.ResArrow).apply(
								env.lookupVariable(LispSymbols.X).crossCons(Compound.nil)
								, null, globals)
							.crossCons(
								env.lookupVariable(LispSymbols.IdKeyword).apply(
									CachedLists.z1233037 ?? (CachedLists.z1233037 = new Compound(CachedLists.m233036, Compound.nil))
								, null, globals).crossCons(Compound.nil))
						, null, globals);
			}
			else if (!((check = MatchHead(rule, emptyF, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) check.getHead());
				
				// Both X and Y are bound at this point, and ExecuteQueryBody reads both.
				return ExecuteQueryBody(env, globals);
			}
			else 
			{
				check = PairFrame.nil;
				// Compound.nil marks a rule that fits neither shape; apply returns it as is.
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// First applies the procedure that MUtils.the_sexecuting gives for GetClassRef and the
		/// Helpers value to a cached one-element list, forcing all its solutions and discarding
		/// them; this runs before the result is built. The result is AssignKeyword applied to two
		/// parts: DotKeyword over (ResArrow X) and an IdKeyword name, and a FuncallKeyword call on
		/// a two-level DotKeyword access whose argument is NamedParameterKeyword pairing
		/// CachedLists.m233046 with ForceTypeDynamic of (BooleanAmp) and Y.
		/// </summary>
		public Flowable ExecuteQueryBody (Environment env,  Globals globals) 
		{
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.GetClassRef, env.lookupVariable(LispSymbols.Helpers)).apply(
					CachedLists.m232876 ?? (CachedLists.m232876 = new Compound(CachedLists.z1232875, Compound.nil)),
					null,
					globals).forceAllSolutions();

			// The cached IdKeyword list m232856 appears in both the target and the call, so both
			// parts use the same Compound.
			return
				env.lookupVariable(LispSymbols.AssignKeyword).apply(
					env.lookupVariable(LispSymbols.DotKeyword).apply(
						env.lookupVariable(LispSymbols.ResArrow).apply(
							env.lookupVariable(LispSymbols.X).crossCons(Compound.nil)
						, null, globals)
						.crossCons(
							env.lookupVariable(LispSymbols.IdKeyword).apply(
								CachedLists.m232856 ?? (CachedLists.m232856 = new Compound(CachedLists.z1232855, Compound.nil))
							, null, globals).crossCons(Compound.nil))
					, null, globals)
				.crossCons(
				env.lookupVariable(LispSymbols.FuncallKeyword).apply(
					env.lookupVariable(LispSymbols.DotKeyword).apply(
						env.lookupVariable(LispSymbols.DotKeyword).apply(
							env.lookupVariable(LispSymbols.ResArrow).apply(
								env.lookupVariable(LispSymbols.X).crossCons(Compound.nil)
							, null, globals)
							.crossCons(
								env.lookupVariable(LispSymbols.IdKeyword).apply(
									CachedLists.m232856 ?? (CachedLists.m232856 = new Compound(CachedLists.z1232855, Compound.nil))
								, null, globals).crossCons(Compound.nil))
						, null, globals)
						.crossCons(
							env.lookupVariable(LispSymbols.IdKeyword).apply(
								CachedLists.m232878 ?? (CachedLists.m232878 = new Compound(CachedLists.z1232877, Compound.nil))
							, null, globals).crossCons(Compound.nil))
					, null, globals)
					.crossCons(
						env.lookupVariable(LispSymbols.NamedParameterKeyword).apply(
							 ((Sexp) CachedLists.m233046).crossCons(
								env.lookupVariable(LispSymbols.ForceTypeDynamic).apply(
									env.lookupVariable(LispSymbols.BooleanAmp).apply(
										Compound.nil
									, null, globals)
									.crossCons(
										env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil)
									)
								, null, globals)
								.crossCons(Compound.nil)
							)
						, null, globals).crossCons(Compound.nil)
					)
				, null, globals).crossCons(Compound.nil)
				)
				, null, globals );
		}
		      
		/// <summary>
		/// When WfeHelper returns a compound for the AssignAmp functor, its argument list goes to
		/// MatchRest; a null return means another functor, and the empty stream is returned.
		/// </summary>
		public Flowable MatchHead (Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp)) != null)
			{
				return MatchRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument with MatchFirst, then flatmaps each resulting frame into call
		/// label 5 (BindHead), carrying the remaining arguments, environment and globals as state.
		/// An empty argument list fails at once.
		/// </summary>
		public Flowable MatchRest (Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			
			if (exp != Compound.nil)
			{
				Flowable flow = MatchFirst(exp.car, cframe, env, globals);
				return
					flow.flatmap(
						new GenericInternalFunction(this, 5,
							new object[] { exp.cdr, env, globals }
				));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 5 continuation: exactly one argument must remain after the DotAmp part, and it is
		/// bound to Y. Example: for (AssignAmp d v) the rest is (v), so Y = v; for (AssignAmp d v
		/// w) the rest (v w) fails.
		/// </summary>
		public Flowable BindHead (Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the DotAmp functor and hands its arguments to MatchFirstArgs.
		/// </summary>
		public Flowable MatchFirst (Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return MatchFirstArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first argument to X, then requires exactly one more, which must match the
		/// IdAmp form. Example: (a (IdAmp c)) binds X = a and checks (IdAmp c); (a) or (a b e)
		/// fails.
		/// </summary>
		public Flowable MatchFirstArgs (Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchSecond(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the IdAmp functor on the second DotAmp argument.
		/// </summary>
		public Flowable MatchSecond (Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
			{
				return MatchSecondEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds, returning the frame unchanged, only when IdAmp has exactly one argument and it
		/// is equalp to CachedLists.z1233031; nothing new is bound here.
		/// </summary>
		public Flowable MatchSecondEnd (Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || 
					!(exp.car.equalp(CachedLists.z1233031))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same shape as MatchFirst, used on its own by EvaluateQuery for a bare DotAmp rule.
		/// </summary>
		public Flowable MatchPrefix (Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return MatchPrefixArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds X to the first argument and requires exactly one remaining argument for
		/// MatchPrefixSecond.
		/// </summary>
		public Flowable MatchPrefixArgs (Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchPrefixSecond(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the IdAmp functor.
		/// </summary>
		public Flowable MatchPrefixSecond (Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
			{
				return MatchPrefixEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same test as MatchSecondEnd, against the same constant CachedLists.z1233031.
		/// </summary>
		public Flowable MatchPrefixEnd (Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || 
					!(exp.car.equalp(CachedLists.z1233031))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry binding for closureid 2: exactly one argument, bound to Expression.
		/// </summary>
		public Flowable BindPrefixArg(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				newFrame = newFrame.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				return newFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Path for closureid 2; delegates to EvaluatePrefixQuery.
		/// </summary>
		public  Flowable RunPrefixQuery(Environment env, Globals globals)
		{
			return EvaluatePrefixQuery(env, globals);
		}
		
		/// <summary>
		/// Tries MatchAlternate, which accepts any DotAmp form with exactly two arguments, then
		/// MatchChained for (AssignAmp (DotAmp X (IdAmp c)) Y) with c equalp to
		/// CachedLists.z1233011. The functors differ, so at most one succeeds; an unmatched rule
		/// gives Compound.nil.
		/// </summary>
		public  Flowable EvaluatePrefixQuery(Environment env, Globals globals)
		{
			Sexp rule = env.lookupVariable(LispSymbols.Expression).getHead(); //the Rule
			Flowable check = null;
			Frame emptyF = PairFrame.nil;
			if( !((check = MatchAlternate(rule, emptyF, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) check.getHead()); //prepareEnvironment

				// Builds DotKeyword over (ResArrow X) and a nested DotKeyword of two IdKeyword
				// names, the second taken from cached list z1233009.
				return env.lookupVariable(LispSymbols.DotKeyword).apply(
						env.lookupVariable(LispSymbols.ResArrow).apply(
							env.lookupVariable(LispSymbols.X).crossCons(Compound.nil),
							null,
							globals)
						.crossCons(
						env.lookupVariable(LispSymbols.DotKeyword).apply(
							env.lookupVariable(LispSymbols.IdKeyword).apply(
								CachedLists.m232856 ?? (CachedLists.m232856 = new Compound(CachedLists.z1232855, Compound.nil)), 
								null, globals)
							.crossCons(
							env.lookupVariable(LispSymbols.IdKeyword).apply(
								CachedLists.z1233009 ?? (CachedLists.z1233009 = new Compound(CachedLists.m233008, Compound.nil)), 
								null, globals).crossCons(Compound.nil)), 
							null,globals)
							.crossCons(Compound.nil)), 
						null, globals);
			}
			else if( !((check = MatchChained(rule, emptyF, env, globals)) == KStream.theEmptyStream))
			{
				// Y is bound by the chained match and is read by EvaluateChainedQuery.
				env = env.adjoin((Frame) check.getHead()); //prepareEnvironment

				return EvaluateChainedQuery(env, globals);
			}
			else
			{
				check = PairFrame.nil;
				return Compound.nil;
			}
	  
		}
		
		/// <summary>
		/// Same structure as ExecuteQueryBody, the GetClassRef call first and then the
		/// AssignKeyword and FuncallKeyword expression, but the named parameter uses
		/// CachedLists.z1233019.
		/// </summary>
		public  Flowable EvaluateChainedQuery(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.GetClassRef, env.lookupVariable(LispSymbols.Helpers)).apply(
					CachedLists.m232876 ?? (CachedLists.m232876 = new Compound(CachedLists.z1232875, Compound.nil)), 
					null,
					globals).forceAllSolutions();

			return
				env.lookupVariable(LispSymbols.AssignKeyword).apply(
					env.lookupVariable(LispSymbols.DotKeyword).apply(
						env.lookupVariable(LispSymbols.ResArrow).apply(
							env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), 
							null, globals)
						.crossCons(
						env.lookupVariable(LispSymbols.IdKeyword).apply(
							CachedLists.m232856 ?? (CachedLists.m232856 = new Compound(CachedLists.z1232855, Compound.nil)), 
							null, globals).crossCons(Compound.nil)), 
						null, 
						globals)
				.crossCons(
				env.lookupVariable(LispSymbols.FuncallKeyword).apply(
					env.lookupVariable(LispSymbols.DotKeyword).apply(
						env.lookupVariable(LispSymbols.DotKeyword).apply(
							env.lookupVariable(LispSymbols.ResArrow).apply(
								env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), 
								null, globals)
							.crossCons(
							env.lookupVariable(LispSymbols.IdKeyword).apply(
								CachedLists.m232856 ?? (CachedLists.m232856 = new Compound(CachedLists.z1232855, Compound.nil)), 
								null, globals).crossCons(Compound.nil)), 
							null, globals)
							.crossCons(
							env.lookupVariable(LispSymbols.IdKeyword).apply(
								CachedLists.m232878 ?? (CachedLists.m232878 = new Compound(CachedLists.z1232877, Compound.nil)), 
								null, globals).crossCons(Compound.nil)), 
						null, globals)
					.crossCons(
						env.lookupVariable(LispSymbols.NamedParameterKeyword).apply(
							((Sexp)CachedLists.z1233019).crossCons(
							env.lookupVariable(LispSymbols.ForceTypeDynamic).apply(
								env.lookupVariable(LispSymbols.BooleanAmp).apply(
									Compound.nil, null, globals)
							.crossCons(
								env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil))
							, null, globals)
							.crossCons(Compound.nil))
						, null, globals).crossCons(Compound.nil))
				, null, globals).crossCons(Compound.nil))
				, null, globals);
		}

		/// <summary>
		/// Matches the AssignAmp functor and passes its arguments to MatchChainedArgs.
		/// </summary>
		public  Flowable MatchChained(Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp)) != null)
			{
				return MatchChainedArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument with MatchChainedHead and continues through call label 4
		/// (BindTail) for the remaining arguments.
		/// </summary>
		public  Flowable MatchChainedArgs(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (exp != Compound.nil)
			{
			
				Flowable flow = MatchChainedHead(exp.car, cframe, env, globals);
				return
					flow.flatmap(
						new GenericInternalFunction(this, 4,
							new object[] { exp.cdr, env, globals }
				));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 4 continuation: exactly one argument must remain; it is bound to Y in the frame
		/// produced by the head match.
		/// </summary>
		public  Flowable BindTail(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the DotAmp functor.
		/// </summary>
		public  Flowable MatchChainedHead(Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return MatchChainedPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds X, then requires exactly one more argument for MatchChainedTail.
		/// </summary>
		public  Flowable MatchChainedPair(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchChainedTail(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the IdAmp functor.
		/// </summary>
		public  Flowable MatchChainedTail(Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
			{
				return MatchChainedEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a single IdAmp argument equalp to CachedLists.z1233011 and returns the
		/// frame unchanged.
		/// </summary>
		public  Flowable MatchChainedEnd(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || 
					!(exp.car.equalp(CachedLists.z1233011))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the DotAmp functor and passes its arguments to MatchAlternateArgs.
		/// </summary>
		public  Flowable MatchAlternate(Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return MatchAlternateArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Uses Length instead of the car and cdr checks: exactly two arguments, bound to X and
		/// then Y. Example: (a b) gives X = a, Y = b; (a) or (a b e) gives the empty stream.
		/// </summary>
		public  Flowable MatchAlternateArgs(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry binding for closureid 1, with the same one-argument rule as BindSingleArgument.
		/// </summary>
		public Flowable BindAlternateArg(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				newFrame = newFrame.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				return newFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Path for closureid 1; delegates to EvaluateAlternate.
		/// </summary>
		public  Flowable RunAlternate(Environment env, Globals globals)
		{
			return EvaluateAlternate(env, globals);
		}
		
		/// <summary>
		/// Tries MatchAlternateHead (any two-argument DotAmp) and then MatchNested, (AssignAmp
		/// (DotAmp X (IdAmp c)) Y) with c equalp to CachedLists.z1232991; an unmatched rule gives
		/// Compound.nil.
		/// </summary>
		public  Flowable EvaluateAlternate(Environment env, Globals globals)
		{
			Sexp rule = env.lookupVariable(LispSymbols.Expression).getHead(); //the Rule
			Flowable check = null;
			Frame emptyF = PairFrame.nil;
			if(!( (check = MatchAlternateHead(rule, emptyF, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) check.getHead()); //prepareEnvironment
				// Same construction as the first branch of EvaluatePrefixQuery, except that the
				// second IdKeyword list is CachedLists.z1232989.
				return env.lookupVariable(LispSymbols.DotKeyword).apply(
						env.lookupVariable(LispSymbols.ResArrow).apply(
							env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), 
							null, globals)
						.crossCons(
						env.lookupVariable(LispSymbols.DotKeyword).apply(
							env.lookupVariable(LispSymbols.IdKeyword).apply(
								CachedLists.m232856 ?? (CachedLists.m232856 = new Compound(CachedLists.z1232855, Compound.nil)), 
								null, globals)
							.crossCons(
							env.lookupVariable(LispSymbols.IdKeyword).apply(
								CachedLists.z1232989 ?? (CachedLists.z1232989 = new Compound(CachedLists.m232988, Compound.nil)), 
								null, globals).crossCons(Compound.nil)), 
							null,globals)
							.crossCons(Compound.nil)), 
						null, globals); 
			}
			else if(!((check = MatchNested(rule, emptyF, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) check.getHead()); //prepareEnvironment
				// EvaluateNestedQuery reads X and Y from this adjoined environment.
				return EvaluateNestedQuery(env, globals);
			}
			else
			{
				check = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Same as EvaluateChainedQuery, except that the named parameter pairs CachedLists.z1232999
		/// with ForceTypeDynamic of (SingleAmp) and Y rather than (BooleanAmp).
		/// </summary>
		public  Flowable EvaluateNestedQuery(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.GetClassRef, env.lookupVariable(LispSymbols.Helpers)).apply(
					CachedLists.m232876 ?? (CachedLists.m232876 = new Compound(CachedLists.z1232875, Compound.nil)), 
					null,
					globals).forceAllSolutions();

			return
				  env.lookupVariable(LispSymbols.AssignKeyword).apply(
					  env.lookupVariable(LispSymbols.DotKeyword).apply(
						  env.lookupVariable(LispSymbols.ResArrow).apply(
							  env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), 
							  null, globals)
						  .crossCons(
						  env.lookupVariable(LispSymbols.IdKeyword).apply(
							  CachedLists.m232856 ?? (CachedLists.m232856 = new Compound(CachedLists.z1232855, Compound.nil)), 
							  null, globals).crossCons(Compound.nil)), 
						  null, 
						  globals)
				  .crossCons(
					  env.lookupVariable(LispSymbols.FuncallKeyword).apply(
						  env.lookupVariable(LispSymbols.DotKeyword).apply(
							  env.lookupVariable(LispSymbols.DotKeyword).apply(
								  env.lookupVariable(LispSymbols.ResArrow).apply(
									  env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), 
									  null, globals)
								  .crossCons(
								  env.lookupVariable(LispSymbols.IdKeyword).apply(
									  CachedLists.m232856 ?? (CachedLists.m232856 = new Compound(CachedLists.z1232855, Compound.nil)), 
									  null, globals).crossCons(Compound.nil)), 
								  null, globals)
								  .crossCons(
								  env.lookupVariable(LispSymbols.IdKeyword).apply(
									  CachedLists.m232878 ?? (CachedLists.m232878 = new Compound(CachedLists.z1232877, Compound.nil)), 
									  null, globals).crossCons(Compound.nil)), 
							  null, globals)
						  .crossCons(
							  env.lookupVariable(LispSymbols.NamedParameterKeyword).apply(
								  ((Sexp)CachedLists.z1232999).crossCons(
								  env.lookupVariable(LispSymbols.ForceTypeDynamic).apply(
									  env.lookupVariable(LispSymbols.SingleAmp).apply(
										  Compound.nil, null, globals)
								  .crossCons(
									  env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil))
								  , null, globals)
								  .crossCons(Compound.nil))
							  , null, globals).crossCons(Compound.nil))
					  , null, globals).crossCons(Compound.nil))
				  , null, globals);
		}

		/// <summary>
		/// Matches the AssignAmp functor for the nested form.
		/// </summary>
		public  Flowable MatchNested(Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp)) != null)
			{
				return MatchNestedArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Head match, then call label 3 (BindFrameTail) on each resulting frame with the remaining
		/// arguments.
		/// </summary>
		public  Flowable MatchNestedArgs(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (!(exp == Compound.nil))
			{
			
				Flowable flow = MatchNestedHead(exp.car, cframe, env, globals);
				return
					flow.flatmap(
						new GenericInternalFunction(this, 3,
							new object[] { exp.cdr, env, globals }
				));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 3 continuation: exactly one remaining argument, bound to Y.
		/// </summary>
		public  Flowable BindFrameTail(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the DotAmp functor.
		/// </summary>
		public  Flowable MatchNestedHead(Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return MatchNestedPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds X and requires exactly one more argument for MatchNestedTail.
		/// </summary>
		public  Flowable MatchNestedPair(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchNestedTail(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the IdAmp functor.
		/// </summary>
		public  Flowable MatchNestedTail(Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
			{
				return MatchNestedEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only one IdAmp argument equalp to CachedLists.z1232991.
		/// </summary>
		public  Flowable MatchNestedEnd(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || 
					!(exp.car.equalp(CachedLists.z1232991))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the DotAmp functor; this is the first pattern EvaluateAlternate tries.
		/// </summary>
		public  Flowable MatchAlternateHead(Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return MatchAlternateTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly two arguments, bound to X and Y in that order.
		/// </summary>
		public  Flowable MatchAlternateTail(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry binding for closureid 0, with the same single-argument rule.
		/// </summary>
		public Flowable BindAlternateHead(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				newFrame = newFrame.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				return newFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Path for closureid 0; delegates to EvaluateAlternateTwo.
		/// </summary>
		public  Flowable RunAlternateTwo(Environment env, Globals globals)
		{
			return EvaluateAlternateTwo(env, globals);
		}
		
		/// <summary>
		/// Tries MatchAlternateTwo (any two-argument DotAmp) and then MatchNegated, which binds X,
		/// Name and Y from (AssignAmp (DotAmp X Name) Y). Unlike the other AssignAmp matchers, the
		/// second DotAmp argument is bound rather than compared with a constant.
		/// </summary>
		public  Flowable EvaluateAlternateTwo(Environment env, Globals globals)
		{
			Sexp rule = env.lookupVariable(LispSymbols.Expression).getHead(); //the Rule
			Flowable check = null;
			Frame emptyF = PairFrame.nil;
			if(!( (check = MatchAlternateTwo(rule, emptyF, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) check.getHead()); //prepareEnvironment
				
				// Same construction as the other first branches, with CachedLists.m232952 as the
				// second IdKeyword list.
				return env.lookupVariable(LispSymbols.DotKeyword).apply(
						env.lookupVariable(LispSymbols.ResArrow).apply(
							env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), 
							null, globals)
						.crossCons(
						env.lookupVariable(LispSymbols.DotKeyword).apply(
							env.lookupVariable(LispSymbols.IdKeyword).apply(
								CachedLists.m232856 ?? (CachedLists.m232856 = new Compound(CachedLists.z1232855, Compound.nil)), 
								null, globals)
							.crossCons(
							env.lookupVariable(LispSymbols.IdKeyword).apply(
								CachedLists.m232952 ?? (CachedLists.m232952 = new Compound(CachedLists.z1232951, Compound.nil)), 
								null, globals).crossCons(Compound.nil)), 
							null,globals)
							.crossCons(Compound.nil)), 
						null, globals);
			}
			else if(!( (check = MatchNegated(rule, emptyF, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) check.getHead()); //prepareEnvironment

				// CheckAssertion reads X and Y, and defines Resx, in this adjoined environment.
				return CheckAssertion(env, globals); 
			}
			else
			{
				check = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Order matters: Resx is defined first, as ResArrow applied to X, because the UseRule call
		/// and both result branches look it up. If TestAssertion's head is not FALSE, NegateGoal
		/// builds the result; otherwise it is AssignKeyword over DotKeyword (Resx, IdKeyword name)
		/// and ResArrow applied to Y.
		/// </summary>
		public  Flowable CheckAssertion(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(LispSymbols.Resx, 
					env.lookupVariable(LispSymbols.ResArrow).apply(
							env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), 
							null, globals)
					)).forceAllSolutions();


			// The UseRule procedure for the SelectiveRulesManager value is applied to a
			// three-element list, two cached items followed by Resx, and forced; its result is
			// discarded.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.UseRule, env.lookupVariable(LispSymbols.SelectiveRulesManager)).apply(
					((Sexp)CachedLists.z1232963).crossCons(((Sexp) CachedLists.m232964).crossCons(env.lookupVariable(LispSymbols.Resx).crossCons(Compound.nil))),
					null,
					globals).forceAllSolutions();


			// Only the head of TestAssertion's result is compared, so any head other than
			// Globals.FALSE selects NegateGoal.
			return (TestAssertion(env, globals).getHead() != Globals.FALSE) 
					? NegateGoal(env, globals)
					:env.lookupVariable(LispSymbols.AssignKeyword).apply(
							env.lookupVariable(LispSymbols.DotKeyword).apply(
								env.lookupVariable(LispSymbols.Resx).crossCons(
								env.lookupVariable(LispSymbols.IdKeyword).apply(
									CachedLists.m232856 ?? (CachedLists.m232856 = new Compound(CachedLists.z1232855, Compound.nil)), 
									null, globals).crossCons(Compound.nil))
							, 
							null, globals)
							.crossCons(
							env.lookupVariable(LispSymbols.ResArrow).apply(
								env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil), 
							null, globals).crossCons(Compound.nil)), 
							null, globals);
			
		}
		
		/// <summary>
		/// Looks up a value for Y through the FetchType procedure of the SymbolTable value and
		/// takes the head of the result. SolveGoal then checks that value against two forms: any
		/// solution gives Globals.TRUE, none gives Globals.FALSE. The frames found are not passed
		/// back.
		/// </summary>
		public  Flowable TestAssertion(Environment env, Globals globals)
		{
			Sexp check1 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.FetchType, env.lookupVariable(LispSymbols.SymbolTable)).apply(
					env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil), 
					null,globals).getHead();
			Flowable check2 = null;
			Frame emptyF = PairFrame.nil;
			
			if (!((check2 = SolveGoal(check1, emptyF, env, globals)) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				check2 = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		
		/// <summary>
		/// Starts with MatchSegmentBody, a bare StringAmp form with no arguments, and interleaves
		/// its result with a promise for call label 2, which later tries the FunTypeAmp form on the
		/// same expression. startFrame is saved separately so that delayed branch begins from the
		/// original frame.
		/// </summary>
		public  Flowable SolveGoal(Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			Frame startFrame = cframe;
			Flowable flow = MatchSegmentBody(exp, cframe, env, globals);
			return
				flow.interleave(
					new GenericPromise(this, 2,
						new object[] { exp, startFrame, env, globals }
				));
		}
		
		/// <summary>
		/// Label 2 target; delegates to MatchInterleaved.
		/// </summary>
		public  Flowable InterleaveSolutions(Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			return MatchInterleaved(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the FunTypeAmp functor; its arguments go to CollectInterleaved.
		/// </summary>
		public  Flowable MatchInterleaved(Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.FunTypeAmp)) != null)
			{
				return CollectInterleaved(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first FunTypeAmp argument must be a StringAmp form with no arguments; the remaining
		/// ones are handed through call label 1 to CollectSegment. An empty argument list fails.
		/// </summary>
		public  Flowable CollectInterleaved(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (!(exp == Compound.nil))
			{
			
				Flowable flow = MatchSegmentHead(exp.car, cframe, env, globals);
				return
					flow.flatmap(
						new GenericInternalFunction(this, 1,
							new object[] { exp.cdr, env, globals }
				));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 1 continuation: binds all remaining arguments, of any count including none, as one
		/// segment.
		/// </summary>
		public  Flowable CollectSegment(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public  Flowable BindSegment(Compound exp, Compound iseg, Frame cframe,  Environment env,  Globals globals)
		{
			// Binds S1 to a SegmentAtom built over exp and Compound.nil and returns the extended
			// frame. Example: for (FunTypeAmp (StringAmp) p q), exp here is (p q).
			return cframe = cframe.addBinding(new Binding(LispSymbols.S1, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		}
		
		public  Flowable MatchSegmentHead(Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			// Requires the StringAmp functor.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.StringAmp)) != null)
			{
				return MatchSegmentTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable MatchSegmentTail(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			// Succeeds only when StringAmp has no arguments, returning the frame unchanged.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable MatchSegmentBody(Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			// Same test as MatchSegmentHead, applied to the whole goal.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.StringAmp)) != null)
			{
				return MatchSegmentEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		      
		public  Flowable MatchSegmentEnd(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			// Zero arguments are required.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs three steps in order. First a conditional on Y: IsEqual is applied to
		/// IsTrueTypeFont of Y and CachedLists.m232576 only when IsString of Y does not give FALSE,
		/// and LogEwi with LogmNotSupportedNonTrueType is applied only when the head of that inner
		/// choice is not FALSE; the outcome is forced and discarded. The GetClassRef call then runs
		/// as in the other body builders.
		/// </summary>
		public  Flowable NegateGoal(Environment env, Globals globals)
		{
			((env.lookupVariable(LispSymbols.IsString).apply(
					env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil), 
				null, globals).getHead() == Globals.FALSE 
					? Globals.FALSE :
					env.lookupVariable(LispSymbols.IsEqual).apply(
						env.lookupVariable(LispSymbols.IsTrueTypeFont).apply(
							env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil), 
						null, globals)
						.crossCons(((Sexp)CachedLists.m232576).crossCons(Compound.nil))
					, null, globals)).getHead() == Globals.FALSE ?
						Globals.TRUE:
						env.lookupVariable(LispSymbols.LogEwi).apply(
						env.lookupVariable(LispSymbols.LogmNotSupportedNonTrueType).crossCons(Compound.nil)
						, null, globals))
						.forceAllSolutions();

			// Uses the same cached list m232876 as the other GetClassRef calls.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.GetClassRef, env.lookupVariable(LispSymbols.Helpers)).apply(
					CachedLists.m232876 ?? (CachedLists.m232876 = new Compound(CachedLists.z1232875, Compound.nil))
					, null, globals).forceAllSolutions();
			
			// Returns AssignKeyword over DotKeyword (Resx, name) and a FuncallKeyword call whose
			// named parameter pairs CachedLists.m232880 with ForceTypeDynamic of (StringAmp) and
			// Y. Resx takes the place of (ResArrow X), so this relies on CheckAssertion having
			// defined Resx first.
			return env.lookupVariable(LispSymbols.AssignKeyword).apply(
						env.lookupVariable(LispSymbols.DotKeyword).apply(
							env.lookupVariable(LispSymbols.Resx).crossCons(
						env.lookupVariable(LispSymbols.IdKeyword).apply(
							CachedLists.m232856 ?? (CachedLists.m232856 = new Compound(CachedLists.z1232855, Compound.nil)), 
							null, globals).crossCons(Compound.nil)
							)
							, 
							null, globals)
						.crossCons(
						env.lookupVariable(LispSymbols.FuncallKeyword).apply(
							env.lookupVariable(LispSymbols.DotKeyword).apply(
								env.lookupVariable(LispSymbols.DotKeyword).apply(
									env.lookupVariable(LispSymbols.Resx).crossCons(
										env.lookupVariable(LispSymbols.IdKeyword).apply(
											CachedLists.m232856 ?? (CachedLists.m232856 = new Compound(CachedLists.z1232855, Compound.nil)), 
										null, globals).crossCons(Compound.nil)
									)
								, null, globals)
								.crossCons(
									env.lookupVariable(LispSymbols.IdKeyword).apply(
										CachedLists.m232878 ?? (CachedLists.m232878 = new Compound(CachedLists.z1232877, Compound.nil)), 
									null, globals).crossCons(Compound.nil)
								)
							, null, globals)
							.crossCons(
								env.lookupVariable(LispSymbols.NamedParameterKeyword).apply(
									((Sexp)CachedLists.m232880).crossCons(
										env.lookupVariable(LispSymbols.ForceTypeDynamic).apply(
											env.lookupVariable(LispSymbols.StringAmp).apply(
												Compound.nil, null, globals)
										.crossCons(
											env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil))
										, null, globals)
										.crossCons(Compound.nil)
									)
								, null, globals).crossCons(Compound.nil)
							)
						, null, globals).crossCons(Compound.nil)
						)
						, null, globals );
		}
		
		public  Flowable MatchNegated(Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			// Matches the AssignAmp functor for the negated form.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp)) != null)
			{
				return MatchNegatedArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Head match, then call label 0 (BindNegatedArg) with the remaining arguments.
		/// </summary>
		public  Flowable MatchNegatedArgs(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (!(exp == Compound.nil))
			{
			
				Flowable flow = MatchNegatedHead(exp.car, cframe, env, globals);
				return
					flow.flatmap(
						new GenericInternalFunction(this, 0,
							new object[] { exp.cdr, env, globals }
				));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 0 continuation: exactly one remaining argument, bound to Y.
		/// </summary>
		public  Flowable BindNegatedArg(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable MatchNegatedHead(Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			// Requires the DotAmp functor.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return MatchNegatedPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly two arguments: the first is bound to X and the second to Name, with no constant
		/// check.
		/// </summary>
		public  Flowable MatchNegatedPair(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.Name, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the DotAmp functor; this is the first pattern EvaluateAlternateTwo tries.
		/// </summary>
		public  Flowable MatchAlternateTwo(Sexp exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return MatchAlternateTwoArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly two arguments, bound to X and Y. Example: (a b) binds X = a, Y = b.
		/// </summary>
		public  Flowable MatchAlternateTwoArgs(Compound exp,  Frame cframe,  Environment env,  Globals globals) 
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Dispatches the continuations this class creates as GenericInternalFunction and
		/// GenericPromise; each label must match the number passed there. Labels 5, 4, 3, 1 and 0
		/// receive a frame as arg and state {remaining arguments, env, globals}. Label 2 ignores
		/// arg and uses {expression, start frame, env, globals}. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable rez = null;
			switch (label)
			{
				case 5 :
					rez = BindHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4 :
					rez = BindTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3 :
					rez = BindFrameTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2 :
					rez = InterleaveSolutions((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 1 :
					rez = CollectSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0 :
					rez = BindNegatedArg((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return rez;
		}
	}
}
