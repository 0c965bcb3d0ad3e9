/*
 * Runs one of four cases, chosen by closureid, when this closure atom is applied to an argument
 * list. Each case first checks that the list holds exactly one element and builds a frame binding
 * XSymbol to it. The case then calls the EwiLog function with a list of constants and returns the
 * result of applying IdKeyword to a cached one-element list. The four cases differ only in the
 * MigrationConstants values they use. When binding fails, apply returns a value based on the exp
 * parameter instead.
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
	/// The case is fixed by closureid, and getcopy keeps that id when it rebuilds the closure over
	/// another environment.
	/// </summary>
	[Serializable]
	public class SolutionsClosureOne : ClosureAtom {
		/// <summary>
		/// For example, closureid 2 with args (a) binds XSymbol to a, extends env with that frame
		/// and returns ReportConstantCase2's result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable __value = null;
            Flowable result1x = null;
            // An id outside 0 to 3 matches no case, so result1x and __value stay null and apply
            // returns null without reaching the fallback.
            switch (closureid) {
            case 3:
                result1x = BindArgumentCase3(args, env, globals);
                // A failed binding is detected by reference comparison with the singleton empty
                // stream.
                if ((((object)(result1x)) != ((object)(KStream.theEmptyStream)))) {
                    // adjoin layers the new frame over the captured environment, so XSymbol is
                    // visible to the reporter.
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
            // This fallback runs only when the argument list was empty or held more than one
            // element.
            if ((((object)(result1x)) == ((object)(KStream.theEmptyStream)))) {
                // The CallXOperatorSymbol sentinel yields the empty stream instead of an error.
                if ((((object)(exp)) == ((object)(SymbolCatalog.CallXOperatorSymbol)))) {
                    __value = KStream.theEmptyStream;
                }
                else {
                    // Any other symbol is returned as the value, unevaluated.
                    if ((exp is SymbolAtom)) {
                        __value = exp;
                    }
                    else {
                        // A non-symbol exp with unmatched arguments aborts evaluation.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return __value;
        }
		public int closureid = 0;
		/// <summary>
		/// The environment goes to ClosureAtom, and globals is not stored.
		/// </summary>
		public SolutionsClosureOne(int cid, Environment env, Globals globals) : 
				base(env) {
			this.closureid = cid;
		}
		/// <summary>
		/// Checks that exp is not Compound.nil and that its cdr is Compound.nil. So (a) binds
		/// XSymbol to a, while () and (a b) both give the empty stream.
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
		/// Logging happens before the keyword call, and the logging call's result is discarded.
		/// </summary>
		public Flowable ReportConstantCase3(Environment env, Globals globals) {
            // The log arguments are chained with crossCons down to Compound.nil: the value of
            // UndeclaredConstantLog, this case's constant, then m245464, which every case shares.
            // forceAllSolutions runs the log stream to its end before the method goes on.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.m245728)).crossCons(((Sexp)(MigrationConstants.m245464)).crossCons(((Flowable)(Compound.nil))))), null, globals).forceAllSolutions();
            Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound keywordArgs;
            // The keyword argument list is built on first use and stored in a static
            // MigrationConstants field, so every later call from any instance reuses the same
            // Compound.
            if ((((object)(MigrationConstants.m245730)) != null)) {
                keywordArgs = MigrationConstants.m245730;
            }
            else {
                keywordArgs = new Compound(((Sexp)(MigrationConstants.z1245729)), ((Compound)(Compound.nil)));
                MigrationConstants.m245730 = keywordArgs;
            }
            // exp is passed as null, and the keyword's result becomes this closure's value.
            return keyword.apply(keywordArgs, null, globals);
        }
		/// <summary>
		/// Uses the same one-argument rule as BindArgumentCase3.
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
		/// Follows the case-3 sequence, with its own log constant and its own cached keyword list.
		/// </summary>
		public Flowable ReportConstantCase2(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1245719)).crossCons(((Sexp)(MigrationConstants.m245464)).crossCons(((Flowable)(Compound.nil))))), null, globals).forceAllSolutions();
            Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound keywordArgs;
            if ((((object)(MigrationConstants.z1245721)) != null)) {
                keywordArgs = MigrationConstants.z1245721;
            }
            else {
                keywordArgs = new Compound(((Sexp)(MigrationConstants.m245720)), ((Compound)(Compound.nil)));
                MigrationConstants.z1245721 = keywordArgs;
            }
            return keyword.apply(keywordArgs, null, globals);
        }
		/// <summary>
		/// Uses the same one-argument rule.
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
		/// Follows the same log-then-keyword sequence, with case 1's constants.
		/// </summary>
		public Flowable ReportConstantCase1(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.m245712)).crossCons(((Sexp)(MigrationConstants.m245464)).crossCons(((Flowable)(Compound.nil))))), null, globals).forceAllSolutions();
            Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound keywordArgs;
            if ((((object)(MigrationConstants.m245714)) != null)) {
                keywordArgs = MigrationConstants.m245714;
            }
            else {
                keywordArgs = new Compound(((Sexp)(MigrationConstants.z1245713)), ((Compound)(Compound.nil)));
                MigrationConstants.m245714 = keywordArgs;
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
		/// Follows the same sequence with case 0's constants and cache field.
		/// </summary>
		public Flowable ReportConstantCase0(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1245705)).crossCons(((Sexp)(MigrationConstants.m245464)).crossCons(((Flowable)(Compound.nil))))), null, globals).forceAllSolutions();
            Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound keywordArgs;
            if ((((object)(MigrationConstants.z1245707)) != null)) {
                keywordArgs = MigrationConstants.z1245707;
            }
            else {
                keywordArgs = new Compound(((Sexp)(MigrationConstants.m245706)), ((Compound)(Compound.nil)));
                MigrationConstants.z1245707 = keywordArgs;
            }
            return keyword.apply(keywordArgs, null, globals);
        }
		/// <summary>
		/// Passing null for globals is harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SolutionsClosureOne(this.closureid, env, null);
		}
	}
}
