/*
 * Provides the closure that DelegateCallsInitializer binds to :=>->. It matches its argument list
 * as a run of leading elements followed by exactly two more, then builds a result from the three
 * parts. BeginCall and CallLoop walk the list one split point at a time and keep the skipped
 * prefix in a segment bound to prev-comments. BindCallArgs accepts a split only when two elements
 * remain, binding them to delegate-args and delegate-stats. Each accepted frame is interleaved
 * with a promise that resumes the walk through call label 0, and apply passes the first frame, or
 * every frame for a CallXOperator caller, to ComputeCallResults.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq
{


	[System.Serializable]
	public class DelegateCallAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Starts the walk with the whole list as both the current position and the segment start,
		/// and with an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return CallLoop(exp, exp, emptyframe, env, globals);
			}
		
		}
		
		/// <summary>
		/// Tries each split point from exp onward; iseg stays at the list start. Example with (a b
		/// c d): at (a b c d) and at (b c d) BindCallArgs fails, with 4 and 3 elements left. At (c
		/// d) it binds delegate-args to c and delegate-stats to d, while the segment covers (a b).
		/// That frame is returned interleaved with a promise to retry from (d).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s580;
				// Keeps the frame as it was passed in, so a resumed walk starts without the
				// prev-comments binding added below.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame oldCframe=cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable localValues=null;
				// The binding in cframe shares this segment object, and setEnd moves its end as
				// exp advances, so the bound value tracks the prefix skipped so far. A resumed
				// walk builds a new segment, so a frame that was already returned keeps its own.
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom saveCar=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq.DelegateSymbols.PrevComments, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)saveCar)));
				{
				while((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
						if(!((localValues=BindCallArgs(exp, cframe, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
							// The promise resumes through call label 0 one element past exp, so
							// later splits are tried only when the stream is read further.
							s580=localValues.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, iseg, oldCframe, env, globals}));
							return s580;
						}
						exp=exp.cdr;
						saveCar.setEnd(exp);
					}
					
				}
				{
					// Once the list is used up, one last attempt is made on the remaining empty
					// list.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable s581=BindCallArgs(exp, cframe, env, globals);
					return s581;
				}
			}
		
		}
		
		/// <summary>
		/// Succeeds only when exp has exactly two elements. It binds the first to delegate-args and
		/// the second to delegate-stats on top of cframe, then returns the extended frame itself;
		/// any other length returns the empty stream. The exp updates here are local and leave the
		/// caller's position unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length()==2){
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq.DelegateSymbols.DelegateArgs, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq.DelegateSymbols.DelegateStats, exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Looks up prev-comments, delegate-args and delegate-stats in env and passes each one
		/// through res-&gt;. The arguments for %=&gt; are the prev-comments result joined by
		/// crossAppend with a list of the delegate-args and delegate-stats results, in that order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeCallResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq.DelegateSymbols.MapArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq.DelegateSymbols.ResultArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq.DelegateSymbols.PrevComments).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq.DelegateSymbols.ResultArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq.DelegateSymbols.DelegateArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq.DelegateSymbols.ResultArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq.DelegateSymbols.DelegateStats).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// apply handles only id 0; any other id makes apply return null.
		/// </summary>
		public int closureid=0;
		
		public DelegateCallAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Resumes work for the promises and internal functions created in this class. Label 0
		/// continues CallLoop one element past the saved position, using the saved segment start,
		/// frame, environment and globals. Label 1 runs ComputeCallResults for one matched frame,
		/// taking globals from state[0].
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label  , object[] state , Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s578 = null;
			switch (label)
			{
				case 1:
					// The adjoined environment is passed on through the static
					// InternalFunction.addjoinresult field, which every user of that field shares.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					s578=ComputeCallResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 0:
					s578=CallLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
			}
			return s578;
		}
		/// <summary>
		/// Runs the match on args in the environment captured by this closure.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s582 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
			
			
			switch (closureid)
			{
				case 0:
					{
						if(((results=BeginCall(args, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
							// A caller other than CallXOperator gets the result for the first
							// matching frame only.
							if(!((exp==Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq.DelegateSymbols.CallXOperator))) {
								s582=ComputeCallResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results.getHead()), globals);
							}
							else {
								// For a CallXOperator caller, every matching frame is mapped
								// through call label 1 and the results are flattened into one
								// stream.
								s582=results.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals})));
							}
						}
						// When no split matched, a CallXOperator caller gets no solutions, a
						// symbol exp is returned unchanged, and any other exp raises
						// OutOfTheLanguageException.
						if(results==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							if(exp==Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq.DelegateSymbols.CallXOperator) {
								s582=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
							else {
								if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
									s582=exp;
								}
								else {
									throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
								}
							}
						}
					}
					break;
			}
			return s582;
		}
		/// <summary>
		/// Copies the closure with the same id onto another environment; the constructor ignores
		/// the null globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new DelegateCallAtom(this.closureid, env, null);
		}
	}
	
	[System.Serializable]
	public class DelegateSymbols
	{
		/// <summary>
		/// Each name is looked up with getSymbol once and kept in a shared static; apply compares
		/// exp against CallXOperator by reference.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DelegateStats=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("delegate-stats");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DelegateArgs=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("delegate-args");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrevComments=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prev-comments");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrow=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapArrow=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=>");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=>->");
	}
	
	[System.Serializable]
	public class OcxSymbols
	{
		
	}
	
	[System.Serializable]
	public class DelegateCallsInitializer : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Binds :=&gt;-&gt; in env to a new DelegateCallAtom with id 0, forces that definition,
		/// and returns 1.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq.DelegateSymbols.ArrowSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq.DelegateCallAtom(0, env, globals))).forceAllSolutions();
			return 1;
		}
	}
}
