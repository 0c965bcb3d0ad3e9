/*
 * Follows the same pattern as SolutionsClosureOne: closureid selects one of four cases, each of
 * which binds a single argument and then logs and returns a keyword result. Each case first
 * requires a one-element argument list and binds XSymbol to that element in a new frame over the
 * captured environment. The matching reporter calls EwiLog for its side effect and returns what
 * IdKeyword produces for a lazily cached argument list. The two classes differ only in the
 * MigrationConstants entries they read and write.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq {
	/// <summary>
	/// Each instance is locked to one case by closureid.
	/// </summary>
	[Serializable]
	public class SolutionsClosureTwo : ClosureAtom {
		/// <summary>
		/// A successful binding hands env, extended with the frame, to the reporter for the current
		/// id.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable __value = null;
            Flowable result1x = null;
            // With an unknown id, no case runs and apply returns null.
            switch (closureid) {
            case 3:
                result1x = BindArgumentCase3(args, env, globals);
                // A result other than the empty stream means the binder returned a frame.
                if ((((object)(result1x)) != ((object)(KStream.theEmptyStream)))) {
                    __value = ReportConstantCase3(env.adjoin(((Frame)(result1x.getHead()))), globals);
                }
                break;
            case 2:
                result1x = BindArgumentCase2(args, env, globals);
                if ((((object)(result1x)) != ((object)(KStream.theEmptyStream)))) {
                    __value = ReportConstantCase2(env.adjoin(((Frame)(result1x.getHead()))), globals);
                }
                break;
            case 1:
                result1x = BindArgumentCase1(args, env, globals);
                if ((((object)(result1x)) != ((object)(KStream.theEmptyStream)))) {
                    __value = ReportConstantCase1(env.adjoin(((Frame)(result1x.getHead()))), globals);
                }
                break;
            case 0:
                result1x = BindArgumentCase0(args, env, globals);
                if ((((object)(result1x)) != ((object)(KStream.theEmptyStream)))) {
                    __value = ReportConstantCase0(env.adjoin(((Frame)(result1x.getHead()))), globals);
                }
                break;
            }
            // This branch is reached only when the argument count was not exactly one.
            if ((((object)(result1x)) == ((object)(KStream.theEmptyStream)))) {
                // The CallXOperatorSymbol sentinel maps to the empty stream.
                if ((((object)(exp)) == ((object)(SymbolCatalog.CallXOperatorSymbol)))) {
                    __value = KStream.theEmptyStream;
                }
                else {
                    // Any other symbol atom is returned as is.
                    if ((exp is SymbolAtom)) {
                        __value = exp;
                    }
                    else {
                        // Anything that is not a symbol raises OutOfTheLanguageException.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return __value;
        }
		/// <summary>
		/// Set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		public SolutionsClosureTwo(int cid, Environment env, Globals globals) : 
				base(env) {
			this.closureid = cid;
		}
		/// <summary>
		/// For example, (x) gives a frame with XSymbol bound to x, while an empty or longer list
		/// gives the empty stream.
		/// </summary>
		public Flowable BindArgumentCase3(Compound exp, Environment env, Globals globals) {
            Frame __frame = PairFrame.nil;
            if (((((object)(exp)) != ((object)(Compound.nil))) 
                        && (((object)(exp.cdr)) == ((object)(Compound.nil))))) {
                __frame = __frame.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)(exp.car))));
                return __frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
		/// <summary>
		/// The EwiLog call runs first and its value is ignored, and the IdKeyword result is
		/// returned.
		/// </summary>
		public Flowable ReportConstantCase3(Environment env, Globals globals) {
            // The list is built with crossCons: the UndeclaredConstantLog value, this case's
            // constant, m245464 and a closing Compound.nil. forceAllSolutions drains the log
            // stream.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.m245698)).crossCons(((Sexp)(MigrationConstants.m245464)).crossCons(((Flowable)(Compound.nil))))), null, globals).forceAllSolutions();
            Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound keywordArgs;
            // The static cache is filled on first use, so later calls from any instance reuse the
            // same one-element Compound.
            if ((((object)(MigrationConstants.m245700)) != null)) {
                keywordArgs = MigrationConstants.m245700;
            }
            else {
                keywordArgs = new Compound(((Sexp)(MigrationConstants.z1245699)), ((Compound)(Compound.nil)));
                MigrationConstants.m245700 = keywordArgs;
            }
            // exp is null for the keyword call.
            return keyword.apply(keywordArgs, null, globals);
        }
		/// <summary>
		/// Applies the same exactly-one-argument check.
		/// </summary>
		public Flowable BindArgumentCase2(Compound exp, Environment env, Globals globals) {
            Frame __frame = PairFrame.nil;
            if (((((object)(exp)) != ((object)(Compound.nil))) 
                        && (((object)(exp.cdr)) == ((object)(Compound.nil))))) {
                __frame = __frame.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)(exp.car))));
                return __frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
		/// <summary>
		/// Case 2 uses the same steps with its own constants.
		/// </summary>
		public Flowable ReportConstantCase2(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1245689)).crossCons(((Sexp)(MigrationConstants.m245464)).crossCons(((Flowable)(Compound.nil))))), null, globals).forceAllSolutions();
            Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound keywordArgs;
            if ((((object)(MigrationConstants.z1245691)) != null)) {
                keywordArgs = MigrationConstants.z1245691;
            }
            else {
                keywordArgs = new Compound(((Sexp)(MigrationConstants.m245690)), ((Compound)(Compound.nil)));
                MigrationConstants.z1245691 = keywordArgs;
            }
            return keyword.apply(keywordArgs, null, globals);
        }
		/// <summary>
		/// Applies the same exactly-one-argument check.
		/// </summary>
		public Flowable BindArgumentCase1(Compound exp, Environment env, Globals globals) {
            Frame __frame = PairFrame.nil;
            if (((((object)(exp)) != ((object)(Compound.nil))) 
                        && (((object)(exp.cdr)) == ((object)(Compound.nil))))) {
                __frame = __frame.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)(exp.car))));
                return __frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
		/// <summary>
		/// Case 1 uses the same steps with its own constants and cache.
		/// </summary>
		public Flowable ReportConstantCase1(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.m245682)).crossCons(((Sexp)(MigrationConstants.m245464)).crossCons(((Flowable)(Compound.nil))))), null, globals).forceAllSolutions();
            Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound keywordArgs;
            if ((((object)(MigrationConstants.m245684)) != null)) {
                keywordArgs = MigrationConstants.m245684;
            }
            else {
                keywordArgs = new Compound(((Sexp)(MigrationConstants.z1245683)), ((Compound)(Compound.nil)));
                MigrationConstants.m245684 = keywordArgs;
            }
            return keyword.apply(keywordArgs, null, globals);
        }
		public Flowable BindArgumentCase0(Compound exp, Environment env, Globals globals) {
            Frame __frame = PairFrame.nil;
            if (((((object)(exp)) != ((object)(Compound.nil))) 
                        && (((object)(exp.cdr)) == ((object)(Compound.nil))))) {
                __frame = __frame.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)(exp.car))));
                return __frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
		/// <summary>
		/// Case 0 uses the same steps with its own constants and cache.
		/// </summary>
		public Flowable ReportConstantCase0(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1245675)).crossCons(((Sexp)(MigrationConstants.m245464)).crossCons(((Flowable)(Compound.nil))))), null, globals).forceAllSolutions();
            Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound keywordArgs;
            if ((((object)(MigrationConstants.z1245677)) != null)) {
                keywordArgs = MigrationConstants.z1245677;
            }
            else {
                keywordArgs = new Compound(((Sexp)(MigrationConstants.m245676)), ((Compound)(Compound.nil)));
                MigrationConstants.z1245677 = keywordArgs;
            }
            return keyword.apply(keywordArgs, null, globals);
        }
		/// <summary>
		/// The constructor drops globals, so passing null here changes nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SolutionsClosureTwo(this.closureid, env, null);
		}
	}
}
