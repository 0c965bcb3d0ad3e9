/*
 * Runs a fixed setup sequence against an environment. It first gets the stream from the value
 * bound to the symbol segment, then builds a stream of its own, then hands each of the &default,
 * &end, &stop, &case and &switch keywords to a separate type. Each step's stream is forced to all
 * its solutions before the next step starts, so later steps see whatever earlier ones did to env
 * and globals.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UTfmfdu_mtq
{

[System.Serializable()]
public class z124951 : FileBase
{
	/// <summary>
	/// Always returns 1, so the result says nothing about what the steps produced.
	/// </summary>
	public int initialize(Environment env, Globals globals)
	{
		LookupSegmentStream(env, globals).forceAllSolutions();
		CreateStream(env, globals).forceAllSolutions();
		m24984.z124985(z124953.DefaultKeyword, env, globals).forceAllSolutions();
		m25018.z125019(z124953.EndKeyword, env, globals).forceAllSolutions();
		z125041.m25042(z124953.StopKeyword, env, globals).forceAllSolutions();
		m25064.z125065(z124953.CaseKeyword, env, globals).forceAllSolutions();
		m25138.z125139(z124953.SwitchKeyword, env, globals).forceAllSolutions();

		return 1;
	}

	public Flowable CreateStream(Environment env, Globals globals)
	{
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)new m24958(env, globals)).forceAllSolutions();

		// Only the m24958 instance is forced here. The returned m24972 stream stays lazy until
		// initialize forces it.
		return new m24972(env, globals);
	}

	public Flowable LookupSegmentStream(Environment env, Globals globals)
	{
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();

		// Calls the value bound to segment with the empty list as arguments and a null stream, and
		// returns the resulting Flowable unforced.
		return env.lookupVariable(z124953.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
	}

	public z124951()
	{
	}
}
}
