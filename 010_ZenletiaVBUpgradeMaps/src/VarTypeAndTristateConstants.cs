/*
 * Seven closure classes share one call path. apply passes its argument list to apply_2arg.
 * apply_2arg accepts exactly one argument and binds it in a new frame; for any other count it
 * returns the empty stream. apply throws on the empty stream. Otherwise it extends the captured
 * environment with the frame, looks up z115 there, and calls the result with a one-element list
 * that is built once and kept in a field of xxxxx. The classes differ only in which cached field
 * and which list element they use, and none declares fields of its own.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps {



/// <summary>
/// Serializable like its siblings; the class adds no fields, so its data is only what ClosureAtom
/// holds.
/// </summary>
[System.Serializable]
public class VBScript_Global_GlobalObj_vbDataObject : ClosureAtom
{	 
		/// <summary>
		/// The environment given here is the env that each call to apply extends; the constructor
		/// does nothing else.
		/// </summary>
		public VBScript_Global_GlobalObj_vbDataObject(Environment env) : 
			base(env)
		{
		}
		
		/// <summary>
		/// Returns whatever the value bound to z115 returns when called with this class's cached
		/// one-element list; the caller's single argument reaches it only through the frame
		/// adjoined to env.
		/// </summary>
		public   override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			{
				// apply_2arg never reads its env parameter, so passing this null has no effect on
				// the frame it builds.
				Environment local_env = null;
				Flowable rootFlow = apply_2arg(args, local_env, globals);
				// Any argument count other than one ends here; args () or (a b) both raise this
				// exception instead of producing a value.
				if (rootFlow == KStream.theEmptyStream)
				{
					throw new System.Exception("Map out the language");
				}
				
				// The head of the returned frame is cast back to Frame and adjoined to the
				// captured env, so the lookup below sees the argument binding together with env's
				// bindings.
				local_env = env.adjoin((Frame) rootFlow.getHead());
				// The callee is found by lookup on each call, not captured at construction, so it
				// resolves against whatever env and the new frame hold at call time.
				Flowable val = local_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				Compound list ;
                // The first call builds the list (m344) and stores it in z1345; every later call
                // finds the field non-null and reuses that same list object instead of allocating
                // a new one.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1345 != null) list = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1345;
                else { list = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m344, Compound.nil); priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1345 = list; }
				// exp is passed as null, so the callee gets only the cached list and globals from
				// this call.
				val = val.apply(list, null, globals);
				return val;
			}
		}
		
		/// <summary>
		/// Turns an argument list into a one-binding frame. For args (x), exp is not nil and
		/// exp.cdr is nil, so the frame binds m14 to x. For () or (x y), it returns the empty
		/// stream, which apply treats as an error.
		/// </summary>
		public   Flowable apply_2arg(Compound exp, Environment env, Globals globals)
		{
			{
				Frame _frame = PairFrame.nil;
                // Both tests are needed: exp != nil rejects the empty list, and exp.cdr == nil
                // rejects lists longer than one.
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    // addBinding starts from PairFrame.nil, so the returned frame holds exactly
                    // this one binding.
                    _frame = _frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)exp.car));
                    return _frame;
                }
                else
                    return KStream.theEmptyStream;
			}
		}
}



/// <summary>
/// Follows the same call path as the class above; its list lives in m312 and holds z1311.
/// </summary>
[System.Serializable]
public class VBScript_Global_GlobalObj_vbDecimal : ClosureAtom
{	 
		public VBScript_Global_GlobalObj_vbDecimal(Environment env) : 
			base(env)
		{
		}
		
		/// <summary>
		/// Identical in control flow to the first class's apply; only the cached field and element
		/// differ.
		/// </summary>
		public   override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			{
				Environment local_env = null;
				Flowable rootFlow = apply_2arg(args, local_env, globals);
				if (rootFlow == KStream.theEmptyStream)
				{
					throw new System.Exception("Map out the language");
				}
				
				local_env = env.adjoin((Frame) rootFlow.getHead());
                Flowable val = local_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				Compound list ;
                // Lazily fills m312 on the first call; later calls pass the same list object to
                // the callee.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m312 != null) list = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m312;
                else { list = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1311, Compound.nil); priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m312 = list; }
				val = val.apply(list, null, globals);
				return val;
			}
		}
		
		public   Flowable apply_2arg(Compound exp, Environment env, Globals globals)
		{
			{
				Frame _frame = PairFrame.nil;
				// Exactly one argument is accepted, as in the first class; otherwise apply throws.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
                    _frame = _frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)exp.car));
					return _frame;
				}
				else
					return KStream.theEmptyStream;
			}
		}
}



/// <summary>
/// Same call path; its list is kept in z1353 and holds m352.
/// </summary>
[System.Serializable]
public class VBScript_Global_GlobalObj_vbByte : ClosureAtom
{	 
		public VBScript_Global_GlobalObj_vbByte(Environment env) : 
			base(env)
		{
		}
		
		public   override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			{
				Environment local_env = null;
				Flowable rootFlow = apply_2arg(args, local_env, globals);
				if (rootFlow == KStream.theEmptyStream)
				{
					throw new System.Exception("Map out the language");
				}
				
				local_env = env.adjoin((Frame) rootFlow.getHead());
				Flowable val = local_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				Compound list ;
                // z1353 stays null until the first successful call, then holds the list for all
                // later calls.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1353 != null) list = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1353;
                else { list = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m352, Compound.nil); priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1353 = list; }
				val = val.apply(list, null, globals);
				return val;
			}
		}
		
		public   Flowable apply_2arg(Compound exp, Environment env, Globals globals)
		{
			{
				Frame _frame = PairFrame.nil;
				// A single-element list such as (x) yields a frame binding m14 to x; anything else
				// yields the empty stream.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
                    _frame = _frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)exp.car));
					return _frame;
				}
				else
					return KStream.theEmptyStream;
			}
		}
}



/// <summary>
/// Same call path; its list is kept in m358 and holds z1357.
/// </summary>
[System.Serializable]
public class VBScript_Global_GlobalObj_vbArray : ClosureAtom
{	 
		public VBScript_Global_GlobalObj_vbArray(Environment env) : 
			base(env)
		{
		}
		
		public   override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			{
				Environment local_env = null;
				Flowable rootFlow = apply_2arg(args, local_env, globals);
				if (rootFlow == KStream.theEmptyStream)
				{
					throw new System.Exception("Map out the language");
				}
				
				local_env = env.adjoin((Frame) rootFlow.getHead());
				Flowable val = local_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				Compound list ;
                // The list is created only when m358 is null, so its contents are fixed by the
                // first call.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m358 != null) list = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m358;
                else { list = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1357, Compound.nil); priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m358 = list; }
				val = val.apply(list, null, globals);
				return val;
			}
		}
		
		public   Flowable apply_2arg(Compound exp, Environment env, Globals globals)
		{
			{
				Frame _frame = PairFrame.nil;
                // An empty or longer argument list is rejected here, before any environment work
                // in apply.
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    _frame = _frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)exp.car));
                    return _frame;
                }
                else
                    return KStream.theEmptyStream;
			}
		}
}



/// <summary>
/// Same call path; its list is kept in z1363 and holds m362.
/// </summary>
[System.Serializable]
public class VBScript_Global_GlobalObj_vbFalse : ClosureAtom
{	 
		public VBScript_Global_GlobalObj_vbFalse(Environment env) : 
			base(env)
		{
		}
		
		public   override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			{
				Environment local_env = null;
				Flowable rootFlow = apply_2arg(args, local_env, globals);
				if (rootFlow == KStream.theEmptyStream)
				{
					throw new System.Exception("Map out the language");
				}
				
				local_env = env.adjoin((Frame) rootFlow.getHead());
				Flowable val = local_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				Compound list ;
                // The list is built once from m362 and stored in z1363 for reuse.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1363 != null) list = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1363;
                else { list = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m362, Compound.nil); priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1363 = list; }
				val = val.apply(list, null, globals);
				return val;
			}
		}
		
		public   Flowable apply_2arg(Compound exp, Environment env, Globals globals)
		{
			{
				Frame _frame = PairFrame.nil;
                // The one-argument check matches its siblings, so the same arity rule holds for
                // each constant.
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    _frame = _frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)exp.car));
                    return _frame;
                }
                else
                    return KStream.theEmptyStream;
			}
		}
}



/// <summary>
/// Same call path; its list is kept in m368 and holds z1367.
/// </summary>
[System.Serializable]
public class VBScript_Global_GlobalObj_vbTrue : ClosureAtom
{	 
		public VBScript_Global_GlobalObj_vbTrue(Environment env) : 
			base(env)
		{
		}
		
		public   override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			{
				Environment local_env = null;
				Flowable rootFlow = apply_2arg(args, local_env, globals);
				if (rootFlow == KStream.theEmptyStream)
				{
					throw new System.Exception("Map out the language");
				}
				
				local_env = env.adjoin((Frame) rootFlow.getHead());
				Flowable val = local_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				Compound list ;
                // The cache pair here is m368 for the list and z1367 for its element; a change to
                // one class's pair leaves the others unaffected.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m368 != null) list = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m368;
                else { list = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1367, Compound.nil); priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m368 = list; }
				val = val.apply(list, null, globals);
				return val;
			}
		}
		
		public   Flowable apply_2arg(Compound exp, Environment env, Globals globals)
		{
			{
				Frame _frame = PairFrame.nil;
				// Returns the frame only for exactly one argument; apply throws on the empty
				// stream it returns otherwise.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
                    _frame = _frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)exp.car));
					return _frame;
				}
				else
					return KStream.theEmptyStream;
			}
		}
}



/// <summary>
/// Same call path; its list is kept in z1373 and holds m372.
/// </summary>
[System.Serializable]
public class VBScript_Global_GlobalObj_vbUseDefault : ClosureAtom
{	 
		public VBScript_Global_GlobalObj_vbUseDefault(Environment env) : 
			base(env)
		{
		}
		
		public   override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			{
				Environment local_env = null;
				Flowable rootFlow = apply_2arg(args, local_env, globals);
				if (rootFlow == KStream.theEmptyStream)
				{
					throw new System.Exception("Map out the language");
				}
				
				local_env = env.adjoin((Frame) rootFlow.getHead());
				Flowable val = local_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				Compound list ;
                // The list is lazily built from m372 and held in z1373 for every later call.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1373 != null) list = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1373;
                else { list = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m372, Compound.nil); priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1373 = list; }
				val = val.apply(list, null, globals);
				return val;
			}
		}
		
		public   Flowable apply_2arg(Compound exp, Environment env, Globals globals)
		{
			{
				Frame _frame = PairFrame.nil;
                // As in each sibling, the argument is bound under m14; a change to that symbol
                // must be made in all seven classes to keep them consistent.
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    _frame = _frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)exp.car));
                    return _frame;
                }
                else
                    return KStream.theEmptyStream;
			}
		}
}



}
