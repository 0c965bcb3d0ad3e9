/*
 * Evaluates one compiled routine as a label-driven state machine: ifmethod receives an integer
 * label and the switch picks the case to run, working only from the Environment, the Globals and
 * fields on xxxx and xxxxx. Small cases return Globals.TRUE or Globals.FALSE, or apply the value
 * bound to xxxx.z1241 to one variable and chain the outcome through flatmap with
 * ifinternalfunction objects, each naming two further labels of this same switch. Large cases
 * assemble a deep nested call tree from environment lookups, with argument lists joined by
 * crossCons and ended with Compound.nil. Several one-element lists are built once and cached on
 * xxxxx fields, so every case reuses the same instance.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;



namespace Zenletia.VBUpgrade.Maps
{

	public partial class XArrayObject_XArray_ReDim:ClosureAtom
	{
        /// <summary>
        /// Runs the case chosen by label and hands back its Flowable. The env and globals arguments
        /// are passed on unchanged to every apply call and to every ifinternalfunction created
        /// here, together with this, so a label reached later through flatmap sees the same
        /// environment. Each apply call passes null as its middle argument. A label with no
        /// matching case skips the switch and returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            // Stays null unless a case assigns it, which is why an unknown label returns null;
            // cases that use return skip this variable entirely.
            Flowable result = null;
// Cases come in adjacent pairs (107/108, 105/106, 103/104, and so on). Every ifinternalfunction
// built below names one such pair, higher label first, for example (104, 103), and both labels are
// handled in this switch. Labels 107 down to 89 work on the variables m246 and z1247; labels 87
// down to 13 work on two value pairs, z1205 with m204 and z1207 with m206.
switch(label){
// Applies z1241 to a one-element list holding m246, then chains three ifinternalfunction steps in
// order: the pair (100, 99), whose cases return FALSE and TRUE; the pair (102, 101), whose cases
// apply z1241 to z1247 or return FALSE; and the pair (104, 103), which leads either to the large
// expression of case 104 or to the further z1241 chain of case 103.
case 107:
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m246).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(100, 99, this, env, globals)).flatmap(new ifinternalfunction(102, 101, this, env, globals)).flatmap(new ifinternalfunction(104, 103, this, env, globals));
// Builds the outer expression in which neither m246 nor z1247 is passed through z1113. Every large
// case in this switch has the same skeleton: z1225 applied to three arguments, a first m226 call
// headed by m214, a second m226 call headed by m218, and a z1137 call. The cases differ only in
// the values placed inside the two z1231 calls.
case 108:
// lc (z1225) is applied last to the three assembled arguments lo, lp and the z1137 call.
Flowable lc = env.lookupVariable(xxxx.z1225);
Flowable ld = env.lookupVariable(xxxx.m226);
Flowable le = env.lookupVariable(xxxx.m214);
// lf calls m228 and z1229 with Compound.nil, an empty argument list, and passes both results to
// z1227. The same nested call is built again for lh and twice more inside lp, so each of these
// functions runs four times per evaluation of this case.
Flowable lf = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lg = env.lookupVariable(xxxx.m230);
// Computed in the same way as lf, not shared with it; lh becomes the first argument of lg (m230),
// while lf is a direct argument of ld.
Flowable lh = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable li = env.lookupVariable(xxxx.z1231);
// The unmodified form for a value pair: m240 is applied to (z1247, m246), and z1239 is applied to
// that result and the constant xxxxx.m124. When a case passes one of the pair through z1113
// instead, the element at this position becomes an m232 call, as in cases 104, 98 and 92.
Flowable lj = env.lookupVariable(xxxx.z1239).apply(env.lookupVariable(xxxx.m240).apply(env.lookupVariable(xxxx.z1247).crossCons(env.lookupVariable(xxxx.m246).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)xxxxx.m124).crossCons(Compound.nil)), null, globals);
Flowable lk = env.lookupVariable(xxxx.m232);
Flowable ll = env.lookupVariable(xxxx.z1117);
Flowable lm = env.lookupVariable(xxxx.m114);
Compound ln;
// Lazy cache: the first time any case reaches this line, the list (xxxxx.m254) is created with
// Compound.nil as its tail and stored in xxxxx.z1255; every later pass, through this case or cases
// 104, 98 and 92, reuses that stored instance. If the field is ever reset to null, the next pass
// rebuilds an equal list.
if (xxxxx.z1255!=null) ln = xxxxx.z1255; else {ln = new Compound(xxxxx.m254, Compound.nil); xxxxx.z1255=ln;}
// lo is m226 applied to (m214, lf, m230(lh, z1231(lj, m232(z1117(m114(cached list), m256),
// m124)))). The second argument of z1231 is the same in all four large cases of this family; only
// its first argument changes.
Flowable lo = ld.apply(le.crossCons(lf.crossCons(lg.apply(lh.crossCons(li.apply(lj.crossCons(lk.apply(ll.apply(lm.apply(ln, null, globals).crossCons(((Sexp)xxxxx.m256).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)xxxxx.m124).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
// lp mirrors lo but is headed by m218, and its innermost z1231 call receives (m246, m256)
// directly; cases 104 and 92 put m246 through z1113 at this spot.
Flowable lp = env.lookupVariable(xxxx.m226).apply(env.lookupVariable(xxxx.m218).crossCons(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m230).apply(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1231).apply(env.lookupVariable(xxxx.m246).crossCons(((Sexp)xxxxx.m256).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
// lq (z1137) gets two arguments: lr and the z1111 call built from lz, laa and two m114 calls.
Flowable lq = env.lookupVariable(xxxx.z1137);
// z1113 is applied to m52 here in every large case, the one z1113 call that does not depend on
// which branch was taken.
Flowable lr = env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m52).crossCons(Compound.nil), null, globals);
Flowable ls = env.lookupVariable(xxxx.z1111);
Flowable lt = env.lookupVariable(xxxx.m112);
Flowable lu = env.lookupVariable(xxxx.m114);
Compound lv;
// Same cache pattern as above, this time for the list (xxxxx.z1233) kept in xxxxx.m234.
if (xxxxx.m234!=null) lv = xxxxx.m234; else {lv = new Compound(xxxxx.z1233, Compound.nil); xxxxx.m234=lv;}
// m114 takes a whole argument list, so the cached one-element list is passed as the argument list
// itself rather than being wrapped again with crossCons.
Flowable lw = lu.apply(lv, null, globals);
Flowable lx = env.lookupVariable(xxxx.m114);
Compound ly;
// Caches the list (xxxxx.z1235) in xxxxx.m236; later passes skip the allocation.
if (xxxxx.m236!=null) ly = xxxxx.m236; else {ly = new Compound(xxxxx.z1235, Compound.nil); xxxxx.m236=ly;}
// lz is m112 applied to m114(cached m234 list) and m114(cached m236 list).
Flowable lz = lt.apply(lw.crossCons(lx.apply(ly, null, globals).crossCons(Compound.nil)), null, globals);
Flowable laa = env.lookupVariable(xxxx.z1111);
// lab wraps the value of variable z1221 in a one-element argument list for m114.
Flowable lab = env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.z1221).crossCons(Compound.nil), null, globals);
Flowable lac = env.lookupVariable(xxxx.m114);
Compound lad;
// Caches the list (xxxxx.z1237) in xxxxx.m238 for reuse by every large case.
if (xxxxx.m238!=null) lad = xxxxx.m238; else {lad = new Compound(xxxxx.z1237, Compound.nil); xxxxx.m238=lad;}
// Final assembly: lc(lo, lp, lq(lr, ls(lz, laa(lab, m114(cached m238 list)), m114(m214),
// m114(m218)))). Because C# evaluates the locals above in statement order, every call inside lo
// runs before any call inside lp, and both run before this outer call. The tail from lq onward is
// repeated word for word in every large case.
result = lc.apply(lo.crossCons(lp.crossCons(lq.apply(lr.crossCons(ls.apply(lz.crossCons(laa.apply(lab.crossCons(lac.apply(lad, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m214).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m218).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
break;
case 105:
// Returns the shared Globals.FALSE object, not a newly built value.
result = Globals.FALSE;
break;
case 106:
// Applies z1241 to a one-element list holding z1247 and returns that Flowable unchanged, without
// chaining further.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1247).crossCons(Compound.nil), null, globals);
case 103:
// Applies z1241 to m246 again, then chains (96, 95) and (98, 97). Case 96 continues with z1241 on
// z1247, 95 returns FALSE, 98 builds the expression in which only z1247 passes through z1113, and
// 97 falls through to the constant-driven step for case 92.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m246).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(96, 95, this, env, globals)).flatmap(new ifinternalfunction(98, 97, this, env, globals));
// Same skeleton as case 108; this case puts m246 through z1113, while z1247 stays as it is.
case 104:
Flowable lae = env.lookupVariable(xxxx.z1225);
Flowable laf = env.lookupVariable(xxxx.m226);
Flowable lag = env.lookupVariable(xxxx.m214);
Flowable lah = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lai = env.lookupVariable(xxxx.m230);
Flowable laj = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lak = env.lookupVariable(xxxx.z1231);
Flowable lal = env.lookupVariable(xxxx.m232);
// lam is z1117 applied to (z1247, z1113(m246)). This z1117 result, not a z1239 call, becomes the
// first element of the z1231 call in lau.
Flowable lam = env.lookupVariable(xxxx.z1117).apply(env.lookupVariable(xxxx.z1247).crossCons(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m246).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
Flowable lan = env.lookupVariable(xxxx.m114);
Compound lao;
// Lazy cache of the list (xxxxx.m118) in xxxxx.z1119; it is shared with every case that builds the
// m232 form of a value pair.
if (xxxxx.z1119!=null) lao = xxxxx.z1119; else {lao = new Compound(xxxxx.m118, Compound.nil); xxxxx.z1119=lao;}
// lap is m232 applied to (lam, m114(cached z1119 list)). It takes the place that the
// z1239(m240(...), m124) element held in case 108.
Flowable lap = lal.apply(lam.crossCons(lan.apply(lao, null, globals).crossCons(Compound.nil)), null, globals);
Flowable laq = env.lookupVariable(xxxx.m232);
Flowable lar = env.lookupVariable(xxxx.z1117);
Flowable las = env.lookupVariable(xxxx.m114);
Compound lat;
if (xxxxx.z1255!=null) lat = xxxxx.z1255; else {lat = new Compound(xxxxx.m254, Compound.nil); xxxxx.z1255=lat;}
// Same shape as lo in case 108, with lap substituted; the second z1231 argument,
// m232(z1117(m114(cached z1255 list), m256), m124), is unchanged.
Flowable lau = laf.apply(lag.crossCons(lah.crossCons(lai.apply(laj.crossCons(lak.apply(lap.crossCons(laq.apply(lar.apply(las.apply(lat, null, globals).crossCons(((Sexp)xxxxx.m256).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)xxxxx.m124).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
// Differs from lp of case 108 only in the innermost z1231 call, which receives (z1113(m246), m256)
// instead of (m246, m256).
Flowable lav = env.lookupVariable(xxxx.m226).apply(env.lookupVariable(xxxx.m218).crossCons(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m230).apply(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1231).apply(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m246).crossCons(Compound.nil), null, globals).crossCons(((Sexp)xxxxx.m256).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
Flowable law = env.lookupVariable(xxxx.z1137);
Flowable lax = env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m52).crossCons(Compound.nil), null, globals);
Flowable lay = env.lookupVariable(xxxx.z1111);
Flowable laz = env.lookupVariable(xxxx.m112);
Flowable lba = env.lookupVariable(xxxx.m114);
Compound lbb;
if (xxxxx.m234!=null) lbb = xxxxx.m234; else {lbb = new Compound(xxxxx.z1233, Compound.nil); xxxxx.m234=lbb;}
Flowable lbc = lba.apply(lbb, null, globals);
Flowable lbd = env.lookupVariable(xxxx.m114);
Compound lbe;
if (xxxxx.m236!=null) lbe = xxxxx.m236; else {lbe = new Compound(xxxxx.z1235, Compound.nil); xxxxx.m236=lbe;}
Flowable lbf = laz.apply(lbc.crossCons(lbd.apply(lbe, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lbg = env.lookupVariable(xxxx.z1111);
Flowable lbh = env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.z1221).crossCons(Compound.nil), null, globals);
Flowable lbi = env.lookupVariable(xxxx.m114);
Compound lbj;
if (xxxxx.m238!=null) lbj = xxxxx.m238; else {lbj = new Compound(xxxxx.z1237, Compound.nil); xxxxx.m238=lbj;}
// Identical outer assembly and tail to case 108; only lau and lav differ.
result = lae.apply(lau.crossCons(lav.crossCons(law.apply(lax.crossCons(lay.apply(lbf.crossCons(lbg.apply(lbh.crossCons(lbi.apply(lbj, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m214).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m218).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
break;
case 101:
// Returned when the value reached through the (102, 101) pair calls for this branch; like every
// FALSE case here it yields the shared Globals.FALSE.
result = Globals.FALSE;
break;
case 102:
// Same call as case 106: z1241 applied to z1247 with no further chaining. It is reached through
// the (102, 101) pair created in case 107.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1247).crossCons(Compound.nil), null, globals);
case 99:
// Case 99 returns TRUE and case 100 returns FALSE; the pair (100, 99) is built only in case 107.
result = Globals.TRUE;
break;
case 100:
result = Globals.FALSE;
break;
case 97:
// Instead of a z1241 result, the constant Globals.TRUE, cast to Sexp, is chained with the pair
// (92, 91). Case 92 builds the expression with both values passed through z1113, and case 91
// returns FALSE.
result = ((Sexp)Globals.TRUE).flatmap(new ifinternalfunction(92, 91, this, env, globals));
break;
// Same skeleton again; this case passes z1247 through z1113, while m246 stays as it is.
case 98:
Flowable lbk = env.lookupVariable(xxxx.z1225);
Flowable lbl = env.lookupVariable(xxxx.m226);
Flowable lbm = env.lookupVariable(xxxx.m214);
Flowable lbn = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lbo = env.lookupVariable(xxxx.m230);
Flowable lbp = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lbq = env.lookupVariable(xxxx.z1231);
Flowable lbr = env.lookupVariable(xxxx.m232);
// lbs is z1117 applied to (z1113(z1247), m246), the mirror image of case 104, where z1113 wraps
// the second value instead of the first.
Flowable lbs = env.lookupVariable(xxxx.z1117).apply(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.z1247).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m246).crossCons(Compound.nil)), null, globals);
Flowable lbt = env.lookupVariable(xxxx.m114);
Compound lbu;
if (xxxxx.z1119!=null) lbu = xxxxx.z1119; else {lbu = new Compound(xxxxx.m118, Compound.nil); xxxxx.z1119=lbu;}
// Builds the m232 form, m232(lbs, m114(cached z1119 list)), which is the first argument of the
// z1231 call inside lca.
Flowable lbv = lbr.apply(lbs.crossCons(lbt.apply(lbu, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lbw = env.lookupVariable(xxxx.m232);
Flowable lbx = env.lookupVariable(xxxx.z1117);
Flowable lby = env.lookupVariable(xxxx.m114);
Compound lbz;
if (xxxxx.z1255!=null) lbz = xxxxx.z1255; else {lbz = new Compound(xxxxx.m254, Compound.nil); xxxxx.z1255=lbz;}
Flowable lca = lbl.apply(lbm.crossCons(lbn.crossCons(lbo.apply(lbp.crossCons(lbq.apply(lbv.crossCons(lbw.apply(lbx.apply(lby.apply(lbz, null, globals).crossCons(((Sexp)xxxxx.m256).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)xxxxx.m124).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
// Because m246 is left as it is in this case, the innermost z1231 call receives (m246, m256), just
// as in case 108.
Flowable lcb = env.lookupVariable(xxxx.m226).apply(env.lookupVariable(xxxx.m218).crossCons(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m230).apply(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1231).apply(env.lookupVariable(xxxx.m246).crossCons(((Sexp)xxxxx.m256).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
Flowable lcc = env.lookupVariable(xxxx.z1137);
Flowable lcd = env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m52).crossCons(Compound.nil), null, globals);
Flowable lce = env.lookupVariable(xxxx.z1111);
Flowable lcf = env.lookupVariable(xxxx.m112);
Flowable lcg = env.lookupVariable(xxxx.m114);
Compound lch;
if (xxxxx.m234!=null) lch = xxxxx.m234; else {lch = new Compound(xxxxx.z1233, Compound.nil); xxxxx.m234=lch;}
Flowable lci = lcg.apply(lch, null, globals);
Flowable lcj = env.lookupVariable(xxxx.m114);
Compound lck;
if (xxxxx.m236!=null) lck = xxxxx.m236; else {lck = new Compound(xxxxx.z1235, Compound.nil); xxxxx.m236=lck;}
Flowable lcl = lcf.apply(lci.crossCons(lcj.apply(lck, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lcm = env.lookupVariable(xxxx.z1111);
Flowable lcn = env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.z1221).crossCons(Compound.nil), null, globals);
Flowable lco = env.lookupVariable(xxxx.m114);
Compound lcp;
if (xxxxx.m238!=null) lcp = xxxxx.m238; else {lcp = new Compound(xxxxx.z1237, Compound.nil); xxxxx.m238=lcp;}
// Same outer assembly and repeated tail as cases 108 and 104.
result = lbk.apply(lca.crossCons(lcb.crossCons(lcc.apply(lcd.crossCons(lce.apply(lcl.crossCons(lcm.apply(lcn.crossCons(lco.apply(lcp, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m214).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m218).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
break;
case 95:
result = Globals.FALSE;
break;
case 96:
// Applies z1241 to z1247 and chains the pair (94, 93): 94 returns FALSE and 93 returns TRUE. This
// is the only step on the path to case 98 that looks at z1247.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1247).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(94, 93, this, env, globals));
case 93:
// Cases 93 and 94 are reached only through the pair created in case 96.
result = Globals.TRUE;
break;
case 94:
result = Globals.FALSE;
break;
case 91:
// Reached through the pair (92, 91) from case 97; it returns the shared FALSE constant.
result = Globals.FALSE;
break;
// Last large case of the first family: both m246 and z1247 pass through z1113.
case 92:
Flowable lcq = env.lookupVariable(xxxx.z1225);
Flowable lcr = env.lookupVariable(xxxx.m226);
Flowable lcs = env.lookupVariable(xxxx.m214);
Flowable lct = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lcu = env.lookupVariable(xxxx.m230);
Flowable lcv = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lcw = env.lookupVariable(xxxx.z1231);
Flowable lcx = env.lookupVariable(xxxx.m232);
// lcy is z1117 applied to (z1113(z1247), z1113(m246)); each value gets its own z1113 call, so
// z1113 runs twice here.
Flowable lcy = env.lookupVariable(xxxx.z1117).apply(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.z1247).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m246).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
Flowable lcz = env.lookupVariable(xxxx.m114);
Compound lda;
if (xxxxx.z1119!=null) lda = xxxxx.z1119; else {lda = new Compound(xxxxx.m118, Compound.nil); xxxxx.z1119=lda;}
// Builds the m232 form around lcy and the cached z1119 list; lda and every similar local hold the
// same shared instance once the cache is filled.
Flowable ldb = lcx.apply(lcy.crossCons(lcz.apply(lda, null, globals).crossCons(Compound.nil)), null, globals);
Flowable ldc = env.lookupVariable(xxxx.m232);
Flowable ldd = env.lookupVariable(xxxx.z1117);
Flowable lde = env.lookupVariable(xxxx.m114);
Compound ldf;
if (xxxxx.z1255!=null) ldf = xxxxx.z1255; else {ldf = new Compound(xxxxx.m254, Compound.nil); xxxxx.z1255=ldf;}
Flowable ldg = lcr.apply(lcs.crossCons(lct.crossCons(lcu.apply(lcv.crossCons(lcw.apply(ldb.crossCons(ldc.apply(ldd.apply(lde.apply(ldf, null, globals).crossCons(((Sexp)xxxxx.m256).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)xxxxx.m124).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
// The innermost z1231 call receives (z1113(m246), m256), matching case 104, because m246 is
// modified in this case too.
Flowable ldh = env.lookupVariable(xxxx.m226).apply(env.lookupVariable(xxxx.m218).crossCons(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m230).apply(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1231).apply(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m246).crossCons(Compound.nil), null, globals).crossCons(((Sexp)xxxxx.m256).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
Flowable ldi = env.lookupVariable(xxxx.z1137);
Flowable ldj = env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m52).crossCons(Compound.nil), null, globals);
Flowable ldk = env.lookupVariable(xxxx.z1111);
Flowable ldl = env.lookupVariable(xxxx.m112);
Flowable ldm = env.lookupVariable(xxxx.m114);
Compound ldn;
if (xxxxx.m234!=null) ldn = xxxxx.m234; else {ldn = new Compound(xxxxx.z1233, Compound.nil); xxxxx.m234=ldn;}
Flowable ldo = ldm.apply(ldn, null, globals);
Flowable ldp = env.lookupVariable(xxxx.m114);
Compound ldq;
if (xxxxx.m236!=null) ldq = xxxxx.m236; else {ldq = new Compound(xxxxx.z1235, Compound.nil); xxxxx.m236=ldq;}
Flowable ldr = ldl.apply(ldo.crossCons(ldp.apply(ldq, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lds = env.lookupVariable(xxxx.z1111);
Flowable ldt = env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.z1221).crossCons(Compound.nil), null, globals);
Flowable ldu = env.lookupVariable(xxxx.m114);
Compound ldv;
if (xxxxx.m238!=null) ldv = xxxxx.m238; else {ldv = new Compound(xxxxx.z1237, Compound.nil); xxxxx.m238=ldv;}
// Same outer assembly as the other large cases; only ldg and ldh carry the branch-specific values.
result = lcq.apply(ldg.crossCons(ldh.crossCons(ldi.apply(ldj.crossCons(ldk.apply(ldr.crossCons(lds.apply(ldt.crossCons(ldu.apply(ldv, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m214).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m218).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
break;
case 89:
// Returns the value stored in xxxxx.m222 as it is; cases 13 and 90 use the same fields.
result = xxxxx.m222;
break;
case 90:
// Returns the value stored in xxxxx.z1223, the partner of case 89 and of case 14.
result = xxxxx.z1223;
break;
case 87:
// Start of the second family. Applies z1241 to m204 and chains (78, 77), then (80, 79). Case 78
// checks z1205, m206 and z1207 in turn, case 80 builds the expression in which only m206 passes
// through z1113, and case 79 starts the next chain.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m204).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(78, 77, this, env, globals)).flatmap(new ifinternalfunction(80, 79, this, env, globals));
// Builds the expression in which no value of either pair passes through z1113.
case 88:
Flowable ldw = env.lookupVariable(xxxx.z1225);
// Both value pairs use the unmodified form: the z1231 call receives z1239(m240(z1205, m204), m124)
// and z1239(m240(z1207, m206), m124). This case builds the whole first m226 call in one expression
// instead of through separate locals.
Flowable ldx = env.lookupVariable(xxxx.m226).apply(env.lookupVariable(xxxx.m214).crossCons(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m230).apply(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1231).apply(env.lookupVariable(xxxx.z1239).apply(env.lookupVariable(xxxx.m240).apply(env.lookupVariable(xxxx.z1205).crossCons(env.lookupVariable(xxxx.m204).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)xxxxx.m124).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1239).apply(env.lookupVariable(xxxx.m240).apply(env.lookupVariable(xxxx.z1207).crossCons(env.lookupVariable(xxxx.m206).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)xxxxx.m124).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
// The second m226 call, headed by m218, passes (m204, m206) to z1231. In this family the lp-style
// argument always takes the m204 and m206 members of the pairs.
Flowable ldy = env.lookupVariable(xxxx.m226).apply(env.lookupVariable(xxxx.m218).crossCons(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m230).apply(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1231).apply(env.lookupVariable(xxxx.m204).crossCons(env.lookupVariable(xxxx.m206).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
Flowable ldz = env.lookupVariable(xxxx.z1137);
Flowable lea = env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m52).crossCons(Compound.nil), null, globals);
Flowable leb = env.lookupVariable(xxxx.z1111);
Flowable lec = env.lookupVariable(xxxx.m112);
Flowable led = env.lookupVariable(xxxx.m114);
Compound lee;
if (xxxxx.m234!=null) lee = xxxxx.m234; else {lee = new Compound(xxxxx.z1233, Compound.nil); xxxxx.m234=lee;}
Flowable lef = led.apply(lee, null, globals);
Flowable leg = env.lookupVariable(xxxx.m114);
Compound leh;
if (xxxxx.m236!=null) leh = xxxxx.m236; else {leh = new Compound(xxxxx.z1235, Compound.nil); xxxxx.m236=leh;}
Flowable lei = lec.apply(lef.crossCons(leg.apply(leh, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lej = env.lookupVariable(xxxx.z1111);
Flowable lek = env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.z1221).crossCons(Compound.nil), null, globals);
Flowable lel = env.lookupVariable(xxxx.m114);
Compound lem;
if (xxxxx.m238!=null) lem = xxxxx.m238; else {lem = new Compound(xxxxx.z1237, Compound.nil); xxxxx.m238=lem;}
// The shared tail again, identical to the one in the first family, built from z1137, z1113(m52),
// z1111, m112 and the three cached lists.
result = ldw.apply(ldx.crossCons(ldy.crossCons(ldz.apply(lea.crossCons(leb.apply(lei.crossCons(lej.apply(lek.crossCons(lel.apply(lem, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m214).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m218).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
break;
case 85:
result = Globals.FALSE;
break;
case 86:
// Applies z1241 to z1205 and chains the pair (84, 83), continuing the check with m206.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1205).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(84, 83, this, env, globals));
case 83:
result = Globals.FALSE;
break;
case 84:
// Applies z1241 to m206 and chains (82, 81); case 82 applies z1241 to z1207 and case 81 returns
// FALSE.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m206).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(82, 81, this, env, globals));
case 81:
result = Globals.FALSE;
break;
case 82:
// End of this chain; the z1241 result for z1207 is returned without a further flatmap.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1207).crossCons(Compound.nil), null, globals);
case 79:
// Applies z1241 to m204 and chains three steps: (68, 67), (70, 69). Case 70 builds the expression
// in which only z1207 passes through z1113, and case 69 hands on to the chain beginning with (58,
// 57).
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m204).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(68, 67, this, env, globals)).flatmap(new ifinternalfunction(70, 69, this, env, globals));
// Only m206 is modified here: the first pair keeps the z1239(m240(z1205, m204), m124) form, while
// the second pair switches to the m232 form.
case 80:
Flowable len = env.lookupVariable(xxxx.z1225);
Flowable leo = env.lookupVariable(xxxx.m226);
Flowable lep = env.lookupVariable(xxxx.m214);
Flowable leq = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable ler = env.lookupVariable(xxxx.m230);
Flowable les = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable let = env.lookupVariable(xxxx.z1231);
Flowable leu = env.lookupVariable(xxxx.z1239).apply(env.lookupVariable(xxxx.m240).apply(env.lookupVariable(xxxx.z1205).crossCons(env.lookupVariable(xxxx.m204).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)xxxxx.m124).crossCons(Compound.nil)), null, globals);
Flowable lev = env.lookupVariable(xxxx.m232);
// lew is z1117 applied to (z1207, z1113(m206)); this order, z1207 before m206, matches the
// m240(z1207, m206) order used in the unmodified form.
Flowable lew = env.lookupVariable(xxxx.z1117).apply(env.lookupVariable(xxxx.z1207).crossCons(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m206).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
Flowable lex = env.lookupVariable(xxxx.m114);
Compound ley;
if (xxxxx.z1119!=null) ley = xxxxx.z1119; else {ley = new Compound(xxxxx.m118, Compound.nil); xxxxx.z1119=ley;}
// Unlike case 88, the z1231 call here receives leu and the m232 call (lew with the cached z1119
// list), so the two pairs take different forms.
Flowable lez = leo.apply(lep.crossCons(leq.crossCons(ler.apply(les.crossCons(let.apply(leu.crossCons(lev.apply(lew.crossCons(lex.apply(ley, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
// The second m226 call passes (m204, z1113(m206)) to z1231, reflecting that m206 is the modified
// value in this case.
Flowable lfa = env.lookupVariable(xxxx.m226).apply(env.lookupVariable(xxxx.m218).crossCons(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m230).apply(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1231).apply(env.lookupVariable(xxxx.m204).crossCons(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m206).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
Flowable lfb = env.lookupVariable(xxxx.z1137);
Flowable lfc = env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m52).crossCons(Compound.nil), null, globals);
Flowable lfd = env.lookupVariable(xxxx.z1111);
Flowable lfe = env.lookupVariable(xxxx.m112);
Flowable lff = env.lookupVariable(xxxx.m114);
Compound lfg;
if (xxxxx.m234!=null) lfg = xxxxx.m234; else {lfg = new Compound(xxxxx.z1233, Compound.nil); xxxxx.m234=lfg;}
Flowable lfh = lff.apply(lfg, null, globals);
Flowable lfi = env.lookupVariable(xxxx.m114);
Compound lfj;
if (xxxxx.m236!=null) lfj = xxxxx.m236; else {lfj = new Compound(xxxxx.z1235, Compound.nil); xxxxx.m236=lfj;}
Flowable lfk = lfe.apply(lfh.crossCons(lfi.apply(lfj, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lfl = env.lookupVariable(xxxx.z1111);
Flowable lfm = env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.z1221).crossCons(Compound.nil), null, globals);
Flowable lfn = env.lookupVariable(xxxx.m114);
Compound lfo;
if (xxxxx.m238!=null) lfo = xxxxx.m238; else {lfo = new Compound(xxxxx.z1237, Compound.nil); xxxxx.m238=lfo;}
// Same outer assembly and shared tail as every other large case.
result = len.apply(lez.crossCons(lfa.crossCons(lfb.apply(lfc.crossCons(lfd.apply(lfk.crossCons(lfl.apply(lfm.crossCons(lfn.apply(lfo, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m214).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m218).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
break;
case 77:
result = Globals.FALSE;
break;
case 78:
// Applies z1241 to z1205 and chains (76, 75); case 75 returns FALSE and case 76 goes on to m206.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1205).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(76, 75, this, env, globals));
case 75:
result = Globals.FALSE;
break;
case 76:
// Applies z1241 to m206, chains the pair (72, 71), whose cases return FALSE and TRUE, and then the
// pair (74, 73), where 74 applies z1241 to z1207 and 73 returns FALSE.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m206).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(72, 71, this, env, globals)).flatmap(new ifinternalfunction(74, 73, this, env, globals));
case 73:
result = Globals.FALSE;
break;
case 74:
// Reached through the (74, 73) pair of case 76; it ends the chain with the z1241 result for z1207.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1207).crossCons(Compound.nil), null, globals);
case 71:
// Case 71 returns TRUE and case 72 returns FALSE; this pair is built only in case 76.
result = Globals.TRUE;
break;
case 72:
result = Globals.FALSE;
break;
case 69:
// Assigns and breaks instead of returning directly; the result is the same, since the method
// returns result right after the switch. It starts a new chain on m204 with (58, 57) and (60, 59).
result = env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m204).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(58, 57, this, env, globals)).flatmap(new ifinternalfunction(60, 59, this, env, globals));
break;
// Only z1207 is modified here; m204, z1205 and m206 reach the expression as they are.
case 70:
Flowable lfp = env.lookupVariable(xxxx.z1225);
Flowable lfq = env.lookupVariable(xxxx.m226);
Flowable lfr = env.lookupVariable(xxxx.m214);
Flowable lfs = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lft = env.lookupVariable(xxxx.m230);
Flowable lfu = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lfv = env.lookupVariable(xxxx.z1231);
Flowable lfw = env.lookupVariable(xxxx.z1239).apply(env.lookupVariable(xxxx.m240).apply(env.lookupVariable(xxxx.z1205).crossCons(env.lookupVariable(xxxx.m204).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)xxxxx.m124).crossCons(Compound.nil)), null, globals);
Flowable lfx = env.lookupVariable(xxxx.m232);
// lfy is z1117 applied to (z1113(z1207), m206), the counterpart of case 80, where z1113 wrapped
// m206 instead.
Flowable lfy = env.lookupVariable(xxxx.z1117).apply(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.z1207).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m206).crossCons(Compound.nil)), null, globals);
Flowable lfz = env.lookupVariable(xxxx.m114);
Compound lga;
if (xxxxx.z1119!=null) lga = xxxxx.z1119; else {lga = new Compound(xxxxx.m118, Compound.nil); xxxxx.z1119=lga;}
// The first pair keeps the z1239 form held in lfw, while the second pair becomes m232(lfy,
// m114(cached z1119 list)).
Flowable lgb = lfq.apply(lfr.crossCons(lfs.crossCons(lft.apply(lfu.crossCons(lfv.apply(lfw.crossCons(lfx.apply(lfy.crossCons(lfz.apply(lga, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
// Since neither m204 nor m206 is modified in this case, the innermost z1231 call receives (m204,
// m206) exactly as in case 88.
Flowable lgc = env.lookupVariable(xxxx.m226).apply(env.lookupVariable(xxxx.m218).crossCons(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m230).apply(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1231).apply(env.lookupVariable(xxxx.m204).crossCons(env.lookupVariable(xxxx.m206).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
Flowable lgd = env.lookupVariable(xxxx.z1137);
Flowable lge = env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m52).crossCons(Compound.nil), null, globals);
Flowable lgf = env.lookupVariable(xxxx.z1111);
Flowable lgg = env.lookupVariable(xxxx.m112);
Flowable lgh = env.lookupVariable(xxxx.m114);
Compound lgi;
if (xxxxx.m234!=null) lgi = xxxxx.m234; else {lgi = new Compound(xxxxx.z1233, Compound.nil); xxxxx.m234=lgi;}
Flowable lgj = lgh.apply(lgi, null, globals);
Flowable lgk = env.lookupVariable(xxxx.m114);
Compound lgl;
if (xxxxx.m236!=null) lgl = xxxxx.m236; else {lgl = new Compound(xxxxx.z1235, Compound.nil); xxxxx.m236=lgl;}
Flowable lgm = lgg.apply(lgj.crossCons(lgk.apply(lgl, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lgn = env.lookupVariable(xxxx.z1111);
Flowable lgo = env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.z1221).crossCons(Compound.nil), null, globals);
Flowable lgp = env.lookupVariable(xxxx.m114);
Compound lgq;
if (xxxxx.m238!=null) lgq = xxxxx.m238; else {lgq = new Compound(xxxxx.z1237, Compound.nil); xxxxx.m238=lgq;}
// Same outer assembly and tail; only lgb differs from case 88.
result = lfp.apply(lgb.crossCons(lgc.crossCons(lgd.apply(lge.crossCons(lgf.apply(lgm.crossCons(lgn.apply(lgo.crossCons(lgp.apply(lgq, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m214).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m218).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
break;
case 67:
result = Globals.FALSE;
break;
case 68:
// Applies z1241 to z1205 and chains (66, 65); case 65 returns FALSE.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1205).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(66, 65, this, env, globals));
case 65:
result = Globals.FALSE;
break;
case 66:
// Applies z1241 to m206 and chains (64, 63); case 63 returns FALSE and case 64 goes on to z1207.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m206).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(64, 63, this, env, globals));
case 63:
result = Globals.FALSE;
break;
case 64:
// Applies z1241 to z1207 and chains (62, 61), whose cases return FALSE and TRUE respectively.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1207).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(62, 61, this, env, globals));
case 61:
result = Globals.TRUE;
break;
case 62:
result = Globals.FALSE;
break;
case 59:
// Applies z1241 to m204 and chains (44, 43), then (46, 45), then (48, 47). Cases 43 and 44 return
// TRUE and FALSE, 46 continues with z1205, 48 builds the expression in which only m204 passes
// through z1113, and 47 starts the next chain.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m204).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(44, 43, this, env, globals)).flatmap(new ifinternalfunction(46, 45, this, env, globals)).flatmap(new ifinternalfunction(48, 47, this, env, globals));
// Both members of the second pair are modified here: z1207 and m206 each pass through z1113, while
// the first pair stays as it is.
case 60:
Flowable lgr = env.lookupVariable(xxxx.z1225);
Flowable lgs = env.lookupVariable(xxxx.m226);
Flowable lgt = env.lookupVariable(xxxx.m214);
Flowable lgu = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lgv = env.lookupVariable(xxxx.m230);
Flowable lgw = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lgx = env.lookupVariable(xxxx.z1231);
Flowable lgy = env.lookupVariable(xxxx.z1239).apply(env.lookupVariable(xxxx.m240).apply(env.lookupVariable(xxxx.z1205).crossCons(env.lookupVariable(xxxx.m204).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)xxxxx.m124).crossCons(Compound.nil)), null, globals);
Flowable lgz = env.lookupVariable(xxxx.m232);
// lha is z1117 applied to (z1113(z1207), z1113(m206)); each member gets its own z1113 call.
Flowable lha = env.lookupVariable(xxxx.z1117).apply(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.z1207).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m206).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
Flowable lhb = env.lookupVariable(xxxx.m114);
Compound lhc;
if (xxxxx.z1119!=null) lhc = xxxxx.z1119; else {lhc = new Compound(xxxxx.m118, Compound.nil); xxxxx.z1119=lhc;}
Flowable lhd = lgs.apply(lgt.crossCons(lgu.crossCons(lgv.apply(lgw.crossCons(lgx.apply(lgy.crossCons(lgz.apply(lha.crossCons(lhb.apply(lhc, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
// The innermost z1231 call receives (m204, z1113(m206)), because m206 is modified in this case and
// m204 is not.
Flowable lhe = env.lookupVariable(xxxx.m226).apply(env.lookupVariable(xxxx.m218).crossCons(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m230).apply(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1231).apply(env.lookupVariable(xxxx.m204).crossCons(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m206).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
Flowable lhf = env.lookupVariable(xxxx.z1137);
Flowable lhg = env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m52).crossCons(Compound.nil), null, globals);
Flowable lhh = env.lookupVariable(xxxx.z1111);
Flowable lhi = env.lookupVariable(xxxx.m112);
Flowable lhj = env.lookupVariable(xxxx.m114);
Compound lhk;
if (xxxxx.m234!=null) lhk = xxxxx.m234; else {lhk = new Compound(xxxxx.z1233, Compound.nil); xxxxx.m234=lhk;}
Flowable lhl = lhj.apply(lhk, null, globals);
Flowable lhm = env.lookupVariable(xxxx.m114);
Compound lhn;
if (xxxxx.m236!=null) lhn = xxxxx.m236; else {lhn = new Compound(xxxxx.z1235, Compound.nil); xxxxx.m236=lhn;}
Flowable lho = lhi.apply(lhl.crossCons(lhm.apply(lhn, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lhp = env.lookupVariable(xxxx.z1111);
Flowable lhq = env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.z1221).crossCons(Compound.nil), null, globals);
Flowable lhr = env.lookupVariable(xxxx.m114);
Compound lhs;
if (xxxxx.m238!=null) lhs = xxxxx.m238; else {lhs = new Compound(xxxxx.z1237, Compound.nil); xxxxx.m238=lhs;}
// Same outer assembly and shared tail as the earlier large cases.
result = lgr.apply(lhd.crossCons(lhe.crossCons(lhf.apply(lhg.crossCons(lhh.apply(lho.crossCons(lhp.apply(lhq.crossCons(lhr.apply(lhs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m214).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m218).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
break;
case 57:
result = Globals.FALSE;
break;
case 58:
// Applies z1241 to z1205 and chains (56, 55); case 55 returns FALSE.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1205).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(56, 55, this, env, globals));
case 55:
result = Globals.FALSE;
break;
case 56:
// Applies z1241 to m206, chains (52, 51), whose cases return FALSE and TRUE, and then (54, 53),
// where 54 continues with z1207 and 53 returns FALSE.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m206).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(52, 51, this, env, globals)).flatmap(new ifinternalfunction(54, 53, this, env, globals));
case 53:
result = Globals.FALSE;
break;
case 54:
// Applies z1241 to z1207 and chains (50, 49); case 49 returns TRUE and case 50 returns FALSE.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1207).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(50, 49, this, env, globals));
case 51:
result = Globals.TRUE;
break;
case 52:
result = Globals.FALSE;
break;
case 49:
result = Globals.TRUE;
break;
case 50:
result = Globals.FALSE;
break;
case 47:
// Applies z1241 to m204 and chains (36, 35), then (38, 37). Case 38 builds the expression in which
// only z1205 passes through z1113, and case 37 starts the last chain of this family.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m204).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(36, 35, this, env, globals)).flatmap(new ifinternalfunction(38, 37, this, env, globals));
// Only m204 is modified; the first pair switches to the m232 form, while the second pair keeps the
// z1239(m240(z1207, m206), m124) form.
case 48:
Flowable lht = env.lookupVariable(xxxx.z1225);
Flowable lhu = env.lookupVariable(xxxx.m226);
Flowable lhv = env.lookupVariable(xxxx.m214);
Flowable lhw = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lhx = env.lookupVariable(xxxx.m230);
Flowable lhy = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lhz = env.lookupVariable(xxxx.z1231);
Flowable lia = env.lookupVariable(xxxx.m232);
// lib is z1117 applied to (z1205, z1113(m204)); the modified member stays in second position,
// where m204 sits in the unmodified m240(z1205, m204) call.
Flowable lib = env.lookupVariable(xxxx.z1117).apply(env.lookupVariable(xxxx.z1205).crossCons(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m204).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
Flowable lic = env.lookupVariable(xxxx.m114);
Compound lid;
if (xxxxx.z1119!=null) lid = xxxxx.z1119; else {lid = new Compound(xxxxx.m118, Compound.nil); xxxxx.z1119=lid;}
// The z1231 call receives the m232 form built from lib and the cached z1119 list first, then the
// z1239 form for z1207 and m206, which is the reverse of case 80.
Flowable lie = lhu.apply(lhv.crossCons(lhw.crossCons(lhx.apply(lhy.crossCons(lhz.apply(lia.apply(lib.crossCons(lic.apply(lid, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1239).apply(env.lookupVariable(xxxx.m240).apply(env.lookupVariable(xxxx.z1207).crossCons(env.lookupVariable(xxxx.m206).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)xxxxx.m124).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
// The innermost z1231 call receives (z1113(m204), m206), because m204 is the modified value here.
Flowable lif = env.lookupVariable(xxxx.m226).apply(env.lookupVariable(xxxx.m218).crossCons(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m230).apply(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1231).apply(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m204).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m206).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
Flowable lig = env.lookupVariable(xxxx.z1137);
Flowable lih = env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m52).crossCons(Compound.nil), null, globals);
Flowable lii = env.lookupVariable(xxxx.z1111);
Flowable lij = env.lookupVariable(xxxx.m112);
Flowable lik = env.lookupVariable(xxxx.m114);
Compound lil;
if (xxxxx.m234!=null) lil = xxxxx.m234; else {lil = new Compound(xxxxx.z1233, Compound.nil); xxxxx.m234=lil;}
Flowable lim = lik.apply(lil, null, globals);
Flowable lin = env.lookupVariable(xxxx.m114);
Compound lio;
if (xxxxx.m236!=null) lio = xxxxx.m236; else {lio = new Compound(xxxxx.z1235, Compound.nil); xxxxx.m236=lio;}
Flowable lip = lij.apply(lim.crossCons(lin.apply(lio, null, globals).crossCons(Compound.nil)), null, globals);
Flowable liq = env.lookupVariable(xxxx.z1111);
Flowable lir = env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.z1221).crossCons(Compound.nil), null, globals);
Flowable lis = env.lookupVariable(xxxx.m114);
Compound lit;
if (xxxxx.m238!=null) lit = xxxxx.m238; else {lit = new Compound(xxxxx.z1237, Compound.nil); xxxxx.m238=lit;}
// Same outer assembly and shared tail as every other large case.
result = lht.apply(lie.crossCons(lif.crossCons(lig.apply(lih.crossCons(lii.apply(lip.crossCons(liq.apply(lir.crossCons(lis.apply(lit, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m214).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m218).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
break;
case 45:
result = Globals.FALSE;
break;
case 46:
// Applies z1241 to z1205 and chains (42, 41); case 41 returns FALSE.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1205).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(42, 41, this, env, globals));
case 43:
result = Globals.TRUE;
break;
case 44:
result = Globals.FALSE;
break;
case 41:
result = Globals.FALSE;
break;
case 42:
// Applies z1241 to m206 and chains (40, 39); case 39 returns FALSE and case 40 ends the chain with
// z1207.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m206).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(40, 39, this, env, globals));
case 39:
result = Globals.FALSE;
break;
case 40:
// Returns the z1241 result for z1207 without a further flatmap, ending the chain started in case
// 46.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1207).crossCons(Compound.nil), null, globals);
case 37:
// Applies z1241 to m204 and chains (24, 23), then (26, 25), then (28, 27). Case 28 builds the
// expression in which both members of the first pair are modified, and case 27 leads to case 16
// through a constant.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m204).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(24, 23, this, env, globals)).flatmap(new ifinternalfunction(26, 25, this, env, globals)).flatmap(new ifinternalfunction(28, 27, this, env, globals));
// Only z1205 is modified; m204 and the whole second pair reach the expression as they are.
case 38:
Flowable liu = env.lookupVariable(xxxx.z1225);
Flowable liv = env.lookupVariable(xxxx.m226);
Flowable liw = env.lookupVariable(xxxx.m214);
Flowable lix = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable liy = env.lookupVariable(xxxx.m230);
Flowable liz = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lja = env.lookupVariable(xxxx.z1231);
Flowable ljb = env.lookupVariable(xxxx.m232);
// ljc is z1117 applied to (z1113(z1205), m204), the counterpart of case 48, where z1113 wrapped
// m204 instead.
Flowable ljc = env.lookupVariable(xxxx.z1117).apply(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.z1205).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m204).crossCons(Compound.nil)), null, globals);
Flowable ljd = env.lookupVariable(xxxx.m114);
Compound lje;
if (xxxxx.z1119!=null) lje = xxxxx.z1119; else {lje = new Compound(xxxxx.m118, Compound.nil); xxxxx.z1119=lje;}
Flowable ljf = liv.apply(liw.crossCons(lix.crossCons(liy.apply(liz.crossCons(lja.apply(ljb.apply(ljc.crossCons(ljd.apply(lje, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1239).apply(env.lookupVariable(xxxx.m240).apply(env.lookupVariable(xxxx.z1207).crossCons(env.lookupVariable(xxxx.m206).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)xxxxx.m124).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
// Neither m204 nor m206 is modified here, so the innermost z1231 call again receives (m204, m206).
Flowable ljg = env.lookupVariable(xxxx.m226).apply(env.lookupVariable(xxxx.m218).crossCons(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m230).apply(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1231).apply(env.lookupVariable(xxxx.m204).crossCons(env.lookupVariable(xxxx.m206).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
Flowable ljh = env.lookupVariable(xxxx.z1137);
Flowable lji = env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m52).crossCons(Compound.nil), null, globals);
Flowable ljj = env.lookupVariable(xxxx.z1111);
Flowable ljk = env.lookupVariable(xxxx.m112);
Flowable ljl = env.lookupVariable(xxxx.m114);
Compound ljm;
if (xxxxx.m234!=null) ljm = xxxxx.m234; else {ljm = new Compound(xxxxx.z1233, Compound.nil); xxxxx.m234=ljm;}
Flowable ljn = ljl.apply(ljm, null, globals);
Flowable ljo = env.lookupVariable(xxxx.m114);
Compound ljp;
if (xxxxx.m236!=null) ljp = xxxxx.m236; else {ljp = new Compound(xxxxx.z1235, Compound.nil); xxxxx.m236=ljp;}
Flowable ljq = ljk.apply(ljn.crossCons(ljo.apply(ljp, null, globals).crossCons(Compound.nil)), null, globals);
Flowable ljr = env.lookupVariable(xxxx.z1111);
Flowable ljs = env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.z1221).crossCons(Compound.nil), null, globals);
Flowable ljt = env.lookupVariable(xxxx.m114);
Compound lju;
if (xxxxx.m238!=null) lju = xxxxx.m238; else {lju = new Compound(xxxxx.z1237, Compound.nil); xxxxx.m238=lju;}
// Same outer assembly and tail as the other large cases.
result = liu.apply(ljf.crossCons(ljg.crossCons(ljh.apply(lji.crossCons(ljj.apply(ljq.crossCons(ljr.apply(ljs.crossCons(ljt.apply(lju, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m214).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m218).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
break;
case 35:
result = Globals.FALSE;
break;
case 36:
// Applies z1241 to z1205 and chains (32, 31), whose cases return FALSE and TRUE, and then (34,
// 33), where 34 continues with m206 and 33 returns FALSE.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1205).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(32, 31, this, env, globals)).flatmap(new ifinternalfunction(34, 33, this, env, globals));
case 33:
result = Globals.FALSE;
break;
case 34:
// Applies z1241 to m206 and chains (30, 29); case 29 returns FALSE and case 30 ends the chain with
// z1207.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m206).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(30, 29, this, env, globals));
case 31:
result = Globals.TRUE;
break;
case 32:
result = Globals.FALSE;
break;
case 29:
result = Globals.FALSE;
break;
case 30:
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1207).crossCons(Compound.nil), null, globals);
case 27:
// Like case 97, the constant Globals.TRUE, cast to Sexp, is chained with a label pair, here (16,
// 15), instead of a z1241 result; case 16 builds the expression with all four values modified and
// case 15 returns FALSE.
result = ((Sexp)Globals.TRUE).flatmap(new ifinternalfunction(16, 15, this, env, globals));
break;
// Both members of the first pair pass through z1113, while the second pair keeps its unmodified
// z1239 form.
case 28:
Flowable ljv = env.lookupVariable(xxxx.z1225);
Flowable ljw = env.lookupVariable(xxxx.m226);
Flowable ljx = env.lookupVariable(xxxx.m214);
Flowable ljy = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable ljz = env.lookupVariable(xxxx.m230);
Flowable lka = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lkb = env.lookupVariable(xxxx.z1231);
Flowable lkc = env.lookupVariable(xxxx.m232);
// lkd is z1117 applied to (z1113(z1205), z1113(m204)), so z1113 is called twice here, plus twice
// more inside lkh and lkj.
Flowable lkd = env.lookupVariable(xxxx.z1117).apply(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.z1205).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m204).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
Flowable lke = env.lookupVariable(xxxx.m114);
Compound lkf;
if (xxxxx.z1119!=null) lkf = xxxxx.z1119; else {lkf = new Compound(xxxxx.m118, Compound.nil); xxxxx.z1119=lkf;}
Flowable lkg = ljw.apply(ljx.crossCons(ljy.crossCons(ljz.apply(lka.crossCons(lkb.apply(lkc.apply(lkd.crossCons(lke.apply(lkf, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1239).apply(env.lookupVariable(xxxx.m240).apply(env.lookupVariable(xxxx.z1207).crossCons(env.lookupVariable(xxxx.m206).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)xxxxx.m124).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
// The innermost z1231 call receives (z1113(m204), m206): m204 is modified in this case and m206 is
// not.
Flowable lkh = env.lookupVariable(xxxx.m226).apply(env.lookupVariable(xxxx.m218).crossCons(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m230).apply(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1231).apply(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m204).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m206).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
Flowable lki = env.lookupVariable(xxxx.z1137);
Flowable lkj = env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m52).crossCons(Compound.nil), null, globals);
Flowable lkk = env.lookupVariable(xxxx.z1111);
Flowable lkl = env.lookupVariable(xxxx.m112);
Flowable lkm = env.lookupVariable(xxxx.m114);
Compound lkn;
if (xxxxx.m234!=null) lkn = xxxxx.m234; else {lkn = new Compound(xxxxx.z1233, Compound.nil); xxxxx.m234=lkn;}
Flowable lko = lkm.apply(lkn, null, globals);
Flowable lkp = env.lookupVariable(xxxx.m114);
Compound lkq;
if (xxxxx.m236!=null) lkq = xxxxx.m236; else {lkq = new Compound(xxxxx.z1235, Compound.nil); xxxxx.m236=lkq;}
Flowable lkr = lkl.apply(lko.crossCons(lkp.apply(lkq, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lks = env.lookupVariable(xxxx.z1111);
Flowable lkt = env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.z1221).crossCons(Compound.nil), null, globals);
Flowable lku = env.lookupVariable(xxxx.m114);
Compound lkv;
if (xxxxx.m238!=null) lkv = xxxxx.m238; else {lkv = new Compound(xxxxx.z1237, Compound.nil); xxxxx.m238=lkv;}
// Same outer assembly and shared tail.
result = ljv.apply(lkg.crossCons(lkh.crossCons(lki.apply(lkj.crossCons(lkk.apply(lkr.crossCons(lks.apply(lkt.crossCons(lku.apply(lkv, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m214).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m218).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
break;
case 25:
result = Globals.FALSE;
break;
case 26:
// Applies z1241 to z1205, chains (20, 19), whose cases return FALSE and TRUE, and then (22, 21),
// where 22 continues with m206 and 21 returns FALSE.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1205).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(20, 19, this, env, globals)).flatmap(new ifinternalfunction(22, 21, this, env, globals));
case 23:
result = Globals.TRUE;
break;
case 24:
result = Globals.FALSE;
break;
case 21:
result = Globals.FALSE;
break;
case 22:
// Applies z1241 to m206 and chains (18, 17); case 17 returns FALSE and case 18 ends with the z1241
// result for z1207.
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m206).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(18, 17, this, env, globals));
case 19:
result = Globals.TRUE;
break;
case 20:
result = Globals.FALSE;
break;
case 17:
result = Globals.FALSE;
break;
case 18:
return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.z1207).crossCons(Compound.nil), null, globals);
case 15:
result = Globals.FALSE;
break;
// Last large case of the second family: all four values (z1205, m204, z1207 and m206) pass through
// z1113, so both pairs take the m232 form and no z1239 or m240 call appears.
case 16:
Flowable lkw = env.lookupVariable(xxxx.z1225);
Flowable lkx = env.lookupVariable(xxxx.m226);
Flowable lky = env.lookupVariable(xxxx.m214);
Flowable lkz = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lla = env.lookupVariable(xxxx.m230);
Flowable llb = env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
Flowable llc = env.lookupVariable(xxxx.z1231);
Flowable lld = env.lookupVariable(xxxx.m232);
// lle combines the modified first pair, z1113(z1205) with z1113(m204), through z1117.
Flowable lle = env.lookupVariable(xxxx.z1117).apply(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.z1205).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m204).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
Flowable llf = env.lookupVariable(xxxx.m114);
Compound llg;
// First use of the z1119 cache in this case; if the field was still null it is filled here, so the
// check for lll below always finds it set.
if (xxxxx.z1119!=null) llg = xxxxx.z1119; else {llg = new Compound(xxxxx.m118, Compound.nil); xxxxx.z1119=llg;}
Flowable llh = lld.apply(lle.crossCons(llf.apply(llg, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lli = env.lookupVariable(xxxx.m232);
// llj does the same for the second pair, z1113(z1207) with z1113(m206), giving the second m232
// element of the z1231 call.
Flowable llj = env.lookupVariable(xxxx.z1117).apply(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.z1207).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m206).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
Flowable llk = env.lookupVariable(xxxx.m114);
Compound lll;
// Reads the same cached z1119 list again; lll and llg refer to the same instance, so both m232
// calls receive one shared list object.
if (xxxxx.z1119!=null) lll = xxxxx.z1119; else {lll = new Compound(xxxxx.m118, Compound.nil); xxxxx.z1119=lll;}
Flowable llm = lkx.apply(lky.crossCons(lkz.crossCons(lla.apply(llb.crossCons(llc.apply(llh.crossCons(lli.apply(llj.crossCons(llk.apply(lll, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
// The innermost z1231 call receives (z1113(m204), z1113(m206)), the only second-family case in
// which both members are modified at this spot.
Flowable lln = env.lookupVariable(xxxx.m226).apply(env.lookupVariable(xxxx.m218).crossCons(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m230).apply(env.lookupVariable(xxxx.z1227).apply(env.lookupVariable(xxxx.m228).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z1229).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1231).apply(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m204).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m206).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
Flowable llo = env.lookupVariable(xxxx.z1137);
Flowable llp = env.lookupVariable(xxxx.z1113).apply(env.lookupVariable(xxxx.m52).crossCons(Compound.nil), null, globals);
Flowable llq = env.lookupVariable(xxxx.z1111);
Flowable llr = env.lookupVariable(xxxx.m112);
Flowable lls = env.lookupVariable(xxxx.m114);
Compound llt;
if (xxxxx.m234!=null) llt = xxxxx.m234; else {llt = new Compound(xxxxx.z1233, Compound.nil); xxxxx.m234=llt;}
Flowable llu = lls.apply(llt, null, globals);
Flowable llv = env.lookupVariable(xxxx.m114);
Compound llw;
if (xxxxx.m236!=null) llw = xxxxx.m236; else {llw = new Compound(xxxxx.z1235, Compound.nil); xxxxx.m236=llw;}
Flowable llx = llr.apply(llu.crossCons(llv.apply(llw, null, globals).crossCons(Compound.nil)), null, globals);
Flowable lly = env.lookupVariable(xxxx.z1111);
Flowable llz = env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.z1221).crossCons(Compound.nil), null, globals);
Flowable lma = env.lookupVariable(xxxx.m114);
Compound lmb;
if (xxxxx.m238!=null) lmb = xxxxx.m238; else {lmb = new Compound(xxxxx.z1237, Compound.nil); xxxxx.m238=lmb;}
// Same outer assembly and shared tail as every other large case.
result = lkw.apply(llm.crossCons(lln.crossCons(llo.apply(llp.crossCons(llq.apply(llx.crossCons(lly.apply(llz.crossCons(lma.apply(lmb, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m214).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m114).apply(env.lookupVariable(xxxx.m218).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
break;
case 13:
// Returns xxxxx.m222, the same field as case 89.
result = xxxxx.m222;
break;
case 14:
// Returns xxxxx.z1223, the same field as case 90.
result = xxxxx.z1223;
break;
}
            // Reached by every case that uses break; cases that use return leave earlier with
            // their Flowable. For an unknown label this returns the initial null.
            return result;
        }
    }
}
