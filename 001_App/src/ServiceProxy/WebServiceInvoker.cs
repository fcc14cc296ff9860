/*
 * Downloads a web service description from a URL, generates a client proxy for it with CodeDOM,
 * compiles that proxy in memory with the C# compiler and calls one of its methods by reflection.
 * InvokeService and InvokeServiceMany run the same pipeline: pick the namespace and class name,
 * parse the description, import it into a compile unit, compile with four extra referenced
 * assemblies, throw if compilation fails, then load the type, create an instance and find the
 * method. Every framework call goes through a small static wrapper that casts its object arguments
 * and forwards the call. The static constructor runs an embedded-resource initialization before
 * any member is used.
 */
using System;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Services;
using System.Web.Services.Description;
using Microsoft.CSharp;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.IO;
using System.Resources;
using System.Net;

namespace ServiceProxy
{
    internal partial class WebServiceInvoker
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object InvokeService(string url, string className, string methodName, object[] args)
        {
            string namespaceName = (string)ResolveString(458792);
            // A null or empty class name falls back to the last URL segment without its extension;
            // see GetClassName.
            if (className == null || AreStringsEqual(className, ""))
            {
                className = GetClassName(url);
            }

            WebClient client = new WebClient();
            // A resolved suffix is appended to the URL before downloading, and the whole response
            // is parsed as a ServiceDescription, so a response that is not a valid description
            // makes Read throw.
            Stream stream = (Stream)OpenUrlStream(client, JoinStrings(url, ResolveString(458870)));
            ServiceDescription description = (ServiceDescription)ReadServiceDescription(stream);
            ServiceDescriptionImporter importer = new ServiceDescriptionImporter();
            // Empty strings for the app-setting URL key and base URL mean the generated proxy gets
            // no configuration-based URL override.
            AddServiceDescription2(importer, description, "", "");

            CodeNamespace codeNamespace = new CodeNamespace(namespaceName);
            CodeCompileUnit compileUnit = new CodeCompileUnit();
            // The namespace must be in the compile unit before Import runs, so the generated
            // classes land in the code that gets compiled; the warnings Import returns are
            // ignored.
            AddNamespace(GetNamespaces(compileUnit), codeNamespace);
            ImportServiceDescription(importer, codeNamespace, compileUnit);

            CSharpCodeProvider provider = new CSharpCodeProvider();
            ICodeCompiler compiler = (ICodeCompiler)CreateCompiler2(provider);
            CompilerParameters parameters = new CompilerParameters();
            // A library kept only in memory: no file is written, and CompiledAssembly is available
            // directly from the results.
            SetGenerateExecutable(parameters, false);
            SetGenerateInMemory(parameters, true);
            // The generated proxy code depends on types from these assemblies, so removing one can
            // make compilation fail.
            AddReferencedAssembly(GetReferencedAssemblies(parameters), ResolveString(458884));
            AddReferencedAssembly(GetReferencedAssemblies(parameters), ResolveString(458908));
            AddReferencedAssembly(GetReferencedAssemblies(parameters), ResolveString(458940));
            AddReferencedAssembly(GetReferencedAssemblies(parameters), ResolveString(458990));

            CompilerResults results = (CompilerResults)CompileAssembly(compiler, parameters, compileUnit);
            // HasErrors ignores warnings, so only real errors stop the call.
            if (HasErrors(GetErrors(results)))
            {
                StringBuilder message = new StringBuilder();
                // The errors are walked by hand, and the finally block disposes the enumerator if
                // it is IDisposable, just as a foreach would.
                IEnumerator errors = (IEnumerator)GetEnumerator6(GetErrors(results));
                try
                {
                    while (MoveNext10(errors))
                    {
                        CompilerError error = (CompilerError)GetCurrent(errors);
                        AppendText(message, error.ToString());
                        AppendText(message, GetNewLine());
                    }
                }
                finally
                {
                    IDisposable disposable = errors as IDisposable;
                    if (disposable != null)
                    {
                        DisposeObject(disposable);
                    }
                }
                // The message holds each CompilerError's ToString text, one per line.
                throw new Exception(message.ToString());
            }

            Assembly assembly = (Assembly)GetCompiledAssembly(results);
            // With throwOnError and ignoreCase both true, a missing type throws instead of
            // returning null, and a class name taken from the URL matches whatever its case.
            Type type = GetTypeFromAssembly(assembly, ConcatThreeStrings(namespaceName, ResolveString(25578), className), true, true);
            // Activator needs a public parameterless constructor on the generated proxy.
            object instance = CreateInstance(type);
            // The lookup is by name only, so an overloaded name throws AmbiguousMatchException,
            // and an unknown name returns null, which fails later inside InvokeMethod.
            MethodInfo method = type.GetMethod(methodName);
            // The argument count and types must match the proxy method; any exception from the
            // call comes back wrapped in TargetInvocationException.
            return InvokeMethod(method, instance, args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object[] InvokeServiceMany(string url, string className, string methodName, string[] args)
        {
            // Each step up to the method lookup repeats InvokeService, so a change to one pipeline
            // should be made to both.
            string namespaceName = (string)ResolveString(458792);
            if (className == null || AreStringsEqual(className, ""))
            {
                className = GetClassName(url);
            }

            WebClient client = new WebClient();
            Stream stream = (Stream)OpenUrlStream(client, JoinStrings(url, ResolveString(458870)));
            ServiceDescription description = (ServiceDescription)ReadServiceDescription(stream);
            ServiceDescriptionImporter importer = new ServiceDescriptionImporter();
            AddServiceDescription2(importer, description, "", "");

            CodeNamespace codeNamespace = new CodeNamespace(namespaceName);
            CodeCompileUnit compileUnit = new CodeCompileUnit();
            AddNamespace(GetNamespaces(compileUnit), codeNamespace);
            ImportServiceDescription(importer, codeNamespace, compileUnit);

            CSharpCodeProvider provider = new CSharpCodeProvider();
            ICodeCompiler compiler = (ICodeCompiler)CreateCompiler2(provider);
            CompilerParameters parameters = new CompilerParameters();
            SetGenerateExecutable(parameters, false);
            SetGenerateInMemory(parameters, true);
            AddReferencedAssembly(GetReferencedAssemblies(parameters), ResolveString(458884));
            AddReferencedAssembly(GetReferencedAssemblies(parameters), ResolveString(458908));
            AddReferencedAssembly(GetReferencedAssemblies(parameters), ResolveString(458940));
            AddReferencedAssembly(GetReferencedAssemblies(parameters), ResolveString(458990));

            CompilerResults results = (CompilerResults)CompileAssembly(compiler, parameters, compileUnit);
            if (HasErrors(GetErrors(results)))
            {
                StringBuilder message = new StringBuilder();
                IEnumerator errors = (IEnumerator)GetEnumerator6(GetErrors(results));
                try
                {
                    while (MoveNext10(errors))
                    {
                        CompilerError error = (CompilerError)GetCurrent(errors);
                        AppendText(message, error.ToString());
                        AppendText(message, GetNewLine());
                    }
                }
                finally
                {
                    IDisposable disposable = errors as IDisposable;
                    if (disposable != null)
                    {
                        DisposeObject(disposable);
                    }
                }
                throw new Exception(message.ToString());
            }

            Assembly assembly = (Assembly)GetCompiledAssembly(results);
            Type type = GetTypeFromAssembly(assembly, ConcatThreeStrings(namespaceName, ResolveString(25578), className), true, true);
            object instance = CreateInstance(type);
            MethodInfo method = type.GetMethod(methodName);

            // Each string becomes the single argument of its own call, so the method must take
            // exactly one parameter that accepts a string, and the results keep the input order;
            // for {"a","b"} it makes two calls and returns two values, and for an empty array it
            // still compiles the proxy and returns an empty array.
            object[] values = new object[args.Length];
            for (int index = 0; index < args.Length; index++)
            {
                values[index] = InvokeMethod(method, instance, new object[] { args[index] });
            }
            return values;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetClassName(string url)
        {
            string path = url;
            return ((string[])SplitString(((string[])SplitString(path, new char[] {
            '/'
        }))[((string[])SplitString(path, new char[] {
            '/'
        })).Length - 1], new char[] {
            '.'
        }))[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WebServiceInvoker()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static WebServiceInvoker()
        {
            // Runs once, before the first instance or static member is used.
            InitializeStatics();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveString(int c)
        {
            // Looks up the text by integer key; callers cast the object result back to string.
            return StringResources.StringTable.GetString(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object d)
        {
            // Both arguments are cast to string, so any other type throws InvalidCastException;
            // the comparison is by value, and two nulls are equal.
            return (string)c == (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object c, object d)
        {
            // String concatenation treats a null operand as empty.
            return (string)c + (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenUrlStream(object c, object d)
        {
            // OpenRead downloads synchronously and returns a stream that the caller then owns.
            return ((WebClient) c).OpenRead((string) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadServiceDescription(object c)
        {
            return ServiceDescription.Read((Stream) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddServiceDescription2(object c, object d, object e, object o)
        {
            ((ServiceDescriptionImporter) c).AddServiceDescription((ServiceDescription) d, (string) e, (string) o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNamespaces(object c)
        {
            return ((CodeCompileUnit) c).Namespaces;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddNamespace(object c, object d)
        {
            return ((CodeNamespaceCollection) c).Add((CodeNamespace) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ServiceDescriptionImportWarnings ImportServiceDescription(object c, object d, object e)
        {
            // Import fills the given namespace with proxy classes and returns warning flags
            // instead of throwing for them.
            return ((ServiceDescriptionImporter) c).Import((CodeNamespace) d, (CodeCompileUnit) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateCompiler2(object c)
        {
            return ((CodeDomProvider) c).CreateCompiler();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGenerateExecutable(object c, bool d)
        {
            ((CompilerParameters) c).GenerateExecutable = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGenerateInMemory(object c, bool d)
        {
            ((CompilerParameters) c).GenerateInMemory = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReferencedAssemblies(object c)
        {
            return ((CompilerParameters) c).ReferencedAssemblies;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddReferencedAssembly(object c, object d)
        {
            // Returns the index of the added reference, which callers ignore.
            return ((StringCollection) c).Add((string) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CompileAssembly(object c, object d, object e)
        {
            return ((ICodeCompiler) c).CompileAssemblyFromDom((CompilerParameters) d, (CodeCompileUnit) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetErrors(object c)
        {
            return ((CompilerResults) c).Errors;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasErrors(object c)
        {
            return ((CompilerErrorCollection) c).HasErrors;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumerator6(object c)
        {
            // CompilerErrorCollection derives from CollectionBase, which is why this cast works on
            // the value from GetErrors.
            return ((CollectionBase) c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object c)
        {
            return ((IEnumerator) c).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object c, object d)
        {
            // Returns the same builder, so calls could chain.
            return ((StringBuilder) c).Append((string) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext10(object c)
        {
            return ((IEnumerator) c).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable) c).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompiledAssembly(object c)
        {
            return ((CompilerResults) c).CompiledAssembly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return (string)c + (string)d + (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromAssembly(object c, object d, bool e, bool o)
        {
            // The two flags are throwOnError and then ignoreCase.
            return ((Assembly) c).GetType((string) d, e, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateInstance(Type c)
        {
            return Activator.CreateInstance(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeMethod(object c, object d, object e)
        {
            // A null instance only works for static methods; the array is passed through as the
            // call's parameters.
            return ((MethodBase) c).Invoke(d, (object[]) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object c, object d)
        {
            // Split keeps empty entries, which is how a trailing separator yields an empty last
            // piece.
            return ((string) c).Split((char[]) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            // Ensures the embedded resources the string table draws on are ready before
            // ResolveString is first called.
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
