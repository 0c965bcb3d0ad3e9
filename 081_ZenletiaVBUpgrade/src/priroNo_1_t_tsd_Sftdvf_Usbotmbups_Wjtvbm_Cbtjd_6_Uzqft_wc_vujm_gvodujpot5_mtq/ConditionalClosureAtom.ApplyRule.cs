/*
 * Runs a rule on a closure atom by looking up procedures in the Environment through SymbolCatalog
 * symbols, building argument lists with crossCons ended by Compound.nil, and calling apply. Each
 * pattern test returns the incoming Frame on success and KStream.theEmptyStream on failure, so
 * callers compare against that empty stream, adjoin the frame's head to the environment, and run
 * the matching branch. ExecuteRule defines shared variables, then chooses between z152897 and
 * ExecuteBranch. ExecuteBranch tries alternatives in a fixed order and falls back to FinishRule,
 * and each ResolveAlternative method interleaves one keyword test with a numbered GenericPromise.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
public partial class ConditionalClosureAtom : ClosureAtom
{
	public Flowable ApplyRule(Environment env, Globals globals)
	{
		// the_sexecuting picks a callable from m49784 and the value of z149785, and it is applied
		// to a one-element list holding the value of m52870; only the head of the resulting stream
		// is kept.
		Sexp i2 = MUtils.the_sexecuting(SymbolCatalog.m49784, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons(Compound.nil),null,globals).getHead();
		Flowable result = null;
		// CheckType returns the empty PairFrame on success, so adjoining it binds no new
		// variables.
		if((result = CheckType(i2, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin(result.getHead());
			// The calls nest from the inside out: m49938 with no arguments and z151857 on m52870
			// form a two-element list for z149937; that result and keyword z152139 go to z152299;
			// its result alone goes to m52298.
			return env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.z151857).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))
			,null,globals).crossCons(((Sexp)Keywords.z152139).crossCons(Compound.nil))
			,null,globals).crossCons(Compound.nil)
			,null,globals);
		}
		// No test matched, so an empty frame is adjoined, keeping the environment shape the same
		// as on the success path, and m49928 is applied to m52870.
		result = PairFrame.nil;
		env = env.adjoin(result.getHead());
		return env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons(Compound.nil),null,globals);
	}
	public Flowable CheckType(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if(!AMHelper.isType(SymbolCatalog.m50322, expr, env, globals)) return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Matches only lists of exactly five elements and binds them in order to m52896, m49676,
	/// m52286, z151267 and m51252; a list of four or six elements yields the empty stream.
	/// </summary>
	public Flowable BindFiveFields(Compound exp, Environment env, Globals globals)
	{
		// The frame starts empty, so the result holds only these five bindings and nothing from
		// any outer frame.
		Frame frame = PairFrame.nil;
		if(exp.Length() == 5)
		{
			frame = frame.addBinding(new Binding(SymbolCatalog.m52896,exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.m49676,exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.m52286,exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.z151267,exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.m51252,exp.car));
			exp = exp.cdr;
			return frame;
		}
		return KStream.theEmptyStream;
	}
	public Flowable ExecuteRule(Environment env, Globals globals)
	{
		// The three definitions are forced one after another before any branch runs, so m49948
		// always starts as the value of m52896.
		env.defineVariable(SymbolCatalog.m52810,m52892(env, globals)).forceAllSolutions();
		env.defineVariable(SymbolCatalog.z152087,Keywords.SuccessFrame).forceAllSolutions();
		env.defineVariable(SymbolCatalog.m49948,env.lookupVariable(SymbolCatalog.m52896)).forceAllSolutions();
		Flowable temp_if;
		// When z152223 applied to m52896 is anything but FALSE, m49948 is replaced by z152221
		// applied to m52896.
		if(env.lookupVariable(SymbolCatalog.z152223).apply(env.lookupVariable(SymbolCatalog.m52896).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
		{
			temp_if= env.setVariable(SymbolCatalog.m49948,env.lookupVariable(SymbolCatalog.z152221).apply(env.lookupVariable(SymbolCatalog.m52896).crossCons(Compound.nil),null,globals));
		}
		else
		{
			Flowable temp_f6;
			Flowable temp_f7;
			// temp_f6 holds the negation of m51058 applied to m52896: FALSE when that call is
			// truthy and TRUE otherwise.
			if(env.lookupVariable(SymbolCatalog.m51058).apply(env.lookupVariable(SymbolCatalog.m52896).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
			{
				temp_f7 = Globals.FALSE;
				temp_f6 = temp_f7;
			}
			else
			{
				temp_f6 = Globals.TRUE;
			}
			// m49948 is replaced only when m51058 is FALSE and m50036 is non-FALSE; in every other
			// case temp_if is TRUE and m49948 is left alone. For example, a truthy m51058 gives
			// temp_f6 FALSE, so the whole condition is FALSE and the result is TRUE.
			temp_if= (temp_f6.getHead() == Globals.FALSE? Globals.FALSE : env.lookupVariable(SymbolCatalog.m50036).apply(env.lookupVariable(SymbolCatalog.m52896).crossCons(Compound.nil),null,globals)).getHead() == Globals.FALSE? Globals.TRUE : env.setVariable(SymbolCatalog.m49948,MUtils.the_sexecuting(SymbolCatalog.z150103, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.m52896).crossCons(Compound.nil),null,globals));
		}
		// Forcing here makes any setVariable happen before ExecuteBranch reads m49948.
		temp_if.forceAllSolutions();
		Flowable temp_if2;
		Flowable temp_f8;
		Flowable temp_f9;
		// temp_f8 negates m52222 applied to m52286. A truthy m52222 leads to z152897, and a FALSE
		// one leads to ExecuteBranch.
		if(env.lookupVariable(SymbolCatalog.m52222).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
		{
			temp_f9 = Globals.FALSE;
			temp_f8 = temp_f9;
		}
		else
		{
			temp_f8 = Globals.TRUE;
		}
		temp_if2 = (temp_f8.getHead() == Globals.FALSE? z152897(env, globals) : ExecuteBranch(env, globals));
		return temp_if2;
	}
	public Flowable ExecuteBranch(Environment env, Globals globals)
	{
		// acc is the head of m49948 as ExecuteRule left it, and every alternative below is tested
		// against it.
		Sexp acc = env.lookupVariable(SymbolCatalog.m49948).getHead();
		Flowable result = null;
		// The first successful test wins and the later tests are not tried, so reordering these
		// blocks changes which branch runs.
		if((result = m52904(acc, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin(result.getHead());
			return m52910(env, globals);
		}
		if((result = z152915(acc, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin(result.getHead());
			return z152921(env, globals);
		}
		if((result = ResolveAlternative8(acc, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin(result.getHead());
			return EmitTrueTrue(env, globals);
		}
		if((result = ResolveAlternative11(acc, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin(result.getHead());
			return EmitTrueFalse(env, globals);
		}
		if((result = ResolveAlternative14(acc, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin(result.getHead());
			// The fifth alternative calls m52806 with five arguments: the values of m49676, m52286
			// and z151267, keyword m52262, and FALSE.
			return env.lookupVariable(SymbolCatalog.m52806).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z151267).crossCons(((Sexp)Keywords.m52262).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)))))
			,null,globals);
		}
		result = PairFrame.nil;
		env = env.adjoin(result.getHead());
		return FinishRule(env, globals);
	}
	public Flowable FinishRule(Environment env, Globals globals)
	{
		// The one-element list is built once and then cached in Keywords.z152955 for reuse. Both
		// side-effecting calls here are forced before the return value is built.
		env.lookupVariable(SymbolCatalog.m52480).apply(Keywords.z152955 != null? Keywords.z152955 : (Keywords.z152955 = new Compound(Keywords.m52954, Compound.nil)),null,globals).forceAllSolutions();
		env.lookupVariable(SymbolCatalog.m51448).apply(env.lookupVariable(SymbolCatalog.z152483).crossCons(Compound.nil),null,globals).forceAllSolutions();
		// z152261 receives the z149927 result first. z149927 was given m49928 applied to m49676
		// and m49916 applied to a list holding m52262. crossAppend then splices the elements of
		// the m52824 result in as the remaining arguments. m52824 was given the z150237 result and
		// the value of m52810.
		return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152263 != null? Keywords.z152263 : (Keywords.z152263 = new Compound(Keywords.m52262, Compound.nil)),null,globals).crossCons(Compound.nil))
		,null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52824).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52810).crossCons(Compound.nil))
		,null,globals).crossAppend(Compound.nil)
		)
		,null,globals);
	}
	/// <summary>
	/// The MatchForm04 keyword test gives the first result. The GenericPromise holds this atom, tag
	/// 14 and the call's arguments, and interleave draws from it for further results.
	/// </summary>
	public Flowable ResolveAlternative14(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Frame frame = cframe;
		Flowable temp_prom = null;
		temp_prom = MatchForm04(exp, cframe, env, globals);
		Flowable temp_retval = temp_prom;
		{
		    return temp_retval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] {exp, frame, env, globals}));
		}
	}
	/// <summary>
	/// Every MatchForm compares exp to one keyword with structural equality and returns cframe
	/// unchanged, so it binds nothing.
	/// </summary>
	public Flowable MatchForm01(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if(!exp.equalp(Keywords.m52946))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchForm02(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if(!exp.equalp(Keywords.z152945))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchForm03(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if(!exp.equalp(Keywords.m52944))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchForm04(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if(!exp.equalp(Keywords.z152943))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// z152911 is forced first. z152841 then gets the values of m49676, m52286 and z151267, keyword
	/// m52296, TRUE and FALSE; EmitTrueTrue differs only in its last argument.
	/// </summary>
	public Flowable EmitTrueFalse(Environment env, Globals globals)
	{
		env.lookupVariable(SymbolCatalog.z152911).apply(Compound.nil,null,globals).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.z152841).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z151267).crossCons(((Sexp)Keywords.m52296).crossCons(((Sexp)Globals.TRUE).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil))))))
		,null,globals);
	}
	/// <summary>
	/// This is the same scheme as ResolveAlternative14, but it tests keyword m52932 through
	/// MatchForm08 and tags its promise 11.
	/// </summary>
	public Flowable ResolveAlternative11(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Frame frame = cframe;
		Flowable temp_prom = null;
		temp_prom = MatchForm08(exp, cframe, env, globals);
		Flowable temp_retval0 = temp_prom;
		{
		    return temp_retval0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] {exp, frame, env, globals}));
		}
	}
	public Flowable MatchForm05(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if(!exp.equalp(Keywords.z152935))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchForm06(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if(!exp.equalp(Keywords.m52934))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchForm07(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if(!exp.equalp(Keywords.z152933))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchForm08(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if(!exp.equalp(Keywords.m52932))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable EmitTrueTrue(Environment env, Globals globals)
	{
		env.lookupVariable(SymbolCatalog.z152911).apply(Compound.nil,null,globals).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.z152841).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z151267).crossCons(((Sexp)Keywords.m52296).crossCons(((Sexp)Globals.TRUE).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))))))
		,null,globals);
	}
	/// <summary>
	/// The first result here comes from z152927, not from a MatchForm, and it is interleaved with a
	/// promise tagged 8.
	/// </summary>
	public Flowable ResolveAlternative8(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Frame frame = cframe;
		Flowable temp_prom = null;
		temp_prom = z152927(exp, cframe, env, globals);
		Flowable temp_retval1 = temp_prom;
		{
		    return temp_retval1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] {exp, frame, env, globals}));
		}
	}
	/// <summary>
	/// This test has the same shape as the others, with keyword m52924.
	/// </summary>
	public Flowable MatchForm09(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if(!exp.equalp(Keywords.m52924))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchForm10(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if(!exp.equalp(Keywords.z152923))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchForm11(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if(!exp.equalp(Keywords.m52922))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
}

}
