/*
 * Builds an expression for the map interpreter by looking up operator symbols in the closure's
 * captured environment and applying them to fixed argument lists. One class serves two bodies. The
 * closureid given at construction makes apply run EvaluateFlat (id 0) or EvaluateNested (id 1),
 * and the nested body wraps the flat result in a further AssignOperator call. Both bodies take no
 * arguments; a non-empty argument list skips evaluation and falls back to inspecting exp. The
 * constant body compound is built once and kept in CompoundCache.z1767, which both methods share.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable()]
    public class FormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Computes the same Dot call as EvaluateFlat. It then passes that value, together with
        /// ArrowRes applied to the Z symbol's value, as a two-element list to the function bound to
        /// AssignOperator. The first four lookups duplicate EvaluateFlat's, so a change to one body
        /// has to be made in both.
        /// </summary>
        public Flowable EvaluateNested(Environment env, Globals globals)
        {
            Flowable atomDrop_append1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AssignOperator);
            Flowable atomDrop_insertv1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol);
            // ArrowRes is called with a list built by crossCons onto Compound.nil that holds the X
            // symbol's value. Its result becomes the first element of Dot's argument list.
            Flowable atomDrop_concatenate1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals);
            Flowable atomDrop_pobj_1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
            // Lazily fills the shared cache slot z1767 with a compound wrapping m766, so later
            // calls from either method reuse that instance instead of building a new one.
            Compound temporal_BodyRef_571 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1767 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1767 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m766, Compound.nil));
            return atomDrop_append1.apply(atomDrop_insertv1.apply(atomDrop_concatenate1.crossCons(atomDrop_pobj_1.apply(temporal_BodyRef_571, null, globals).crossCons(Compound.nil)), null, globals)
                .crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }

        public Flowable EvaluateFlat(Environment env, Globals globals)
        {
            Flowable atomDrop_insertv1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol);
            Flowable atomDrop_concatenate1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals);
            Flowable atomDrop_pobj_1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
            Compound temporal_BodyRef_571 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1767 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1767 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m766, Compound.nil));
            // Dot receives two elements: the ArrowRes result, then the value of applying the
            // IdSymbol function to the cached compound.
            return atomDrop_insertv1.apply(atomDrop_concatenate1.crossCons(atomDrop_pobj_1.apply(temporal_BodyRef_571, null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Selects the body in apply: 0, the default, runs EvaluateFlat and 1 runs EvaluateNested.
        /// </summary>
        public int closureid = 0;
        public FormClosure (int closureId, Environment env, Globals globals):base(env)
        {
            this.closureid = closureId;
        }

        /// <summary>
        /// Neither case binds a variable. A call with no arguments adjoins the head of
        /// PairFrame.nil onto the captured env and evaluates the chosen body in that scope.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null, frame = null;
            switch (closureid)
            {
                case 1:
                    // Any argument counts as a mismatch and sets frame to the empty stream, which
                    // the check after the switch handles.
                    if (args == Compound.nil)
                    {
                        frame = PairFrame.nil;
                        result = EvaluateNested(env.adjoin(  (Frame) frame.getHead()), globals);
                    }
                    else
                    { frame = KStream.theEmptyStream; }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        frame = PairFrame.nil;
                        result = EvaluateFlat(env.adjoin(  (Frame) frame.getHead()), globals);
                    }
                    else
                    { frame = KStream.theEmptyStream; }
                    break;
            }
            // On a mismatch the result depends on exp. The CallXOperator symbol yields the empty
            // stream, any other SymbolAtom is returned unchanged, and anything else throws
            // OutOfTheLanguageException. For example, args (a) with exp a plain symbol s returns
            // s.
            if (frame == KStream.theEmptyStream)
            {
                if (exp == priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.CallXOperator)
                { result = KStream.theEmptyStream; }
                else if (exp is SymbolAtom)
                { result = exp; }
                else { throw new OutOfTheLanguageException(exp); }
            }
            // An id other than 0 or 1 matches no case, so result is still null here.
            return result;
        }
        /// <summary>
        /// Keeps closureid but binds the copy to the given env, so the copy evaluates the same body
        /// against a different scope.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new FormClosure (closureid, env, null);
        }
    }
}
