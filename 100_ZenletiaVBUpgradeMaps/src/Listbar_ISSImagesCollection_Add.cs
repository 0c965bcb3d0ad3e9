/*
 * Calling this closure matches its arguments against a stored pattern, which yields an
 * environment; apply then passes that environment and the globals to m92 and returns m92's result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace  Zenletia.VBUpgrade.Maps{
[Serializable()]
	public partial class Listbar_ISSImagesCollection_Add : ClosureAtom{
		public Listbar_ISSImagesCollection_Add (Environment env) : base (env){}
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
	 		Environment __env__ = null;
			// The pattern is z161, and the closure's captured env is passed to mmpat along with
			// the arguments.
			__env__ = MUtils.mmpat (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_JTTJnbhftDpmmfdujpo_drarovel.xxxx.z161, args, env);
			// m92 gets the environment that mmpat returned, not the captured env.
			return  m92(__env__, globals);
		}
	}
}
