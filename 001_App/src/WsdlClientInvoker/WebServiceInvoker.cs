/*
 * Downloads a web service description from a URL, turns it into C# proxy code with the WSDL
 * importer, compiles that code into an in-memory assembly, and calls one proxy method through
 * reflection. InvokeWebMethod makes a single call with the caller's argument array.
 * InvokeWebMethodForEach builds the same proxy and calls the method once per string, passing each
 * string as the only argument. When no class name is given, GetServiceClassName derives it from
 * the last segment of the URL. Every framework call goes through a small static wrapper that casts
 * its object arguments to the real types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web.Services;
using System.Web.Services.Description;
using System.Xml.Serialization;
using Microsoft.CSharp;
namespace WsdlClientInvoker {
 internal partial class WebServiceInvoker{
 /// <summary>
 /// Returns the proxy method's result, boxed as object. The whole download, import and compile
 /// pipeline runs again on every call, so nothing is reused between invocations.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal object InvokeWebMethod( string url,string className,string methodName,object[] args) {
   // The namespace the generated proxy is written into; the same value later starts the type name
   // passed to GetAssemblyType, so the two must stay identical.
   string namespaceName = (string)LookupStringResource(195114);
   // A null or empty class name falls back to the URL; for example, ".../svc/Calc.asmx" yields
   // "Calc".
   if(className == null || IsStringEqual(className, ""))
   {
    className = GetServiceClassName(url);
   }
   System.Net.WebClient client = new System.Net.WebClient();
   // The requested address is the URL followed by a resource string, and the service description
   // is parsed straight from the response stream.
   System.IO.Stream stream = (System.IO.Stream)OpenUrlStream(client, ConcatStrings(url, LookupStringResource(195192)));
   System.Web.Services.Description.ServiceDescription description = (System.Web.Services.Description.ServiceDescription)ReadServiceDescription(stream);
   System.Web.Services.Description.ServiceDescriptionImporter importer = new System.Web.Services.Description.ServiceDescriptionImporter();
   // Empty strings are passed for the app-setting key and the base URL.
   AddServiceDescription2(importer, description, "", "");
   System.CodeDom.CodeNamespace codeNamespace = new System.CodeDom.CodeNamespace(namespaceName);
   System.CodeDom.CodeCompileUnit compileUnit = new System.CodeDom.CodeCompileUnit();
   // The namespace has to be in the compile unit before Import runs, because the importer fills
   // this namespace object and only the compile unit is handed to the compiler.
   AddNamespace(GetNamespaces(compileUnit), codeNamespace);
   ImportServiceDescription(importer, codeNamespace, compileUnit);
   Microsoft.CSharp.CSharpCodeProvider provider = new Microsoft.CSharp.CSharpCodeProvider();
   System.CodeDom.Compiler.ICodeCompiler compiler = (System.CodeDom.Compiler.ICodeCompiler)CreateCodeCompiler(provider);
   System.CodeDom.Compiler.CompilerParameters parameters = new System.CodeDom.Compiler.CompilerParameters();
   // Builds a library rather than an executable and keeps it in memory, so CompiledAssembly
   // returns a loaded assembly with no output file to manage.
   SetGenerateExecutable(parameters, false);
   SetGenerateInMemory(parameters, true);
   // The generated proxy code only compiles if these four assemblies are referenced.
   AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupStringResource(195206));
   AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupStringResource(195230));
   AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupStringResource(195262));
   AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupStringResource(195312));
   System.CodeDom.Compiler.CompilerResults results = (System.CodeDom.Compiler.CompilerResults)CompileAssembly(compiler, parameters, compileUnit);
   // HasErrors ignores warnings, so the code throws only when compilation actually failed.
   if(HasCompilerErrors(GetCompilerErrors(results)))
   {
    System.Text.StringBuilder message = new System.Text.StringBuilder();
    // Each compiler error is written with its ToString text and a newline, so the exception
    // message lists every error, one per line.
    System.Collections.IEnumerator errors = (System.Collections.IEnumerator)GetErrorEnumerator(GetCompilerErrors(results));
    try { while(MoveNextItem(errors)){
     System.CodeDom.Compiler.CompilerError error = (System.CodeDom.Compiler.CompilerError)GetCurrentItem(errors);
     AppendText(message, error.ToString());
     AppendText(message, GetNewLine());
    } }
    finally {System.IDisposable disposable = errors as System.IDisposable; if(disposable != null){DisposeResource(disposable); }}
    throw new System.Exception(message.ToString());
   }
   System.Reflection.Assembly assembly = (System.Reflection.Assembly)GetCompiledAssembly(results);
   // The type name is namespace + resource string + class name, joined with no added separator.
   // throwOnError makes a missing class throw instead of returning null. ignoreCase lets a class
   // name taken from the URL, such as "calc", match a generated type named "Calc".
   System.Type serviceType = GetAssemblyType(assembly, BuildTypeName(namespaceName, LookupStringResource(31888), className), true, true);
   // Requires the proxy type to have a public parameterless constructor.
   object instance = CreateServiceInstance(serviceType);
   // The method is looked up by name only, so if the proxy has overloads with that name,
   // reflection throws AmbiguousMatchException.
   System.Reflection.MethodInfo method = serviceType.GetMethod(methodName);
   // The count and types of the items in args must match the web method's parameters. An exception
   // thrown by the proxy reaches the caller wrapped in TargetInvocationException.
   return InvokeMethod(method, instance, args);
  }

 /// <summary>
 /// Builds the proxy exactly like InvokeWebMethod, then calls the method once per input string and
 /// returns the results in input order.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal object[] InvokeWebMethodForEach( string url,string className,string methodName,string[] args) {
   string namespaceName = (string)LookupStringResource(195114);
   if(className == null || IsStringEqual(className, ""))
   {
    className = GetServiceClassName(url);
   }
   System.Net.WebClient client = new System.Net.WebClient();
   System.IO.Stream stream = (System.IO.Stream)OpenUrlStream(client, ConcatStrings(url, LookupStringResource(195192)));
   System.Web.Services.Description.ServiceDescription description = (System.Web.Services.Description.ServiceDescription)ReadServiceDescription(stream);
   System.Web.Services.Description.ServiceDescriptionImporter importer = new System.Web.Services.Description.ServiceDescriptionImporter();
   AddServiceDescription2(importer, description, "", "");
   System.CodeDom.CodeNamespace codeNamespace = new System.CodeDom.CodeNamespace(namespaceName);
   System.CodeDom.CodeCompileUnit compileUnit = new System.CodeDom.CodeCompileUnit();
   AddNamespace(GetNamespaces(compileUnit), codeNamespace);
   ImportServiceDescription(importer, codeNamespace, compileUnit);
   Microsoft.CSharp.CSharpCodeProvider provider = new Microsoft.CSharp.CSharpCodeProvider();
   System.CodeDom.Compiler.ICodeCompiler compiler = (System.CodeDom.Compiler.ICodeCompiler)CreateCodeCompiler(provider);
   System.CodeDom.Compiler.CompilerParameters parameters = new System.CodeDom.Compiler.CompilerParameters();
   SetGenerateExecutable(parameters, false);
   SetGenerateInMemory(parameters, true);
   AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupStringResource(195206));
   AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupStringResource(195230));
   AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupStringResource(195262));
   AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupStringResource(195312));
   System.CodeDom.Compiler.CompilerResults results = (System.CodeDom.Compiler.CompilerResults)CompileAssembly(compiler, parameters, compileUnit);
   if(HasCompilerErrors(GetCompilerErrors(results)))
   {
    System.Text.StringBuilder message = new System.Text.StringBuilder();
    System.Collections.IEnumerator errors = (System.Collections.IEnumerator)GetErrorEnumerator(GetCompilerErrors(results));
    try { while(MoveNextItem(errors)){
     System.CodeDom.Compiler.CompilerError error = (System.CodeDom.Compiler.CompilerError)GetCurrentItem(errors);
     AppendText(message, error.ToString());
     AppendText(message, GetNewLine());
    } }
    finally {System.IDisposable disposable = errors as System.IDisposable; if(disposable != null){DisposeResource(disposable); }}
    throw new System.Exception(message.ToString());
   }
   System.Reflection.Assembly assembly = (System.Reflection.Assembly)GetCompiledAssembly(results);
   System.Type serviceType = GetAssemblyType(assembly, BuildTypeName(namespaceName, LookupStringResource(31888), className), true, true);
   object instance = CreateServiceInstance(serviceType);
   System.Reflection.MethodInfo method = serviceType.GetMethod(methodName);
   // The results are aligned with args by index; for args {"a","b"}, the calls are method("a") and
   // method("b"), stored in slots 0 and 1. An empty args array still compiles the proxy and
   // returns an empty array.
   object[] resultValues = new object[args.Length];
   for(int index = 0; index < args.Length; index++)
   {
    // Each string is wrapped in a one-element array, so the web method must take exactly one
    // parameter that accepts a string.
    resultValues[index] = InvokeMethod(method, instance, new object[]{ args[index] });
   }
   return resultValues;
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  private string GetServiceClassName( string url) {
   string address = url;
   string[] segments,parts;segments = (string[])SplitString(address, new char[]{ '/'});string lastSegment = segments[segments.Length - 1];
   parts = (string[])SplitString(lastSegment, new char[]{ '.'});return parts[0];
  }

 /// <summary>
 /// Runs the instance initialization hook before the object is used.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public WebServiceInvoker() {
   InitializeDependencies();
  }

 /// <summary>
 /// The static constructor runs once, before the type's first use, and calls the static
 /// initialization hook.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  static WebServiceInvoker() {
   InitializeStaticState();
  }

 /// <summary>
 /// Looks up a resource by integer id and returns it as object; every caller in this class casts
 /// the result to string.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object LookupStringResource( int id) {
   return Resources.ResourceLookup.Lookup(id);
  }

 /// <summary>
 /// Uses the string == operator, so it compares values and treats two nulls as equal. A non-string
 /// argument makes the cast throw InvalidCastException.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static bool IsStringEqual( object left,object right) {
   return (string)left == (string)right;
  }

 /// <summary>
 /// string.Concat treats a null argument as an empty string.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object ConcatStrings( object first,object second) {
   return string.Concat((string)first, (string)second);
  }

 /// <summary>
 /// OpenRead sends the request and returns the response body as a stream.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object OpenUrlStream( object client,object address) {
   return ((System.Net.WebClient)client).OpenRead((string)address);
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object ReadServiceDescription( object stream) {
   return System.Web.Services.Description.ServiceDescription.Read((System.IO.Stream)stream);
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static void AddServiceDescription2( object importer,object description,object appSettingUrlKey,object appSettingBaseUrl) {
   ((System.Web.Services.Description.ServiceDescriptionImporter)importer).AddServiceDescription((System.Web.Services.Description.ServiceDescription)description, (string)appSettingUrlKey, (string)appSettingBaseUrl);
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object GetNamespaces( object compileUnit) {
   return ((System.CodeDom.CodeCompileUnit)compileUnit).Namespaces;
  }

 /// <summary>
 /// Returns the index at which the namespace was added; the callers ignore it.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static int AddNamespace( object namespaces,object codeNamespace) {
   return ((System.CodeDom.CodeNamespaceCollection)namespaces).Add((System.CodeDom.CodeNamespace)codeNamespace);
  }

 /// <summary>
 /// The returned warning flags are ignored by both callers, so import warnings never stop the
 /// compile step.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static System.Web.Services.Description.ServiceDescriptionImportWarnings ImportServiceDescription( object importer,object codeNamespace,object compileUnit) {
   return ((System.Web.Services.Description.ServiceDescriptionImporter)importer).Import((System.CodeDom.CodeNamespace)codeNamespace, (System.CodeDom.CodeCompileUnit)compileUnit);
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object CreateCodeCompiler( object provider) {
   return ((System.CodeDom.Compiler.CodeDomProvider)provider).CreateCompiler();
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static void SetGenerateExecutable( object parameters,bool value) {
   ((System.CodeDom.Compiler.CompilerParameters)parameters).GenerateExecutable = value;
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static void SetGenerateInMemory( object parameters,bool value) {
   ((System.CodeDom.Compiler.CompilerParameters)parameters).GenerateInMemory = value;
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object GetReferencedAssemblies( object parameters) {
   return ((System.CodeDom.Compiler.CompilerParameters)parameters).ReferencedAssemblies;
  }

 /// <summary>
 /// StringCollection.Add returns the new item's index, which the callers ignore.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static int AddReferencedAssembly( object assemblies,object assemblyName) {
   return ((System.Collections.Specialized.StringCollection)assemblies).Add((string)assemblyName);
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object CompileAssembly( object compiler,object parameters,object compileUnit) {
   return ((System.CodeDom.Compiler.ICodeCompiler)compiler).CompileAssemblyFromDom((System.CodeDom.Compiler.CompilerParameters)parameters, (System.CodeDom.CodeCompileUnit)compileUnit);
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object GetCompilerErrors( object results) {
   return ((System.CodeDom.Compiler.CompilerResults)results).Errors;
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static bool HasCompilerErrors( object errors) {
   return ((System.CodeDom.Compiler.CompilerErrorCollection)errors).HasErrors;
  }

 /// <summary>
 /// Enumerates the CompilerError items in the collection in order.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object GetErrorEnumerator( object collection) {
   return ((System.Collections.CollectionBase)collection).GetEnumerator();
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object GetCurrentItem( object enumerator) {
   return ((System.Collections.IEnumerator)enumerator).Current;
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object AppendText( object builder,object text) {
   return ((System.Text.StringBuilder)builder).Append((string)text);
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object GetNewLine() {
   return System.Environment.NewLine;
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static bool MoveNextItem( object enumerator) {
   return ((System.Collections.IEnumerator)enumerator).MoveNext();
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static void DisposeResource( object resource) {
   ((System.IDisposable)resource).Dispose();
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object GetCompiledAssembly( object results) {
   return ((System.CodeDom.Compiler.CompilerResults)results).CompiledAssembly;
  }

 /// <summary>
 /// Joins three strings with no separator in between, so any dot between the namespace and the
 /// class name must come from the middle string.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object BuildTypeName( object first,object second,object third) {
   return string.Concat((string)first, (string)second, (string)third);
  }

 /// <summary>
 /// Passes the throwOnError and ignoreCase flags straight through to Assembly.GetType.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static System.Type GetAssemblyType( object assembly,object typeName,bool throwOnError,bool ignoreCase) {
   return ((System.Reflection.Assembly)assembly).GetType((string)typeName, throwOnError, ignoreCase);
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object CreateServiceInstance( System.Type type) {
   return System.Activator.CreateInstance(type);
  }

 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object InvokeMethod( object method,object target,object arguments) {
   return ((System.Reflection.MethodBase)method).Invoke(target, (object[])arguments);
  }

 /// <summary>
 /// Split keeps empty entries, so consecutive or trailing separators produce "" items; this is how
 /// a URL ending in '/' yields an empty class name.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static object SplitString( object text,object separators) {
   return ((string)text).Split((char[])separators);
  }

 /// <summary>
 /// Called from the instance constructor; forwards to Bootstrap4.EntryStub.DoNothing.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static void InitializeDependencies() {
   Bootstrap4.EntryStub.DoNothing();
  }

 /// <summary>
 /// Called once from the static constructor; forwards to Startup5.StaticInitializer.Initialize.
 /// </summary>
 [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static void InitializeStaticState() {
   Startup5.StaticInitializer.Initialize();
  }
 }
}
