/*
 * Implements four file procedures as one closure type, with closureid picking the branch in apply.
 * Each branch first matches the argument list with a Bind method, which builds a frame of named
 * bindings or returns KStream.theEmptyStream when the arity is wrong. The frame is adjoined onto
 * the environment captured at construction, and the paired body method reads the arguments back by
 * symbol from that environment. When matching fails, apply returns an empty stream for the
 * CallXOperator marker, returns exp itself when it is a symbol, and otherwise throws
 * OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Closures6

{
  [System.SerializableAttribute()]
  public class FileProcedureClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Accepts exactly two arguments and binds them, in order, to file-name and the-lambda in a
    /// fresh frame started from PairFrame.nil. For ("out.txt" f) the frame holds file-name =
    /// "out.txt" and the-lambda = f. With one or three arguments no frame is built and the empty
    /// stream comes back.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFileArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((exp.Length() == 2))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.FileNameKey, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.TheLambda, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Calls call-with-output-file with (file-name the-lambda *def-encoding*), built right to left
    /// by crossCons onto Compound.nil. *def-encoding* must therefore be bound in the environment as
    /// well as the two names from BindFileArguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallWithOutputFile(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(SchemeSymbols.CallWithOutputFileKey).apply(env.lookupVariable(SchemeSymbols.FileNameKey).crossCons(env.lookupVariable(SchemeSymbols.TheLambda).crossCons(env.lookupVariable(SchemeSymbols.DefEncoding).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
    }
    
    /// <summary>
    /// Matches a one-element list only: the test rejects the empty list and any list whose cdr is
    /// non-empty. ("a.scm") binds filename, while () or ("a" "b") yield the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFilename(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ||
              (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.FilenameArgument, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Applies load-multilingual to two arguments, the bound filename and the empty list, i.e.
    /// (filename ()). The inner Compound.nil is cast to Sexp so it is consed in as an element
    /// rather than ending the list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallLoadMultilingual(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(SchemeSymbols.LoadMultilingual).apply(env.lookupVariable(SchemeSymbols.FilenameArgument).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
    }
    
    /// <summary>
    /// Same two-argument shape as BindFileArguments, but binds filename and environ.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFilenameAndEnviron(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((exp.Length() == 2))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.FilenameArgument, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.Environ, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Runs three steps in order. It opens filename with *def-encoding* and defines from-port, then
    /// loads from that port and defines res, then applies close to from-port and returns res. Each
    /// step is forced with forceAllSolutions before the next one starts.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoadFromInputFile(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      env.defineVariable(SchemeSymbols.FromPort, env.lookupVariable(SchemeSymbols.OpenInputFile).apply(env.lookupVariable(SchemeSymbols.FilenameArgument).crossCons(env.lookupVariable(SchemeSymbols.DefEncoding).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
      // The load arguments are from-port followed by the segment result appended onto
      // Compound.nil. When (null? environ) gives Globals.FALSE, segment is applied to (environ);
      // otherwise segment is applied to no arguments.
      env.defineVariable(SchemeSymbols.Result, env.lookupVariable(SchemeSymbols.Load).apply(env.lookupVariable(SchemeSymbols.FromPort).crossCons(((env.lookupVariable(SchemeSymbols.NullPredicate).apply(env.lookupVariable(SchemeSymbols.Environ).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? 
              env.lookupVariable(SchemeSymbols.Segment).apply(env.lookupVariable(SchemeSymbols.Environ).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : 
              env.lookupVariable(SchemeSymbols.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
      env.lookupVariable(SchemeSymbols.CloseSymbol).apply(env.lookupVariable(SchemeSymbols.FromPort).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
      return env.lookupVariable(SchemeSymbols.Result);
    }
    
    /// <summary>
    /// Ignores both parameters and returns System.IO.Path.GetTempPath wrapped as a Kablok string.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetTempPathValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return ImportUtils.wrapString(System.IO.Path.GetTempPath());
    }
    
    /// <summary>
    /// Selects the branch in apply: 0 is get-temp-path, 1 is LoadFromInputFile, 2 is
    /// CallLoadMultilingual and 3 is CallWithOutputFile. Any other value matches no case and leaves
    /// tempframe null, so the fallback is skipped and apply returns null.
    /// </summary>
    public int closureid;
    
    public FileProcedureClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
        base(env)
    {
      closureid = cid;
    }
    
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempframe = null;
      switch (closureid) {
        case 3:
          // On success the body runs in the captured environment extended by the frame at
          // tempframe's head.
          tempframe = BindFileArguments(args, env, globals);
          if ((!(tempframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
          {
            res = CallWithOutputFile(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tempframe.getHead()))), globals);
          }
          break;
        case 2:
          tempframe = BindFilename(args, env, globals);
          if ((!(tempframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
          {
            res = CallLoadMultilingual(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tempframe.getHead()))), globals);
          }
          break;
        case 1:
          tempframe = BindFilenameAndEnviron(args, env, globals);
          if ((!(tempframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
          {
            res = LoadFromInputFile(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tempframe.getHead()))), globals);
          }
          break;
        case 0:
          // get-temp-path takes no arguments. With none, an empty frame is adjoined. With any
          // argument, tempframe becomes the empty stream so the fallback below handles the call.
          if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
          {
            tempframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            res = GetTempPathValue(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tempframe.getHead()))), globals);
          }
          else
          {
            tempframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
      }
      // Reached only when argument matching failed or case 0 received arguments; a result from a
      // successful branch is returned untouched.
      if ((tempframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      {
        // exp is the caller's expression. A reference match with the CallXOperator atom turns a
        // failed match into zero results instead of an error.
        if ((exp == SchemeSymbols.CallXOperator))
        {
          res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
          {
            // A bare symbol is handed back unchanged as the result.
            res = exp;
          }
          else
          {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      return res;
    }
    
    /// <summary>
    /// Produces a closure with the same closureid bound to the given environment, so the same
    /// branch runs against other variables.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new FileProcedureClosure(this.closureid, env, null);
    }
  }
}
