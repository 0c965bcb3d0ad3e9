using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Typer
{
    /// <summary>
    /// What load-compiled "Typer:Typer" runs: it installs the typer's modules into the environment
    /// it is given (081 gives Typerenv, an empty frame over its own environment).
    /// </summary>
    [Serializable]
    public class mainclass : MainBase
    {
        public override Flowable mainmethod(SegmentAtom arguments)
        {
            if (globals == null && env == null)
            {
                globals = new Globals();
                globals.reinitializeKablok();
                env = globals.THE_USER_ENVIRONMENT;
            }
            // The prelude's primitives come first; the modules after it write their rules into
            // the same env.
            new Typer.Bootstrap2.PreludeLoader().initialize(env, globals);
            new Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.VbModifierLibrary().initialize(env, globals);
            new Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UEjn_mtq.Bootstrapper().initialize(env, globals);
            new Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UBttjho_mtq.TypeRules().initialize(env, globals);
            new Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UTfmfdu_mtq.z124951().initialize(env, globals);
            new Typer.Bootstrap.ScriptInitializer().initialize(env, globals);
            new Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UTfr_mtq.ScriptRunner().initialize(env, globals);
            return Globals.TRUE;
        }
    }
}
