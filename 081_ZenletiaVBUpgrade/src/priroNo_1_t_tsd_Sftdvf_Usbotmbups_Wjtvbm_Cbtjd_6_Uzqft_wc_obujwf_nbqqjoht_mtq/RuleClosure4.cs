/*
 * Implements seven rules of a rule-based language as one closure class, with closureid choosing
 * the rule: loading native declaration mappings from a pair of directories, processing each file
 * inside a try/catch, logging extraction failures, extracting the library name from %module and
 * %class forms, and reporting a class-name error. apply matches the argument list against the
 * rule's pattern, adjoins the resulting binding frame to the closure's environment and runs the
 * rule's body. call resumes pattern matching from continuations created by GenericPromise and
 * GenericInternalFunction, keyed by label. Rule 3 builds the nested rules 4, 5 and 6 over its own
 * adjoined environment, so they read and update variables it defines, such as UnsafeDecls,
 * SafeDecls and AllImports. Matchers return a Frame on success and KStream.theEmptyStream on
 * failure.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.kni;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
    /// <summary>
    /// Serializable closure whose behaviour depends on closureid. The env passed to the constructor
    /// goes to the base class and is the environment that apply and call adjoin match frames to.
    /// </summary>
    [Serializable]   public class RuleClosure4 : ClosureAtom
    {
        /// <summary>
        /// Rule selector for apply, from 0 to 6. Any other value leaves both test and answer null,
        /// so apply returns null.
        /// </summary>
        public int closureid=0;
        /// <summary>
        /// globals is not stored, which is why getcopy can pass null for it.
        /// </summary>
        public RuleClosure4(int cid, Environment env, Globals globals):base(env)
        {
          closureid=cid;
        }


        /// <summary>
        /// Pattern for rule 3: exactly two arguments, bound to UnsafeNativeDeclPath and
        /// SafeNativeDeclPath in that order. Any other count fails with the empty stream.
        /// </summary>
        public Flowable MatchLoadNativeMappingsArgs(Compound exp, Environment env, Globals globals)
        {
            // Starts from the empty frame. The result of addBinding is reassigned, so each binding
            // builds on the previous frame.
            Frame tframe=PairFrame.nil;
            if (exp.Length()==2)
            {      
               tframe=tframe.addBinding(new Binding(Symbols.UnsafeNativeDeclPathAtom,(Flowable) exp.car));
               exp=exp.cdr;
               tframe=tframe.addBinding(new Binding(Symbols.SafeNativeDeclPathAtom,(Flowable) exp.car));
               exp=exp.cdr;
               return tframe;
            }
            else
              return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of rule 3, evaluated in the environment that holds both paths. It lists file names
        /// from the unsafe path only and runs rule 4 on each name. It then merges the collected
        /// imports into CurrentNativeImports and returns an Epair of the unsafe and safe
        /// declarations, each converted by ConvertCurrentDeclsToHashtable. NativeFileNames first
        /// gets an empty segment by applying Segment to no arguments.
        /// </summary>
        public Flowable LoadNativeMappingsBody(Environment env, Globals globals)
		{env.defineVariable(Symbols.NativeFileNamesStringAtom,ImportUtils.wrapString(Utils.GetFilesNamesFromPath(ImportUtils.unWrapAsString(env.lookupVariable(Symbols.UnsafeNativeDeclPathAtom))))).forceAllSolutions();;env.defineVariable(Symbols.NativeFileNamesAtom,env.lookupVariable(Symbols.SegmentAtom).apply(Compound.nil,null,globals)).forceAllSolutions();;
        // TRYEXPR1 is FALSE when the listing equals NativeDeclarationAtoms.EmptyStringAtom and
        // TRUE otherwise. The next statement calls StringFilesToSegment only in the TRUE case;
        // otherwise NativeFileNames keeps the empty segment defined above.
        Flowable TRYEXPR1;if (env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.NativeFileNamesStringAtom).crossCons(NativeDeclarationAtoms.EmptyStringAtom.crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE)
        {Flowable TRYEXPR2;TRYEXPR2=Globals.FALSE;TRYEXPR1=TRYEXPR2;}
        else
            TRYEXPR1=Globals.TRUE;
        (TRYEXPR1.getHead()==Globals.FALSE ? Globals.TRUE : env.setVariable(Symbols.NativeFileNamesAtom,env.lookupVariable(Symbols.StringFilesToSegmentAtom).apply(env.lookupVariable(Symbols.NativeFileNamesStringAtom).crossCons(Compound.nil),null,globals))).forceAllSolutions();
        // UnsafeDecls, SafeDecls and AllImports start as empty segments. The runs of rule 4 update
        // them with setVariable, so they must be defined before the mapping below.
        env.defineVariable(Symbols.UnsafeDeclsAtom,env.lookupVariable(Symbols.SegmentAtom).apply(Compound.nil,null,globals)).forceAllSolutions();;
        env.defineVariable(Symbols.SafeDeclsAtom,env.lookupVariable(Symbols.SegmentAtom).apply(Compound.nil,null,globals)).forceAllSolutions();;
        env.defineVariable(Symbols.AllImportsAtom,env.lookupVariable(Symbols.SegmentAtom).apply(Compound.nil,null,globals)).forceAllSolutions();;
        // Applies a fresh rule 4 closure to every name in NativeFileNames. The closure is built
        // over this environment, so it sees both paths and the three accumulators.
        env.lookupVariable(Symbols.MapSegmentAtom).apply(
            ((Compound) (new RuleClosure4(4,env,globals)).crossCons(
            env.lookupVariable(Symbols.NativeFileNamesAtom).crossCons(Compound.nil))),null,globals).forceAllSolutions();
        // CurrentNativeImports is updated with setVariable, so it must already be bound in an
        // enclosing environment. The union keeps its old entries and adds AllImports.
        env.setVariable(Symbols.CurrentNativeImportsAtom,env.lookupVariable(Symbols.SegmentUnionAtom).apply(env.lookupVariable(Symbols.CurrentNativeImportsAtom).crossCons(
           env.lookupVariable(Symbols.AllImportsAtom).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
        // The result is (Epair unsafeTable safeTable), with the unsafe side first.
        return env.lookupVariable(Symbols.EpairAtom).apply(
            env.lookupVariable(Symbols.ConvertCurrentDeclsToHashtableAtom).apply(
            env.lookupVariable(Symbols.UnsafeDeclsAtom).crossCons(Compound.nil),null,globals).crossCons(
            env.lookupVariable(Symbols.ConvertCurrentDeclsToHashtableAtom).apply(
            env.lookupVariable(Symbols.SafeDeclsAtom).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
         }
        /// <summary>
        /// Pattern for rule 4: exactly one argument, bound to FileName. The test fails for an empty
        /// list or for more than one element.
        /// </summary>
        public Flowable MatchFileNameArgs(Compound exp, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        {Frame TRYEXPR6=PairFrame.nil;TRYEXPR6=TRYEXPR6.addBinding(new Binding(Symbols.FileNameAtom,(Flowable) exp.car));
        return TRYEXPR6;}
	else

              return KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs TryCatch with rule 5 as the body and rule 6 as the handler. Both closures are built
        /// over this environment, which carries FileName, so they read the current file's name.
        /// </summary>
        public Flowable ProcessFileBody(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.TryCatchAtom).apply((new RuleClosure4(5,env,globals)).crossCons((new RuleClosure4(6,env,globals)).crossCons(Compound.nil)),null,globals);}

        /// <summary>
        /// Pattern for rule 6, the handler: exactly two arguments, bound to ExceptionMessage and
        /// Stacktrace.
        /// </summary>
        public Flowable MatchExceptionArgs(Compound exp, Environment env, Globals globals)
        {
            Frame tframe=PairFrame.nil;
            if (exp.Length()==2)
            {      
               tframe=tframe.addBinding(new Binding(Symbols.ExceptionMessageAtom,(Flowable) exp.car));
               exp=exp.cdr;
               tframe=tframe.addBinding(new Binding(Symbols.StacktraceAtom,(Flowable) exp.car));
               exp=exp.cdr;
               return tframe;
            }
            else
              return KStream.theEmptyStream;
        }

        /// <summary>
        /// Logs at VbLogLevelError a message that StringAppend builds from a one-element list
        /// holding ExtractingMessageAtom.
        /// </summary>
        public Flowable LogExtractionErrorBody(Environment env, Globals globals)
		{
			Flowable logMessage=env.lookupVariable(Symbols.LogMessageAtom);Flowable stringAppend=env.lookupVariable(Symbols.StringAppendAtom);Compound message;
			// The argument list is built on the first call and cached in the static
			// NativeDeclarationAtoms.CompoundSlot27, so later calls reuse the same Compound.
			if (NativeDeclarationAtoms.CompoundSlot27!=null) message=NativeDeclarationAtoms.CompoundSlot27;
			else
			{message=new Compound(NativeDeclarationAtoms.ExtractingMessageAtom,Compound.nil);
				NativeDeclarationAtoms.CompoundSlot27=message;}
			return logMessage.apply(stringAppend.apply(message,null,globals).crossCons(env.lookupVariable(Symbols.VbLogLevelErrorAtom).crossCons(Compound.nil)),null,globals);}

        /// <summary>
        /// Body of rule 5, which takes no arguments; it delegates to ProcessFileDeclarations.
        /// </summary>
        public Flowable TryProcessFileBody(Environment env, Globals globals)
		{
			return ProcessFileDeclarations(env, globals);}


        /// <summary>
        /// Builds each declaration file's name by appending FileName to the unsafe path and then to
        /// the safe path, with no separator added here. It loads whichever of the two files
        /// ProbeFile does not report as FALSE. The unsafe file is handled first and its result is
        /// discarded; the safe branch's result, TRUE when skipped, is returned. The same name,
        /// taken from the unsafe directory listing, is looked up in the safe directory.
        /// </summary>
        public Flowable ProcessFileDeclarations(Environment env, Globals globals)
		{
			env.defineVariable(Symbols.UnsafeNativeDeclFileAtom,env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.UnsafeNativeDeclPathAtom).crossCons(env.lookupVariable(Symbols.FileNameAtom).crossCons(Compound.nil)),null,globals)).forceAllSolutions();;
			(env.lookupVariable(Symbols.ProbeFileAtom).apply(env.lookupVariable(Symbols.UnsafeNativeDeclFileAtom).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE ? Globals.TRUE : LoadUnsafeDeclarations(env,globals)).forceAllSolutions();   env.defineVariable(Symbols.SafeNativeDeclFileAtom,env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.SafeNativeDeclPathAtom).crossCons(env.lookupVariable(Symbols.FileNameAtom).crossCons(Compound.nil)),null,globals)).forceAllSolutions();;
			return env.lookupVariable(Symbols.ProbeFileAtom).apply(env.lookupVariable(Symbols.SafeNativeDeclFileAtom).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE ? Globals.TRUE : LoadSafeDeclarations(env,globals);}
        /// <summary>
        /// Reads the safe declaration file through GetCurrentNativeDecls and takes the head of the
        /// result, which must be an (Epair imports decls) form. On a match the two parts are bound
        /// and appended; otherwise the file adds nothing and Compound.nil is returned.
        /// </summary>
        public Flowable LoadSafeDeclarations(Environment env, Globals globals)
		{
			Sexp exp1=env.lookupVariable(Symbols.GetCurrentNativeDeclsAtom).apply(env.lookupVariable(Symbols.SafeNativeDeclFileAtom).crossCons(Compound.nil),null,globals).getHead();Flowable answer=null;Frame cframe=PairFrame.nil;
			if ((answer=MatchSafeDeclsPair(exp1, cframe, env, globals))!=KStream.theEmptyStream)
			{Environment newenv = env.adjoin(answer.getHead());
				return AppendSafeDeclarations(newenv,globals);}
			else
			{
				return Compound.nil;}
		}

        /// <summary>
        /// Adds the file's imports to AllImports by SegmentUnion and appends its declarations to
        /// SafeDecls in file order. setVariable, not defineVariable, sends both updates to the
        /// bindings that LoadNativeMappingsBody defined and reads after the mapping ends.
        /// </summary>
        public Flowable AppendSafeDeclarations(Environment env, Globals globals)
		{Flowable TRYEXPR8;env.setVariable(Symbols.AllImportsAtom,env.lookupVariable(Symbols.SegmentUnionAtom).apply(env.lookupVariable(Symbols.AllImportsAtom).crossCons(env.lookupVariable(Symbols.CurImportsAtom).crossCons(Compound.nil)),null,globals)).forceAllSolutions();;return TRYEXPR8=env.setVariable(Symbols.SafeDeclsAtom,env.lookupVariable(Symbols.AppendSegmentAtom).apply(env.lookupVariable(Symbols.SafeDeclsAtom).crossCons(env.lookupVariable(Symbols.DeclsAtom).crossCons(Compound.nil)),null,globals));}
        /// <summary>
        /// Succeeds only when wfeFunctorCheckExpression accepts exp as a form headed by Epair. The
        /// arguments after the head go to BindSafeDeclsPair.
        /// </summary>
        public Flowable MatchSafeDeclsPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.EpairAtom))!=null)
			{Flowable TRYEXPR10;TRYEXPR10=BindSafeDeclsPair(((Compound)exp).cdr, cframe, env, globals);return TRYEXPR10;}
			else
              return KStream.theEmptyStream;}


        /// <summary>
        /// Requires exactly two arguments: the first is bound to CurImports and the second to
        /// Decls, both added to the incoming frame.
        /// </summary>
        public Flowable BindSafeDeclsPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR11;if (exp.Length()==2)
			{      
			   cframe=cframe.addBinding(new Binding(Symbols.CurImportsAtom,(Flowable) exp.car));
               exp=exp.cdr;
               cframe=cframe.addBinding(new Binding(Symbols.DeclsAtom,(Flowable) exp.car));
               exp=exp.cdr;
               TRYEXPR11=cframe;}
			else
              TRYEXPR11=KStream.theEmptyStream;  return TRYEXPR11;}
        /// <summary>
        /// Unsafe counterpart of LoadSafeDeclarations. It reads UnsafeNativeDeclFile and appends
        /// through AppendUnsafeDeclarations; a file that does not match yields Compound.nil.
        /// </summary>
        public Flowable LoadUnsafeDeclarations(Environment env, Globals globals)
		{
			Sexp exp1=env.lookupVariable(Symbols.GetCurrentNativeDeclsAtom).apply(env.lookupVariable(Symbols.UnsafeNativeDeclFileAtom).crossCons(Compound.nil),null,globals).getHead();Flowable answer=null;Frame cframe=PairFrame.nil;
			if ((answer=MatchUnsafeDeclsPair(exp1, cframe, env, globals))!=KStream.theEmptyStream)
			{Environment newenv = env.adjoin(answer.getHead());
				return AppendUnsafeDeclarations(newenv,globals);}
			else
			{Flowable TRYEXPR12;TRYEXPR12=Compound.nil;return TRYEXPR12;}
		}

        /// <summary>
        /// Does the same union into AllImports as the safe path, then appends the declarations to
        /// UnsafeDecls.
        /// </summary>
        public Flowable AppendUnsafeDeclarations(Environment env, Globals globals)
		{Flowable TRYEXPR13;env.setVariable(Symbols.AllImportsAtom,env.lookupVariable(Symbols.SegmentUnionAtom).apply(env.lookupVariable(Symbols.AllImportsAtom).crossCons(env.lookupVariable(Symbols.CurImportsAtom).crossCons(Compound.nil)),null,globals)).forceAllSolutions();;return TRYEXPR13=env.setVariable(Symbols.UnsafeDeclsAtom,env.lookupVariable(Symbols.AppendSegmentAtom).apply(env.lookupVariable(Symbols.UnsafeDeclsAtom).crossCons(env.lookupVariable(Symbols.DeclsAtom).crossCons(Compound.nil)),null,globals));}
        /// <summary>
        /// Epair check for the unsafe file, with the same shape as MatchSafeDeclsPair.
        /// </summary>
        public Flowable MatchUnsafeDeclsPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR14;if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.EpairAtom))!=null)
			{Flowable TRYEXPR15;TRYEXPR15=BindUnsafeDeclsPair(((Compound)exp).cdr, cframe, env, globals);return TRYEXPR15;}
			else
              TRYEXPR14=KStream.theEmptyStream;  return TRYEXPR14;}


        /// <summary>
        /// Binds CurImports and Decls from a two-argument Epair, as BindSafeDeclsPair does.
        /// </summary>
        public Flowable BindUnsafeDeclsPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR16;if (exp.Length()==2)
			{      
			   cframe=cframe.addBinding(new Binding(Symbols.CurImportsAtom,(Flowable) exp.car));
               exp=exp.cdr;
               cframe=cframe.addBinding(new Binding(Symbols.DeclsAtom,(Flowable) exp.car));
               exp=exp.cdr;
               TRYEXPR16=cframe;}
			else
              TRYEXPR16=KStream.theEmptyStream;  return TRYEXPR16;}
        /// <summary>
        /// Pattern for rule 2: a single argument that must match (%module atts... name (%public)
        /// decls...), where atts and decls are segments of any length.
        /// </summary>
        public Flowable MatchModuleArgs(Compound exp, Environment env, Globals globals)
		{
			Frame tframe=PairFrame.nil;Flowable TRYEXPR17;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
	{TRYEXPR17=MatchModuleFunctor(exp.car, tframe, env, globals);}
			else
              return KStream.theEmptyStream;
        return TRYEXPR17;}



        /// <summary>
        /// Accepts only a form headed by PercentModuleAtom, then matches its arguments.
        /// </summary>
        public Flowable MatchModuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR18;if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentModuleAtom))!=null)
			{Flowable TRYEXPR19;TRYEXPR19=MatchModuleAtts(((Compound)exp).cdr, cframe, env, globals);return TRYEXPR19;}
			else
              TRYEXPR18=KStream.theEmptyStream;  return TRYEXPR18;}


        /// <summary>
        /// Starts the segment scan with Atts empty, since the beginning and the current position
        /// are the same list.
        /// </summary>
        public Flowable MatchModuleAtts(Compound exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR20;return TRYEXPR20=ScanModuleAtts(exp,exp, cframe, env, globals);}


        /// <summary>
        /// Segment matcher for Atts. It binds Atts to a SegmentAtom running from iseg up to exp and
        /// tries the LibraryName pattern at exp; on failure it advances one element and widens the
        /// segment with setEnd. Example with arguments (a Lib (%public) d): at a, the next element
        /// Lib is not %public, so Atts grows to (a); at Lib the match succeeds with LibraryName Lib
        /// and ResultantDecls (d).
        /// </summary>
        public Flowable ScanModuleAtts(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{Frame rframe=cframe;Flowable answer=null;SegmentAtom sa=new SegmentAtom(iseg,exp);cframe=cframe.addBinding(new Binding(Symbols.AttsAtom,sa));
		  
		  
// On the first success the answer is interleaved with a promise (label 5 in call). The promise
// restarts the scan one element further on, from the same iseg and with rframe, the frame from
// before the Atts binding, so later solutions are produced on demand.
while (exp!=Compound.nil)
if ((answer=MatchModuleLibraryName(exp, cframe, env, globals))!=KStream.theEmptyStream)
			return answer.interleave(new GenericPromise(this,5,exp,iseg,rframe,env,globals));
		else
		   {exp=exp.cdr;
	        sa.setEnd(exp);
		   }
		  // Reached once exp is empty. MatchModuleLibraryName then returns the empty stream, so a
		  // list with no match fails.
		  return MatchModuleLibraryName(exp, cframe, env, globals);}
       /// <summary>
       /// Binds LibraryName to the current element and requires the next element to be a %public
       /// form with no arguments. For each frame that matched, label 4 in call hands the rest of
       /// the list to BindModuleResultantDecls.
       /// </summary>
       public Flowable MatchModuleLibraryName(Compound exp, Frame cframe, Environment env, Globals globals)
		{if (exp!=Compound.nil)
			{cframe=cframe.addBinding(new Binding(Symbols.LibraryNameAtom,(Flowable) exp.car));
			 exp=exp.cdr;}
			else
              return KStream.theEmptyStream;

            // A name with nothing after it fails here.
            if (exp!=Compound.nil)
			  return MatchModulePublic(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,4,exp.cdr,env,globals));
            else
              return KStream.theEmptyStream;}

        /// <summary>
        /// ResultantDecls takes every remaining element, up to the end of the list.
        /// </summary>
        public Flowable BindModuleResultantDecls(Compound exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR21;return TRYEXPR21=BindModuleResultantDeclsSegment(exp,exp, cframe, env, globals);}
        public Flowable BindModuleResultantDeclsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR22;return TRYEXPR22=cframe=cframe.addBinding(new Binding(Symbols.ResultantDeclsAtom,(Flowable) new SegmentAtom(exp,Compound.nil)));}

        /// <summary>
        /// Accepts only a form headed by PercentPublicAtom.
        /// </summary>
        public Flowable MatchModulePublic(Sexp exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR23;if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentPublicAtom))!=null)
			{Flowable TRYEXPR24;TRYEXPR24=MatchModulePublicArgs(((Compound)exp).cdr, cframe, env, globals);return TRYEXPR24;}
			else
              TRYEXPR23=KStream.theEmptyStream;  return TRYEXPR23;}
        /// <summary>
        /// %public must carry no arguments; the frame passes through unchanged.
        /// </summary>
        public Flowable MatchModulePublicArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR25;if (exp == Compound.nil)
			{Flowable TRYEXPR26;TRYEXPR26=cframe;return TRYEXPR26;}
			else
              TRYEXPR25=KStream.theEmptyStream;  return TRYEXPR25;}
        /// <summary>
        /// Body of rule 2: returns the matched library name.
        /// </summary>
        public Flowable ModuleLibraryNameBody(Environment env, Globals globals)
		{Flowable TRYEXPR27;return TRYEXPR27=env.lookupVariable(Symbols.LibraryNameAtom);}
        /// <summary>
        /// Pattern for rule 1: one argument matching (%class atts... name (%public) (%static)
        /// decls...).
        /// </summary>
        public Flowable MatchClassArgs(Compound exp, Environment env, Globals globals)
		{
			Frame tframe=PairFrame.nil;Flowable TRYEXPR28;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
	{TRYEXPR28=MatchClassFunctor(exp.car, tframe, env, globals);}
			else
              return KStream.theEmptyStream;
        return TRYEXPR28;}


        public Flowable MatchClassFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR29;if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentClassAtom))!=null)
			{Flowable TRYEXPR30;TRYEXPR30=MatchClassAtts(((Compound)exp).cdr, cframe, env, globals);return TRYEXPR30;}
			else
              TRYEXPR29=KStream.theEmptyStream;  return TRYEXPR29;}


        public Flowable MatchClassAtts(Compound exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR31;return TRYEXPR31=ScanClassAtts(exp,exp, cframe, env, globals);}


        /// <summary>
        /// Same segment scan as ScanModuleAtts, but label 2 resumes it and the class LibraryName
        /// pattern is tried at each position.
        /// </summary>
        public Flowable ScanClassAtts(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{Frame rframe=cframe;Flowable answer=null;SegmentAtom sa=new SegmentAtom(iseg,exp);cframe=cframe.addBinding(new Binding(Symbols.AttsAtom,sa));
		  
		  
while (exp!=Compound.nil)
if ((answer=MatchClassLibraryName(exp, cframe, env, globals))!=KStream.theEmptyStream)
			return answer.interleave(new GenericPromise(this,2,exp,iseg,rframe,env,globals));
		else
		   {exp=exp.cdr;
	        sa.setEnd(exp);
		   }
		  return MatchClassLibraryName(exp, cframe, env, globals);}
       /// <summary>
       /// Binds LibraryName and requires %public next. Label 1 in call then passes the rest of the
       /// list to MatchClassStatic.
       /// </summary>
       public Flowable MatchClassLibraryName(Compound exp, Frame cframe, Environment env, Globals globals)
		{if (exp!=Compound.nil)
			{cframe=cframe.addBinding(new Binding(Symbols.LibraryNameAtom,(Flowable) exp.car));
			 exp=exp.cdr;}
			else
              return KStream.theEmptyStream;

            if (exp!=Compound.nil)
			  return MatchClassPublic(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,1,exp.cdr,env,globals));
            else
              return KStream.theEmptyStream;}

        /// <summary>
        /// Requires the element after %public to be a %static form with no arguments. Label 0 in
        /// call binds what follows it as ResultantDecls. An empty remainder fails.
        /// </summary>
        public Flowable MatchClassStatic(Compound exp, Frame cframe, Environment env, Globals globals)
		{
          if (exp!=Compound.nil)
			return MatchClassStaticFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
          else
            return KStream.theEmptyStream;}
        public Flowable BindClassResultantDecls(Compound exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR32;return TRYEXPR32=BindClassResultantDeclsSegment(exp,exp, cframe, env, globals);}
        public Flowable BindClassResultantDeclsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR33;return TRYEXPR33=cframe=cframe.addBinding(new Binding(Symbols.ResultantDeclsAtom,(Flowable) new SegmentAtom(exp,Compound.nil)));}



        public Flowable MatchClassStaticFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR34;if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentStaticAtom))!=null)
			{Flowable TRYEXPR35;TRYEXPR35=MatchClassStaticArgs(((Compound)exp).cdr, cframe, env, globals);return TRYEXPR35;}
			else
              TRYEXPR34=KStream.theEmptyStream;  return TRYEXPR34;}
        public Flowable MatchClassStaticArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR36;if (exp == Compound.nil)
			{Flowable TRYEXPR37;TRYEXPR37=cframe;return TRYEXPR37;}
			else
              TRYEXPR36=KStream.theEmptyStream;  return TRYEXPR36;}
        public Flowable MatchClassPublic(Sexp exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR38;if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentPublicAtom))!=null)
			{Flowable TRYEXPR39;TRYEXPR39=MatchClassPublicArgs(((Compound)exp).cdr, cframe, env, globals);return TRYEXPR39;}
			else
              TRYEXPR38=KStream.theEmptyStream;  return TRYEXPR38;}
        public Flowable MatchClassPublicArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{Flowable TRYEXPR40;if (exp == Compound.nil)
			{Flowable TRYEXPR41;TRYEXPR41=cframe;return TRYEXPR41;}
			else
              TRYEXPR40=KStream.theEmptyStream;  return TRYEXPR40;}
        public Flowable ClassLibraryNameBody(Environment env, Globals globals)
		{Flowable TRYEXPR42;return TRYEXPR42=env.lookupVariable(Symbols.LibraryNameAtom);}
        /// <summary>
        /// Pattern for rule 0: exactly one argument, bound to Class.
        /// </summary>
        public Flowable MatchClassErrorArgs(Compound exp, Environment env, Globals globals)
		{
			Frame tframe=PairFrame.nil;Flowable TRYEXPR43;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
	{tframe=tframe.addBinding(new Binding(Symbols.ClassAtom,(Flowable) exp.car));
				TRYEXPR43=tframe;}
			else
              return KStream.theEmptyStream;
        return TRYEXPR43;}

        /// <summary>
        /// Reports ClassNameErrorAtom together with the class to the console, then returns
        /// NativeDeclarationAtoms.ClassNameAtom as the rule's value.
        /// </summary>
        public Flowable ReportClassErrorBody(Environment env, Globals globals)
		{env.lookupVariable(Symbols.ReportErrorToConsoleAtom).apply(NativeDeclarationAtoms.ClassNameErrorAtom.crossCons(env.lookupVariable(Symbols.ClassAtom).crossCons(Compound.nil)),null,globals).forceAllSolutions();return NativeDeclarationAtoms.ClassNameAtom;}

    /// <summary>
    /// Continuation dispatcher. state holds what the GenericPromise or GenericInternalFunction
    /// captured when it was created. Labels 5 and 2 resume a segment scan at the element after
    /// state[0]. Labels 4, 1 and 0 receive the frame matched so far as arg. Labels 6 and 3 adjoin
    /// the match frame to this closure's own env and run the rule body, with state[0] as Globals.
    /// </summary>
    public override Flowable call(int label, Object [] state,Sexp arg)
    {
    	Flowable TRYEXPR44=null;
    	switch (label)
    	{
    	    // addjoinresult is a static field of InternalFunction, shared by every caller, and is
    	    // read straight away here.
    	    case 6: InternalFunction.addjoinresult=env.adjoin(arg.getHead()); TRYEXPR44=ModuleLibraryNameBody(InternalFunction.addjoinresult,(Globals) state[0]); break;
    	    case 5: TRYEXPR44=ScanModuleAtts(((Compound)state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], ( Globals) state[4]); break;
    	    case 4: TRYEXPR44=BindModuleResultantDecls((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
    	    case 3: InternalFunction.addjoinresult=env.adjoin(arg.getHead()); TRYEXPR44=ClassLibraryNameBody(InternalFunction.addjoinresult,(Globals) state[0]); break;
    	    case 2: TRYEXPR44=ScanClassAtts(((Compound)state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], ( Globals) state[4]); break;
    	    case 1: TRYEXPR44=MatchClassStatic((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
    	    case 0: TRYEXPR44=BindClassResultantDecls((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
    	}
    	return TRYEXPR44;
    }
    /// <summary>
    /// Copies the closure with the same rule over another environment. The constructor does not
    /// keep Globals, so null is enough.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
    	return new RuleClosure4(closureid,env,null);
    }
        /// <summary>
        /// Runs the rule that closureid selects. Each case matches args, and on success adjoins the
        /// frame to the closure's environment and evaluates the body. test keeps the match result
        /// for the failure check below.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) 
        { Flowable answer=null, test=null;

        switch (closureid)
        {
        case 6: test=MatchExceptionArgs(args, env,globals);
				if (test!=KStream.theEmptyStream)
					answer=LogExtractionErrorBody(env.adjoin(test.getHead()),globals);
				break;
        // Rule 5 takes no arguments and starts from the empty frame; any argument makes it fail.
        case 5: if (args==Compound.nil)
				{
				    test=PairFrame.nil;
				    answer=TryProcessFileBody(env.adjoin(test.getHead()),globals);
				}
				else
				    test=KStream.theEmptyStream;
				break;
        case 4: test=MatchFileNameArgs(args, env,globals);
				if (test!=KStream.theEmptyStream)
					answer=ProcessFileBody(env.adjoin(test.getHead()),globals);
				break;
        case 3: test=MatchLoadNativeMappingsArgs(args, env,globals);
				if (test!=KStream.theEmptyStream)
					answer=LoadNativeMappingsBody(env.adjoin(test.getHead()),globals);
				break;
        case 2: test=MatchModuleArgs(args, env,globals);
				// When called as an ordinary function, only the first matching frame is used. When
				// called through CallXOperatorAtom, every frame is mapped through label 6, which
				// gives a stream of library names, one for each way the segments can split.
				if (test!=KStream.theEmptyStream)
					if (exp!=Symbols.CallXOperatorAtom)
                        answer=ModuleLibraryNameBody(env.adjoin(test.getHead()),globals);
                    else
                        answer=test.flatmap(new GenericInternalFunction(this,6,globals));
				break;
        case 1: test=MatchClassArgs(args, env,globals);
				if (test!=KStream.theEmptyStream)
					if (exp!=Symbols.CallXOperatorAtom) answer=ClassLibraryNameBody(env.adjoin(test.getHead()),globals); else answer=test.flatmap(new GenericInternalFunction(this,3,globals));
				break;
        case 0: test=MatchClassErrorArgs(args, env,globals);
				if (test!=KStream.theEmptyStream)
					answer=ReportClassErrorBody(env.adjoin(test.getHead()),globals);
				break;
        }

        // On a failed match the result is the empty stream under CallXOperatorAtom. An exp that is
        // a SymbolAtom is returned as the value, and any other exp raises
        // OutOfTheLanguageException.
        if (test==KStream.theEmptyStream)
            if (exp==Symbols.CallXOperatorAtom) answer=KStream.theEmptyStream;
            else if (exp is SymbolAtom) answer=exp;
            else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        	
        	return answer;
        }
        

    }
}
