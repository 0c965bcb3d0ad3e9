/*
 * Binds a call's arguments against a pattern of nested tagged lists, derives working variables by
 * calling functions found in the environment, and returns a value picked by a chain of conditional
 * steps. Control runs apply, z1913, m924; m954 tries a second match on z1543's value and stores
 * the matched first argument in z1539, which z1967 reads later. Deferred steps are flatmapped
 * continuations that re-enter this object through call (labels 0 to 5) or ifmethod (labels 17 to
 * 36), so those switches must agree with the label numbers passed at each flatmap. m924's
 * definitions run in order because later ones read earlier ones.
 */
using System;

namespace Zenletia.VBUpgrade.Maps
{
	 /// <summary>
	 /// As a ClosureAtom, an instance is applied like a function; apply binds incoming arguments
	 /// against this.env, the environment handed to the constructor.
	 /// </summary>
	 [Serializable]
		public class Scripting_FileSystemObject_OpenTextFile : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	 
						 
	
		 /// <summary>
		 /// The constructor only forwards env to ClosureAtom; apply later reads this.env as the
		 /// scope for the parameter binding.
		 /// </summary>
		 public Scripting_FileSystemObject_OpenTextFile(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) :base(env){}
	
		 /// <summary>
		 /// Entry point when the closure is called. MUtils.mmpat binds args against the parameter
		 /// pattern xxxx.m380 on top of this.env and returns an environment in which m380 can be
		 /// looked up. The body then continues in z1913 with that environment.
		 /// </summary>
		 public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m380,args,this.env);
         return z1913(env,globals);

        }

        /// <summary>
        /// Destructures the bound parameter. The head of m380's value is matched by z1923 starting
        /// from an empty frame; on success the first resulting frame is adjoined so m924 can see
        /// m344, m384, m500, m390 and z1395. Example: a head of (m398 (z1387 a b) (z1393 c d e) f
        /// g) binds m344=a, m384=b, m500=c, m390 to the segment (d e) and z1395 to the segment (f
        /// g).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1913(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        	 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m380).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings0 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The matchers signal failure only by returning KStream.theEmptyStream, so identity
            // comparison against that shared instance is the test.
            if (!((bindings0 = z1923(arg, iframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
              {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings0.getHead()); // adjoin a new frame to the environment
                
return m924(env, globals);
                }
            else
            	bindings0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         
// When the head does not have the expected shape, the closure yields an empty Compound list rather
// than an empty stream or an exception.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		}
		/// <summary>
		/// Builds the working variables in the adjoined environment. z1925 and z1929 each come from
		/// z1509 applied to m510's result on m390 plus a constant, then pass through an ifmethod
		/// pair (18/17 and 20/19). m512 and z1943 are computed from z1925, so z1925 must be defined
		/// before them. m530 holds a new z1911 object, z1539 starts as nil, and m540 takes m954's
		/// TRUE or FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m924(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        	((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1925, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1509).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m510).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m390).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1511.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null , globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(18, 17,  this, env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1929, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1509).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m510).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m390).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m732.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null , globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(20, 19,  this, env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m512, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1549).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1941).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1925).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m942.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null , globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(22, 21,  this, env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1943, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1549).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1515).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1925).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m732.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null , globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(30, 29,  this, env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m530, new z1911(0, env, globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1539, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m540, m954(env, globals))).forceAllSolutions();

// Result pipeline: m540's value goes through the 34/33 pair, whose bodies are the constants FALSE
// and TRUE, then through m964 (call label 5), then through the 36/35 pair. Branch 35 combines
// m500, m512 and z1943 into a call to m454; branch 36 applies m530 with no arguments.
return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m540).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(34, 33,  this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(36, 35,  this, env, globals));

		}
		/// <summary>
		/// Continuation for call label 5. A value that is still symbolic cannot be decided and
		/// raises UnknownErrorException. Any value other than Globals.FALSE is returned unchanged;
		/// only FALSE leads on to z1967's test of z1539, whose TRUE or FALSE is fed through the
		/// 32/31 pair and then through z1965 (call label 4).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m964(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
// Identity comparison: only the shared Globals.FALSE instance takes this path, unlike the equalp
// tests used in z1933 and z1935.
if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
 {
    
return z1967(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(32, 31,  this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, env, globals));}
 else 
return arg;

		}
		/// <summary>
		/// Reports whether z1539 currently holds a z1561 form with exactly one argument. It yields
		/// only Globals.TRUE or Globals.FALSE; the frame built by z1969 is discarded because only
		/// the success of the match matters. z1539 keeps its initial nil unless m954 succeeded and
		/// z1963 stored m544 there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1967(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        	 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1539).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings0 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any non-empty result from z1969 counts as a match.
            if (!((bindings0 = z1969(arg, iframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
             return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            else
            	bindings0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

		}
		/// <summary>
		/// Checks the functor against z1561 and passes the argument list to m968; a different
		/// functor gives the empty stream, which z1967 turns into FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1969(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        	 if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1561)) != null)
{
	 
return m968(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);}
 else{
	 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

		}
		/// <summary>
		/// Accepts exactly one argument: the list must be non-empty and its cdr must be nil.
		/// Example: (x) binds m344 to x, while () and (x y) both give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m968(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m344, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
 
// The extended frame itself is the success value, so callers test it against the empty stream.
return cframe;}
 else 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		/// <summary>
		/// Continuation for call label 4, the last step of m964's FALSE path. It refuses symbolic
		/// input as m964 does; otherwise it returns FALSE for FALSE and the value itself for
		/// anything else, so a decided value passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1965(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
 
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 else 
return arg;

		}
		/// <summary>
		/// Tries to match the head of z1543's value as an m548 form with two arguments and keeps
		/// the match only if the z1959 comparison allows it; then z1963 stores the first argument
		/// in z1539 and the result is TRUE, otherwise FALSE. m924 defines z1539 as nil before
		/// calling this, because the success path updates it with setVariable rather than defining
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m954(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        	 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1543).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings0 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // m960 yields a frame with m544 and z1545 bound; call label 3 adjoins that frame to
            // env, runs z1959 and keeps the frame only when the outcome is not FALSE. An empty
            // stream here therefore means either a shape mismatch or a rejected comparison.
            if (!((bindings0 = m960(arg, iframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, env, globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
              {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings0.getHead()); // adjoin a new frame to the environment
                
return z1963(env, globals);
                }
            else
            	bindings0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

		}
		/// <summary>
		/// Runs in the environment that holds m544, but z1539 was defined by m924 in the enclosing
		/// environment, so the value set here is the one z1967 later reads. Example: z1543 holding
		/// (m548 x y) that passes z1959 leaves z1539 bound to x and m540 bound to TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1963(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        	env.setVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1539, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m544)).forceAllSolutions();
//  Begin body code
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;

		}
		/// <summary>
		/// Builds the guard used by call label 3. MUtils.the_sexecuting combines z1957 with the
		/// value of m958 into a function that is applied once to z1545, from the m548 match, and
		/// once to m380, the closure's own parameter. z1549 takes both results, and its outcome
		/// decides whether the frame is kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1959(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        	 
return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1549).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1957,env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m958)).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1545).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1957,env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m958)).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m380).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null , globals);
}
/// <summary>
/// Thin entry point for the m548 match; the functor check is in m956.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m960(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                  return m956(exp, cframe, env, globals);
}
/// <summary>
/// Checks for functor m548 and hands the argument list to z1955; any other functor gives the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m956(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        	 if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m548)) != null)
{
	 
return z1955(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);}
 else{
	 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

		}
		/// <summary>
		/// Requires exactly two arguments. Example: (x y) binds m544=x and z1545=y; (x) or (x y z)
		/// returns the empty stream and m954 yields FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1955(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.Length() == 2)
 {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m544, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
// Step past the first argument so the next binding takes the second.
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1545, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp = exp.cdr;
 
return cframe;}
 else 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		/// <summary>
		/// Body of ifmethod label 21, used for m512. It applies z1515 to z1925 and tests the head
		/// against Globals.TRUE, then Globals.FALSE, using equalp rather than identity. Each of
		/// those cases returns m400 applied to a fixed one-element list; any other value yields a
		/// z1529 call over m938's result on z1929 and both of those lists.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m932(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        	 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1515).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1925).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings0 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // z1933 and z1935 return the empty frame they are given on a match, so the frame
            // adjoined on each path binds nothing new.
            if (!((bindings0 = z1933(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
              {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings0.getHead()); // adjoin a new frame to the environment
                
// The ?? assignment creates the one-element list holding z1197 on first use and stores it in
// xxxxx.m934, so later calls reuse the same list object.
return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m400).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m934 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m934 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1197, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
            else
              {
                 if (!((bindings0 = z1935(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
{env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings0.getHead());
 
// Same caching as above, for the list holding m936 in xxxxx.z1937.
return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m400).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1937 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1937 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m936, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
               }
            
               else
               	 bindings0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                              // Reached only when neither the TRUE nor the FALSE test matched.
                              env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings0.getHead()); // adjoin a new frame to the environment
                
// Both cached constant lists appear here, the z1937 one before the m934 one, so the fallback
// passes the same two m400 results the FALSE and TRUE cases would return, after m938's result on
// z1929.
return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1529).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m938).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1929).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m400).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1937 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1937 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m936, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m400).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m934 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m934 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1197, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null , globals);
  }
}
		/// <summary>
		/// Matches only a value equalp to Globals.FALSE; success returns the unchanged cframe,
		/// failure the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1935(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!expr.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 return cframe;

		}
		/// <summary>
		/// Same test as z1935, against Globals.TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1933(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!expr.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 return cframe;

		}
		/// <summary>
		/// Top of the parameter pattern: the head must have functor m398, and its argument list
		/// goes to m922.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1923(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        	 if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m398)) != null)
{
	 
return m922(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);}
 else{
	 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

		}
		/// <summary>
		/// Matches the first argument with m916, a z1387 pair, and for each resulting frame
		/// continues on the remaining arguments through call label 1, which carries exp.cdr in its
		/// state. An empty argument list fails here, and m914 fails on an empty remainder, so the
		/// m398 form needs at least two arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m922(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 
return m916(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
 else 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		/// <summary>
		/// Second stage: the next argument must match m920, a z1393 form, after which call label 0
		/// binds whatever follows as a segment. An empty list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m914(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 
return m920(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
 else 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Entered through call label 0 with the list after the second argument; the same list is passed as
/// both the remaining list and the segment start.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1917(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                  return z1921(exp, exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1921(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        	  
// Binds z1395 to a SegmentAtom over all remaining elements, ending at nil. This step cannot fail,
// so an empty remainder binds an empty segment.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1395, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Checks functor z1393; its argument list goes to z1919.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m920(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        	 if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1393)) != null)
{
	 
return z1919(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);}
 else{
	 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

		}
		/// <summary>
		/// Needs at least one argument: the first is bound to m500 and the rest are passed on to
		/// m918. Example: (c d e) binds m500=c and leaves (d e) for m918; () gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1919(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m500, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp = exp.cdr;
}
 else 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

return m918(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds m390 to the segment of everything after m500, possibly empty; m924 later reads m390 to
/// compute z1925 and z1929.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m918(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        	  
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m390, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Checks functor z1387; its argument list goes to z1915.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m916(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        	 if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1387)) != null)
{
	 
return z1915(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);}
 else{
	 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

		}
		/// <summary>
		/// Requires exactly two arguments: the first goes to m344, the second to m384. Example: (a
		/// b) succeeds; (a) or (a b c) gives the empty stream, and the whole parameter match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1915(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.Length() == 2)
 {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m344, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m384, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp = exp.cdr;
 
return cframe;}
 else 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

		/// <summary>
		/// Dispatcher for the GenericInternalFunction continuations created in this class. The
		/// label picks the method, and state holds what was captured when the continuation was
		/// built: labels 0 and 1 carry the remaining list, env and globals and take the frame as
		/// arg; labels 3, 4 and 5 carry env and globals; label 2 carries the frame and takes the
		/// guard's result as arg.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null ;Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings=null ; switch(label){ 
		    	case 5: result=  m964((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]); break; 
        case 4: result=  z1965((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]); break; 
        case 3: bindings=null;
			
            // Adjoins the frame produced by m960 to the stored environment so z1959 can see m544
            // and z1545.
            bindings=  z1959((Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg)// adjoin a new frame to the environment
,(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
			// An empty guard result drops the frame. A single-valued result keeps the frame unless
			// it is Globals.FALSE; a result with several values is filtered value by value through
			// label 2, which yields the frame once for each non-FALSE value.
			if(bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if(bindings.isSingletonStream()){if (bindings != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)return arg;
else result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else result=  bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, arg)); break; 
        // Filter step for label 3: state[0] is the frame captured there, and FALSE drops it by
        // returning the empty stream directly.
        case 2: if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)result=  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
else
	 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break; 
        // Continues m922's match with the arguments after the first one.
        case 1: result=  m914((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; 
        // Binds the arguments after the second one as z1395's segment.
        case 0: result=  z1917((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; 

	}
	return result;
}

		/// <summary>
		/// Branch bodies for the ifinternalfunction continuations. Each flatmap that builds one
		/// passes two label numbers, one per branch, and this switch evaluates the selected branch
		/// in the captured env. The labels come in pairs: 17/18, 19/20, 21/22, 23/24, 25/26, 27/28,
		/// 29/30, 31/32, 33/34 and 35/36.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
 switch(label){ 
// Final branch of the result pipeline: z1457 is applied to m422's result on z1403() and m500,
// together with m512 and z1943, and that value is handed to m454 after z1375's result on a cached
// constant list.
case 35: result=  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m454).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1375).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1537 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1537 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m536, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1457).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m422).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1403).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m500).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m512).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1943).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null , globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null , globals);
 break; 
// Other final branch: applies the m530 object created in m924 with no arguments.
case 36: result=  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m530).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
 break; 
		// Constant pair after m540: 33 gives TRUE and 34 gives FALSE, so m540's value is mapped
		// onto one of these two constants.
		case 33: result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
 break;
 case 34: result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 break; 
		// Constant pair used after z1967 in m964, again TRUE for 31 and FALSE for 32.
		case 31: result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
 break;
 case 32: result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 break; 
// Part of z1943's chain of tests. Each test applies z1549 to z1515's result on z1925 and one
// constant: m732 first, z1857 here, then m942, continuing here with the 28/27 pair.
case 29: result=  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1549).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1515).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1925).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1857.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null , globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(28, 27,  this, env, globals));
 break; 
// Branch of the 30/29 pair: m400 applied to a cached list holding z1329.
case 30: result=  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m400).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m946 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m946 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1329, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
 break; 
// Third test of the chain, against m942, continuing with the 26/25 pair.
case 27: result=  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1549).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1515).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1925).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m942.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null , globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(26, 25,  this, env, globals));
 break; 
// Cases 28 and 26 share the same body and the same cached list holding m334.
case 28: result=  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m400).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1947 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1947 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m334, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
 break; 
		// Tests the constant Globals.TRUE, so the 24/23 pair is decided by that constant rather
		// than by the input; branch 23 yields FALSE.
		case 25: result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(24, 23,  this, env, globals));
 break;
 case 26: result=  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m400).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1947 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1947 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m334, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
 break; 
		case 23: result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 break;
 // Builds a z1529 call from m944's result on m422(z1945(), z1925) and m732, plus the m400 values
 // for the z1329 and m334 lists used elsewhere in the chain.
 case 24: result=  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1529).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m944).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m422).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1945).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1925).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m732.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null , globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m400).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m946 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m946 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1329, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m400).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1947 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1947 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m334, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null , globals);
 break; 
// Branch of the m512 pair; the TRUE, FALSE and fallback dispatch is in m932.
case 21: result=  m932(env, globals);
 break; 
// Other branch of the m512 pair: m400 applied to a cached list holding z1939.
case 22: result=  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m400).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m940 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m940 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1939, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
 break; 
		// Branch 19 yields FALSE; branch 20 applies m508 to m930's result on m390, completing the
		// z1929 pair.
		case 19: result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 break;
 case 20: result=  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m508).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m930).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m390).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null , globals);
 break; 
// Branch of the z1925 pair: builds a z1387 value from two z1561 calls on cached constant lists,
// using the same functors that m916 and z1969 check for.
case 17: result=  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1387).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1561).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m926 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m926 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m200, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1561).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m928 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m928 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1927, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null , globals);
 break; 
// Other branch of the z1925 pair: m508 applied directly to the m390 segment.
case 18: result=  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m508).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m390).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
 break; 
}
return result;

}
	}
}
