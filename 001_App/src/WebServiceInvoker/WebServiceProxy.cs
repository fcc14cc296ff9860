/*
 * Downloads a web service description from a URL, turns it into CodeDOM source with
 * ServiceDescriptionImporter, compiles that into an in-memory assembly, and calls one named method
 * by reflection on a new instance of the generated class. InvokeWebService makes a single call
 * with a given argument array. InvokeWebServiceForEach does the same build once, then calls the
 * method once for each string argument. Both follow the same fixed order: open the stream, read
 * the description, import it into a namespace inside a compile unit, compile with extra referenced
 * assemblies, and then either resolve the type or throw one exception holding every compiler
 * error. A static integer cache, filled lazily by GetCachedResult, backs IsSupportedCode, and most
 * other members are thin static wrappers that cast object arguments and forward to one framework
 * call.
 */
using System;
using System.Management;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Collections.Specialized;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Text;
using System.Net;
using System.Web.Services.Description;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Office.Interop.Excel;
using System.Drawing.Printing;
using Microsoft.VisualBasic;
using System.Drawing.Imaging;

namespace WebServiceInvoker
{	
	partial class WebServiceProxy
	{
		/// <summary>
		/// Set by the instance constructor from the string table, after ClearSession has run.
		/// </summary>
		private object instanceLabel;
		/// <summary>
		/// Filled once by the static constructor from the string table, after both session
		/// initializers have run.
		/// </summary>
		private static object primaryLabel;
		private static object secondaryLabel;
		private static object tertiaryLabel;
		/// <summary>
		/// The static constructor sets this to -1, which GetCachedResult treats as not yet loaded.
		/// Any other value, including one stored through SetCachedResult, is returned as it is.
		/// </summary>
		private static int cachedResult;
		internal static object EmptyValue;
		/// <summary>
		/// Loads the cached integer the first time it is needed. While the cache holds -1, it
		/// passes a key from the string table to an external lookup that fills value by reference,
		/// and a non-empty result is parsed. Example: a returned "42" caches 42, and later calls
		/// skip the lookup. A failure is reported and swallowed, so the cache stays -1 and the next
		/// call tries again.
		/// </summary>
		internal static int GetCachedResult()
		{
			if ((cachedResult == -1))
			{
				try
				{
					string value = "";
					WwXkqSRIcu4ZUV1VnvZ.sp5HjmR4LTuIuutrACE.KCoCPTIIU8r(((string) LookupString(178744)), ref value);

					// GetStringLength reads Length on a cast string, so a null left in value
					// throws here and is caught below, leaving the cache unchanged.
					if ((GetStringLength(value) > 0))
					{
						cachedResult = ParseInt(value);
					}
				}
				catch (System.Exception ex)
				{
					// The reported text is a string-table prefix followed by the exception
					// message. Nothing is rethrown, so callers just see -1.
					LogError(ConcatStrings(((string) LookupString(178772)), GetExceptionMessage(ex)));
				}
			}
			return cachedResult;
		}
		/// <summary>
		/// Overwrites the cache directly. Storing -1 makes the next GetCachedResult run the lookup
		/// again.
		/// </summary>
		internal static void SetCachedResult(int value)
		{
			cachedResult = value;
		}
		/// <summary>
		/// True only when the cached integer is 77 or 771. Both comparisons go through
		/// ReadCachedResult, so the first call may trigger the lazy load. If the load fails, the
		/// value is -1 and the result is false.
		/// </summary>
		internal static bool IsSupportedCode()
		{
			return ReadCachedResult() == 77 || ReadCachedResult() == 771;
		}

		/// <summary>
		/// Returns a fixed string-table entry on each call; nothing is cached here.
		/// </summary>
		internal static string GetStaticLabel()
		{
			return ((string) LookupString(178944));
		}
		
		/// <summary>
		/// Builds a proxy from the service description at url and invokes methodName once with
		/// args. When className is null or empty, GetClassName takes it from the last path segment
		/// of url. The generated type is found by namespace, separator and class name. If
		/// compilation fails, all error lines are joined and thrown as one Exception. Every call
		/// downloads and compiles again; nothing is kept between calls.
		/// </summary>
		internal object InvokeWebService(string url, string className, string methodName, object[] args)
		{
			string namespaceName = default(string);
			System.Net.WebClient client = default(System.Net.WebClient);
			System.IO.Stream stream = default(System.IO.Stream);
			System.Web.Services.Description.ServiceDescription description = default(System.Web.Services.Description.ServiceDescription);
			System.Web.Services.Description.ServiceDescriptionImporter importer = default(System.Web.Services.Description.ServiceDescriptionImporter);
			System.CodeDom.CodeNamespace codeNamespace = default(System.CodeDom.CodeNamespace);
			System.CodeDom.CodeCompileUnit compileUnit = default(System.CodeDom.CodeCompileUnit);
			Microsoft.CSharp.CSharpCodeProvider provider = default(Microsoft.CSharp.CSharpCodeProvider);
			System.CodeDom.Compiler.ICodeCompiler compiler = default(System.CodeDom.Compiler.ICodeCompiler);
			System.CodeDom.Compiler.CompilerParameters parameters = default(System.CodeDom.Compiler.CompilerParameters);
			System.CodeDom.Compiler.CompilerResults results = default(System.CodeDom.Compiler.CompilerResults);
			System.Text.StringBuilder errorText = default(System.Text.StringBuilder);
			System.Reflection.Assembly assembly = default(System.Reflection.Assembly);
			System.Type serviceType = default(System.Type);
			object instance = default(object);
			System.Reflection.MethodInfo method = default(System.Reflection.MethodInfo);
			System.Collections.IEnumerator errorEnumerator = default(System.Collections.IEnumerator);

			// The same namespace both holds the generated code and starts the full type name at
			// the type lookup, so these two uses must stay in step.
			namespaceName = ((string)LookupString(179380));

			if ((className == null || IsEqualText(className, "")))
			{
				className = GetClassName(url);
			}

			client = new System.Net.WebClient();
			// The address opened is url followed by a suffix from the string table.
			stream =(System.IO.Stream)( OpenUrlStream(client, ConcatStrings(url, LookupString(179458))));
			description = (System.Web.Services.Description.ServiceDescription)( ReadServiceDescription(stream));
			importer = new System.Web.Services.Description.ServiceDescriptionImporter();
			// No app-setting key or base URL is given to the importer for this description.
			AddDescriptionToImporter(importer, description, "", "");
			codeNamespace = new System.CodeDom.CodeNamespace(namespaceName);
			compileUnit = new System.CodeDom.CodeCompileUnit();
			// The namespace must be in the compile unit before Import, because Import writes the
			// generated classes into it and the unit is what gets compiled.
			AddNamespace(GetNamespaces(compileUnit), codeNamespace);
			ImportServiceDescription(importer, codeNamespace, compileUnit);
			provider = new Microsoft.CSharp.CSharpCodeProvider();
			compiler = (System.CodeDom.Compiler.ICodeCompiler)( CreateCompiler2(provider));
			parameters = new System.CodeDom.Compiler.CompilerParameters();
			// With no executable and in-memory output, the assembly is reached only through
			// CompilerResults.CompiledAssembly, never through a file path.
			SetGenerateExecutable(parameters, false);
			SetGenerateInMemory(parameters, true);
			// Four assembly names from the string table are added as references. The generated
			// code compiles only if these cover every type it uses.
			AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupString(179472));
			AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupString(179496));
			AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupString(179528));
			AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupString(179578));
			results = (System.CodeDom.Compiler.CompilerResults)(CompileAssembly(compiler, parameters, compileUnit));

			// HasErrors ignores warnings, so a build that has only warnings still goes on to
			// invocation.
			if ((!HasCompileErrors(GetErrors(results))))
			{
				assembly =(System.Reflection.Assembly)( GetCompiledAssembly(results));
				// throwOnError set to true makes a missing type throw instead of returning null.
				// ignoreCase set to true accepts a className whose casing differs from the
				// generated class. The middle piece is a separator from the string table.
				serviceType = GetAssemblyType(assembly, ConcatThreeStrings(namespaceName, LookupString(16580), className), true, true);
				instance = CreateInstance(serviceType);
				// GetMethod by name alone throws AmbiguousMatchException if overloads share the
				// name. It returns null if no method matches, and the Invoke below then throws.
				method = serviceType.GetMethod(methodName);
				// Exceptions thrown inside the service method arrive wrapped in
				// TargetInvocationException, as MethodBase.Invoke does.
				return InvokeMethod(method, instance, args);
			}
			// Reached only when compilation reported errors.
			errorText = new System.Text.StringBuilder();
			errorEnumerator = (System.Collections.IEnumerator)( GetErrorEnumerator(GetErrors(results)));

			try
			{
				while (AdvanceEnumerator(errorEnumerator))
				{
					System.CodeDom.Compiler.CompilerError error = (System.CodeDom.Compiler.CompilerError)( GetCurrent(errorEnumerator));
					AppendText(errorText, error.ToString());
					AppendText(errorText, GetNewLine());
				}
			}
			finally
			{
				// The enumerator is disposed only if it implements IDisposable, which matches what
				// foreach does.
				System.IDisposable disposable = errorEnumerator as System.IDisposable;
				if (disposable != null)
				{
					DisposeResource(disposable);
				}
			}
			// The message holds one line per compiler error. For example, two errors give two
			// lines, each ending in Environment.NewLine.
			throw new System.Exception(errorText.ToString());
		}
		/// <summary>
		/// Runs the same build as InvokeWebService, then invokes the method once for each element
		/// of args, passing each one as the only argument, and returns the results in input order.
		/// Example: args {"a","b"} gives a two-item array with the result for "a" and then the
		/// result for "b". An empty args still downloads and compiles, then returns an empty array.
		/// </summary>
		internal object[] InvokeWebServiceForEach(string url, string className, string methodName, string[] args)
		{
			string namespaceName = default(string);
			System.Net.WebClient client = default(System.Net.WebClient);
			System.IO.Stream stream = default(System.IO.Stream);
			System.Web.Services.Description.ServiceDescription description = default(System.Web.Services.Description.ServiceDescription);
			System.Web.Services.Description.ServiceDescriptionImporter importer = default(System.Web.Services.Description.ServiceDescriptionImporter);
			System.CodeDom.CodeNamespace codeNamespace = default(System.CodeDom.CodeNamespace);
			System.CodeDom.CodeCompileUnit compileUnit = default(System.CodeDom.CodeCompileUnit);
			Microsoft.CSharp.CSharpCodeProvider provider = default(Microsoft.CSharp.CSharpCodeProvider);
			System.CodeDom.Compiler.ICodeCompiler compiler = default(System.CodeDom.Compiler.ICodeCompiler);
			System.CodeDom.Compiler.CompilerParameters parameters = default(System.CodeDom.Compiler.CompilerParameters);
			System.CodeDom.Compiler.CompilerResults results = default(System.CodeDom.Compiler.CompilerResults);
			System.Text.StringBuilder errorText = default(System.Text.StringBuilder);
			System.Reflection.Assembly assembly = default(System.Reflection.Assembly);
			System.Type serviceType = default(System.Type);
			object instance = default(object);
			System.Reflection.MethodInfo method = default(System.Reflection.MethodInfo);
			object[] resultValues = default(object[]);
			int index = default(int);
			System.Collections.IEnumerator errorEnumerator = default(System.Collections.IEnumerator);

			namespaceName =(string)( LookupString(179380));

			if ((className == null || IsEqualText(className, "")))
			{
				className = GetClassName(url);
			}

			client = new System.Net.WebClient();
			stream =(System.IO.Stream)( OpenUrlStream(client, ConcatStrings(url, LookupString(179458))));
			description = (System.Web.Services.Description.ServiceDescription)( ReadServiceDescription(stream));
			importer = new System.Web.Services.Description.ServiceDescriptionImporter();
			AddDescriptionToImporter(importer, description, "", "");
			codeNamespace = new System.CodeDom.CodeNamespace(namespaceName);
			compileUnit = new System.CodeDom.CodeCompileUnit();
			AddNamespace(GetNamespaces(compileUnit), codeNamespace);
			ImportServiceDescription(importer, codeNamespace, compileUnit);
			provider = new Microsoft.CSharp.CSharpCodeProvider();
			compiler = (System.CodeDom.Compiler.ICodeCompiler)( CreateCompiler2(provider));
			parameters = new System.CodeDom.Compiler.CompilerParameters();
			SetGenerateExecutable(parameters, false);
			SetGenerateInMemory(parameters, true);
			AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupString(179472));
			AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupString(179496));
			AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupString(179528));
			AddReferencedAssembly(GetReferencedAssemblies(parameters), LookupString(179578));
			results = (System.CodeDom.Compiler.CompilerResults)(CompileAssembly(compiler, parameters, compileUnit));

			if ((!HasCompileErrors(GetErrors(results))))
			{
				assembly =(System.Reflection.Assembly)( GetCompiledAssembly(results));
				serviceType = GetAssemblyType(assembly, ConcatThreeStrings(namespaceName, LookupString(16580), className), true, true);
				instance = CreateInstance(serviceType);
				method = serviceType.GetMethod(methodName);
				// One slot per input, so result i always lines up with args[i].
				resultValues = new object[args.Length];
				index = 0;

				while ((index < args.Length))
				{
					// All calls share one instance, so any state the generated class keeps carries
					// from one call to the next. An exception on any call stops the loop and
					// discards the partial results.
					resultValues[index] = InvokeMethod(method, instance, new object[] { args[index] });
					index++;
				}
				return resultValues;
			}
			errorText = new System.Text.StringBuilder();
			errorEnumerator =(System.Collections.IEnumerator)( GetErrorEnumerator(GetErrors(results)));

			try
			{
				while (AdvanceEnumerator(errorEnumerator))
				{
					System.CodeDom.Compiler.CompilerError error = (System.CodeDom.Compiler.CompilerError)( GetCurrent(errorEnumerator));
					AppendText(errorText, error.ToString());
					AppendText(errorText, GetNewLine());
				}
			}
			finally
			{
				System.IDisposable disposable = errorEnumerator as System.IDisposable;
				if (disposable != null)
				{
					DisposeResource(disposable);
				}
			}
			throw new System.Exception(errorText.ToString());
		}

		/// <summary>
		/// Returns the text after the last '/' of url, up to that segment's first '.'. Example:
		/// "a/b/Orders.asmx" gives last segment "Orders.asmx", which is split to return "Orders". A
		/// url ending in '/' gives an empty last segment and so an empty name.
		/// </summary>
		private string GetClassName(string url)
		{
			string path = url;
			string[] segments = (string[])(SplitString(path, new char[]
			{
				'/'
			}
			));
			string lastSegment = segments[segments.Length - 1];
			string[] parts = (string[])(SplitString(lastSegment, new char[]
			{
				'.'
			}
			));
			return parts[0];
		}
		
		/// <summary>
		/// ClearSession runs before the string table is read for instanceLabel.
		/// </summary>
		public WebServiceProxy()
		{
			ClearSession();
			instanceLabel = LookupString(179612);
		}
		
		/// <summary>
		/// Runs once before the type is first used. Both initializers run first, then the three
		/// labels are read. cachedResult is set to -1 so that the first GetCachedResult performs
		/// the lookup.
		/// </summary>
		static WebServiceProxy()
		{
			ShutdownSession();
			ClearSession();
			primaryLabel = LookupString(179664);
			secondaryLabel = LookupString(179756);
			tertiaryLabel = LookupString(180040);
			cachedResult = -1;
			EmptyValue = "";
		}
		/// <summary>
		/// Forwards to GetCachedResult, so calling it can trigger the lazy load.
		/// </summary>
		internal static int ReadCachedResult()
		{
			return GetCachedResult();
		}
		/// <summary>
		/// A non-string value throws InvalidCastException, and null throws NullReferenceException.
		/// </summary>
		internal static int GetStringLength(object value)
		{
			return ((string) value).Length;
		}
		/// <summary>
		/// string.Concat treats a null part as empty, so a null adds nothing to the result.
		/// </summary>
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat(((string) first), ((string) second));
		}
		/// <summary>
		/// Forwards to SetCachedResult with no checks.
		/// </summary>
		internal static void StoreCachedResult(int value)
		{
			SetCachedResult(value);
		}
		internal static bool AlwaysTrue()
		{
			return true;
		}
		internal static bool AlwaysFalse()
		{
			return false;
		}
		/// <summary>
		/// All strings the class uses come through here by numeric id from
		/// TextResources.ResourceStrings.
		/// </summary>
		internal static object LookupString(int id)
		{
			return TextResources.ResourceStrings.GetString(id);
		}
		/// <summary>
		/// Convert.ToInt32(string) returns 0 for null and throws FormatException or
		/// OverflowException for text that is not a valid Int32.
		/// </summary>
		internal static int ParseInt(object value)
		{
			return System.Convert.ToInt32(((string) value));
		}
		internal static object GetExceptionMessage(object exception)
		{
			return ((System.Exception) exception).Message;
		}
		internal static void LogError(object message)
		{
			Diagnostics2.ErrorReporter.ReportSilently(message);
		}
		/// <summary>
		/// Returns the shared settings object. The Z_TM2 and Z_CanUp wrappers below cast their
		/// argument back to this settings type.
		/// </summary>
		internal static object GetDefaultSettings()
		{
			return swtoolbar.Properties.Settings.Default;
		}
		internal static int GetTimeoutSetting(object settings)
		{
			return ((swtoolbar.Properties.Settings) settings).Z_TM2;
		}
		/// <summary>
		/// Math.Abs throws OverflowException for int.MinValue.
		/// </summary>
		internal static int GetAbsoluteValue(int value)
		{
			return System.Math.Abs(value);
		}
		/// <summary>
		/// Static route into InvokeWebService for callers that hold everything as object. proxy
		/// must be a WebServiceProxy and args an object array, or the casts throw.
		/// </summary>
		internal static object InvokeWebServiceInstance(object proxy, object url, object className, object methodName, object args)
		{
			return ((WebServiceInvoker.WebServiceProxy) proxy).InvokeWebService(((string) url), ((string) className), ((string) methodName), ((object[]) args));
		}
		internal static bool StartsWithText(object text, object prefix)
		{
			return ((string) text).StartsWith(((string) prefix));
		}
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string) text).Replace(((string) oldValue), ((string) newValue));
		}
		internal static object SubstringFrom(object text, int startIndex)
		{
			return ((string) text).Substring(startIndex);
		}
		internal static bool GetCanUpdate(object settings)
		{
			return ((swtoolbar.Properties.Settings) settings).Z_CanUp;
		}
		/// <summary>
		/// Like SetTimeoutSetting, this changes only the in-memory value until SaveSettings is
		/// called.
		/// </summary>
		internal static void SetCanUpdate(object settings, bool value)
		{
			((swtoolbar.Properties.Settings) settings).Z_CanUp = value;
		}
		/// <summary>
		/// Saves the current values, including changes made through SetCanUpdate and
		/// SetTimeoutSetting.
		/// </summary>
		internal static void SaveSettings(object settings)
		{
			((System.Configuration.SettingsBase) settings).Save();
		}
		internal static bool FileExists(object path)
		{
			return System.IO.File.Exists(((string) path));
		}
		internal static void DeleteFile(object path)
		{
			// File.Delete does nothing when the file is absent but its directory exists.
			System.IO.File.Delete(((string) path));
		}
		internal static void SetTimeoutSetting(object settings, int value)
		{
			((swtoolbar.Properties.Settings) settings).Z_TM2 = value;
		}
		/// <summary>
		/// Ordinal, case-sensitive string comparison; two nulls compare equal.
		/// </summary>
		internal static bool IsEqualText(object first, object second)
		{
			return ((string) first) == ((string) second);
		}
		/// <summary>
		/// The returned stream is what ServiceDescription.Read consumes in the invoke methods.
		/// </summary>
		internal static object OpenUrlStream(object client, object address)
		{
			return ((System.Net.WebClient) client).OpenRead(((string) address));
		}
		internal static object ReadServiceDescription(object stream)
		{
			return System.Web.Services.Description.ServiceDescription.Read((System.IO.Stream) stream);
		}
		internal static void AddDescriptionToImporter(object importer, object description, object appSettingUrlKey, object appSettingBaseUrl)
		{
			((System.Web.Services.Description.ServiceDescriptionImporter) importer).AddServiceDescription(((System.Web.Services.Description.ServiceDescription) description), ((string) appSettingUrlKey), ((string) appSettingBaseUrl));
		}
		internal static object GetNamespaces(object compileUnit)
		{
			return ((System.CodeDom.CodeCompileUnit) compileUnit).Namespaces;
		}
		/// <summary>
		/// Returns the index at which the namespace was added.
		/// </summary>
		internal static int AddNamespace(object namespaces, object codeNamespace)
		{
			return ((System.CodeDom.CodeNamespaceCollection) namespaces).Add(((System.CodeDom.CodeNamespace) codeNamespace));
		}
		internal static System.Web.Services.Description.ServiceDescriptionImportWarnings ImportServiceDescription(object importer, object codeNamespace, object compileUnit)
		{
			return ((System.Web.Services.Description.ServiceDescriptionImporter) importer).Import(((System.CodeDom.CodeNamespace) codeNamespace), ((System.CodeDom.CodeCompileUnit) compileUnit));
		}
		internal static object CreateCompiler2(object provider)
		{
			return ((System.CodeDom.Compiler.CodeDomProvider) provider).CreateCompiler();
		}
		internal static void SetGenerateExecutable(object parameters, bool value)
		{
			((System.CodeDom.Compiler.CompilerParameters) parameters).GenerateExecutable = value;
		}
		internal static void SetGenerateInMemory(object parameters, bool value)
		{
			((System.CodeDom.Compiler.CompilerParameters) parameters).GenerateInMemory = value;
		}
		internal static object GetReferencedAssemblies(object parameters)
		{
			return ((System.CodeDom.Compiler.CompilerParameters) parameters).ReferencedAssemblies;
		}
		internal static int AddReferencedAssembly(object assemblies, object name)
		{
			// Returns the index of the added name in ReferencedAssemblies.
			return ((System.Collections.Specialized.StringCollection) assemblies).Add(((string) name));
		}
		internal static object CompileAssembly(object compiler, object parameters, object compileUnit)
		{
			return ((System.CodeDom.Compiler.ICodeCompiler) compiler).CompileAssemblyFromDom(((System.CodeDom.Compiler.CompilerParameters) parameters), ((System.CodeDom.CodeCompileUnit) compileUnit));
		}
		internal static object GetErrors(object results)
		{
			return ((System.CodeDom.Compiler.CompilerResults) results).Errors;
		}
		internal static bool HasCompileErrors(object errors)
		{
			return ((System.CodeDom.Compiler.CompilerErrorCollection) errors).HasErrors;
		}
		internal static object GetErrorEnumerator(object collection)
		{
			// CompilerErrorCollection derives from CollectionBase, so its items come back as
			// object and the invoke methods cast each one to CompilerError.
			return ((System.Collections.CollectionBase) collection).GetEnumerator();
		}
		internal static object GetCurrent(object enumerator)
		{
			return ((System.Collections.IEnumerator) enumerator).Current;
		}
		internal static object AppendText(object builder, object text)
		{
			return ((System.Text.StringBuilder) builder).Append(((string) text));
		}
		internal static object GetNewLine()
		{
			return System.Environment.NewLine;
		}
		internal static bool AdvanceEnumerator(object enumerator)
		{
			return ((System.Collections.IEnumerator) enumerator).MoveNext();
		}
		internal static void DisposeResource(object resource)
		{
			((System.IDisposable) resource).Dispose();
		}
		internal static object GetCompiledAssembly(object results)
		{
			return ((System.CodeDom.Compiler.CompilerResults) results).CompiledAssembly;
		}
		/// <summary>
		/// Builds the full generated type name as namespace, separator and class name.
		/// </summary>
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat(((string) first), ((string) second), ((string) third));
		}
		internal static System.Type GetAssemblyType(object assembly, object name, bool throwOnError, bool ignoreCase)
		{
			return ((System.Reflection.Assembly) assembly).GetType(((string) name), throwOnError, ignoreCase);
		}
		/// <summary>
		/// Activator.CreateInstance needs a public parameterless constructor on the type.
		/// </summary>
		internal static object CreateInstance(System.Type type)
		{
			return System.Activator.CreateInstance(type);
		}
		internal static object InvokeMethod(object method, object target, object args)
		{
			return ((System.Reflection.MethodBase) method).Invoke(target, ((object[]) args));
		}
		/// <summary>
		/// Split keeps empty entries, so consecutive or trailing separators produce empty strings.
		/// GetClassName relies on the last element existing.
		/// </summary>
		internal static object SplitString(object text, object separators)
		{
			return ((string) text).Split(((char[]) separators));
		}
		/// <summary>
		/// Calls BinderInitializer.Initializer.Initialize. It runs in the static constructor after
		/// ShutdownSession, and again in every instance constructor.
		/// </summary>
		internal static void ClearSession()
		{
			BinderInitializer.Initializer.Initialize();
		}
		/// <summary>
		/// Calls Bootstrap3.BootstrapLoader.Initialize. Only the static constructor calls it,
		/// before ClearSession.
		/// </summary>
		internal static void ShutdownSession()
		{
			Bootstrap3.BootstrapLoader.Initialize();
		}
	}
}
