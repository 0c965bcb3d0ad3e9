/*
 * Rewrites one input term by testing it against a fixed series of shape matchers and building a
 * replacement from the first shape that fits. apply binds the incoming arguments to z1521, and
 * m4026 reads that binding and tries each matcher in turn. A successful matcher returns a Frame of
 * named parts, which m4026 adjoins to the environment so the chosen builder can look those parts
 * up. For forms that pass the m526 functor check with one to five arguments, the result is built
 * from the first argument only; any extra arguments first go through checks that may call z11159.
 * If nothing matches, the empty list is returned.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
	/// <summary>
	/// Closure over the environment given to the constructor; apply matches incoming arguments
	/// against that stored environment, not against the caller's.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_LoadPicture : ClosureAtom {
		public VBScript_Global_GlobalObj_LoadPicture(Environment env): base (env)
		{}
		/// <summary>
		/// MUtils.mmpat binds args to the z1521 pattern and returns the extended environment. m4026
		/// then works only from that binding.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// m4026 looks up z1521 in this env, so the binding must exist before m4026 is called.
			env = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521, args, this.env);
			return m4026(env, globals);
		}

		/// <summary>
		/// Tries the matchers in a fixed order and runs the builder for the first one whose result
		/// is not KStream.theEmptyStream. The length checks in the m526 matchers are exact, so
		/// argument counts one to five each reach exactly one m526 branch.
		/// </summary>
		public Flowable m4026(Environment env, Globals globals)
		{
			// The head of the bound value is the single term every matcher inspects.
			Sexp obj = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521).getHead();
			Flowable resflow = null;
			// Every attempt starts from PairFrame.nil. Matchers only reassign their own parameter
			// when they add bindings, so this cframe stays empty for each later attempt.
			Frame cframe = PairFrame.nil;
			var condRes = false;
			// First attempt accepts an m526 form with no arguments or a z1985 form with exactly
			// one argument. Its builder calls m1040 with no arguments and reads no bindings.
			if(!(condRes = (resflow = z14031(obj, cframe, env, globals))==KStream.theEmptyStream))
			{
				// Only the head of the returned stream is used, so any later solutions are
				// ignored.
				env = env.adjoin((Frame)resflow.getHead());
				return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1040).apply(Compound.nil, null, globals);
			}
			else
			{
				// An m526 form with exactly one argument; that argument is bound to z14035.
				if(!(condRes = (resflow = z14037(obj, cframe, env, globals))==KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)resflow.getHead());
					// Builds z1437 applied to a two-element list: z115 applied to the cached list
					// z14039, and m546 applied to (z1765(), z14035). The builders for two to five
					// arguments end with this same expression.
					return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039==null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039=new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4038, Compound.nil):priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14035).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					// Two arguments bind z14035 and m4040; z14043 checks m4040 before building the
					// result.
					if(!(condRes = (resflow = m4042(obj, cframe, env, globals))==KStream.theEmptyStream))
					{
						env = env.adjoin((Frame)resflow.getHead());
						return z14043(env, globals);
					}
					else
					{
						// Example: an m526 form with args (a, b, c) fails the zero-arg, one-arg
						// and two-arg matchers. It matches here with z14035=a, m4040=b and
						// z14047=c; m4050 checks b and c, then builds the result from a alone.
						if(!(condRes = (resflow = z14049(obj, cframe, env, globals))==KStream.theEmptyStream))
						{
							env = env.adjoin((Frame)resflow.getHead());
							return m4050(env, globals);
						}
						else
						{
							// Four arguments add m4052, and z14055 runs three checks.
							if(!(condRes = (resflow = m4054(obj, cframe, env, globals))==KStream.theEmptyStream))
							{
								env = env.adjoin((Frame)resflow.getHead());
								return z14055(env, globals);
							}
							else
							{
								// Five arguments add m4056, and z14059 runs four checks.
								if(!(condRes = (resflow = m4058(obj, cframe, env, globals))==KStream.theEmptyStream))
								{
									env = env.adjoin((Frame)resflow.getHead());
									return z14059(env, globals);
								}
								else
								{
									// Reached when no matcher accepts the term, for example an
									// m526 form with six or more arguments, since every length
									// test is exact.
									resflow = PairFrame.nil;
									return Compound.nil;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs four checks, on m4040, z14047, m4052 and m4056 in that order, then builds the same
		/// result as the one-argument branch. Each check applies z11163 to (argument, m1380()) and
		/// maps every solution through two ifinternalfunction steps. forceAllSolutions drives the
		/// whole stream, so any z11159 call made by ifmethod happens before the result is built.
		/// The check values themselves are discarded.
		/// </summary>
		public Flowable z14059(Environment env, Globals globals)
		{
			// Labels 251/252 map each solution to TRUE or FALSE. Labels 253/254 then give TRUE or
			// a z11159 call carrying m4046.
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4040).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(252, 251, this, env, globals)).flatmap(new ifinternalfunction(254, 253, this, env, globals)).forceAllSolutions();
			// Second check, on z14047, uses labels 255 to 258; its z11159 call carries z14051.
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14047).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(256, 255, this, env, globals)).flatmap(new ifinternalfunction(258, 257, this, env, globals)).forceAllSolutions();
			// Third check, on m4052, uses labels 259 to 262; its z11159 call carries m792.
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4052).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(260, 259, this, env, globals)).flatmap(new ifinternalfunction(262, 261, this, env, globals)).forceAllSolutions();
			// Fourth check, on m4056, uses labels 263 to 266; its z11159 call carries m4060.
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4056).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(264, 263, this, env, globals)).flatmap(new ifinternalfunction(266, 265, this, env, globals)).forceAllSolutions();
			// Only z14035, the first argument, flows into the returned value; the other arguments
			// affect only the checks above.
			Flowable z1437 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
			Flowable z115 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound xxxxz14039;
			// z14039 is built once as a one-element list holding m4038 and stored in the shared
			// static field. Later calls from any builder reuse that same list.
			if(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039 == null)
				xxxxz14039 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4038, Compound.nil);
			else
				xxxxz14039 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039;
			return z1437.apply(z115.apply(xxxxz14039, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14035).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Checks that the term passes the m526 functor test, then hands its argument list (the
		/// cdr) to z14057. On a mismatch it returns the empty stream, which m4026 treats as
		/// failure.
		/// </summary>
		public Flowable m4058(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526))!=null)
			{
				return z14057(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only on exactly five arguments. It binds them positionally to z14035, m4040,
		/// z14047, m4052 and m4056, then returns the frame itself; m4026 reads it back with getHead
		/// and casts it to Frame.
		/// </summary>
		public Flowable z14057(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An exact length check, so four or six arguments both fail here.
			if(exp.Length()==5)
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14035, exp.car));
				{
					// Each step drops the bound element, so exp.car is the next argument.
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4040, exp.car));
					{
						exp = exp.cdr;
						cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14047, exp.car));
						{
							exp = exp.cdr;
							cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4052, exp.car));
							{
								exp = exp.cdr;
								cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4056, exp.car));
								{
									exp = exp.cdr;
									return cframe;
								}
							}
						}
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same as z14059 but with three checks, on m4040, z14047 and m4052, using labels 239 to
		/// 250, before building the shared result from z14035.
		/// </summary>
		public Flowable z14055(Environment env, Globals globals)
		{
			// Labels 239/240 give TRUE or FALSE; labels 241/242 give TRUE or a z11159 call
			// carrying m4046.
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4040).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(240, 239, this, env, globals)).flatmap(new ifinternalfunction(242, 241, this, env, globals)).forceAllSolutions();
			// Labels 243 to 246 check z14047; the z11159 call carries z14051.
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14047).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(244, 243, this, env, globals)).flatmap(new ifinternalfunction(246, 245, this, env, globals)).forceAllSolutions();
			// Labels 247 to 250 check m4052; the z11159 call carries m792.
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4052).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(248, 247, this, env, globals)).flatmap(new ifinternalfunction(250, 249, this, env, globals)).forceAllSolutions();
			Flowable z1437 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
			Flowable z115 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound xxxxz14039;
			if(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039 == null)
				xxxxz14039 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4038, Compound.nil);
			else
				xxxxz14039 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039;
			return z1437.apply(z115.apply(xxxxz14039, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14035).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Four-argument entry: the m526 functor test, then an exact-length bind in z14053.
		/// </summary>
		public Flowable m4054(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526))!=null)
			{
				return z14053(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds exactly four arguments to z14035, m4040, z14047 and m4052 in order; any other
		/// count yields the empty stream.
		/// </summary>
		public Flowable z14053(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==4)
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14035, exp.car));
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4040, exp.car));
					{
						exp = exp.cdr;
						cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14047, exp.car));
						{
							exp = exp.cdr;
							cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4052, exp.car));
							{
								exp = exp.cdr;
								return cframe;
							}
						}
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two checks, on m4040 (labels 231 to 234) and z14047 (labels 235 to 238), then the shared
		/// result from z14035.
		/// </summary>
		public Flowable m4050(Environment env, Globals globals)
		{
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4040).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(232, 231, this, env, globals)).flatmap(new ifinternalfunction(234, 233, this, env, globals)).forceAllSolutions();
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14047).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(236, 235, this, env, globals)).flatmap(new ifinternalfunction(238, 237, this, env, globals)).forceAllSolutions();
			Flowable z1437 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
			Flowable z115 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound xxxxz14039;
			if(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039 == null)
				xxxxz14039 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4038, Compound.nil);
			else
				xxxxz14039 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039;
			return z1437.apply(z115.apply(xxxxz14039, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14035).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Three-argument entry: the m526 functor test, then the exact-length bind in m4048.
		/// </summary>
		public Flowable z14049(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526))!=null)
			{
				return m4048(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds exactly three arguments to z14035, m4040 and z14047.
		/// </summary>
		public Flowable m4048(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==3)
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14035, exp.car));
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4040, exp.car));
					{
						exp = exp.cdr;
						cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14047, exp.car));
						{
							exp = exp.cdr;
							return cframe;
						}
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// One check, on m4040, using labels 227 to 230; its z11159 call carries m4046. Then it
		/// builds the shared result.
		/// </summary>
		public Flowable z14043(Environment env, Globals globals)
		{
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4040).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(228, 227, this, env, globals)).flatmap(new ifinternalfunction(230, 229, this, env, globals)).forceAllSolutions();
			Flowable z1437 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
			Flowable z115 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound xxxxz14039;
			if(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039 == null)
				xxxxz14039 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4038, Compound.nil);
			else
				xxxxz14039 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14039;
			return z1437.apply(z115.apply(xxxxz14039, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14035).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Two-argument entry: the m526 functor test, then the exact-length bind in z14041.
		/// </summary>
		public Flowable m4042(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526))!=null)
			{
				return z14041(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds exactly two arguments to z14035 and m4040.
		/// </summary>
		public Flowable z14041(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14035, exp.car));
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4040, exp.car));
					{
						exp = exp.cdr;
						return cframe;
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// One-argument entry for m526; m4036 does the binding.
		/// </summary>
		public Flowable z14037(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526))!=null)
			{
				return m4036(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable m4036(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only for a list with one element: (x) passes, while () fails on the nil test
			// and (x y) fails on the cdr test.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14035, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Combines two alternatives into one stream. m4028 is evaluated right away, while the
		/// z1985 alternative is wrapped in a GenericPromise with label 0 and run later through
		/// call. The state array holds exp, the starting frame, env and globals in the order call
		/// reads them back.
		/// </summary>
		public Flowable z14031(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframez1560 = cframe;
			Flowable cres = null;
			cres = m4028(exp, cframe, env, globals);
			return cres.interleave(new GenericPromise((DelayedCallInterface)this, 0, new object[]{exp, cframez1560, env, globals}));
		}
		/// <summary>
		/// Reached only through call label 0; it forwards to m4030 unchanged.
		/// </summary>
		public Flowable m4034(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return m4030(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts only terms that pass the z1985 functor check.
		/// </summary>
		public Flowable m4030(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1985))!=null)
			{
				return z14029(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z14029(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument but binds nothing, so the m1040 builder gets no new
			// names from this form.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only terms that pass the m526 functor check, with no arguments (see z14027).
		/// </summary>
		public Flowable m4028(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526))!=null)
			{
				return z14027(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z14027(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list matches, returning the unchanged frame.
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes delayed work. Label 0, the only label handled, runs m4034 with the four state
		/// entries packed by z14031. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)

		{
			Flowable result = null;
			switch(label)
			{
				case 0:
				{
					result = m4034((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				}
				break;
			}
			return result;
		}
		/// <summary>
		/// Branch bodies for the ifinternalfunction steps. Odd labels from 227 to 265 return TRUE.
		/// Even labels return FALSE when divisible by four (228, 232, … 264); the others (230, 234,
		/// … 266) call z11159 with m4044, z14045 and a value that depends on which argument was
		/// checked. Labels not listed return null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch(label)
			{
				case 265:
				{
					result = Globals.TRUE;
				}
				break;
				case 266:
				{
					// Fourth check of z14059; carries m4060.
					result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11159).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4044).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14045.crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4060.crossCons(Compound.nil))), null, globals);
				}
				break;
				case 263:
				{
					result = Globals.TRUE;
				}
				break;
				case 264:
				{
					result = Globals.FALSE;
				}
				break;
				case 261:
				{
					result = Globals.TRUE;
				}
				break;
				case 262:
				{
					// Third check of z14059; carries m792.
					result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11159).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4044).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14045.crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m792.crossCons(Compound.nil))), null, globals);
				}
				break;
				case 259:
				{
					result = Globals.TRUE;
				}
				break;
				case 260:
				{
					result = Globals.FALSE;
				}
				break;
				case 257:
				{
					result = Globals.TRUE;
				}
				break;
				case 258:
				{
					// Second check of z14059; carries z14051.
					result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11159).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4044).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14045.crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14051.crossCons(Compound.nil))), null, globals);
				}
				break;
				case 255:
				{
					result = Globals.TRUE;
				}
				break;
				case 256:
				{
					result = Globals.FALSE;
				}
				break;
				case 253:
				{
					result = Globals.TRUE;
				}
				break;
				case 254:
				{
					// First check of z14059; carries m4046.
					result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11159).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4044).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14045.crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4046.crossCons(Compound.nil))), null, globals);
				}
				break;
				case 251:
				{
					result = Globals.TRUE;
				}
				break;
				case 252:
				{
					result = Globals.FALSE;
				}
				break;
				case 249:
				{
					result = Globals.TRUE;
				}
				break;
				case 250:
				{
					// Third check of z14055; carries m792.
					result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11159).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4044).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14045.crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m792.crossCons(Compound.nil))), null, globals);
				}
				break;
				case 247:
				{
					result = Globals.TRUE;
				}
				break;
				case 248:
				{
					result = Globals.FALSE;
				}
				break;
				case 245:
				{
					result = Globals.TRUE;
				}
				break;
				case 246:
				{
					// Second check of z14055; carries z14051.
					result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11159).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4044).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14045.crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14051.crossCons(Compound.nil))), null, globals);
				}
				break;
				case 243:
				{
					result = Globals.TRUE;
				}
				break;
				case 244:
				{
					result = Globals.FALSE;
				}
				break;
				case 241:
				{
					result = Globals.TRUE;
				}
				break;
				case 242:
				{
					// First check of z14055; carries m4046.
					result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11159).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4044).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14045.crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4046.crossCons(Compound.nil))), null, globals);
				}
				break;
				case 239:
				{
					result = Globals.TRUE;
				}
				break;
				case 240:
				{
					result = Globals.FALSE;
				}
				break;
				case 237:
				{
					result = Globals.TRUE;
				}
				break;
				case 238:
				{
					// Second check of m4050; carries z14051.
					result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11159).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4044).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14045.crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14051.crossCons(Compound.nil))), null, globals);
				}
				break;
				case 235:
				{
					result = Globals.TRUE;
				}
				break;
				case 236:
				{
					result = Globals.FALSE;
				}
				break;
				case 233:
				{
					result = Globals.TRUE;
				}
				break;
				case 234:
				{
					// First check of m4050; carries m4046.
					result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11159).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4044).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14045.crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4046.crossCons(Compound.nil))), null, globals);
				}
				break;
				case 231:
				{
					result = Globals.TRUE;
				}
				break;
				case 232:
				{
					result = Globals.FALSE;
				}
				break;
				case 229:
				{
					result = Globals.TRUE;
				}
				break;
				case 230:
				{
					// The only check of z14043; carries m4046.
					result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11159).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4044).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14045.crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4046.crossCons(Compound.nil))), null, globals);
				}
				break;
				case 227:
				{
					result = Globals.TRUE;
				}
				break;
				case 228:
				{
					result = Globals.FALSE;
				}
				break;
			}
			return result;
		}
	}
}
